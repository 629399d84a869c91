/*
 * Handles a shield piece hitting the opposite shield: a top piece reacts to bottom_shield and a
 * bottom piece to topShield. Each hit plays the explosion sound, drains 0.025 from the charged
 * orange shield or else Health.hit from health, spawns explode and hides the piece 0.01 seconds
 * later.
 */
using UnityEngine;

public class _shields : MonoBehaviour
{
    public bool top, bottom;
    public GameObject explode;

    // Update is called once per frame
    void Update()
    {

    }

    void Spin()
    {

    }

    void _end()
    {
        gameObject.SetActive(false);
    }
    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "bottom_shield")
        {
            if (top)
            {
                ExplodeS.instance._explode();
                // The orange shield absorbs the hit only when it is selected, still charged and
                // Shields.S_O is true.
                if (Shields.instance.o == "Orange" && Shields.instance._fill_o > 0 && Shields.S_O)
                {
                    Shields.instance._d_orange(0.025f);
                }
                else
                {
                    Health.fill -= Health.hit;
                }
                Invoke("_end", 0.01f);
                Instantiate(explode, transform.position, Quaternion.identity);
            }
        }

        if (target.tag == "topShield")
        {
            if (bottom)
            {
                ExplodeS.instance._explode();
                if (Shields.instance.o == "Orange" && Shields.instance._fill_o > 0 && Shields.S_O)
                {
                    Shields.instance._d_orange(0.025f);
                }
                else
                {
                    Health.fill -= Health.hit;
                }
                Invoke("_end", 0.01f);
                Instantiate(explode, transform.position, Quaternion.identity);
            }
        }

    }
}
