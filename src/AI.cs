/*
 * Walks an enemy back and forth on a platform. Each physics step pushes it in the current
 * direction and caps its horizontal speed. Leaving a Ground trigger reverses the direction.
 */
using UnityEngine;

public class AI : MonoBehaviour
{
    public float speed = 10.0f;
    public float maxspeed = 1.0f;
    public bool right = false;
    public Rigidbody2D body;
    void Start()
    {
        body = GetComponent<Rigidbody2D>();
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Ground")
        {
            right = !right;
            Vector3 temp = transform.localScale;
            // Negating the x scale mirrors the sprite to face the new way. The force below then
            // pushes it in that direction.
            temp.x = temp.x * -1;
            transform.localScale = temp;
            if (right == true)
            {
                body.AddForce(Vector2.right * 10.0f);
            }
            else
            {
                body.AddForce(Vector2.left * 10.0f);
            }
        }
    }

    void FixedUpdate()
    {
        if (right == false)
        {
            body.AddForce(Vector2.left * speed);
            // Only x is capped and y is kept, so falling speed is not limited. For example, with
            // maxspeed 1, an x velocity of -1.4 becomes -1.
            if (body.velocity.x < -maxspeed)
            {
                body.velocity = new Vector2(-maxspeed, body.velocity.y);
            }
        }

        if (right == true)
        {
            body.AddForce(Vector2.right * speed);
            if (body.velocity.x > maxspeed)
            {
                body.velocity = new Vector2(maxspeed, body.velocity.y);
            }
        }
    }
}
