using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseUI : MonoBehaviour
{
    private bool pause;
    // Start is called before the first frame update
    public GameObject pausepad;
    void Start()
    {
        pausepad.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pause = !pause;
        }
        if(pause == true)
        {//หยุดเวลา
            pausepad.SetActive(true);
            // A timeScale of 0 stops physics steps, but Update still runs, so Escape keeps working
            // while paused.
            Time.timeScale = 0;
        }
        if(pause == false)
        {//เริ่มเวลา
            pausepad.SetActive(false);
            Time.timeScale = 1;
        }
    }
    public void Resume()
    {//เลิกpause
        pause = false;
    }
    public void restart()
    {//เลิกpause เเล้วรีเซ็ต
        // Reloads the active scene by its build index.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    public void quit()
    {//เลิกpause เเล้วแล้วออกไปเลือกเมนู
        pause = false;
        Time.timeScale = 1;
        Application.LoadLevel("MainMenu");
    }
}
