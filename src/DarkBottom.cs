/*
 * Spawns rising objects from this transform every uncle_timer seconds, at a random x between min_X
 * and max_X. It spawns only once God.instance.g_Active is true and the score is at least 2500. The
 * timer advances only while both conditions hold, so it pauses otherwise instead of building up. A
 * four-step counter picks among hand, ori, white and rieen, mixing fixed and coin-flip choices,
 * and resets to 0 after the fourth step.
 */
using UnityEngine;

public class DarkBottom : MonoBehaviour
{
    public float uncle_timer = 2f;
    public float min_X = -2f;
    public float max_X = 2f;
    public GameObject white, ori, hand, rieen;

    float count_timer;
    int count;

    // Start is called before the first frame update
    void Start()
    {
        // Starting the timer full makes the first spawn come on the first frame the conditions are
        // met.
        count_timer = uncle_timer;
    }

    // Update is called once per frame
    void Update()
    {
        _Spawn();
    }
    void _Spawn()
    {
        if (God.instance.g_Active && Score.scoreValue >= 2500)
        {
            count_timer += Time.deltaTime;
            if (count_timer >= uncle_timer)
            {
                count++;
                Vector2 pos = transform.position;
                pos.x = Random.Range(min_X, max_X);

                GameObject clone = null;

                if (count < 2)
                {
                    clone = Instantiate(hand, pos, Quaternion.identity);
                    clone = Instantiate(ori, pos, Quaternion.identity);
                }
                else if (count == 2)
                {
                    // Random.Range(0, 2) returns 0 or 1, so each branch is taken about half the
                    // time.
                    if (Random.Range(0, 2) > 0)
                    {
                        clone = Instantiate(ori, pos, Quaternion.identity);
                    }
                    else
                    {
                        clone = Instantiate(white, pos, Quaternion.identity);
                    }
                }
                else if (count == 3)
                {
                    if (Random.Range(0, 2) > 0)
                    {
                        clone = Instantiate(rieen, pos, Quaternion.identity);
                    }
                    else
                    {
                        clone = Instantiate(hand, pos, Quaternion.identity);
                    }
                }
                else if (count == 4)
                {
                    if (Random.Range(0, 2) > 0)
                    {
                        clone = Instantiate(ori, pos, Quaternion.identity);
                    }
                    else
                    {
                        clone = Instantiate(rieen, pos, Quaternion.identity);
                    }
                    count = 0;
                }
                clone.transform.parent = transform;
                count_timer = 0f;
            }
        }
    }
}
