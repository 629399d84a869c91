using UnityEngine;
using UnityEngine.SceneManagement;
public class Exit : MonoBehaviour {

   public void Quite()
    {
        // Resets timeScale, because slow motion or a pause would otherwise carry over into the
        // menu.
        SceneManager.LoadScene("Start");
        Time.timeScale = 1;
    }
	// Update is called once per frame
	void Update () {
		
	}
}
