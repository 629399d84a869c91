/*
 * Drives one rising object: each frame Update calls Move, which pushes it up by speed and hides it
 * once it reaches bound. On contact with the player, every type flag that is set adds that type's
 * points to Score.scoreValue. It also plays the score sound, spawns Explode, shows a floating
 * "+points" text and raises both the session and stored kill counts. The object then hides itself
 * 0.02 seconds later. Hazard contacts instead cost the player health, or orange shield charge for
 * LastTop contacts, and hide the object after 0.01 seconds.
 */
using UnityEngine;

public class AuxBUncle : MonoBehaviour
{
    /// <summary>
    /// Upward speed in units per second; each hazard contact adds 1 to it before the object hides.
    /// </summary>
    [SerializeField] public float speed = 9f;
    /// <summary>
    /// Y position at or above which Move deactivates the object; with speed 9 and a start at y = 0
    /// that takes about two thirds of a second.
    /// </summary>
    public float bound = 6f;
    /// <summary>
    /// Type flags chosen per prefab; OnTriggerEnter2D runs a separate block for each one that is
    /// true, so two set flags would score twice.
    /// </summary>
    public bool Puffy, Oncey, Ori, Hand, Ye, White, Rieen;
    /// <summary>
    /// Holds the points of the last scoring block so ShowFloating can print them; it must be
    /// assigned before ShowFloating runs.
    /// </summary>
    int point;

    public GameObject FloatText, Explode, self;

    // Update is called once per frame
    void Update()
    {
        Move();
    }

    void Move()
    {
        Vector2 pos = transform.position;
        // Scaling by frame time keeps the rise rate the same at any frame rate.
        pos.y += Time.deltaTime * speed;
        transform.position = pos;

        // The position is written before this check, so the object ends its last frame at or past
        // bound.
        if (pos.y >= bound)
        {
            gameObject.SetActive(false);
        }
    }

    void ShowFloating()
    {
        GameObject text = Instantiate(FloatText, transform.position, Quaternion.identity);
        // Prints the current value of point, for example "+25" right after a Rieen catch.
        text.GetComponent<TextMesh>().text = "+" + point;
    }

    /// <summary>
    /// Called by name through Invoke, so renaming it breaks the delayed hide.
    /// </summary>
    void end()
    {
        gameObject.SetActive(false);
    }

