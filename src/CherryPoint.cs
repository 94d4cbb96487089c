using UnityEngine;
using UnityEngine.UI;

public class CherryPoint : MonoBehaviour
{
    public int che;
    public int fixche;
    public Text texts;
    // Start is called before the first frame update
    void Start()
    {
        texts.text = "";
    }

    // Update is called once per frame
    void Update()
    {//คะเเนนเหรียญกดจากเงิน รวมกับคะเเนน 2
        // Integer division halves the raw count, for example 5 shows as 2; Mision compares its
        // target against this halved value.
        fixche = che / 2;
        texts.text = "" + fixche;
    }
}
