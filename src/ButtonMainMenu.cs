/*
 * Button handlers: Play loads the Game1 scene and ExitGame quits the application.
 */
using UnityEngine;

public class ButtonMainMenu : MonoBehaviour
{
    void Start()
    {

    }

    public void Play()
    {
        Application.LoadLevel("Game1");
    }
    public void ExitGame()
    {
        Application.Quit();
    }
}
