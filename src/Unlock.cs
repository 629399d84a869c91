/*
 * Runs a shop that spends a coin balance on hearts, shields, backgrounds, a full unlock and nine
 * balls, and keeps every result in PlayerPrefs. Start loads the high score and coins into fields.
 * Each purchase method compares cash with its price, deducts it, writes Coins and an item key,
 * then shows the confirm panel or, when cash is short, the error panel. Every frame Update
 * rebuilds the ball buttons: _Status picks the ones that the high score or the Unlocked? flag
 * allows, then _Owned hides those already bought. The All key counts ball purchases.
 */
using UnityEngine;
using UnityEngine.UI;

public class Unlock : MonoBehaviour
{
    /// <summary>
    /// Background price; it is public, so an Inspector value replaces 25000.
    /// </summary>
    public int pay =25000;
    /// <summary>
    /// Price of BuyPower, which adds incr to each of the two shield counts.
    /// </summary>
    int power = 10000;
    /// <summary>
    /// Set to a short tag on some purchases; confirm reads it to pick the panel it shows.
    /// </summary>
    public string unlocked = "";
    public GameObject _labelUnlocked;
    public GameObject KingSkullNut;
    public GameObject All;
    public GameObject bg;
    public GameObject KingJuggy;
    public Text purchased;
    public GameObject pnlConfirm;
    public GameObject pnlError;
    public static Unlock instance;

    public Button bgBuy;
    public Text _bgOwn;
    public GameObject price;

    public GameObject btnSuper;

    //WHITE BALL
    public Image _white;
    public GameObject btnWhite;
    public GameObject _l_white;
    public GameObject w;
    /// <summary>
    /// Price of the white ball, set only in the Inspector; the other fields ending in Buy do the
    /// same for their balls, and a price left at 0 makes that ball free.
    /// </summary>
    public int wBuy;

    //ORANGE BALL
    public Image _orange;
    public GameObject btnOrange;
    public GameObject _l_orange;
    public GameObject o;
    public int oBuy;

    //YELLOW BALL
    public Image yellow;
    public GameObject btnYellow;
    public GameObject _l_yellow;
    public GameObject y;
    public int yBuy;

    //LIGHT BLUE BALL
    public Image _sky;
    public GameObject btnSky;
    public GameObject _l_sky;
    public GameObject s;
    public int sBuy;

    //ORANGE YELLOW BALL
    public Image _or_ye;
    public GameObject btnOrye;
    public GameObject _l_or_ye;
    public GameObject oy;
    public int oyBuy;

    //GREEN BALL
    public Image _green;
    public GameObject btnGreen;
    public GameObject _l_green;
    public GameObject g;
    public int gBuy;

    //RED BALL
    public Image _red;
    public GameObject btnRed;
    public GameObject _l_red;
    public GameObject r;
    public int rBuy;

    //DARK BALL
    public Image _dark;
    public GameObject btnDark;
    public GameObject _l_dark;
    public GameObject d;
    public int dBuy;

    //BLUE BALL
    public Image _blue;
    public GameObject btnBlue;
    public GameObject _l_blue;
    public GameObject b;
    public int bBuy;


    /// <summary>
    /// Price of one green shield, and also the amount of each shield that BuyPower adds.
    /// </summary>
    const int incr = 100;

    /// <summary>
    /// High score and coin balance, read from PlayerPrefs only in Start; purchases change cash and
    /// write it back, but a new high score is not seen until Start runs again.
    /// </summary>
    int highest;
    int cash;

    public GameObject lblOwn;
    public GameObject bg_cost;
    public GameObject btnBg;


    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    void Start()
    {
        highest = PlayerPrefs.GetInt("HighScore", 0);
        cash = PlayerPrefs.GetInt("Coins", 0);

        // Each of the nine ball purchase methods adds 1 to All, so a count of 9 hides the super
        // button at start; Update later sets btnSuper again from Unlocked?, and that setting is
        // what stays on screen.
        if (PlayerPrefs.GetInt("All", 0) == 9)
        {
            btnSuper.gameObject.SetActive(false);

        }
    }

