/*
 * Scrolls a menu object left with force and caps its horizontal speed at maxspeed. Once x drops
 * below -14, the object jumps to x 16.5 so it loops.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
    public float speed = 1;
    public float maxspeed = 1;
    public Transform middle;
    public Rigidbody2D rb;
    void Start()
    {
        middle = GetComponent<Transform>();
        rb = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        // When x velocity is exactly zero, the object gets a double push this frame to start it
        // moving.
        if (rb.velocity.x == 0)
        {
            rb.AddForce(Vector2.left* speed);
        }

        rb.AddForce(Vector2.left * speed);
        if (middle.position.x < -14.0f)
        {
            middle.position = new Vector2(16.5f, middle.position.y);
        }
        if (rb.velocity.x > maxspeed)
        {
            rb.velocity = new Vector2(maxspeed, rb.velocity.y);
        }
        if (rb.velocity.x < -maxspeed)
        {
            rb.velocity = new Vector2(-maxspeed, rb.velocity.y);
        }
    }
}
