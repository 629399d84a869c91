/*
 * Once the score reaches 3500, spawns Aouwy, Dyna and Walkey prefabs in a three-step cycle at a
 * random x within ±2.5, every uncle_timer seconds, whatever God.instance.g_Active holds. Below
 * 3500 the timer does not advance.
 */
using UnityEngine;

public class LastResortTop : MonoBehaviour
{
    public float uncle_timer = 2f;
    float count_timer;

    private float min_X = -2.5f;
    private float max_X = 2.5f;
    int count;
    public GameObject Aouwy;
    public GameObject Dyna;
    public GameObject Walkey;

    // Start is called before the first frame update
    void Start()
    {
        // Starting the timer full means the first spawn happens on the first frame the score is at
        // least 3500.
        count_timer = uncle_timer;
    }

    // Update is called once per frame
    void Update()
    {
        if (Score.scoreValue >= 3500)
        {
            Resort();
        }


    }

    void Resort()
    {

        count_timer += Time.deltaTime;

        if (count_timer >= uncle_timer)
        {
            Vector3 pos = transform.position;
            pos.x = Random.Range(min_X, max_X);
            // count 1 gives Aouwy, count 2 gives Dyna or Walkey, and count 3 gives Walkey or
            // Aouwy, then resets count to 0.
            count++;
            if (count < 2)
            {
                Instantiate(Aouwy, pos, Quaternion.identity);
            }
            
            else if (count == 2)
            {
                if (Random.Range(0, 2) > 0)
                {
                    Instantiate(Dyna, pos, Quaternion.identity);
                }

                else
                {
                    Instantiate(Walkey, pos, Quaternion.identity);
                }
            }

            else if (count == 3)
            {
                if (Random.Range(0, 2) > 0)
                {
                    Instantiate(Walkey, pos, Quaternion.identity);
                }
                else
                {
                    Instantiate(Aouwy, pos, Quaternion.identity);
                }

                count = 0;
            }

            // Resetting to zero drops any overshoot, so spawns are at least uncle_timer seconds
            // apart.
            count_timer = 0;
        }
    }
}
