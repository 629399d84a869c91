using UnityEngine;

/// <summary>
/// Shakes the camera at random intervals while the game is not paused.
/// </summary>
public class thunderStrike : MonoBehaviour
{

	public CameraShake cameraShake;
	private float timer;
    // Start is called before the first frame update
    void Start()
    {
        // The int overload of Random.Range excludes the top value, giving 1 to 4 seconds here and
        // 2 to 4 below.
        timer = Random.Range(1,5);

        
    }

    // Update is called once per frame
    void Update()
    {
        timer -=  Time.deltaTime;

        // While paused the timer keeps counting down below zero, so a shake fires on the first
        // unpaused frame.
        if(timer <= 0 && Menus.isGamePaused ==false){

        StartCoroutine(cameraShake.shake(.17f,.06f));

        timer = Random.Range(2,5);
        }
        
    }
}
