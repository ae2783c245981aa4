/*
 * Handles the pause and end-of-level menu buttons: quitting, jumping to levels 2 through 7,
 * returning to the main menu and restarting the current scene. Each handler that loads a scene
 * first resets Time.timeScale to 1. The time scale is global and stays as set across scene loads,
 * so without the reset a scene loaded after time was slowed or stopped would keep that speed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PuseControler : MonoBehaviour
{
    [SerializeField]
    private Text HighScore;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ButtonExit()
    {

        Application.Quit();
    }


    public void MoveToLevel_2()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene("2");
    }
    public void MoveToLevel_3()
    {

        Time.timeScale = 1;
        SceneManager.LoadScene("3");
    }

    public void MoveToLevel_4()
    {

        Time.timeScale = 1;
        SceneManager.LoadScene("4");
    }
    public void MoveToLevel_5()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene("5");
    }


    public void MoveToLevel_6()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene("6");
    }
    public void MoveToLevel_7()
    {

        Time.timeScale = 1;
        SceneManager.LoadScene("7");
    }


    public void MoveToMainMenu()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene("MainMenu");
    }

    public void ButtonRestart()
    {
        Time.timeScale = 1;
        // Reloads the active scene by its build index.
        SceneManager.LoadScene(Application.loadedLevel);

    }



    public void BackWin()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene("MainMenu");
    }
}