    public void heart()
    {
        // The count is read fresh on each call, so repeated purchases stack. Example: cash 300
        // buys one heart and leaves 50; cash 249 shows the error panel and changes nothing. Unlike
        // the other purchases, this one changes no banner or tint.
        int heart = PlayerPrefs.GetInt("Heart", 0);
        if (cash >= 250)
        {
            cash -= 250;
            heart++;
            PlayerPrefs.SetInt("Heart", heart);
            unlocked = "heart";
            pnlConfirm.gameObject.SetActive(true);
            PlayerPrefs.SetInt("Coins", cash);
        }
        else
        {
            pnlError.gameObject.SetActive(true);
        }
    }

    //SHIELDS
    public void GR_Shield() //green shield button
    {
        // Shield counts live only in PlayerPrefs, so a second purchase turns 2 into 3 rather than
        // resetting the count.
        int shield = PlayerPrefs.GetInt("Green_Shield", 0);
        if (cash >= incr)
        {
            cash -= incr;
            shield++;
            PlayerPrefs.SetInt("Green_Shield", shield);
            unlocked = "shield";
            pnlConfirm.gameObject.SetActive(true);
            // Every purchase except heart sets all four banner objects, KingJuggy, KingSkullNut,
            // bg and All, so exactly one of them is visible in the confirm panel, together with
            // this tint.
            purchased.color = new Color32(169, 226, 108, 255);
            KingJuggy.gameObject.SetActive(true);
            KingSkullNut.gameObject.SetActive(false);
            bg.gameObject.SetActive(false);
            All.gameObject.SetActive(false);
            PlayerPrefs.SetInt("Coins", cash);
        }
        else
        {
            pnlError.gameObject.SetActive(true);
        }

    }

    public void OR_Buy()
    {
        int shield = PlayerPrefs.GetInt("Orange_Shield", 0);
        if (cash >= 200)
        {
            cash -= 200;
            shield++;
            PlayerPrefs.SetInt("Orange_Shield", shield);
            unlocked = "shield";
            pnlConfirm.gameObject.SetActive(true);
            purchased.color = new Color32(169, 226, 108, 255);
            KingJuggy.gameObject.SetActive(true);
            KingSkullNut.gameObject.SetActive(false);
            All.gameObject.SetActive(false);
            bg.gameObject.SetActive(false);
            PlayerPrefs.SetInt("Coins", cash);
        }
        else
        {
            pnlError.gameObject.SetActive(true);
        }
    }
    public void BuyPower()
    {
        // Example: shield counts 5 and 0 become 105 and 100 for 10000 coins. Unlike the single
        // shield purchases, this leaves unlocked as the previous purchase set it.
        int or = PlayerPrefs.GetInt("Orange_Shield", 0);
        int gr = PlayerPrefs.GetInt("Green_Shield", 0);
        
        if (cash >= power)
        {
            cash -= power;

            or += incr;
            gr += incr;
            PlayerPrefs.SetInt("Orange_Shield", or);
            PlayerPrefs.SetInt("Green_Shield", gr);
            PlayerPrefs.SetInt("Coins", cash);
            KingJuggy.gameObject.SetActive(true);
            KingSkullNut.gameObject.SetActive(false);
            All.gameObject.SetActive(false);
            bg.gameObject.SetActive(false);
            purchased.color = new Color32(169, 226, 108, 255);
            pnlConfirm.gameObject.SetActive(true);
        }
        else
        {
            pnlError.gameObject.SetActive(true);
        }
    }


