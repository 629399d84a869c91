/*
 * Runs a god-mode meter. _hit raises inc toward 1 and turns on g_Active once inc reaches 1. While
 * the mode is on, Update drains inc until it reaches 0, which ends the mode. Each frame the fill
 * bar mirrors inc. active() chooses a dark overlay from the current score.
 */
using UnityEngine;
using UnityEngine.UI;
public class God : MonoBehaviour {
    public Image G_mode;
    public GameObject dark_bg;

    public AudioSource soundFX;
    public AudioClip thunder_sound;

    public static God instance;
    public GameObject dark_2, dark_3;
    [SerializeField]
    public float dec;
    const float fill =1f;
    public float inc;
    public bool g_Active;

    void Awake()
    {
        // Start overwrites these values, so the meter begins at 0.5, not at this computed value.
        inc = Time.deltaTime * 0.25f / 5;
        dec = 0.25f;

        if (instance == null)
        {
            instance = this;
        }
    }
    void Start()
    {
        inc = 0.5f;
        G_mode.fillAmount = inc;
        g_Active = false;
    }

    public void _hit(float x)
    {
        // Hits add only while the mode is off. For example, inc at 0.9 plus _hit(0.3) gives 1.2,
        // which turns the mode on.
        if (inc < fill && !g_Active)
        {
            inc+=x;
        }

        if(inc>=fill)
        {
            g_Active = true;
        }
    }
    public void GM_Active()
    {
        if(inc>0)
        {   
             // The meter drains 1/15 per second of scaled time, so a full meter lasts about 15
             // seconds.
             inc -= Time.deltaTime / 15f;
        }
        if (inc <= 0)
        {
            g_Active = false;
        }
    }


    public bool active(bool act)
    {
        int check = Score.scoreValue;
        if (act)
        {
            // Score bands are: up to 2000 uses dark_bg, 2001 to 5499 uses dark_2, and above 5500
            // uses dark_3. A score of exactly 5500 changes no overlay.
            if (check <= 2000)
            {
                dark_bg.gameObject.SetActive(true);
            }
            if (check > 2000 && check < 5500)
            {
                dark_2.gameObject.SetActive(true);
                dark_bg.gameObject.SetActive(false);
            }
            if (check > 5500)
            {
                dark_3.gameObject.SetActive(true);
                dark_bg.gameObject.SetActive(false);
                dark_2.gameObject.SetActive(false);
            }
            return true;
        }
        else
        {
            dark_bg.gameObject.SetActive(false);
            dark_2.gameObject.SetActive(false);
            dark_3.gameObject.SetActive(false);
            return false;
        }
    }




    void Update()
    {

        G_mode.fillAmount = inc;
        if(g_Active)
        {
            GM_Active();
        }
    }

}
