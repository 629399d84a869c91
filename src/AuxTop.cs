/*
 * Spawns falling objects at this transform's height and a random x between -2 and 2 every
 * uncle_timer seconds while God.instance.g_Active is false, without parenting them. A counter
 * cycles through three spawns: Yum first, then Yum or Eye by coin flip, then Eye half the time and
 * no object otherwise.
 */
using UnityEngine;

public class AuxTop : MonoBehaviour
{
    float min_X = -2f;
    float max_X = 2f;
    public float uncle_timer = 1.4f;

    public GameObject Yum, Eye;
    float count_timer;
    int count;


    // Start is called before the first frame update
    void Start()
    {
        count_timer = uncle_timer;
    }

    // Update is called once per frame
    void Update()
    {
        // From a score of 1000 the interval is 1 second instead of 1.4, and this script never
        // raises it again.
        if (Score.scoreValue >= 1000)
        {
            uncle_timer = 1f;
        }
        Aux();
    }


    void Aux()
    {
        count_timer += Time.deltaTime;
        Vector3 pos = transform.position;
        pos.x = Random.Range(min_X, max_X);

        if (!God.instance.g_Active && count_timer >= uncle_timer)
        {
            count++;
            if (count < 2)
            {
                Instantiate(Yum, pos, Quaternion.identity);
            }
            else if (count == 2)
            {
                if (Random.Range(0, 2) > 0)
                {
                    Instantiate(Eye, pos, Quaternion.identity);
                }
                else
                {
                    Instantiate(Yum, pos, Quaternion.identity);
                }

            }
            else if (count == 3)
            {
                if (Random.Range(0, 2) > 0)
                {
                    Instantiate(Eye, pos, Quaternion.identity);
                }
                else
                {
                    Random.Range(0, 2);
                }
                count = 0;
            }

            count_timer = 0f;
        }
    }
}