    public void BuyBg()
    {
        if (cash >= pay)
        {
            cash -= pay;
            // _Owned reads this key every frame, so from the next Update on it hides btnBg and
            // bg_cost and shows lblOwn.
            PlayerPrefs.SetString("Backgrounds", "own");
            unlocked = "bg's";
            purchased.color = new Color32(239, 253, 87, 255);
            KingJuggy.gameObject.SetActive(false);
            KingSkullNut.gameObject.SetActive(false);
            All.gameObject.SetActive(false);
            bg.gameObject.SetActive(true);
            pnlConfirm.gameObject.SetActive(true);
            PlayerPrefs.SetInt("Coins", cash);
        }
        else
        {
            pnlError.gameObject.SetActive(true);
        }
    }

    public void _unlock()
    {
        // A local price, not a field, so the Inspector cannot change it; cash of exactly 65000 is
        // enough and leaves 0.
        int u_price = 65000;

        if (cash >= u_price)
        {
            cash -= u_price;
            // Once this reads yes, Update hides btnSuper and _Status opens every score band, so
            // all nine ball buttons appear. This method sets no unlocked tag.
            PlayerPrefs.SetString("Unlocked?", "yes");
            pnlConfirm.gameObject.SetActive(true);
            purchased.color = new Color32(255, 191, 0, 255);
            KingJuggy.gameObject.SetActive(false);
            KingSkullNut.gameObject.SetActive(false);
            bg.gameObject.SetActive(false);
            All.gameObject.SetActive(true);
            _labelUnlocked.gameObject.SetActive(true);

            PlayerPrefs.SetInt("Coins", cash);
        }
        else
        {
            pnlError.gameObject.SetActive(true);
        }



    }

    /// <summary>
    /// Each ball purchase follows one pattern: check and deduct its price, save Coins, tag
    /// unlocked, show the confirm panel with one banner, switch on the ball's _l_ object, save its
    /// key as own, hide its buy button and add 1 to All.
    /// </summary>
    public void BuyWhite()
    {
        int buy = PlayerPrefs.GetInt("All", 0);

        if (cash >= wBuy)
        {
            cash -= wBuy;

            PlayerPrefs.SetInt("Coins", cash);
            unlocked = "white";
            pnlConfirm.gameObject.SetActive(true);
            KingJuggy.gameObject.SetActive(false);
            purchased.color = new Color32(246, 112, 250, 255);
            KingSkullNut.gameObject.SetActive(true);
            bg.gameObject.SetActive(false);
            All.gameObject.SetActive(false);
            pnlConfirm.gameObject.SetActive(true);
            _l_white.gameObject.SetActive(true);
            PlayerPrefs.SetString("White", "own");
            // Hiding the button stops a second purchase through it; _Owned keeps it hidden every
            // frame once the White key reads own.
            btnWhite.gameObject.SetActive(false);
            // All is raised from the value read at entry; for example, 4 bought balls become 5.
            buy++;
            PlayerPrefs.SetInt("All", buy);
        }
        else
        {
            pnlError.gameObject.SetActive(true);
        }
    }

    public void BuyOrange()
    {
        int buy = PlayerPrefs.GetInt("All", 0);
        if (cash >= oBuy)
        {
            cash -= oBuy;
            PlayerPrefs.SetInt("Coins", cash);
            unlocked = "orange";
            
            pnlConfirm.gameObject.SetActive(true);
            _l_orange.gameObject.SetActive(true);
            // Orange, or_ye, green, sky and yellow show the KingJuggy banner; white, dark, red and
            // blue show KingSkullNut with a different tint.
            KingJuggy.gameObject.SetActive(true);
            KingSkullNut.gameObject.SetActive(false);
            All.gameObject.SetActive(false);
            bg.gameObject.SetActive(false);
            purchased.color = new Color32(169, 226, 108, 255);
            PlayerPrefs.SetString("Orange", "own");
            btnOrange.gameObject.SetActive(false);
            buy++;
            PlayerPrefs.SetInt("All", buy);
        }
        else
        {
            pnlError.gameObject.SetActive(true);
        }
    }

