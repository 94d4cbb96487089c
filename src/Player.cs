/*
 * Controls the player. Update reads the jump and crouch keys and feeds the Animator. FixedUpdate
 * applies walking force, ladder climbing, speed caps and ground friction. The ground flag is set
 * by the feet trigger and cleared by Jump.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    public Rigidbody2D rb;
    public Animator anim;
    public AudioSource sounds;
    public float jumpPower = 200;
    public bool ground = true;
    public float speed = 1;
    public float climbspeed = 0.1f;
    public float maxspeed = 2;
    public bool crouch;
    private bool clim;
    private bool canclimb;
    private float InVetical;


    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        sounds = gameObject.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {//ค่าขาที่ใช้ก้มกับกระโดด
        anim.SetBool("Ground", ground);
        anim.SetFloat("Speed", Mathf.Abs(rb.velocity.x));
        // GetKeyDown is true only in the frame the key goes down, so it is read here rather than
        // in FixedUpdate, where it could be missed.
        if(Input.GetKeyDown(KeyCode.Space))
        {
            Jump();
        }
        if(Input.GetKey("s"))
        {
            crouch = true;
        }
        else if(Input.GetKey("down"))
        {
            crouch = true;
        }else
        {
            crouch = false;
        }
       
    }

    void FixedUpdate()
    {//ค่าขาที่ใช้เดิน จน/ขวา ไต่บันได
        float InHorizontal = Input.GetAxis("Horizontal");
        // The horizontal axis runs from -1 to 1, so the force scales with the input.
        rb.AddForce(Vector2.right * speed * InHorizontal);

        if(canclimb == true)
        {
            float InVertical = Input.GetAxis("Vertical");
            if(InVertical != 0)
            {
                // Climbing sets y velocity directly and turns off gravity. For example, with
                // climbspeed 0.1 and full up input, y becomes 0.1.
                rb.velocity = new Vector2(rb.velocity.x, InVertical * climbspeed);
                rb.gravityScale = 0;
                anim.SetBool("Climb", true);
                anim.SetBool("OnLadder", true);
            }
            else
            {
                anim.SetBool("Climb", false);
            }
            
        }

        if (InHorizontal > 0)
        {
            anim.SetBool("Walk", true);
            Vector3 temp = transform.localScale;
            temp.x = 1;
            transform.localScale = temp;

        }

        if (InHorizontal < 0)
        {
            anim.SetBool("Walk", true);
            Vector3 temp = transform.localScale;
            temp.x = -1;
            transform.localScale = temp;
        }

        if (InHorizontal == 0)
        {
            anim.SetBool("Walk", false);
        }

        if (rb.velocity.x > maxspeed)
        {
            rb.velocity = new Vector2(maxspeed, rb.velocity.y);
        }
        if (rb.velocity.x < -maxspeed)
        {
            rb.velocity = new Vector2(-maxspeed, rb.velocity.y);
        }
        // Fall turns on whenever y velocity is zero or less, and only the feet trigger turns it
        // off.
        if(rb.velocity.y <= 0)
        {
            anim.SetBool("Fall", true);
        }
        // Crouch overrides the Walk value set earlier in this step, but the walking force is still
        // applied.
        if (crouch == true)
        {//ค่าต้องทำให้ขาหยุดเพื่อก้ม
            anim.SetBool("Crouch", true);
            anim.SetBool("Walk", false);
        }
        if(crouch == false)
        {
            anim.SetBool("Crouch", false);
        }
        if(clim == true)
        {
            anim.SetBool("OnLadder", true);
        }
        if (ground == true)
        {//เมื่อยืนบนพื้นจะเป็นทางราบ
            // On the ground, x velocity loses 10% each step. For example, a velocity of 2 becomes
            // 1.8.
            rb.velocity = new Vector2(rb.velocity.x * 0.9f, rb.velocity.y);
        }
    }
    public void Jump()
    {//กระโดด
        // Clearing ground right away blocks a second jump before the feet trigger reports leaving.
        if(ground == true)
        {
            ground = false;
            rb.AddForce(Vector2.up * jumpPower);
        }
       
    }
    private void OnTriggerEnter2D(Collider2D col)
    {//ทำให้ไต่บันไดเมื่อชนบันไดได้
        if(col.gameObject.tag == "Ladder"){
            canclimb = true;
        }

    }
    private void OnTriggerStay2D(Collider2D col)
    {//ทำให้ไต่บันไดเมื่อชนบันไดได้
        if (col.gameObject.tag == "Ladder")
        {
            canclimb = true;
        }
    }
    private void OnTriggerExit2D(Collider2D col)
    { //ทำให้สถาะนะปกติเมื่อไม่ชนบันได
        if (col.gameObject.tag == "Ladder")
        {
            // Leaving a ladder sets gravity to a fixed 0.5, undoing the 0 that climbing set.
            canclimb = false;
            clim = false;
            rb.gravityScale = 0.5f;
            anim.SetBool("Climb", false);
            anim.SetBool("OnLadder", false);
        }
    }
}
