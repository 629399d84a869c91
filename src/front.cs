/*
 * Loads the scene at build index 1 and increments the saved "Plays" counter.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class front : MonoBehaviour {
    public void _change()
    {
        // LoadScene finishes on a later frame, so the counter update below still runs.
        SceneManager.LoadScene(1);

        int plays = PlayerPrefs.GetInt("Plays", 0);
        plays++;
        PlayerPrefs.SetInt("Plays", plays);

    }
}
