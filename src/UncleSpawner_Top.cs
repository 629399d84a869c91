/*
 * Spawns rhondo, _light and choco prefabs in a three-step cycle at a random x within ±1.5, every
 * uncle_timer seconds, while God.instance.g_Active is false. Each spawned object becomes a child
 * of this spawner.
 */
using UnityEngine;

public class UncleSpawner_Top : MonoBehaviour
{
    public float uncle_timer = 2f;
    private float count_timer;


    public float min_X = -1.5f;
    public float max_X = 1.5f;
    int count;
    public GameObject rhondo;
    public GameObject _light;
    public GameObject choco;

    // Start is called before the first frame update
    void Start()
    {
        count_timer = uncle_timer;
    }

    // Update is called once per frame
    void Update()
    {
        SpawnUncle();
    }


    void SpawnUncle()
    {

        // The timer grows even while g_Active is true, so once it turns false a spawn happens at
        // once.
        count_timer += Time.deltaTime;

        if (!God.instance.g_Active)
        {
            if (count_timer >= uncle_timer)
            {
                count++;
                Vector3 Pos = transform.position;

                //Random Position on X-Axis
                Pos.x = Random.Range(min_X, max_X);
                GameObject spawn = null;
                // count 1 gives rhondo, 2 gives _light or choco, and 3 gives _light or rhondo,
                // then resets count. Every branch therefore assigns spawn.
                if (count < 2)
                {
                    spawn = Instantiate(rhondo, Pos, Quaternion.identity);
                }
                
                else if (count == 2)
                {
                    if (Random.Range(0, 2) > 0)
                    {
                        spawn = Instantiate(_light, Pos, Quaternion.identity);
                    }
                    
                    else
                    {
                        spawn = Instantiate(choco, Pos, Quaternion.identity);
                    }
                }

                else if (count == 3)
                {
                    if (Random.Range(0, 2) > 0)
                    {
                        spawn = Instantiate(_light, Pos, Quaternion.identity);
                    }
                    
                    else
                    {
                        spawn = Instantiate(rhondo, Pos, Quaternion.identity);
                    }
                    count = 0;
                }

                //Make it child of the top
                spawn.transform.parent = transform;
                // Resetting to zero drops any overshoot, so spawns are at least uncle_timer
                // seconds apart.
                count_timer = 0;
            }
        }

    }
}