    public void BuyDark()
    {
        int buy = PlayerPrefs.GetInt("All", 0);
        if (cash >= dBuy)
        {
            cash -= dBuy;
            PlayerPrefs.SetInt("Coins", cash);
            unlocked = "dark";
            purchased.color = new Color32(246, 112, 250, 255);
            KingJuggy.gameObject.SetActive(false);
            KingSkullNut.gameObject.SetActive(true);
            bg.gameObject.SetActive(false);
            All.gameObject.SetActive(false);
            pnlConfirm.gameObject.SetActive(true);
            _l_dark.gameObject.SetActive(true);
            PlayerPrefs.SetString("Dark", "own");
            // Because _Status sets buttons again each frame, only _Owned's check of the Dark key
            // keeps this button hidden after the next Update.
            btnDark.gameObject.SetActive(false);
            buy++;
            PlayerPrefs.SetInt("All", buy);
        }
        else
        {
            pnlError.gameObject.SetActive(true);
        }
    }


    public void BuyOrYe()
    {
        int buy = PlayerPrefs.GetInt("All", 0);
        if (cash >= oyBuy)
        {
            cash -= oyBuy;

            PlayerPrefs.SetInt("Coins", cash);
            unlocked = "or_ye";
            pnlConfirm.gameObject.SetActive(true);
            KingJuggy.gameObject.SetActive(true);
            KingSkullNut.gameObject.SetActive(false);
            All.gameObject.SetActive(false);
            bg.gameObject.SetActive(false);
            purchased.color = new Color32(169, 226, 108, 255);
            _l_or_ye.gameObject.SetActive(true);
            PlayerPrefs.SetString("OrYe", "own");
            btnOrye.gameObject.SetActive(false);
            buy++;
            PlayerPrefs.SetInt("All", buy);
        }
        else
        {
            pnlError.gameObject.SetActive(true);
        }
    }

    public void BuyRed()
    {
        int buy = PlayerPrefs.GetInt("All", 0);
        if (cash >= rBuy)
        {
            cash -= rBuy;
            PlayerPrefs.SetInt("Coins", cash);
            unlocked = "red";
            pnlConfirm.gameObject.SetActive(true);
            KingJuggy.gameObject.SetActive(false);
            KingSkullNut.gameObject.SetActive(true);
            bg.gameObject.SetActive(false);
            All.gameObject.SetActive(false);
            purchased.color = new Color32(246, 112, 250, 255);
            pnlConfirm.gameObject.SetActive(true);
            _l_red.gameObject.SetActive(true);
            // The key is written as the string own, and _Owned compares against exactly that text.
            PlayerPrefs.SetString("Red", "own");
            btnRed.gameObject.SetActive(false);
            buy++;
            PlayerPrefs.SetInt("All", buy);
        }
        else
        {
            pnlError.gameObject.SetActive(true);
        }
    }

    public void BuyGreen()
    {
        int buy = PlayerPrefs.GetInt("All", 0);
        if (cash >= gBuy)
        {
            cash -= gBuy;
            PlayerPrefs.SetInt("Coins", cash);
            unlocked = "green";
            pnlConfirm.gameObject.SetActive(true);
            KingJuggy.gameObject.SetActive(true);
            KingSkullNut.gameObject.SetActive(false);
            All.gameObject.SetActive(false);
            bg.gameObject.SetActive(false);
            purchased.color = new Color32(169, 226, 108, 255);
            _l_green.gameObject.SetActive(true);
            PlayerPrefs.SetString("Green", "own");
            btnGreen.gameObject.SetActive(false);
            buy++;
            PlayerPrefs.SetInt("All", buy);
        }
        else
        {
            pnlError.gameObject.SetActive(true);
        }
    }

