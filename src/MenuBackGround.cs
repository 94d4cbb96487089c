/*
 * Scrolls a background piece left with force and keeps its speed within maxspeed. After x passes
 * -12, the piece is moved to x 18.5 so the pieces repeat.
 */
using UnityEngine;

public class MenuBackGround : MonoBehaviour
{
    public float speed = 10;
    public float maxspeed = 5;
    public Transform middle;
    public Rigidbody2D rb;
    void Start()
    {
        middle = GetComponent<Transform>();
        rb = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        // Force is added in Update rather than FixedUpdate, so the push per second depends on
        // frame rate.
        rb.AddForce(Vector2.left * speed);
        if (middle.position.x < -12.0f)
        {
            middle.position = new Vector2(18.5f, middle.position.y);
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
