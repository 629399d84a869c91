/*
 * Spawns rising objects from this transform at a random x between -2 and 2 whenever uncle_timer
 * seconds have passed and God.instance.g_Active is false, parenting each clone to itself. A
 * three-step counter picks the prefab: Puffy first, then a coin flip twice, after which the cycle
 * restarts.
 */
using UnityEngine;

public class AuxBottom : MonoBehaviour
{
    public float uncle_timer = 2f;
    float min_X = -2f;
    float max_X = 2f;
    public GameObject Puffy, oncey;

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
        // Once the score reaches 750 the interval drops to 1 second; this script never raises it
        // again.
        if (Score.scoreValue >= 750)
        {
            uncle_timer = 1.0f;
        }
        Aux();
    }


    void Aux()
    {
        count_timer += Time.deltaTime;

        // The timer keeps counting while g_Active is true, so a spawn fires as soon as it turns
        // false.
        if (!God.instance.g_Active && count_timer >= uncle_timer)
        {
            count++;
            Vector3 pos = transform.position;
            pos.x = Random.Range(min_X, max_X);

            GameObject clone = null;

            if (count < 2)
            {
                clone = Instantiate(Puffy, pos, Quaternion.identity);
            }
            else if (count == 2)
            {
                if (Random.Range(0, 2) > 0)
                {
                    clone = Instantiate(oncey, pos, Quaternion.identity);
                }
                else
                {
                    clone = Instantiate(Puffy, pos, Quaternion.identity);
                }
            }
            else if (count > 2)
            {
                if (Random.Range(0, 2) > 0)
                {
                    clone = Instantiate(Puffy, pos, Quaternion.identity);
                }
                else
                {
                    clone = Instantiate(oncey, pos, Quaternion.identity);
                }
                count = 0;
            }
            clone.transform.parent = transform;
            count_timer = 0f;
        }
    }
}
