/*
 * Each physics step, the camera eases toward the object tagged Player. When bound is set, x and y
 * are then clamped to the min and max limits, while z stays the same because it is clamped to
 * itself.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public float smoothtimeX;
    public float smoothtimeY;
    public Vector2 velocity;
    public GameObject player;

    public float minposX, maxposX;
    public float minposY, maxposY;
    public bool bound;
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
    }

    void FixedUpdate() 
    {//กล้องเดินตาม
        // SmoothDamp keeps its running speed in velocity between calls, so that field must
        // persist. A smaller smooth time makes the camera catch up faster.
        float posX = Mathf.SmoothDamp(transform.position.x, player.transform.position.x, ref velocity.x, smoothtimeX);
        float posY = Mathf.SmoothDamp(transform.position.y, player.transform.position.y, ref velocity.y, smoothtimeY);
        transform.position = new Vector3(posX , posY , transform.position.z);

        if (bound)
        {//กล้องติดกรอบ
            transform.position = new Vector3(Mathf.Clamp(transform.position.x , minposX , maxposX), Mathf.Clamp(transform.position.y, minposY , maxposY), Mathf.Clamp(transform.position.z, transform.position.z,transform.position.z));
        }
        
    }
}