    public void BuySky()
    {
        int buy = PlayerPrefs.GetInt("All", 0);
        if (cash >= sBuy)
        {
            cash -= sBuy;
            PlayerPrefs.SetInt("Coins", cash);
            unlocked = "sky";
            pnlConfirm.gameObject.SetActive(true);
            KingJuggy.gameObject.SetActive(true);
            KingSkullNut.gameObject.SetActive(false);
            All.gameObject.SetActive(false);
            bg.gameObject.SetActive(false);
            purchased.color = new Color32(169, 226, 108, 255);
            _l_sky.gameObject.SetActive(true);
            PlayerPrefs.SetString("Sky", "own");
            btnSky.gameObject.SetActive(false);
            buy++;
            PlayerPrefs.SetInt("All", buy);
        }
        else
        {
            pnlError.gameObject.SetActive(true);
        }
    }

    public void BuyYellow()
    {
        int buy = PlayerPrefs.GetInt("All", 0);
        if (cash >= yBuy)
        {
            cash -= yBuy;
            PlayerPrefs.SetInt("Coins", cash);
            unlocked = "yellow";
            pnlConfirm.gameObject.SetActive(true);
            KingJuggy.gameObject.SetActive(true);
            KingSkullNut.gameObject.SetActive(false);
            All.gameObject.SetActive(false);
            bg.gameObject.SetActive(false);
            purchased.color = new Color32(169, 226, 108, 255);
            _l_yellow.gameObject.SetActive(true);
            PlayerPrefs.SetString("Yellow", "own");
            btnYellow.gameObject.SetActive(false);
            buy++;
            PlayerPrefs.SetInt("All", buy);
        }
        else
        {
            pnlError.gameObject.SetActive(true);
        }
    }

    public void BuyBlue()
    {
        int buy = PlayerPrefs.GetInt("All", 0);
        if (cash >= bBuy)
        {
            cash -= bBuy;
            PlayerPrefs.SetInt("Coins", cash);
            unlocked = "blue";

            pnlConfirm.gameObject.SetActive(true);
            purchased.color = new Color32(246, 112, 250, 255);
            KingJuggy.gameObject.SetActive(false);
            KingSkullNut.gameObject.SetActive(true);
            bg.gameObject.SetActive(false);
            All.gameObject.SetActive(false);
            pnlConfirm.gameObject.SetActive(true);
            _l_blue.gameObject.SetActive(true);
            PlayerPrefs.SetString("Blue", "own");
            btnBlue.gameObject.SetActive(false);
            buy++;
            PlayerPrefs.SetInt("All", buy);

        }
        else
        {
            pnlError.gameObject.SetActive(true);
        }
    }

    public void _closePanError()
    {
        // Only hides the panel; coins and keys were already saved by the purchase.
        pnlError.gameObject.SetActive(false);
    }

    public void _closePanConfirm()
    {
        // Closing the confirm panel changes no saved state.
        pnlConfirm.gameObject.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
        // _Status runs before _Owned so that ownership overrides the score-based choice of buttons
        // in the same frame.
        _Status();
        _Owned();
        
        // This runs every frame after Start, so it decides btnSuper over the All check in Start.
        // Any stored value other than yes or no leaves the button as it was.
        string allUnlocked = PlayerPrefs.GetString("Unlocked?", "no");
        if(allUnlocked == "yes")
        {
            btnSuper.gameObject.SetActive(false);
            _labelUnlocked.gameObject.SetActive(true);
        }
        else if(allUnlocked == "no")
        {
           btnSuper.gameObject.SetActive(true); 
        }


    }

