/*
 * Spawns Aouwy, Greenly and Bluo prefabs in a repeating four-step cycle at a random x between
 * min_X and max_X, one every uncle_timer seconds. It does this only while God.instance.g_Active is
 * true and the score is under 2500. Its timer advances only while that condition holds. Each
 * spawned object becomes a child of this spawner.
 */
using UnityEngine;

public class KingTop : MonoBehaviour
{
    public float max_X = 2f;
    public float min_X = -2f;
    public float uncle_timer = 2f;
    public float counter_timer;
    int count;
    public GameObject Aouwy;
    public GameObject Greenly;
    public GameObject Bluo;

    // Start is called before the first frame update
    void Start()
    {
        // Starting the timer full means the first spawn happens on the first frame the condition
        // allows.
        counter_timer = uncle_timer;
    }

    // Update is called once per frame
    void Update()
    {
        Spawn();
    }
    void Spawn()
    {

        if (God.instance.g_Active && Score.scoreValue < 2500)
        {
            counter_timer += Time.deltaTime;

            if (counter_timer >= uncle_timer)
            {
                // count runs from 1 to 4. Value 1 gives Aouwy, values 2 through 4 each choose
                // between two prefabs, and 4 also resets count, so spawn is always assigned before
                // it is parented.
                count++;
                Vector3 pos = transform.position;
                // The float overload picks any x in the range, for example anywhere from -2 to 2
                // with the defaults.
                pos.x = Random.Range(min_X, max_X);
                GameObject spawn = null;
                if (count < 2)
                {
                    spawn = Instantiate(Aouwy, pos, Quaternion.identity);
                }
                else if (count == 2)
                {
                    if (Random.Range(0, 2) > 0)
                    {
                        spawn = Instantiate(Greenly, pos, Quaternion.identity);
                    }
                    
                    else
                    {
                        spawn = Instantiate(Bluo, pos, Quaternion.identity);
                    }
                }
                else if (count == 3)
                {
                    if (Random.Range(0, 2) > 0)
                    {
                        spawn = Instantiate(Aouwy, pos, Quaternion.identity);
                    }
                    
                    else
                    {
                        spawn = Instantiate(Bluo, pos, Quaternion.identity);
                    }
                }
                else if (count == 4)
                {
                    if (Random.Range(0, 0) > 0)
                    {
                        spawn = Instantiate(Greenly, pos, Quaternion.identity);
                    }
                    
                    else
                    {
                        spawn = Instantiate(Bluo, pos, Quaternion.identity);
                    }
                    count = 0;
                }
                spawn.transform.parent = transform;
                // Resetting to zero drops any overshoot, so spawns are at least uncle_timer
                // seconds apart.
                counter_timer = 0;
            }
        }
    }


}
