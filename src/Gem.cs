/*
 * When a Player-tagged collider enters this trigger, GemMaster.gem goes up by one and the pickup
 * destroys itself.
 */
using UnityEngine;

public class Gem : MonoBehaviour
{
    public GemPoint GemMaster;
    void Start()
    {

    }

    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D col)
    {//เก็บเหรียญเเล้วเพิ่มคะเเนนเเละลบออก
        if (col.gameObject.tag == "Player")
        {
            GemMaster.gem++;
            Destroy(this.gameObject);
        }
    }
    private void OnCollisionEnter()
    {
        
    }
}
