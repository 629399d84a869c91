/*
 * Drives one falling pickup with two variants: Move lowers it by speed each frame and hides it at
 * boundY. Catching it gives 40 (bluo) or 45 (greenly) points, a health boost while health is above
 * zero, the score sound, an explosion, floating text and one stored kill. It then hides 0.01
 * seconds later. Only bluo reacts to the GorSke, bottomshield and tiger tags, costing shield
 * charge or health.
 */
using UnityEngine;

public class BluGre : MonoBehaviour
{
    public bool bluo, greenly;
    public float speed = 6f;
    public float boundY = -6f;
    public GameObject _FloatText, _explode, self;
    public int point;

    // Update is called once per frame
    void Update()
    {
        Move();
    }

    void Move()
    {
        Vector2 pos = transform.position;
        pos.y += -(Time.deltaTime * speed);

        // The check uses the new position before it is written, so the object is still moved on
        // the frame it hides.
        if (pos.y <= boundY)
        {
            gameObject.SetActive(false);
        }
        transform.position = pos;
    }

    void _end()
    {
        gameObject.SetActive(false);
    }

    void _showFloating()
    {
        GameObject text = Instantiate(_FloatText, transform.position, Quaternion.identity);
        text.GetComponent<TextMesh>().text = "+" + point;
    }

    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "Player")
        {
            if (bluo)
            {
                point = 40;
                Score.scoreValue += point;
                if (Health.fill > 0)
                {
                    // The boost is Health.sec plus 0.02 and is skipped when fill is 0 or below, so
                    // it cannot refill an emptied bar.
                    Health.fill += Health.sec + 0.02f;
                }
                SoundManager.instance._Score();
                Instantiate(_explode, transform.position, Quaternion.identity);
                _showFloating();
                Invoke("_end", 0.01f);
                // The stored kill total grows by one; the session count is not raised.
                int kills = PlayerPrefs.GetInt("Kills", 0);
                kills++;
                PlayerPrefs.SetInt("Kills", kills);
            }

            if (greenly)
            {
                point = 45;
                Score.scoreValue += point;
                if (Health.fill > 0)
                {
                    Health.fill += Health.sec + 0.02f;
                }
                SoundManager.instance._Score();
                Instantiate(_explode, transform.position, Quaternion.identity);
                _showFloating();
                Invoke("_end", 0.01f);
                int kills = PlayerPrefs.GetInt("Kills", 0);
                kills++;
                PlayerPrefs.SetInt("Kills", kills);
            }
        }

        if (target.tag == "GorSke" || target.tag == "bottomshield" || target.tag == "tiger")
        {
            if (bluo)
            {
                ExplodeS.instance._explode();
                // The shield also needs Shields.S_O to be true before it absorbs the 0.025 hit.
                if (Shields.instance.o == "Orange" && Shields.instance._fill_o > 0 && Shields.S_O)
                {
                    Shields.instance._d_orange(0.025f);
                }
                else
                {
                    Health.fill -= Health.hit;
                }
                Invoke("_end", 0.01f);
                Instantiate(self, transform.position, Quaternion.identity);
            }
        }
    }
}
