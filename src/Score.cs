/*
 * Shows the running score held in the static scoreValue, which Start sets back to zero. Each frame
 * it also raises the HighScore saved in PlayerPrefs, and its label, whenever the current score
 * passes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    [SerializeField]
    public static int scoreValue;
    private Text score;
    public Text highScore;
    
    void Start()
    {
        score = GetComponent<Text>();
        scoreValue =0;
        highScore.text = PlayerPrefs.GetInt("HighScore",0).ToString();
    }

    // Update is called once per frame
    void Update()
    {
         score.text =scoreValue.ToString();
        if(scoreValue > PlayerPrefs.GetInt("HighScore",0))
        {
            PlayerPrefs.SetInt("HighScore",scoreValue);
            highScore.text = scoreValue.ToString();
        }
    }
}
