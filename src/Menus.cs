/*
 * Runs the in-game pause, death, revive and restart menus. Each public method is a UI handler that
 * switches panels, plays a click through the assigned SoundManager, and sets Time.timeScale
 * together with the static isGamePaused flag that TimeManager and thunderStrike read. _dead
 * freezes time and opens the revive panel. From there, _continue resumes play, and noreward falls
 * through to the restart menu, where restart hands the reset to GameManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Menus : MonoBehaviour
{
    /// <summary>
    /// Static, so every script shares one flag; the first Menus to run Awake also becomes the
    /// shared instance.
    /// </summary>
    public static bool isGamePaused;

    public GameObject revive_;

    public GameObject pauseMenuUI;
    public GameObject settings;
    public Text reason;
    public GameObject RestartMenuUI;
    public GameObject btnExit;
    public SoundManager sound;
    public static Menus instance;

    private void Awake()
    {
        if(instance == null)
        {
            instance = this;
        }
    }
    private void Start()
    {
        // Cleared here because a static value outlives a scene reload, so a game reloaded while
        // paused would otherwise start with the flag still set.
        isGamePaused = false;
    }
    public void info(){
        sound._click();
    }
     public void resume()
    {
        pauseMenuUI.SetActive(false);
        sound._click();
        Time.timeScale = 1f;
        isGamePaused = false;
    }

    public void pause()
    {
        sound._click();
        pauseMenuUI.SetActive(true);
        Time.timeScale = 0f;
        isGamePaused = true;
    }

    public void exit()
    {
      sound._click();
      Time.timeScale = 1f;
    }

    public void _continue()
    {
        revive_.SetActive(false);
        // Time.timeScale is left at 0 from _dead. Clearing the flag lets TimeManager's Update
        // raise it again, from 0 to 1 over two real seconds with its default slowdownLength.
        isGamePaused = false;
        btnExit.SetActive(true);
        Player_keynoard.instance.rigbody.position= new Vector3(.5f,0f);
    }

    public void _dead(){
        Time.timeScale = 0f;
        revive_.SetActive(true);
        isGamePaused = true;
        btnExit.SetActive(false);
    }

    public void menu()
    {
        Time.timeScale = 0f;
        RestartMenuUI.gameObject.SetActive(true);
        isGamePaused = true;
        btnExit.SetActive(false);
    }

    public void noreward()
    {
        revive_.gameObject.SetActive(false);
        Time.timeScale =1;
        menu();
    }

     public void _Music ()
    {
      RestartMenuUI.gameObject.SetActive(false);
      settings.gameObject.SetActive(true);
    }

    public void _back_music(){
      settings.gameObject.SetActive(false);
      RestartMenuUI.gameObject.SetActive(true);
    }


    public void restart()
    {
        RestartMenuUI.SetActive(false);
        btnExit.SetActive(true);
        GameManager.instance.RestartGame();
        Time.timeScale = 1f;
        isGamePaused = false;
        // restart places the player at the origin, whereas _continue places it at (0.5, 0).
        Player_keynoard.instance.rigbody.position= new Vector3(0f,0f);
    }
}
