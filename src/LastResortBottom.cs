/*
 * Spawns Fogouw and Tiger prefabs in a two-step cycle at a random x within ±2.5, only while
 * God.instance.g_Active is false. The interval is 3 seconds until the score reaches 2000. After
 * that, Update sets it to 5 every frame. Spawned objects are not parented to the spawner.
 */
using UnityEngine;

public class LastResortBottom : MonoBehaviour
{
    private float min_X = -2.5f;
    private float max_X = 2.5f;
    public float uncle_timer = 3f;
    float count_timer;
    int count;
    public GameObject Fogouw;
    public GameObject Tiger;

    // Start is called before the first frame update
    void Start()
    {
        count_timer = uncle_timer;
    }

    // Update is called once per frame
    void Update()
    {
        if (Score.scoreValue >= 2000)
        {
            uncle_timer = 5f;
        }
        Resort();
    }

    void Resort()
    {
        // The timer advances even while g_Active is true, so once it turns false, a spawn happens
        // on the first frame.
        count_timer += Time.deltaTime;

        if (!God.instance.g_Active)
        {
            // The comparison is strict, so with a 3-second interval more than 3 seconds must pass.
            if (count_timer > uncle_timer)
            {
                count++;
                Vector3 Pos = transform.position;
                Pos.x = Random.Range(min_X, max_X);

                // count 1 gives Fogouw, and count 2 gives Tiger or Fogouw, then resets count to 0.
                if (count < 2)
                {
                    Instantiate(Fogouw, Pos, Quaternion.identity);
                }
                
                else if (count == 2)
                {
                    if (Random.Range(0, 2) > 0)
                    {
                        Instantiate(Tiger, Pos, Quaternion.identity);
                    }
                    
                    else
                    {
                        Instantiate(Fogouw, Pos, Quaternion.identity);
                    }
                    count = 0;
                }

                count_timer = 0;
            }
        }
    }
}
