/*
 * A feet trigger tells the parent Player whether it stands on something. Touching any collider
 * marks it grounded and clears the Fall animation, but only leaving a Ground-tagged collider
 * clears grounded.
 */
using UnityEngine;

public class FeetSetting : MonoBehaviour
{
    public Player player;
    public Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        player = gameObject.GetComponentInParent<Player>();
        anim = gameObject.GetComponent<Animator>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {//ยืนบนพื้น
        player.ground = true;
        anim.SetBool("Fall", false);
    }

    private void OnTriggerExit2D(Collider2D other)
    {//ออกจากพื้น
        if (other.gameObject.tag == "Ground")
        {
            player.ground = false;
        }
    }
}
