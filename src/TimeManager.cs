/*
 * Drops game time into slow motion on request, then eases it back to normal speed while the game
 * is not paused.
 */
using UnityEngine;

public class TimeManager : MonoBehaviour
{    
    public float slowDownFactor = 0.05f;
    public float slowdownLength = 2f;

    public void DoSlowMotion()
    {
        Time.timeScale = slowDownFactor;
        // Scales the physics step with time, so the number of physics updates per real second
        // stays the same as at normal speed.
        Time.fixedDeltaTime = Time.timeScale * .02f;
    }

    void Update()
    {
        if (Menus.isGamePaused == false)
        {
            // With the defaults, recovery from 0.05 to 1 takes 0.95 × 2 = 1.9 seconds of real
            // time, because the step uses unscaled time.
            Time.timeScale += (1f / slowdownLength) * Time.unscaledDeltaTime;
            Time.timeScale = Mathf.Clamp(Time.timeScale, 0f, 1f);
        }
    }
}
