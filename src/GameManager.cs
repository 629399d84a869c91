/*
 * Builds the gameplay scene from saved choices. Start activates the background stored under
 * "Selected_Bg", instantiates the player prefab stored under "Selected", and starts slow motion.
 * Each frame, Update asks God whether god mode is on, and that call also toggles God's dark
 * overlays. While god mode is on, every background is hidden; otherwise the saved background is
 * re-enabled. RestartGame reloads the GamePlay scene after a short delay.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour {
    public static Vector2 bottom;
    public static Vector2 Top;
    /// <summary>
    /// One prefab per player choice, matched by the saved name strings in Start.
    /// </summary>
    public Player_keynoard purple, white, orange, or_yellow, yellow, green, red, dark, blue, sky;
    
    // Backgrounds...
    public GameObject Original, Lime, Green_, _Red, ultimate, Purp;

    [SerializeField]
    private GameObject G_mode;
    public static GameManager instance;
    public TimeManager timeManager;
    void Start()
    {

        //Backgrounds.....
        if (_backgrounds() == "Original") { Original.gameObject.SetActive(true); }
        else if (_backgrounds() == "Lime") { Lime.gameObject.SetActive(true); }
        else if (_backgrounds() == "Yellow") { _Red.gameObject.SetActive(true); }
        else if (_backgrounds() == "Green") { Green_.gameObject.SetActive(true); }
        else if (_backgrounds() == "Ultimate") { ultimate.gameObject.SetActive(true); }
        else if (_backgrounds() == "Purple") { Purp.gameObject.SetActive(true); }

        // SelctedPlayer.....
        string player = PlayerPrefs.GetString("Selected", "Purple");
        // The saved name selects one prefab. "Purple" is the default, and an unrecognized name
        // spawns no player.
        if (player == "Purple") Instantiate(purple);
        if (player == "White") Instantiate(white);
        if (player == "Orange") Instantiate(orange);
        if (player == "Orange_Yellow") Instantiate(or_yellow);
        if (player == "Green") Instantiate(green);
        if (player == "Red") Instantiate(red);
        if (player == "Dark") Instantiate(dark);
        if (player == "Blue") Instantiate(blue);
        if (player == "Sky") Instantiate(sky);
        if (player == "Yellow") Instantiate(yellow);

        // Slow motion starts right after the player is spawned.
        timeManager.DoSlowMotion();
    }

    /// <summary>
    /// Reads PlayerPrefs on every call, several times per frame in Update, and defaults to
    /// "Original". A saved "Yellow" activates the _Red object.
    /// </summary>
    string _backgrounds() { return PlayerPrefs.GetString("Selected_Bg", "Original"); }
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    void Update()
    {
        // Passing g_Active to active() makes God show or hide its dark overlays every frame, so
        // God.instance must exist before this Update runs.
        if (God.instance.active(God.instance.g_Active))
        {
            Original.gameObject.SetActive(false);
            Lime.gameObject.SetActive(false);
            _Red.gameObject.SetActive(false);
            Green_.gameObject.SetActive(false);
            ultimate.gameObject.SetActive(false);
            Purp.gameObject.SetActive(false);
            return;
        }
        else if (!God.instance.active(God.instance.g_Active))
        {
            // Only the saved background is switched on; the others are not turned off here, so
            // hiding relies on the god-mode branch.
            if (_backgrounds() == "Original") { Original.gameObject.SetActive(true); return; }
            else if (_backgrounds() == "Lime") { Lime.gameObject.SetActive(true); return; }
            else if (_backgrounds() == "Yellow") { _Red.gameObject.SetActive(true); return; }
            else if (_backgrounds() == "Green") { Green_.gameObject.SetActive(true); return; }
            else if (_backgrounds() == "Ultimate") { ultimate.gameObject.SetActive(true); return; }
            else if (_backgrounds() == "Purple") { Purp.gameObject.SetActive(true); }

        }
    }
    public void RestartGame()
    {
        // The delayed call is made by method name, so renaming RestartAfterTime would stop the
        // reload without a compile error.
        Invoke("RestartAfterTime", 0.3f);
    }

    public void RestartAfterTime()
    {
        SceneManager.LoadScene("GamePlay");
    }


    
}
