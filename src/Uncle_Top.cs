/*
 * Moves an object down each frame and deactivates it at y = -6 or lower. A rhondo object also
 * drifts sideways once the score reaches 750. A Player contact scores 7 for choco or _light and 15
 * for rhondo, counts a kill and schedules deactivation. Contact with Tiger, Death or AuxB costs
 * the orange shield or health, spawns a copy of self and deactivates the object. No catch here
 * changes Health.fill.
 */
using UnityEngine;

public class Uncle_Top : MonoBehaviour
{

    public float speed = 5f;
    public bool rhondo;
    public bool _light;
    public bool choco;
    int point;
    public GameObject FloatingText;
    public GameObject Explode;
    public GameObject self;

    // Update is called once per frame
    void Update()
    {
        _Move();
    }

    private void Awake()
    {
        FloatingText.GetComponent<TextMesh>();
    }
    void _Move()
    {

        Vector2 gpos = transform.position;
        // Speed is subtracted, so a larger speed falls faster; the default 5 falls 5 units per
        // second.
        gpos.y += -(Time.deltaTime * speed);

        if (rhondo && Score.scoreValue >= 750)
        {
            // Above y = 2 the object slides left and stops at -1.9. At 2 or below it slides right
            // and stops at 2, moving sideways at the same rate as it falls.
            if (gpos.x != 2f && gpos.y > 2f)
            {
                gpos.x -= Time.deltaTime * speed;
                if (gpos.x <= -1.9f)
                {
                    gpos.x = -1.9f;
                }
            }
            
            else
            {
                gpos.x += Time.deltaTime * speed;
                if (gpos.x >= 2f)
                {
                    gpos.x = 2f;
                }
            }



        }
       
        transform.position = gpos;
        // The lower limit is fixed at -6 rather than read from a field.
        if (gpos.y <= -6f)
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
        GameObject flt = Instantiate(FloatingText, transform.position, Quaternion.identity);

        flt.GetComponent<TextMesh>().text = "+" + point;
    }
    private void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "Player")
        {
            if (choco)
            {
                Score.scoreValue += 7;
                // point is set before ShowFloating, so the text reads "+7".
                point = 7;
                SoundManager.instance._Score();
                Instantiate(Explode, transform.position, Quaternion.identity);
                ShowFloating();
                int kills = PlayerPrefs.GetInt("Kills", 0);
                coin.kills++;

                kills++;

                PlayerPrefs.SetInt("Kills", kills);
            }
            if (_light)
            {
                Score.scoreValue += 7;
                point = 7;

                SoundManager.instance._Score();
                Instantiate(Explode, transform.position, Quaternion.identity);
                ShowFloating();

                int kills = PlayerPrefs.GetInt("Kills", 0);

                coin.kills++;

                kills++;

                PlayerPrefs.SetInt("Kills", kills);
            }
            if (rhondo)
            {

                // rhondo pays 15, double the 7 of choco or _light.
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

            // This runs for any Player contact, even when no flag is set.
            Invoke("end", 0.01f);
        }

        if (target.tag == "Tiger" || target.tag == "Death" || target.tag == "AuxB")
        {
            if (choco || rhondo || _light)
            {
                // Lowering speed slows the fall of this instance, for example from 5 to 4.
                speed -= 1;
                ExplodeS.instance._explode();
                // The shield takes 0.025 only when orange is selected and its fill is above zero;
                // otherwise health loses Health.hit.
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
