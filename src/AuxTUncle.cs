/*
 * Drives one falling object: Update calls Move, which lowers it by the negative speed each frame
 * and hides it at bound_Y. A player contact runs the block for each set type flag. Each block adds
 * points to Score.scoreValue, adds coins to coin._coin and the stored "Coins" total, may heal,
 * plays the score sound, spawns Explode and the floating text, and counts a kill. Eye, Aouwy and
 * Yum also call God.instance._hit(0.09f). Hazard contacts cost shield charge or health and hide
 * the object after 0.01 seconds.
 */
using UnityEngine;

public class AuxTUncle : MonoBehaviour
{
    /// <summary>
    /// Negative, so the object falls; each hazard contact subtracts 1, making it fall faster.
    /// </summary>
    public float speed = -7f;
    /// <summary>
    /// Move deactivates the object once y is at or below this value.
    /// </summary>
    public float bound_Y = -6f;
    /// <summary>
    /// Type flags set per prefab; each true flag runs its own scoring block, and glow appears in
    /// neither hazard block below.
    /// </summary>
    public bool Eye, Aouwy, Yum, bli, glow, pink, brown;
    /// <summary>
    /// Last awarded points, read by ShowFloating, so each block assigns it before that call.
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
        pos.y += Time.deltaTime * speed;
        transform.position = pos;

        if (pos.y <= bound_Y)
        {
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Invoked by name after contacts, so its name must match the Invoke strings.
    /// </summary>
    void end()
    {
        gameObject.SetActive(false);
    }

    void ShowFloating()
    {
        GameObject text = Instantiate(FloatText, transform.position, Quaternion.identity);
        text.GetComponent<TextMesh>().text = "+" + point;
    }

    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "Player")
        {
            // Shield 
            if (Eye)
            {
                point = 10;
                // The stored coin total grows by this catch's coins, so with 50 stored, 60 is saved.
                coin._coin += 10;
                int Coin = PlayerPrefs.GetInt("Coins", 0);
                Coin += 10;
                PlayerPrefs.SetInt("Coins", Coin);
                Score.scoreValue += point;

                // The check happens before the add, so health can pass 1: with fill at 0.95 and a
                // temp of 0.1 it ends at 1.05.
                if (Health.fill < 1f)
                {
                    Health.fill += Health.temp;
                }
                SoundManager.instance._Score();

                Instantiate(Explode, transform.position, Quaternion.identity);
                ShowFloating();
                // GetInt without a default returns 0 when the key is absent, the same as the
                // blocks that pass 0.
                int kills = PlayerPrefs.GetInt("Kills");
                coin.kills++;
                kills++;
                PlayerPrefs.SetInt("Kills", kills);
                // Eye, Aouwy and Yum each call _hit with 0.09 after scoring.
                God.instance._hit(0.09f);
            }

            if (bli)
            {
                point = 10;
                coin._coin += 10;
                int Coin = PlayerPrefs.GetInt("Coins", 0);
                Coin += 10;
                PlayerPrefs.SetInt("Coins", Coin);
                Score.scoreValue += point;

                if (Health.fill < 1f)
                {
                    Health.fill += Health.temp;
                }
                SoundManager.instance._Score();
                Instantiate(Explode, transform.position, Quaternion.identity);
                ShowFloating();
                int kills = PlayerPrefs.GetInt("Kills");
                coin.kills++;
                kills++;
                PlayerPrefs.SetInt("Kills", kills);
            }

            // glow pays 20 points and 20 coins; pink pays 15 and 15, and brown 10 and 10, and
            // neither of those two heals.
            if (glow)
            {
                point = 20;
                coin._coin += 20;
                int Coin = PlayerPrefs.GetInt("Coins", 0);
                Coin += 20;
                PlayerPrefs.SetInt("Coins", Coin);
                Score.scoreValue += point;

                if (Health.fill < 1f)
                {
                    Health.fill += Health.temp;
                }
                SoundManager.instance._Score();
                Instantiate(Explode, transform.position, Quaternion.identity);
                ShowFloating();
                int kills = PlayerPrefs.GetInt("Kills");
                coin.kills++;
                kills++;
                PlayerPrefs.SetInt("Kills", kills);
            }

            if (pink)
            {
                point = 15;
                coin._coin += 15;
                int Coin = PlayerPrefs.GetInt("Coins", 0);
                Coin += 15;
                PlayerPrefs.SetInt("Coins", Coin);
                Score.scoreValue += point;
                SoundManager.instance._Score();
                Instantiate(Explode, transform.position, Quaternion.identity);
                ShowFloating();
                int kills = PlayerPrefs.GetInt("Kills");
                coin.kills++;
                kills++;
                PlayerPrefs.SetInt("Kills", kills);
            }

            if (brown)
            {
                point = 10;
                coin._coin += 10;
                // The same read-add-write of the stored coin total as the other blocks, done in
                // one line.
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins", 0) + 10);
                Score.scoreValue += point;
                SoundManager.instance._Score();
                Instantiate(Explode, transform.position, Quaternion.identity);
                ShowFloating();
                int kills = PlayerPrefs.GetInt("Kills");
                coin.kills++;
                kills++;
                PlayerPrefs.SetInt("Kills", kills);
            }
            // Power Up
            if (Aouwy)
            {
                // Aouwy scores 12 but pays 10 coins, and heals only while Health.temp is below
                // 0.5, whatever the current fill.
                point = 12;
                coin._coin += 10;
                int Coin = PlayerPrefs.GetInt("Coins");
                Coin += 10;
                PlayerPrefs.SetInt("Coins", Coin);
                Score.scoreValue += point;
                SoundManager.instance._Score();
                if (Health.temp < 0.5f)
                {
                    Health.fill += Health.temp;
                }
                Instantiate(Explode, transform.position, Quaternion.identity);
                ShowFloating();
                int kills = PlayerPrefs.GetInt("Kills", 0);
                coin.kills++;
                kills++;
                PlayerPrefs.SetInt("Kills", kills);
                God.instance._hit(0.09f);
            }

            if (Yum)
            {
                // Yum pays 7 points and 5 coins; its heal sits between the session and stored kill
                // updates, which does not change the result.
                point = 7;
                coin._coin += 5;
                int Coin = PlayerPrefs.GetInt("Coins", 0);
                Coin += 5;
                PlayerPrefs.SetInt("Coins", Coin);
                Score.scoreValue += point;
                SoundManager.instance._Score();
                Instantiate(Explode, transform.position, Quaternion.identity);
                ShowFloating();
                int kills = PlayerPrefs.GetInt("Kills", 0);
                coin.kills++;
                if (Health.fill < 1f)
                {
                    Health.fill += Health.temp;
                }
                kills++;
                PlayerPrefs.SetInt("Kills", kills);
                God.instance._hit(0.09f);
            }
            // Runs for every player contact, flagged or not, hiding the object 0.02 seconds later.
            Invoke("end", 0.02f);
        }
        // Only Yum, Aouwy and Eye react to these four tags.
        if (target.tag == "Death" || target.tag == "Tiger" || target.tag == "AuxB" || target.tag == "LastB")
        {
            if (Yum || Aouwy || Eye)
            {
                speed -= 1;
                ExplodeS.instance._explode();
                // An orange shield with charge left absorbs the hit at 0.025 per contact;
                // otherwise Health.hit comes off Health.fill.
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

        // A LastB contact reaches both this block and the one above, but each flag appears in only
        // one of them, so an object with a single flag is charged once.
        if (target.tag == "LastB")
        {
            // Contless Trouble
            if (bli || pink || brown)
            {
                speed -= 1;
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
