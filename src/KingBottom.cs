/*
 * Spawns Tiger, gorman and skeng prefabs in a repeating four-step cycle at a random x between
 * min_x and max_x, one every uncle_counter seconds. It does this only while God.instance.g_Active
 * is true and the score is under 2500. The timer advances only while that condition holds, so the
 * countdown pauses with it. Each spawned object is made a child of this spawner.
 */
using UnityEngine;

public class KingBottom : MonoBehaviour
{
    public float max_x = 2f;
    public float min_x = -2f;
    public float uncle_counter = 2f;
    public float count_timer;
    int count;
    public GameObject Tiger;
    public GameObject skeng;
    public GameObject gorman;

    // Start is called before the first frame update
    void Start()
    {
        // Starting the timer full means the first spawn happens on the first frame the condition
        // allows.
        count_timer = uncle_counter;
    }

    // Update is called once per frame
    void Update()
    {
        Spawn();
    }

    void Spawn()
    {

        if (God.instance.g_Active && Score.scoreValue <  2500)
        {
            count_timer += Time.deltaTime;

            if (count_timer >= uncle_counter)
            {
                // count runs from 1 to 4: 1 gives Tiger, 2 gives gorman or Tiger, 3 gives skeng or
                // gorman, and 4 gives Tiger or skeng and resets count. Every branch therefore
                // assigns spawn before it is parented.
                count++;
                Vector3 Pos = transform.position;

                Pos.x = Random.Range(min_x, max_x);
                GameObject spawn = null;
                if (count < 2)
                {
                    spawn = Instantiate(Tiger, Pos, Quaternion.identity);

                }
                else if (count == 2)
                {
                    // The integer overload of Random.Range(0, 2) returns 0 or 1, so each choice is
                    // a 50/50 pick.
                    if (Random.Range(0, 2) > 0)
                    {
                        spawn = Instantiate(gorman, Pos, Quaternion.identity);
                    }
                    
                    else
                    {
                        spawn = Instantiate(Tiger, Pos, Quaternion.identity);
                    }
                    
                }
                
                else if (count == 3)
                {
                    if (Random.Range(0, 2) > 0)
                    {
                        spawn = Instantiate(skeng, Pos, Quaternion.identity);
                    }
                    
                    else
                    {
                        spawn = Instantiate(gorman, Pos, Quaternion.identity);
                    }
                }
                else if (count == 4)
                {
                    if (Random.Range(0, 2) > 0)
                    {
                        spawn = Instantiate(Tiger, Pos, Quaternion.identity);
                    }
                    
                    else
                    {
                        spawn = Instantiate(skeng, Pos, Quaternion.identity);
                    }
                    count = 0;
                }
                spawn.transform.parent = transform;
                // Resetting to zero drops any overshoot, so spawns are at least uncle_counter
                // seconds apart.
                count_timer = 0;
            }
        }
    }

}
