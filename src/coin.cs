/*
 * Each frame, writes the static coin count into the attached Text; Start resets the coin and kill
 * counts to zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class coin : MonoBehaviour {
    [SerializeField]
    public static int _coin;
    public static int kills;

    private Text N_coins;
    void Start () {
        _coin = 0;
        kills = 0;
        N_coins = GetComponent<Text>();
	}

    void Update()
    {
        N_coins.text = _coin.ToString();
    }
}
