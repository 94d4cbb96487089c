using UnityEngine;
using UnityEngine.UI;

public class GemPoint : MonoBehaviour
{
    public int gem;
    public int fixgem;
    public Text texts;
    // Start is called before the first frame update
    void Start()
    {
        texts.text = "";
    }

    // Update is called once per frame
    void Update()
    {//คะเเนนเหรียญกดจากเงิน รวมกับคะเเนน 2
        // Integer division halves the raw count, for example 7 shows as 3; Mision compares its
        // target against this value.
        fixgem = gem/2;
        texts.text = "" + fixgem ;
    }

}