    void OnTriggerEnter2D(Collider2D target)
    {
        // The player, hazard and LastTop checks are separate if statements, so every tag test runs
        // on each contact.
        if (target.tag == "Player")
        {
            if (Puffy)
            {
                // Puffy is worth 10 points; in the blocks below Ori gives 15, Rieen 25, Hand 20,
                // White and Ye 14 each, and Oncey 6.
                point = 10;
                Score.scoreValue += point;
                SoundManager.instance._Score();
                Instantiate(Explode, transform.position, Quaternion.identity);
                ShowFloating();

                // Each catch adds one to the stored kill total, as it does to the session count.
                int kills = PlayerPrefs.GetInt("Kills", 0);
                coin.kills++;
                kills++;
                PlayerPrefs.SetInt("Kills", kills);
            }

            if (Ori)
            {
                point = 15;
                Score.scoreValue += point;
                SoundManager.instance._Score();
                Instantiate(Explode, transform.position, Quaternion.identity);
                ShowFloating();

                int kills = PlayerPrefs.GetInt("Kills", 0);
                coin.kills++;
                kills++;
                PlayerPrefs.SetInt("Kills", kills);
            }

            if (Rieen)
            {
                point = 25;
                Score.scoreValue += point;
                SoundManager.instance._Score();
                Instantiate(Explode, transform.position, Quaternion.identity);
                ShowFloating();

                int kills = PlayerPrefs.GetInt("Kills", 0);
                coin.kills++;
                kills++;
                PlayerPrefs.SetInt("Kills", kills);
            }

            if (Hand)
            {
                point = 20;
                Score.scoreValue += point;
                SoundManager.instance._Score();
                Instantiate(Explode, transform.position, Quaternion.identity);
                ShowFloating();

                int kills = PlayerPrefs.GetInt("Kills", 0);
                coin.kills++;
                kills++;
                PlayerPrefs.SetInt("Kills", kills);
            }

            if (White)
            {
                point = 14;
                Score.scoreValue += point;
                SoundManager.instance._Score();
                Instantiate(Explode, transform.position, Quaternion.identity);
                ShowFloating();

                int kills = PlayerPrefs.GetInt("Kills", 0);
                coin.kills++;
                kills++;
                PlayerPrefs.SetInt("Kills", kills);
            }


            if (Ye)
            {
                point = 14;
                Score.scoreValue += point;
                SoundManager.instance._Score();
                Instantiate(Explode, transform.position, Quaternion.identity);
                ShowFloating();

                int kills = PlayerPrefs.GetInt("Kills", 0);
                coin.kills++;
                kills++;
                PlayerPrefs.SetInt("Kills", kills);
            }

            if (Oncey)
            {
                point = 6;
                Score.scoreValue += point;
                SoundManager.instance._Score();
                Instantiate(Explode, transform.position, Quaternion.identity);
                ShowFloating();
                int kills = PlayerPrefs.GetInt("Kills", 0);
                coin.kills++;
                kills++;
                PlayerPrefs.SetInt("Kills", kills);
            }
            // Runs for any player contact, even with no flag set, so the object disappears about
            // 0.02 seconds after touching the player.
            Invoke("end", 0.02f);
        }
        //deadly
        if (target.tag == "AuxT" || target.tag == "Death")
        {
            // AuxT and Death contacts only affect Oncey, White and Ye, and take Health.hit
            // straight off Health.fill with no shield check.
            if (Oncey)
            {
                // Speed rises by 1 before the copy of self is spawned at this position and the
                // object hides 0.01 seconds later.
                speed += 1;
                ExplodeS.instance._explode();
                Health.fill -= Health.hit;
                Instantiate(self, transform.position, Quaternion.identity);
                Invoke("end", 0.01f);
            }

            if (White)
            {
                speed += 1;
                ExplodeS.instance._explode();
                Health.fill -= Health.hit;
                Instantiate(self, transform.position, Quaternion.identity);
                Invoke("end", 0.01f);
            }

            if (Ye)
            {
                speed += 1;
                ExplodeS.instance._explode();
                Health.fill -= Health.hit;
                Instantiate(self, transform.position, Quaternion.identity);
                Invoke("end", 0.01f);
            }


        }

        // Only Puffy, Rieen, Ori and Hand react to LastTop.
        if (target.tag == "LastTop")
        {
            // Confined Trouble
            if (Puffy)
            {
                speed += 1;
                ExplodeS.instance._explode();
                // With the orange shield selected and still charged, 0.025 comes off the shield
                // through _d_orange and health is untouched; otherwise the player loses
                // Health.hit.
                if (Shields.instance.o == "Orange" && Shields.instance._fill_o > 0)
                {
                    Shields.instance._d_orange(0.025f);
                }
                else
                {
                    Health.fill -= Health.hit;
                }
                Instantiate(self, transform.position, Quaternion.identity);
                Invoke("end", 0.01f);
            }

            if (Rieen)
            {
                speed += 1;
                ExplodeS.instance._explode();
                if (Shields.instance.o == "Orange" && Shields.instance._fill_o > 0)
                {
                    Shields.instance._d_orange(0.025f);
                }
                else
                {
                    Health.fill -= Health.hit;
                }
                Instantiate(self, transform.position, Quaternion.identity);
                Invoke("end", 0.01f);
            }

            if (Ori)
            {
                speed += 1;
                ExplodeS.instance._explode();
                if (Shields.instance.o == "Orange" && Shields.instance._fill_o > 0)
                {
                    Shields.instance._d_orange(0.025f);
                }
                else
                {
                    Health.fill -= Health.hit;
                }
                Instantiate(self, transform.position, Quaternion.identity);
                Invoke("end", 0.01f);
            }

            if (Hand)
            {
                speed += 1;
                ExplodeS.instance._explode();
                if (Shields.instance.o == "Orange" && Shields.instance._fill_o > 0)
                {
                    Shields.instance._d_orange(0.025f);
                }
                else
                {
                    Health.fill -= Health.hit;
                }
                Instantiate(self, transform.position, Quaternion.identity);
                Invoke("end", 0.01f);
            }
        }
    }
}
