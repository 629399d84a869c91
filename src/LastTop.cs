/*
 * Moves an object down along y and deactivates it at or below bound_Y. The Walkey and Dyna flags
 * choose what a contact does. A Walkey touching the Player is removed at once; it rewards the
 * player if the green shield is up, and otherwise ends the run through Menus. A Dyna touching the
 * Player scores 27, heals and counts a kill. A Dyna touching LastB or Death costs the orange
 * shield or health and spawns a copy of self. Results go into shared statics and the persisted
 * "Coins" and "Kills" keys.
 */
using UnityEngine;

public class LastTop : MonoBehaviour
{
    public float speed = -12.0f;
    public float bound_Y = -6.0f;
    public GameObject Explode;
    public GameObject self;
    public GameObject FloatText;

    public bool Dyna;
    public bool Walkey;


    int point;
    void Update()
    {
        _Move();
    }

    void _Move()
    {
        Vector2 pos = transform.position;
        // The default speed of -12 moves the object down 12 units per second until it reaches -6.
        pos.y += Time.deltaTime * speed;
        transform.position = pos;

        if (pos.y <= bound_Y)
        {
            gameObject.SetActive(false);
        }
    }

    void ShowingFloatText()
    {
        GameObject fltxt = Instantiate(FloatText, transform.position, Quaternion.identity);

        fltxt.GetComponent<TextMesh>().text = "+" + point;
    }

    void _end()
    {
        gameObject.SetActive(false);
    }
    private void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "Player")
        {
            if (Walkey)
            {
                SoundManager.instance.death();
                Instantiate(Explode, transform.position, Quaternion.identity);
                // The object is deactivated before the shield check, so it disappears whether or
                // not the player survives.
                gameObject.SetActive(false);
                // The reward path needs green selected and S_G set.
                if (Shields.instance.g == "Green" && Shields.S_G)
                {

                    point = 25;

                    coin._coin += 5;
                    // The in-memory coin._coin and the stored "Coins" value each gain 5.
                    PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins", 0) + 5);
                    Score.scoreValue += point;
                    Shields.instance._d_green(0.05f);
                    int kills = PlayerPrefs.GetInt("Kills", 0);
                    if (Health.fill < 1)
                    {
                        Health.fill += Health.sec;
                    }
                    coin.kills++;

                    kills++;

                    PlayerPrefs.SetInt("Kills", kills);

                    God.instance._hit(0.1f);
                }
                else
                {
                    // The red "Killed!" reason is set before _dead is called.
                    Menus.instance.reason.text = "Killed!";
                    Menus.instance.reason.color = Color.red;
                    Menus.instance._dead();
                }
            }

            if (Dyna)
            {

                point = 27;
                // On a negative speed, adding 1 slows the fall, so -12 becomes -11.
                speed += 1;
                Score.scoreValue += point;

                SoundManager.instance._Score();
                Instantiate(Explode, transform.position, Quaternion.identity);
                ShowingFloatText();
                Invoke("_end", 0.01f);

                if (Health.fill < 1)
                {
                    Health.fill += Health.sec;
                }

                int kills = PlayerPrefs.GetInt("Kills", 0);

                coin.kills++;

                kills++;

                PlayerPrefs.SetInt("Kills", kills);


                God.instance._hit(0.09f);

            }
        }

        if (target.tag == "LastB" || target.tag == "Death")
        {

            if (Dyna)
            {
                // Together with the addition below, a Dyna's net change is -1, so -12 becomes -13,
                // a faster fall.
                speed -= 2f;
                ExplodeS.instance._explode();
                Instantiate(self, transform.position, Quaternion.identity);

                if (Shields.instance.o == "Orange" && Shields.instance._fill_o > 0)
                {
                    Shields.instance._d_orange(0.025f);
                }
                else
                {
                    Health.fill -= Health.hit;
                }
                Invoke("_end", 0.01f);
            }
            // This runs for every object that touches these tags, whichever flags are set.
            speed += 1;
        }
    }

}
