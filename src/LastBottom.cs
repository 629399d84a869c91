/*
 * Moves an object along y by speed per second and deactivates it at or above bound_Y. A Player
 * contact scores 45, heals, counts a kill and calls God.instance._hit with 0.09. A Death contact
 * costs the orange shield or health, shows an explosion and deactivates the object.
 */
using UnityEngine;

public class LastBottom : MonoBehaviour
{
    public float bound_Y = 6;
    public float speed = -9.0f;

    public GameObject Explode;
    public GameObject FloatText;


    int point;

    // Update is called once per frame
    void Update()
    {
        Move();
    }

    void Move()
    {

        Vector2 pos = transform.position;
        // Speed is scaled by frame time, so the default -9 moves the object down 9 units per
        // second.
        pos.y += Time.deltaTime * speed;

        transform.position = pos;

        if (pos.y >= bound_Y)
        {
            gameObject.SetActive(false);
        }
    }

    void ShowFloating()
    {

        GameObject flt = Instantiate(FloatText, transform.position, Quaternion.identity);

        // point must already hold 45 when this runs, or the text shows an older value.
        flt.GetComponent<TextMesh>().text = "+" + point;
    }

    void bye()
    {
        gameObject.SetActive(false);
    }

    private void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "Player")
        {
            point = 45;
            Score.scoreValue += point;

            SoundManager.instance._Score();
            Instantiate(Explode, transform.position, Quaternion.identity);
            ShowFloating();
            Invoke("bye", 0.01f);

            int kills = PlayerPrefs.GetInt("Kills", 0);

            // Heals by Health.sec only while fill is below 1. The check comes before the addition,
            // so fill can end above 1.
            if (Health.fill < 1)
            {
                Health.fill += Health.sec;
            }

            coin.kills++;

            kills++;

            PlayerPrefs.SetInt("Kills", kills);

            God.instance._hit(0.09f);

        }
        if(target.tag == "Death")
        {
            ExplodeS.instance._explode();
            if (Shields.instance.o == "Orange" && Shields.instance._fill_o > 0)
            {
                Shields.instance._d_orange(0.025f);
            }
            else
            {
                Health.fill -= Health.hit;
            }
            Instantiate(Explode, transform.position, Quaternion.identity);
            Invoke("bye", 0.01f);

            // Each Death contact adds 1 to speed, so -9 becomes -8, which slows the descent on
            // this instance.
            speed += 1;
        }
    }

}
