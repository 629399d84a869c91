using UnityEngine;
using UnityEngine.UI;

public class highScore : MonoBehaviour
{
    Text highscore;
    // Start is called before the first frame update
    void Start()
    {
        // Needs a Text component on the same object; reads the saved score only once.
        highscore = GetComponent<Text>();
        highscore.text = PlayerPrefs.GetInt("HighScore", 0).ToString();
    }
}