    /// <summary>
    /// Each ball has a lock Image and a buy button, set opposite ways. The five blocks are separate
    /// ifs, not an else chain, so every matching block runs and the last one wins. Bands after
    /// overwrites: below 200 no ball is buyable, 200 to 500 white, 501 to 2999 adds orange and
    /// yellow, 3000 to 4999 adds sky and or_ye, and 5000 or more adds green, red, dark and blue.
    /// </summary>
    void _Status()
    {
        string allUnlocked = PlayerPrefs.GetString("Unlocked?", "no");
        //SCORE < 200
        if (highest < 200)
        {
            _white.gameObject.SetActive(true);
            btnWhite.gameObject.SetActive(false);
            _orange.gameObject.SetActive(true);
            btnOrange.gameObject.SetActive(false);
            yellow.gameObject.SetActive(true);
            btnYellow.gameObject.SetActive(false);
            _sky.gameObject.SetActive(true);
            btnSky.gameObject.SetActive(false);
            _or_ye.gameObject.SetActive(true);
            btnOrye.gameObject.SetActive(false);
            _green.gameObject.SetActive(true);
            btnGreen.gameObject.SetActive(false);
            _red.gameObject.SetActive(true);
            btnRed.gameObject.SetActive(false);
            _dark.gameObject.SetActive(true);
            btnDark.gameObject.SetActive(false);
            _blue.gameObject.SetActive(true);
            btnBlue.gameObject.SetActive(false);
        }
        //SCORE 200 - 549
        if (highest >= 200 && highest < 550 || allUnlocked == "yes")
        {

            _white.gameObject.SetActive(false);
            btnWhite.gameObject.SetActive(true);
            _orange.gameObject.SetActive(true);
            btnOrange.gameObject.SetActive(false);
            yellow.gameObject.SetActive(true);
            btnYellow.gameObject.SetActive(false);
            _sky.gameObject.SetActive(true);
            btnSky.gameObject.SetActive(false);
            _or_ye.gameObject.SetActive(true);
            btnOrye.gameObject.SetActive(false);
            _green.gameObject.SetActive(true);
            btnGreen.gameObject.SetActive(false);
            _red.gameObject.SetActive(true);
            btnRed.gameObject.SetActive(false);
            _dark.gameObject.SetActive(true);
            btnDark.gameObject.SetActive(false);
            _blue.gameObject.SetActive(true);
            btnBlue.gameObject.SetActive(false);

        }
        //SCORE > 500, < 3000
        if (highest > 500 && highest < 3000 || allUnlocked == "yes")
        {

            // From 501 to 549 this block overwrites the one above, because both conditions hold; a
            // high score of 520 therefore shows the white, orange and yellow buttons.
            _white.gameObject.SetActive(false);
            btnWhite.gameObject.SetActive(true);
            _orange.gameObject.SetActive(false);
            btnOrange.gameObject.SetActive(true);
            yellow.gameObject.SetActive(false);
            btnYellow.gameObject.SetActive(true);
            _sky.gameObject.SetActive(true);
            btnSky.gameObject.SetActive(false);
            _or_ye.gameObject.SetActive(true);
            btnOrye.gameObject.SetActive(false);
            _green.gameObject.SetActive(true);
            btnGreen.gameObject.SetActive(false);
            _red.gameObject.SetActive(true);
            btnRed.gameObject.SetActive(false);
            _dark.gameObject.SetActive(true);
            btnDark.gameObject.SetActive(false);
            _blue.gameObject.SetActive(true);
            btnBlue.gameObject.SetActive(false);
        }
        //SCORE 3000 - 4999
        if (highest >= 3000 && highest < 5000 || allUnlocked == "yes")
        {
            _white.gameObject.SetActive(false);
            btnWhite.gameObject.SetActive(true);
            _orange.gameObject.SetActive(false);
            btnOrange.gameObject.SetActive(true);
            yellow.gameObject.SetActive(false);
            btnYellow.gameObject.SetActive(true);
            _sky.gameObject.SetActive(false);
            btnSky.gameObject.SetActive(true);
            _or_ye.gameObject.SetActive(false);
            btnOrye.gameObject.SetActive(true);
            _green.gameObject.SetActive(true);
            btnGreen.gameObject.SetActive(false);
            _red.gameObject.SetActive(true);
            btnRed.gameObject.SetActive(false);
            _dark.gameObject.SetActive(true);
            btnDark.gameObject.SetActive(false);
            _blue.gameObject.SetActive(true);
            btnBlue.gameObject.SetActive(false);
        }
        //score >= 5000
        if (highest >= 5000 || allUnlocked == "yes")
        {
            // Runs last, so with Unlocked? set to yes this all-buttons state replaces whatever the
            // earlier blocks set.
            _white.gameObject.SetActive(false);
            btnWhite.gameObject.SetActive(true);
            _orange.gameObject.SetActive(false);
            btnOrange.gameObject.SetActive(true);
            yellow.gameObject.SetActive(false);
            btnYellow.gameObject.SetActive(true);
            _sky.gameObject.SetActive(false);
            btnSky.gameObject.SetActive(true);
            _or_ye.gameObject.SetActive(false);
            btnOrye.gameObject.SetActive(true);
            _green.gameObject.SetActive(false);
            btnGreen.gameObject.SetActive(true);
            _red.gameObject.SetActive(false);
            btnRed.gameObject.SetActive(true);
            _dark.gameObject.SetActive(false);
            btnDark.gameObject.SetActive(true);
            _blue.gameObject.SetActive(false);
            btnBlue.gameObject.SetActive(true);

        }
        
    }

