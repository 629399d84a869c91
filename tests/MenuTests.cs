/*
 * Exercises the Start scene's menu, statistics, store, inventory and settings panels. It calls
 * their public methods directly or by reflection, then reads active flags, texts, PlayerPrefs and
 * mixer values. Each test saves its PlayerPrefs before Open("Start"), since the checks expect the
 * scene to show values saved before it opened. OpenStore bundles that seeding with opening the
 * store and one frame. Purchases are checked through the saved coin balance, the ownership
 * strings, and the confirm or error panel that follows.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Harness
{
    /// <summary>
    /// These are the nine menu objects that every panel hides and every close shows again. The high
    /// score objects are checked separately because only some panels hide them.
    /// </summary>
    static GameObject[] Buttons(panelInfo m) { return new[] { m.settings, m.Info, m.label, m.play, m.store, m.inventory, m.Instructions, m.Credits, m.btnMore }; }

    [Fact]
    public void StoreOpensOverTheMenuAndTimeRunsNormally()
    {
        // Time is slowed beforehand to show that opening Start puts the time scale back to 1.
        Time.timeScale = 0.05f;
        Open("Start");
        var menu = Find<panelInfo>();
        // _store is private, so its scrollbar is read by reflection; it starts at 1.
        Assert.Equal(1f, ((Scrollbar)typeof(panelInfo).GetField("_store", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(menu)).value);
        Assert.Equal(1f, Time.timeScale);

        menu.Store();
        Assert.True(menu.pnlStore.activeSelf);
        Assert.All(Buttons(menu), b => Assert.False(b.activeSelf));
        Assert.False(menu.high.activeSelf);
        menu.Close_store();
        Assert.False(menu.pnlStore.activeSelf);
        Assert.All(Buttons(menu), b => Assert.True(b.activeSelf));
        Assert.True(menu.high.activeSelf);
    }

    /// <summary>
    /// The panel field and the show and close methods are found by name through reflection, so each
    /// row must match public members of panelInfo exactly. The info and settings panels leave the
    /// high score and its label visible. Close shows the high score in every case, including panels
    /// that never hid it.
    /// </summary>
    [Theory]
    [InlineData("Show_PanelInfo", "Close_Info", "pnlInfo", false)]
    [InlineData("Show_PanelSet", "Close_Set", "pnlSet", false)]
    [InlineData("Inventory", "Close_Inven", "pnlInven", true)]
    [InlineData("_Credits", "Close_Credits", "pnlCredits", true)]
    [InlineData("Instruc_", "Close_Instruc", "pnlInstructions", true)]
    public void EachPanelHidesTheMenuAndItsCloseUndoesExactlyThat(string show, string close, string panel, bool hidesHighScore)
    {
        Open("Start");
        var menu = Find<panelInfo>();
        var pnl = (GameObject)typeof(panelInfo).GetField(panel).GetValue(menu);
        typeof(panelInfo).GetMethod(show).Invoke(menu, null);
        Assert.True(pnl.activeSelf);
        Assert.All(Buttons(menu), b => Assert.False(b.activeSelf));
        Assert.Equal(!hidesHighScore, menu.high.activeSelf);
        Assert.Equal(!hidesHighScore, menu.lblHigh.activeSelf);
        typeof(panelInfo).GetMethod(close).Invoke(menu, null);
        Assert.False(pnl.activeSelf);
        Assert.All(Buttons(menu), b => Assert.True(b.activeSelf));
        Assert.True(menu.high.activeSelf);
    }

    [Fact]
    public void PlayCountsAPlayAndLoadingFollowsGamePlayUntilItReplacesIt()
    {
        Open("Start");
        // Play is triggered directly, and one frame later the count saved under "Plays" is already
        // 1.
        Find<front>()._change();
        Host.Step();
        Assert.Equal(1, PlayerPrefs.GetInt("Plays"));
        // The first Image found is taken as the loading fill. The loop runs frames while a Loading
        // object exists and requires the fill never to drop and never to reach 1 before the scene
        // switches.
        Image fill = Find<Image>();
        float last = -1f;
        while (Find<Loading>() != null)
        {
            Assert.True(fill.fillAmount >= last && fill.fillAmount < 1f);
            last = fill.fillAmount;
            Host.Step();
        }
        // A last value above 0 shows that at least one frame made progress.
        Assert.True(last > 0f);
        // GamePlay's manager is present and the menu is gone, so the load replaced Start rather
        // than adding to it.
        Assert.NotNull(Find<GameManager>());
        Assert.Null(Find<panelInfo>());
    }

    [Fact]
    public void StatisticsShowTheSavedRecordAndSaveTheRank()
    {
        // Kills, shield counts and plays are saved before the scene opens; the saved "Plays" count
        // is what the lives field shows.
        PlayerPrefs.SetInt("HighScore", 750);
        PlayerPrefs.SetInt("Coins", 40);
        PlayerPrefs.SetInt("Kills", 12);
        PlayerPrefs.SetInt("Green_Shield", 2);
        PlayerPrefs.SetInt("Orange_Shield", 3);
        PlayerPrefs.SetInt("Plays", 4);
        Open("Start");
        var stats = Find<Statistics>();
        Assert.Equal("750", Find<highScore>().GetComponent<Text>().text);
        Assert.Equal(new[] { "Professional", "40", "12", "2", "3", "4" }, new[] { stats.level.text, stats.coins.text, stats.kills.text, stats.green.text, stats.orange.text, stats.lives.text });
        // Opening the scene writes the rank back to PlayerPrefs under "Level".
        Assert.Equal("Professional", PlayerPrefs.GetString("Level"));
    }

    /// <summary>
    /// Each tested boundary value belongs to the lower rank: 200 is Rookie and 201 Amateur, 1000
    /// Professional and 1001 Mercenary, 16000 Ghost and 16001 Legendary.
    /// </summary>
    [Theory]
    [InlineData(0, "Rookie")]
    [InlineData(200, "Rookie")]
    [InlineData(201, "Amateur")]
    [InlineData(500, "Amateur")]
    [InlineData(1000, "Professional")]
    [InlineData(1001, "Mercenary")]
    [InlineData(2000, "Mercenary")]
    [InlineData(4000, "Hitman")]
    [InlineData(8000, "Marksmen")]
    [InlineData(16000, "Ghost")]
    [InlineData(16001, "Legendary")]
    public void RankFollowsTheHighScoreBoundaries(int high, string rank)
    {
        PlayerPrefs.SetInt("HighScore", high);
        Open("Start");
        Assert.Equal(rank, Find<Statistics>().level.text);
    }

    /// <summary>
    /// A high score of 0, the default, offers no colours. One frame runs after the store opens, and
    /// the Unlock found afterwards is returned.
    /// </summary>
    static Unlock OpenStore(int coins, int high = 0)
    {
        PlayerPrefs.SetInt("Coins", coins);
        PlayerPrefs.SetInt("HighScore", high);
        Open("Start");
        Find<panelInfo>().Store();
        Host.Step();
        return Find<Unlock>();
    }

    [Fact]
    public void StoreSellsWithTheSavedCoins()
    {
        // With 100000 coins and a 6000 high score, every item bought here is affordable and
        // offered.
        var store = OpenStore(100000, 6000);
        store.heart();
        store.GR_Shield();
        store.OR_Buy();
        store.BuyPower();
        store.BuyBg();
        store.BuyRed();
        Assert.Equal(1, PlayerPrefs.GetInt("Heart"));
        Assert.Equal(101, PlayerPrefs.GetInt("Green_Shield"));
        Assert.Equal(101, PlayerPrefs.GetInt("Orange_Shield"));
        Assert.Equal("own", PlayerPrefs.GetString("Backgrounds"));
        Assert.Equal("own", PlayerPrefs.GetString("Red"));
        Assert.Equal(1, PlayerPrefs.GetInt("All"));
        // The expected balance subtracts five fixed prices and the red ball's price, read from
        // rBuy.
        Assert.Equal(100000 - 250 - 100 - 200 - 10000 - 25000 - store.rBuy, PlayerPrefs.GetInt("Coins"));
        Assert.True(store.pnlConfirm.activeSelf);
        Assert.False(store.pnlError.activeSelf);
        // The owned marker and the hidden buy button for red appear only after a frame runs.
        Host.Step();
        Assert.True(store.r.activeSelf);
        Assert.False(store.btnRed.activeSelf);
        Assert.True(store.lblOwn.activeSelf);
    }

    [Fact]
    public void ABalanceEqualToThePriceBuysAndOneBelowChangesNothing()
    {
        var store = OpenStore(250);
        store.heart();
        // The -1 default tells a saved 0 apart from a missing key, so 250 coins spent on the heart
        // must leave exactly 0.
        Assert.Equal(0, PlayerPrefs.GetInt("Coins", -1));
        Assert.Equal(1, PlayerPrefs.GetInt("Heart"));
        Assert.False(store.pnlError.activeSelf);

        // 64999 is one below the 65000 that the full unlock spends down to 0 in a later test. The
        // error panel shows, and neither the coins nor "Unlocked?" change.
        store = OpenStore(64999);
        store._unlock();
        Assert.True(store.pnlError.activeSelf);
        Assert.False(store.pnlConfirm.activeSelf);
        Assert.Equal(64999, PlayerPrefs.GetInt("Coins"));
        // With "no" as the default, the key must be either absent or still "no".
        Assert.Equal("no", PlayerPrefs.GetString("Unlocked?", "no"));
        Find<confirm>().Dismiss();
        Assert.False(store.pnlError.activeSelf);
    }

    /// <summary>
    /// Each row lists the colour keys offered at that high score: white from 300, orange and yellow
    /// by 1000, sky and orange-yellow by 4000, and the rest by 6000. Every colour not offered must
    /// show its locked image in place of its button.
    /// </summary>
    [Theory]
    [InlineData(100, "")]
    [InlineData(300, "w")]
    [InlineData(1000, "w o y")]
    [InlineData(4000, "w o y s oy")]
    [InlineData(6000, "w o y s oy g r d b")]
    public void ColoursOfferedFollowTheHighScore(int high, string offered)
    {
        var store = OpenStore(0, high);
        var buttons = new (string, GameObject, Image)[] { ("w", store.btnWhite, store._white), ("o", store.btnOrange, store._orange), ("y", store.btnYellow, store.yellow),
            ("s", store.btnSky, store._sky), ("oy", store.btnOrye, store._or_ye), ("g", store.btnGreen, store._green), ("r", store.btnRed, store._red),
            ("d", store.btnDark, store._dark), ("b", store.btnBlue, store._blue) };
        foreach (var (key, button, locked) in buttons)
        {
            // Splitting the empty string gives one empty entry, which matches no key, so the 100
            // row expects every colour to be locked.
            bool buyable = System.Array.IndexOf(offered.Split(' '), key) >= 0;
            Assert.Equal(buyable, button.activeSelf);
            Assert.Equal(!buyable, locked.gameObject.activeSelf);
        }
    }

    [Fact]
    public void TheFullUnlockOffersEveryColourAndHidesItsButton()
    {
        // 65000 coins and a high score of 0, so any colour offered afterwards comes from the
        // unlock and not from the score.
        var store = OpenStore(65000);
        store._unlock();
        Assert.Equal(0, PlayerPrefs.GetInt("Coins", -1));
        Host.Step();
        Assert.False(store.btnSuper.activeSelf);
        Assert.True(store._labelUnlocked.activeSelf);
        Assert.True(store.btnBlue.activeSelf && store.btnWhite.activeSelf);
        Assert.False(store._blue.gameObject.activeSelf);
    }

    [Fact]
    public void OwnedColoursShowAsOwnedWhateverTheHighScore()
    {
        // Blue is saved as owned, and even at 6000 the owned marker b replaces its buy button and
        // _l_blue. Dark is not owned and stays buyable.
        PlayerPrefs.SetString("Blue", "own");
        var store = OpenStore(0, 6000);
        Assert.True(store.b.activeSelf);
        Assert.False(store.btnBlue.activeSelf);
        Assert.False(store._l_blue.activeSelf);
        Assert.True(store.btnDark.activeSelf);
    }

    [Fact]
    public void BuyingTheWhiteBallShowsItsConfirmPanelAndOkClosesIt()
    {
        // A high score of 300 offers white, and 600 coins leaving 100 puts its price at 500.
        var store = OpenStore(600, 300);
        store.BuyWhite();
        Host.Step();
        var done = Find<confirm>();
        Assert.True(done.white.activeSelf);
        Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
        done.btnOk();
        Assert.False(done.white.activeSelf);
        Assert.False(store.pnlConfirm.activeSelf);
    }

    [Theory]
    [InlineData("BuyOrange", "orange")]
    [InlineData("BuyDark", "dark")]
    public void OrangeAndDarkPurchasesShowTheirOwnPanels(string buy, string panel)
    {
        // 10000 coins and a 6000 high score make both colours offered and affordable. After a
        // frame, the panel named by the row must be active on the confirm object.
        var store = OpenStore(10000, 6000);
        typeof(Unlock).GetMethod(buy).Invoke(store, null);
        Host.Step();
        var done = Find<confirm>();
        Assert.True(((GameObject)typeof(confirm).GetField(panel).GetValue(done)).activeSelf);
    }

    [Fact]
    public void InventoryShowsOwnedItemsAndSavesTheChoice()
    {
        // White and the backgrounds are owned and nothing is selected. The purple label shows,
        // white is available with its _white_ cover hidden, dark stays covered, and the lime
        // backdrop cover is hidden.
        PlayerPrefs.SetString("White", "own");
        PlayerPrefs.SetString("Backgrounds", "own");
        Open("Start");
        var menu = Find<panelInfo>();
        menu.Inventory();
        Host.Step();
        var inv = Find<Inventory>();
        Assert.True(inv.white.activeSelf);
        Assert.False(inv._white_.activeSelf);
        Assert.True(inv._dark_.activeSelf);
        Assert.False(inv._lime__.activeSelf);
        Assert.True(inv.lblPurp.activeSelf);

        // Choosing white and the green backdrop saves "Selected" and "Selected_Bg". After a frame
        // the selected labels move from purple and the original backdrop to white and green.
        inv._white();
        inv.Green_Bg();
        Host.Step();
        Assert.Equal("White", PlayerPrefs.GetString("Selected"));
        Assert.Equal("Green", PlayerPrefs.GetString("Selected_Bg"));
        Assert.True(inv.lblwhite.activeSelf);
        Assert.False(inv.btnWhite.activeSelf);
        Assert.False(inv.lblPurp.activeSelf);
        Assert.True(inv.lblbgGreen.activeSelf);
        Assert.False(inv.lblorignal.activeSelf);
    }

    [Fact]
    public void EachSliderSetsItsOwnMixerParameter()
    {
        Open("Start");
        Find<panelInfo>().Show_PanelSet();
        var settings = Find<Settings>();
        // Each setter writes only its own exposed parameter: sfx to "volume" and music to "music".
        // "music" reads 0 until it is set.
        settings._setVolumeSfx(-10f);
        Assert.True(settings.audioMixer.GetFloat("volume", out float sfx));
        Assert.True(settings.audioMixer.GetFloat("music", out float music));
        Assert.Equal((-10f, 0f), (sfx, music));
        settings._setVolumeMusic(-20f);
        settings.audioMixer.GetFloat("volume", out sfx);
        settings.audioMixer.GetFloat("music", out music);
        Assert.Equal((-10f, -20f), (sfx, music));
    }
}
