/*
 * Moves an object upward and deactivates it past bound. A brown object above 2500 points, or an
 * uncle object above 5750, also drifts sideways. The brown, tiger, uncle and juggy flags choose
 * what a Player contact does: the first three score, heal and count a kill, and tiger also adds 5
 * coins. A juggy instead needs the green shield up, and otherwise ends the run. Contact with Top,
 * LastTop, AuxT, Death or Eye costs the orange shield or health. Objects that are not juggy also
 * explode, deactivate and spawn a copy of self, while a juggy stays.
 */
using UnityEngine;

public class Uncle : MonoBehaviour
{
    [SerializeField]
    public float speed = 5f;
    public float bound = 6f;
    public bool brown;
    public bool tiger;
    public bool uncle;
    public bool juggy;
    public GameObject FloatText;
    public GameObject Explode;
    public GameObject self;

    int point;


    // Update is called once per frame
    void Update()
    {
        Move();
    }

    void Move()
    {
        Vector2 pos = transform.position;
        // The same speed drives both axes, so climbing 5 units per second also shifts x by 5 per
        // second while drifting.
        pos.y += Time.deltaTime * speed;

        if ((brown && Score.scoreValue > 2500) || (uncle && Score.scoreValue > 5750))
        {
            // Below y = -2 the object slides left and stops at -1.8. From -2 upward it slides
            // right and stops at 2. An x of exactly 1.8 also sends it right.
            if (pos.x != 1.8f && pos.y < -2)
            {
                pos.x -= Time.deltaTime * speed;
                if (pos.x <= -1.8f)
                {
                    pos.x = -1.8f;
                }
            }
            
            else
            {
                pos.x += Time.deltaTime * speed;
                if (pos.x >= 2f)
                {
                    pos.x = 2f;
                }
            }
        }
        
        // The position is written once, after both axes are updated.
        transform.position = pos;

        if (pos.y >= bound)
        {
            gameObject.SetActive(false);
        }
    }

    void end()
    {
        gameObject.SetActive(false);
    }
    void ShowFloating()
    {

        GameObject flt = Instantiate(FloatText, transform.position, Quaternion.identity);

        flt.GetComponent<TextMesh>().text = "+" + point;
    }
    private void OnTriggerEnter2D(Collider2D target)
    {

        if (target.tag == "Player")
        {
            if (uncle)
            {
                // uncle gives the fewest points, 5, but the largest heal, Health.sec plus 0.2.
                point = 5;
                Score.scoreValue += point;
                if (Health.fill < 1)
                {
                    Health.fill += (Health.sec + 0.2f);
                }

                SoundManager.instance._Score();
                Instantiate(Explode, transform.position, Quaternion.identity);
                ShowFloating();
                Invoke("end", 0.01f);
                // Each catch adds 1 to the speed of this instance.
                speed++;

                int kills = PlayerPrefs.GetInt("Kills", 0);

                coin.kills++;

                kills++;

                PlayerPrefs.SetInt("Kills", kills);

                God.instance._hit(0.09f);
            }
            // A brown catch scores 10 and heals but does not call God.instance._hit, unlike uncle
            // and tiger.
            if (brown)
            {
                point = 10;
                Score.scoreValue += point;
                
                
                SoundManager.instance._Score();

                if (Health.fill < 1)
                {
                    Health.fill += Health.sec;
                }

                Instantiate(Explode, transform.position, Quaternion.identity);
                ShowFloating();
                Invoke("end", 0.01f);
                speed++;

                int kills = PlayerPrefs.GetInt("Kills", 0);

                coin.kills++;

                kills++;

                PlayerPrefs.SetInt("Kills", kills);

            }
            if (tiger)
            {
                point = 25;
                // The in-memory coin._coin and the stored "Coins" value each gain 5.
                coin._coin += 5;
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins", 0) + 5);
                Score.scoreValue += point;
                SoundManager.instance._super();
                Instantiate(Explode, transform.position, Quaternion.identity);
                ShowFloating();
                Invoke("end", 0.01f);
                speed++;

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
            if (juggy)
            {
                SoundManager.instance.death();
                Instantiate(Explode, transform.position, Quaternion.identity);
                gameObject.SetActive(false);
                // The juggy is already inactive here. With green selected and S_G set it still
                // pays 35 points and 5 coins; otherwise the run ends with the red "Killed!"
                // reason.
                if (Shields.instance.g == "Green" && Shields.S_G)
                {

                    point = 35;
                    coin._coin += 5;
                    PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins", 0) + 5);
                    Score.scoreValue += point;
                    Shields.instance._d_green(0.05f);
                    int kills = PlayerPrefs.GetInt("Kills", 0);
                    Instantiate(Explode, transform.position, Quaternion.identity);
                    ShowFloating();
                    Invoke("end", 0.01f);
                    coin.kills++;

                    kills++;

                    PlayerPrefs.SetInt("Kills", kills);

                    God.instance._hit(0.1f);
                }
                else
                {
                    Menus.instance.reason.text = "Killed!";
                    Menus.instance.reason.color = Color.red;
                    Menus.instance._dead();
                }
                Invoke("end", 0.01f);
            }

        }

        // Any one of these five tags triggers the penalty below.
        if (target.tag == "Top" || target.tag == "LastTop" || target.tag == "AuxT" || target.tag == "Death" || target.tag == "Eye")
        {
            if (!juggy)
            {
                speed++;
                ExplodeS.instance._explode();
                // The shield takes 0.025 only when orange is selected, its fill is above zero and
                // S_O is set; otherwise health loses Health.hit.
                if (Shields.instance.o == "Orange" && Shields.instance._fill_o > 0 && Shields.S_O)
                {
                    Shields.instance._d_orange(0.025f);
                }
                else
                {
                    Health.fill -= Health.hit;
                }

                Invoke("end", 0.01f);
                Instantiate(self, transform.position, Quaternion.identity);
            }
            // A juggy is neither deactivated nor replaced here, so every such contact applies the
            // penalty and the object keeps moving.
            if (juggy)
            {
                if (Shields.instance.o == "Orange" && Shields.instance._fill_o > 0)
                {
                    Shields.instance._d_orange(0.025f);
                }
                else
                {
                    Health.fill -= Health.hit;
                }
            }
        }
    }
}
