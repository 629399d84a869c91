/*
 * Pays one-off score bonuses when coin.kills reaches 25, 100, 350, 800 or 2500. Each bonus adds to
 * the static Score.scoreValue and spawns a copy of the bonus prefab labelled with the amount.
 * Nothing happens while Menus.isGamePaused is true.
 */
using UnityEngine;

public class H_coin : MonoBehaviour
{
    public GameObject bonus;

    public AudioSource Sfx;
    /// <summary>
    /// Alternates so each bonus pays only once, even though Update sees the same count every frame:
    /// 25, 350 and 2500 need it false and set it true, while 100 and 800 need the reverse. Example:
    /// at 25 it turns true and pays +500; at 100 it turns false and pays +1200.
    /// </summary>
    bool trigger;
    public AudioClip s;

    void Start()
    {
        trigger = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Menus.isGamePaused == false)
        {
            int pointValue = PlayerPrefs.GetInt("Kills", 0);

            if (coin.kills == 25 && !trigger == true)
            {
                trigger = true;
                GameObject label = Instantiate(bonus);
                label.GetComponent<TextMesh>().text = "+" + (500);
                Score.scoreValue = Score.scoreValue + 500;
            }

            if (coin.kills == 100 && trigger == true )
            {
                trigger = false;
                GameObject label = Instantiate(bonus);
                label.GetComponent<TextMesh>().text = "+" + (1200);
                Score.scoreValue = Score.scoreValue + 1200;
            }

            if (coin.kills == 350 && !trigger == true)
            {
                trigger = true;
                GameObject label = Instantiate(bonus);
                label.GetComponent<TextMesh>().text = "+" + (2450);
                Score.scoreValue = Score.scoreValue + 2450;
            }

            if (coin.kills == 800 && trigger == true )
            {
                trigger = false;
                GameObject label = Instantiate(bonus);
                label.GetComponent<TextMesh>().text = "+" + (3800);
                Score.scoreValue = Score.scoreValue + 3800;
            }

            if (coin.kills == 2500 && !trigger == true )
            {
                trigger = true;
                GameObject label = Instantiate(bonus);

                label.GetComponent<TextMesh>().text = "+" + (7000);
                Score.scoreValue = Score.scoreValue + 7000;
            }
        }
    }
}
