using UnityEngine;

public class MissionSpawn : MonoBehaviour
{
    public GameObject mission;
    // Start is called before the first frame update
    void Start()
    {
        mission.SetActive(false);
    }

    /// <summary>
    /// Any collider entering shows the mission panel, and any collider leaving hides it.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D col)
    {//เปิดการทำภารกิจ
        mission.SetActive(true);
    }
    public void OnTriggerExit2D(Collider2D col)
    {//ปิดการทำภารกิจ
        mission.SetActive(false);
    }
}
