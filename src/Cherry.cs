using UnityEngine;

public class Cherry : MonoBehaviour
{
    public CherryPoint CherryMst;
    // Start is called before the first frame update
    void Start()
    {

    }
    /// <summary>
    /// Only an object tagged "Player" collects; the counter rises by one and the cherry is
    /// destroyed, so it is counted once.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D col)
    {//เก็บเหรียญเเล้วเพิ่มคะเเนนเเละลบออก
        if (col.gameObject.tag == "Player")
        {
            CherryMst.che++;
            Destroy(this.gameObject);
        }
    }
}
