using UnityEngine;

public class DiePath : MonoBehaviour
{
    public Transform player;
    public GameObject path;
    public Rigidbody2D rb;
    // Start is called before the first frame update
    void Start()
    {
        player = gameObject.GetComponent<Transform>();
        rb = gameObject.GetComponent<Rigidbody2D>();
        path.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {//ตายเมื่อตกเหว
        // Checked every frame, so Death runs again on each frame the body stays below y = -9.
        if (player.position.y < -9.0f)
        {
            Death();
        }
    }
    /// <summary>
    /// Restores normal time, shows path and turns off gravity so the body stops falling.
    /// </summary>
    public void Death()
    {//ยกเลิกเวลา
        Time.timeScale = 1;
        path.SetActive(true);
        rb.gravityScale = 0;
    }
}