    /// <summary>
    /// This only switches items that are owned; unowned items keep what _Status set. Every key
    /// defaults to no, so when nothing is saved nothing shows as owned.
    /// </summary>
    void _Owned()
    {
        //background owned
        if(PlayerPrefs.GetString("Backgrounds", "no") == "own")
        {
            btnBg.gameObject.SetActive(false);
            lblOwn.gameObject.SetActive(true);
            bg_cost.gameObject.SetActive(false);
        }
        //white owned
        if (PlayerPrefs.GetString("White", "no") == "own")
        {
            // The owned marker replaces the _l_ object that the purchase switched on, so that
            // object stays visible only until this check runs after the purchase.
            w.gameObject.SetActive(true);
            _l_white.gameObject.SetActive(false);
            btnWhite.gameObject.SetActive(false);
        }
        //orange owned
        if (PlayerPrefs.GetString("Orange", "no") == "own")
        {
            o.gameObject.SetActive(true);
            _l_orange.gameObject.SetActive(false);
            btnOrange.gameObject.SetActive(false);
        }
        //sky owned
        if (PlayerPrefs.GetString("Sky", "no") == "own")
        {
            s.gameObject.SetActive(true);
            _l_sky.gameObject.SetActive(false);
            btnSky.gameObject.SetActive(false);
        }
        //red owned
        if (PlayerPrefs.GetString("Red", "no") == "own")
        {
            r.gameObject.SetActive(true);
            _l_red.gameObject.SetActive(false);
            btnRed.gameObject.SetActive(false);
        }
        //blue owned
        if (PlayerPrefs.GetString("Blue", "no") == "own")
        {
            b.gameObject.SetActive(true);
            _l_blue.gameObject.SetActive(false);
            btnBlue.gameObject.SetActive(false);
        }
        //dark owned
        if (PlayerPrefs.GetString("Dark", "no") == "own")
        {
            d.gameObject.SetActive(true);
            _l_dark.gameObject.SetActive(false);
            btnDark.gameObject.SetActive(false);
        }
        // yellow owned
        if (PlayerPrefs.GetString("Yellow", "no") == "own")
        {
            y.gameObject.SetActive(true);
            _l_yellow.gameObject.SetActive(false);
            btnYellow.gameObject.SetActive(false);
        }
        //green owned
        if (PlayerPrefs.GetString("Green", "no") == "own")
        {
            g.gameObject.SetActive(true);
            _l_green.gameObject.SetActive(false);
            btnGreen.gameObject.SetActive(false);
        }
        //or_ye owned
        if (PlayerPrefs.GetString("OrYe", "no") == "own")
        {
            // Or_ye uses the OrYe key, which BuyOrYe writes; a different spelling here would leave
            // the ball looking unowned.
            oy.gameObject.SetActive(true);
            _l_or_ye.gameObject.SetActive(false);
            btnOrye.gameObject.SetActive(false);
        }
    }

}
