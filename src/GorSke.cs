/*
 * Moves an object upward each frame and deactivates it once it passes a height limit. On trigger
 * contact, the gorman and skeng flags choose what happens: a Player contact scores, heals and
 * counts a kill, and a skeng touching a GreBlu or topshield tag costs the orange shield or health.
 * If both flags are set, both Player blocks run. Results go into shared statics (Score.scoreValue,
 * Health.fill, coin.kills) and the persisted "Kills" key.
 */
using UnityEngine;

public class GorSke : MonoBehaviour
{
    public float speed = 6.0f;
    public float bound = 6f;
    public bool gorman;
    public bool skeng;

    public GameObject _FloatText;
    public GameObject explode;
    public GameObject _self;




    int point;

    void Update()
    {
        _Move();

    }

    void _Move()
    {
        Vector2 gpos = transform.position;

        // Positive speed moves it up, so the default 6 raises it 6 units per second whatever the
        // frame rate.
        gpos.y += Time.deltaTime * speed;

        transform.position = gpos;

        // The object is only deactivated, not destroyed, so it stays in the scene.
        if(gpos.y >= bound)
        {
            gameObject.SetActive(false);

        }
    }

    void showFloating()
    {
        GameObject fltxt = Instantiate(_FloatText, transform.position, Quaternion.identity);

        // point must be set before this call, because the text shows whatever value the branch
        // last stored, for example "+50" after a gorman catch.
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

            if (gorman)
            {
                // A gorman catch adds 50 to Score.scoreValue.
                point = 50;

                Score.scoreValue += point;
                // The limit is checked before adding Health.sec plus 0.02, so a fill just under 1
                // can end above 1.
                if (Health.fill < 1)
                {
                    Health.fill += (Health.sec + 0.02f);
                }
                SoundManager.instance._Score();
                Instantiate(explode, transform.position, Quaternion.identity);
                showFloating();
                // Invoke finds the method by its string name, so renaming _end would stop the
                // deactivation without any compile error.
                Invoke("_end", 0.01f);

                int kills = PlayerPrefs.GetInt("Kills", 0);

                coin.kills++;

                // The stored total grows by one, so with 10 stored it saves 11.
                kills++;

                PlayerPrefs.SetInt("Kills", kills);
            }

            if (skeng)
            {

                // A skeng catch does not increment coin.kills but still adds one to the stored
                // total.
                point = 45;

                Score.scoreValue += point;
                
                if (Health.fill < 1)
                {
                    Health.fill += (Health.sec + 0.02f);
                }
                SoundManager.instance._Score();
                Instantiate(explode, transform.position, Quaternion.identity);

                showFloating();
                Invoke("_end", 0.01f);

                int kills = PlayerPrefs.GetInt("Kills", 0);
                
                kills++;

                PlayerPrefs.SetInt("Kills", kills);
            }
        }

        if (target.tag == "GreBlu" || target.tag == "topshield")
        {

            if (skeng)
            {
                ExplodeS.instance._explode();
                // The shield takes 0.025 only when all three hold: orange is selected, its fill is
                // above zero and S_O is set. Otherwise health loses Health.hit.
                if (Shields.instance.o == "Orange" && Shields.instance._fill_o > 0 && Shields.S_O)
                {
                    Shields.instance._d_orange(0.025f);
                }
                else
                {
                    Health.fill -= Health.hit;
                }

                Invoke("_end", 0.01f);
                // A new copy of _self appears at this position after the delayed deactivation has
                // been scheduled.
                Instantiate(_self, transform.position, Quaternion.identity);

            }


        }
    }
}
