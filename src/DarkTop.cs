/*
 * Spawns the falling bli, brown, glow and pink objects as children of this transform. It uses the
 * same gate as the bottom spawner: God.instance.g_Active true and a score of 2500 or more. The
 * timer accumulates only while that gate is open and spawns once it reaches uncle_timer. The
 * counter runs 1 to 4: pink, then glow or bli, then brown or bli, then glow, then back to 0.
 */
using UnityEngine;

public class DarkTop : MonoBehaviour
{
    public float uncle_timer = 2f;
    public float min_X = -2f;
    public float max_X = 2f;
    public GameObject bli, _brown, glow, pink;

    /// <summary>
    /// Seconds since the last spawn; Start sets it to uncle_timer so the first spawn comes as soon
    /// as the gate opens.
    /// </summary>
    public float count_timer;
    int count;

    // Start is called before the first frame update
    void Start()
    {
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
                    clone = Instantiate(pink, pos, Quaternion.identity);
                }
                else if (count == 2)
                {
                    if (Random.Range(0, 2) > 0)
                    {
                        clone = Instantiate(glow, pos, Quaternion.identity);
                    }
                    else
                    {
                        clone = Instantiate(bli, pos, Quaternion.identity);
                    }
                }
                else if (count == 3)
                {
                    if (Random.Range(0, 2) > 0)
                    {
                        clone = Instantiate(_brown, pos, Quaternion.identity);
                    }
                    else
                    {
                        clone = Instantiate(bli, pos, Quaternion.identity);
                    }
                }
                else if (count == 4)
                {
                    if (Random.Range(0, 2) > 0)
                    {
                        clone = Instantiate(glow, pos, Quaternion.identity);
                    }
                    else
                    {
                        clone = Instantiate(glow, pos, Quaternion.identity);
                    }
                    count = 0;
                }
                // Each clone becomes a child of this spawner, so moving or disabling the spawner
                // carries its live objects with it.
                clone.transform.parent = transform;
                count_timer = 0f;
            }
        }
    }
}
