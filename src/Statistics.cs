/*
 * Each frame, ranks the player from the saved HighScore, stores that rank in PlayerPrefs as
 * "Level", then copies the rank, coins, kills, both shield counts and play count from PlayerPrefs
 * into their labels.
 */
using UnityEngine;
using UnityEngine.UI;
public class Statistics : MonoBehaviour
{
    public Text level;
    public Text coins;
    public Text kills;
    public Text green;
    public Text orange;
    public Text lives;
    float rating;
   string rank;

    void Awake()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Level();
        // Level() has just written this key, so the "rookie" default is only a fallback.
        level.text = PlayerPrefs.GetString("Level","rookie");      
        coins.text = PlayerPrefs.GetInt("Coins",0).ToString();
        kills.text = PlayerPrefs.GetInt("Kills",0).ToString();
        green.text = PlayerPrefs.GetInt("Green_Shield",0).ToString();
        orange.text = PlayerPrefs.GetInt("Orange_Shield",0).ToString();
        lives.text = PlayerPrefs.GetInt("Plays",0).ToString();
    }

    void Rating(){
       
        int savedKills =  PlayerPrefs.GetInt("Kills",0);
        int plays =  PlayerPrefs.GetInt("Plays",0);
        // In C#, ^ is bitwise XOR and the division is integer. Kills 5 and plays 3 give (7 + 1) /
        // 4 = 2. Equal kills and plays divide by zero and throw DivideByZeroException.
        rating = (savedKills^2+plays^2)/((savedKills-plays)*2);
    }

    void Level(){
        // With no default argument a missing key reads as 0, which ranks as Rookie.
        int _high = PlayerPrefs.GetInt("HighScore");
        // Each bound is inclusive at the top. A score of 750 falls in the 501–1000 band, giving
        // Professional, and from 500 upward each band doubles the previous limit.
        if(_high <= 200){

            rank ="Rookie";
        }else if (_high > 200 && _high <= 500){
           rank ="Amateur";
        }else if (_high > 500 && _high <=1000){
           rank ="Professional";
        }else if(_high > 1000 && _high <= 2000){
              rank ="Mercenary";
        }else if(_high > 2000 && _high <= 4000){
              rank ="Hitman";
        }else if(_high > 4000 && _high <= 8000){
              rank ="Marksmen";
        }else if(_high > 8000 && _high <=16000){
              rank ="Ghost";
        }else if(_high >16000){
              rank ="Legendary";
            }

            PlayerPrefs.SetString("Level",rank);
    }
}
