using UnityEngine;
using UnityEngine.UI;

public class Mision : MonoBehaviour
{
    public int misiongem;
    public int misioncherry;
    public CherryPoint cherry;
    public GemPoint gem;
    public Text gemp;
    public Text chep;
    public GameObject path;
    // Start is called before the first frame update
    void Start()
    {
        path.SetActive(false);
    }

    // Update is called once per frame
    void FixedUpdate()
    {//เขียน 2 สีด้วยค่าที่ใช้
        gemp.text = "" + gem.fixgem + "/" + misiongem;
        chep.text = "" + cherry.fixche + "/" + misioncherry;

        // Once both targets are met, opens the path and destroys itself so this happens only once;
        // targets of zero open it immediately.
        if (cherry.fixche >= misioncherry && gem.fixgem >= misiongem)
        {//กำหนดเเล้วเปิดทาง2
            path.SetActive(true);
            Destroy(this.gameObject);

        }
    }
    
}
