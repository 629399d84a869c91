/*
 * Spawns juggy, brown and uncle prefabs in a four-step cycle at a random x between min_X and
 * max_X, one every uncle_timer seconds, only while God.instance.g_Active is false. Each spawned
 * object becomes a child of this spawner. The timer advances only while that condition holds.
 */
using UnityEngine;

public class UncleSpawner_Bottom : MonoBehaviour
{
    public float uncle_timer = 2f;
    float count_timer;


    public float min_X = -2f;
    public float max_X = 2f;
    int count;
    public GameObject uncle;
    public GameObject brown;
    public GameObject juggy;

    // Start is called before the first frame update
    void Start()
    {
        // The integer overload returns 2 or 3, never 4. With uncle_timer at 2, either value
        // already meets the interval, so the first spawn happens on the first allowed frame.
        count_timer = Random.Range(2, 4);
    }

    // Update is called once per frame
    void Update()
    {
        SpawnUncle();
    }

    void SpawnUncle()
    {
        if (!God.instance.g_Active)
        {
            count_timer += Time.deltaTime;
            if (count_timer >= uncle_timer)
            {
                // count 1 gives juggy, 2 gives brown or uncle, 3 gives uncle, and 4 gives uncle or
                // juggy and resets count. Every branch therefore assigns spawn before it is
                // parented.
                count++;

                Vector3 Pos = transform.position;

                //Random Position on X-Axis
                Pos.x = Random.Range(min_X, max_X);
                GameObject spawn = null;
                if (count < 2)
                {
                    spawn = Instantiate(juggy, Pos, Quaternion.identity);
                }
                else if (count == 2)
                {
                    if (Random.Range(0, 2) > 0)
                    {
                        spawn = Instantiate(brown, Pos, Quaternion.identity);
                    }
                    
                    else
                    {
                        spawn = Instantiate(uncle, Pos, Quaternion.identity);
                    }
                }
                else if (count == 3)
                {
                    if (Random.Range(0, 2) > 0)
                    {
                        spawn = Instantiate(uncle, Pos, Quaternion.identity);
                    }
                    
                    else
                    {
                        spawn = Instantiate(uncle, Pos, Quaternion.identity);
                    }
                }
                else if (count == 4)
                {
                    if (Random.Range(0, 2) > 0)
                    {
                        spawn = Instantiate(uncle, Pos, Quaternion.identity);
                    }
                    
                    else
                    {
                        spawn = Instantiate(juggy, Pos, Quaternion.identity);
                    }
                    count = 0;
                }
                
                //Make it child of the bottom
                spawn.transform.parent = transform;


                // Resetting to zero drops any overshoot, so spawns are at least uncle_timer
                // seconds apart.
                count_timer = 0;
            }
        }

    }
}
