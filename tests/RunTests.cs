/*
 * Plays runs of the GamePlay scene through Harness. Run opens the scene with a chosen ball, Quiet
 * turns off the spawners and existing creatures, and Catch or Escape drops one creature prefab on
 * the ball or past the bottom line. Host supplies inputs and frames. Results are read from static
 * state such as Score.scoreValue, coin.kills, Health.fill and God.instance, from the death
 * screen's reason text and from PlayerPrefs. Several tests call Run twice, and PlayerPrefs set
 * between the calls carry into the second run.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RunTests : Harness
{
    [Fact]
    public void ARunStartsWithTheChosenBallAndBackdropSlowedThenAtNormalSpeed()
    {
        // The ball, backdrop and high score are saved before the scene opens.
        PlayerPrefs.SetString("Selected", "White");
        PlayerPrefs.SetString("Selected_Bg", "Lime");
        PlayerPrefs.SetInt("HighScore", 321);
        Open("GamePlay");
        // Right after opening, time runs below 0.1, and it is back at 1 three frames after the
        // ball starts.
        Assert.True(Time.timeScale < 0.1f);
        var manager = Find<GameManager>();
        Assert.True(manager.Lime.activeSelf);
        Assert.False(manager.Original.activeSelf);
        // One more frame makes and starts the ball, after which its White flag and the zeroed
        // counters can be read.
        Host.Step();
        Assert.True(Ball.white);
        Assert.Equal("0", Find<Score>().GetComponent<Text>().text);
        Assert.Equal("0", Find<coin>().GetComponent<Text>().text);
        Assert.Equal("321", Find<Score>().highScore.text);
        Steps(3);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void ADragSlowsTimeDrainsTheMeterAndTheReleaseLaunchesTheBall()
    {
        Run();
        Quiet();
        var meter = Find<DragSlow>().Slow;
        // Pressing slows time to 0.05 in the same frame, and holding for 30 frames drains the
        // meter below full.
        Host.Mouse(true, centre);
        Host.Step();
        Assert.Equal(0.05f, Time.timeScale);
        Host.Mouse(true, centre + new Vector2(192, 384));
        Steps(30);
        Assert.True(meter.fillAmount < 1f);
        Host.Mouse(false, centre + new Vector2(192, 384));
        Host.Step();
        // The drag (192, 384) normalizes to (1, 2)/sqrt 5. The expected velocity is that times 3,
        // giving 3/sqrt 5 and 6/sqrt 5.
        Assert.Equal(3f / System.MathF.Sqrt(5f), Ball.rigbody.velocity.x, 3);
        Assert.Equal(6f / System.MathF.Sqrt(5f), Ball.rigbody.velocity.y, 3);
        // Twenty frames after the release, the meter is refilled and time is restored.
        Steps(20);
        Assert.Equal(1f, meter.fillAmount);
        Assert.Equal(1f, Time.timeScale);

        // While paused, a press neither moves time off 0 nor drains the meter.
        Menus.instance.pause();
        Host.Mouse(true, centre);
        Steps(2);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(1f, meter.fillAmount);
    }

    [Fact]
    public void ATouchDragSlowsTimeAndItsEndLaunchesTheBall()
    {
        Run();
        Quiet();
        Host.Touches(new Touch { phase = TouchPhase.Began, position = centre });
        Host.Step();
        Assert.Equal(0.05f, Time.timeScale);
        // The ended touch lies (-192, 192) from its start, giving (-1, 1)/sqrt 2 times the same 3
        // as the mouse drag.
        Host.Touches(new Touch { phase = TouchPhase.Ended, position = centre + new Vector2(-192, 192) });
        Host.Step();
        Assert.Equal(-3f / System.MathF.Sqrt(2f), Ball.rigbody.velocity.x, 3);
        Assert.Equal(3f / System.MathF.Sqrt(2f), Ball.rigbody.velocity.y, 3);

        Ball.rigbody.velocity = Vector2.zero;
        Host.Touches(new Touch { phase = TouchPhase.Began, position = centre });
        Host.Step();
        // A canceled touch launches nothing.
        Host.Touches(new Touch { phase = TouchPhase.Canceled, position = centre + new Vector2(192, 0) });
        Host.Step();
        Assert.Equal(Vector2.zero, Ball.rigbody.velocity);
        // With the meter emptied by hand, an ended touch launches nothing either.
        Find<DragSlow>().Slow.fillAmount = 0f;
        Host.Touches(new Touch { phase = TouchPhase.Began, position = centre });
        Host.Step();
        Host.Touches(new Touch { phase = TouchPhase.Ended, position = centre + new Vector2(192, 0) });
        Host.Step();
        Assert.Equal(Vector2.zero, Ball.rigbody.velocity);
    }

    [Fact]
    public void AnEmptiedSlowMeterEndsTheRunDrained()
    {
        Run();
        Quiet();
        Host.Mouse(true, centre);
        // Holding the press drains the meter until the run ends; the loop stops at the death
        // screen or after 2000 frames, whichever comes first.
        for (int i = 0; i < 2000 && !Dead; i++) Host.Step();
        Assert.True(Dead);
        Assert.Equal("Drained!", Menus.instance.reason.text);
        Assert.Equal(0f, Time.timeScale);
        // The run ends with time at 0 and the meter back at full.
        Assert.Equal(1f, Find<DragSlow>().Slow.fillAmount);
    }

    /// <summary>
    /// The ball starts at x 2.2 moving right at 3, then at y 4.8 moving up at 3. A side bounce
    /// reverses x; otherwise the ball is held with x between 2.44 and 2.51. At the top, y either
    /// reverses or, for colours lost there, the run ends as "Off-Grid?!". Dark and Blue bounce both
    /// ways. White, Orange and Orange_Yellow are held at the side but bounce at the top.
    /// </summary>
    [Theory]
    [InlineData("Purple", true, false, true)]
    [InlineData("White", false, true, false)]
    [InlineData("Orange", false, true, false)]
    [InlineData("Orange_Yellow", false, true, false)]
    [InlineData("Yellow", true, false, true)]
    [InlineData("Green", true, false, true)]
    [InlineData("Red", true, false, true)]
    [InlineData("Dark", true, true, false)]
    [InlineData("Blue", true, true, false)]
    [InlineData("Sky", true, false, true)]
    public void WallsBounceHoldOrLoseTheBallAsItsColourSays(string colour, bool sideBounces, bool endBounces, bool offGridEnds)
    {
        Run(colour);
        Quiet();
        Ball.rigbody.position = new Vector2(2.2f, 0);
        Ball.rigbody.velocity = new Vector2(3, 0);
        Steps(10);
        Assert.Equal(sideBounces, Ball.rigbody.velocity.x < 0);
        if (!sideBounces) Assert.InRange(Ball.transform.position.x, 2.44f, 2.51f);

        Ball.rigbody.position = new Vector2(0, 4.8f);
        Ball.rigbody.velocity = new Vector2(0, 3);
        Steps(30);
        Assert.Equal(endBounces, Ball.rigbody.velocity.y < 0);
        Assert.Equal(offGridEnds, Dead);
        if (offGridEnds) Assert.Equal("Off-Grid?!", Menus.instance.reason.text);
    }

    [Fact]
    public void AfterAnOffGridDeathAReviveLastsAndRestartReloadsAtTheFirstTry()
    {
        Run();
        Quiet();
        Ball.rigbody.position = new Vector2(0, 4.8f);
        Ball.rigbody.velocity = new Vector2(0, 3);
        Steps(30);
        Assert.True(Dead);
        Assert.Equal("Off-Grid?!", Menus.instance.reason.text);
        // The video ad revives the run for at least 30 frames, and within 120 more frames the run
        // is lost again.
        Find<AdManager>().VideoAd();
        Steps(30);
        Assert.False(Dead);

        Steps(120);
        Assert.True(Dead);
        var menus = Menus.instance;
        // Declining the reward and then restarting reloads the scene, so a new Menus instance
        // replaces the old one.
        menus.noreward();
        menus.restart();
        Steps(30);
        Assert.NotSame(menus, Menus.instance);
        Quiet();
        // A full second after the reload passes without a death or a pause.
        Host.Run(1f);
        Assert.False(Dead);
        Assert.False(Menus.isGamePaused);
    }

    [Fact]
    public void CreaturesSpawnInTheirLanesAndACatchPaysOut()
    {
        Run();
        var bottom = Find<UncleSpawner_Bottom>();
        // At the start the bottom spawner has made exactly one child, a juggy Uncle, and it moves
        // up over the next frame.
        Assert.Equal(1, bottom.transform.childCount);
        var first = bottom.transform.GetChild(0);
        Assert.True(first.GetComponent<Uncle>().juggy);
        float y = first.position.y;
        Host.Step();
        Assert.True(first.position.y > y);

        // Quiet runs only after the spawn check. The god meter is read before the catch so that
        // the 0.09 rise can be measured.
        Quiet();
        float god = God.instance.inc;
        Catch(Prefab<UncleSpawner_Bottom>("uncle"));
        Assert.Equal(5, Score.scoreValue);
        Assert.Equal(1, coin.kills);
        Assert.Equal(1, PlayerPrefs.GetInt("Kills"));
        Assert.Equal(god + 0.09f, God.instance.inc, 4);
        Assert.Equal("+5", LastFloatingText());
        // The catch leaves an explosion and plays the "score" clip on the soundFX source.
        Assert.NotEmpty(UnityEngine.Object.FindObjectsOfType<Explosion>());
        Assert.Equal("score", Source("soundFX").clip.name);
    }

    /// <summary>
    /// Each row names a spawner type and the prefab field it holds, which Prefab reads by
    /// reflection. Some kinds add no run kill and no god charge. Even so, in every row the saved
    /// "Kills" count reaches 2 after two catches, and the saved coins match coin._coin.
    /// </summary>
    [Theory]
    [InlineData(typeof(UncleSpawner_Bottom), "brown", 10, 1, 0)]
    [InlineData(typeof(UncleSpawner_Top), "rhondo", 15, 1, 0)]
    [InlineData(typeof(AuxTop), "Yum", 7, 1, 0.09)]
    [InlineData(typeof(AuxBottom), "Puffy", 10, 1, 0)]
    [InlineData(typeof(KingTop), "Bluo", 40, 0, 0)]
    [InlineData(typeof(KingBottom), "gorman", 50, 1, 0)]
    [InlineData(typeof(KingBottom), "skeng", 45, 0, 0)]
    [InlineData(typeof(LastResortBottom), "Fogouw", 45, 1, 0.09)]
    [InlineData(typeof(LastResortTop), "Dyna", 27, 1, 0.09)]
    [InlineData(typeof(DarkTop), "glow", 20, 1, 0)]
    [InlineData(typeof(DarkBottom), "rieen", 25, 1, 0)]
    public void EachCreatureScriptPaysItsKindsPoints(System.Type spawner, string field, int points, int kills, double god)
    {
        Run();
        Quiet();
        var prefab = Prefab(spawner, field);
        float meter = God.instance.inc;
        Catch(prefab);
        Assert.Equal(points, Score.scoreValue);
        Assert.Equal("+" + points, LastFloatingText());
        Assert.Equal(kills, coin.kills);
        Assert.Equal(meter + (float)god, God.instance.inc, 4);
        Catch(prefab);
        Assert.Equal(2, PlayerPrefs.GetInt("Kills"));
        Assert.Equal(coin._coin, PlayerPrefs.GetInt("Coins"));
    }

    [Fact]
    public void AnEscapeCostsHealthOrAnOrangeShieldCharge()
    {
        Run();
        Quiet();
        Escape(Prefab<UncleSpawner_Top>("rhondo"));
        // One escape costs 0.05 health and plays "explode".
        Assert.Equal(0.95f, Health.fill, 4);
        Assert.Equal("explode", Find<ExplodeS>().soundFx.clip.name);

        // With two orange charges saved, an escape in the next run leaves health at 1 and takes
        // 0.025 from the orange bar.
        PlayerPrefs.SetInt("Orange_Shield", 2);
        Run();
        Quiet();
        Escape(Prefab<UncleSpawner_Top>("rhondo"));
        Assert.Equal(1f, Health.fill);
        Assert.Equal(0.975f, Shields.instance._fill_o, 4);
    }

    /// <summary>
    /// A juggy or Walkey catch ends the run as "Killed!". With a green charge, the same catch
    /// scores the row's points, gives 5 coins saved at once, and takes 0.05 from the green bar.
    /// </summary>
    [Theory]
    [InlineData(typeof(UncleSpawner_Bottom), "juggy", 35)]
    [InlineData(typeof(LastResortTop), "Walkey", 25)]
    public void AKillerEndsTheRunUnlessTheGreenShieldIsUp(System.Type spawner, string field, int points)
    {
        Run();
        Quiet();
        Catch(Prefab(spawner, field));
        Assert.True(Dead);
        Assert.Equal("Killed!", Menus.instance.reason.text);

        PlayerPrefs.SetInt("Green_Shield", 1);
        Run();
        Quiet();
        Catch(Prefab(spawner, field));
        Assert.False(Dead);
        Assert.Equal(points, Score.scoreValue);
        Assert.Equal(5, coin._coin);
        Assert.Equal(5, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(0.95f, Shields.instance._fill, 4);
    }

    [Fact]
    public void AJuggyCaughtUnderTheGreenShieldAddsTheNumberItShows()
    {
        PlayerPrefs.SetInt("Green_Shield", 1);
        Run();
        Quiet();
        Catch(Prefab<UncleSpawner_Bottom>("juggy"));
        // The juggy's points are checked against the score, not against a fixed number.
        Assert.Equal("+" + Score.scoreValue, LastFloatingText());
    }

    [Fact]
    public void EscapesDrainTheHealthBarAndAnEmptyBarFailsTheRun()
    {
        Run();
        Quiet();
        var bar = Find<Health>().loading;
        Escape(Prefab<AuxBottom>("oncey"));
        // The extra frame after each escape lets the bar image show the new fill.
        Host.Step();
        Assert.Equal(0.95f, bar.fillAmount, 4);
        // 0.05 is the cost of one escape, so the next escape empties the bar, and the run fails
        // with white reason text.
        Health.fill = 0.05f;
        Escape(Prefab<UncleSpawner_Top>("choco"));
        Host.Step();
        Assert.True(Dead);
        Assert.Equal("Failed!", Menus.instance.reason.text);
        Assert.Equal(Color.white, Menus.instance.reason.color);
    }

    [Fact]
    public void AFullGodMeterSwapsBackdropAndSpawnersThenDrainsInAboutFifteenSeconds()
    {
        Run();
        Quiet();
        var manager = Find<GameManager>();
        var top = Find<UncleSpawner_Top>();
        var king = Find<KingTop>();
        // Quiet turned these spawners off; turning them back on shows which ones run in god mode.
        // Six Tiger catches fill the god meter.
        top.gameObject.SetActive(true);
        king.gameObject.SetActive(true);
        for (int i = 0; i < 6; i++) Catch(Prefab<KingBottom>("Tiger"));
        Assert.True(God.instance.g_Active);
        // The top spawner's count is taken as god mode starts. After 130 frames it has not grown,
        // the king spawner has made creatures, and the dark spawner has made none.
        int made = top.transform.childCount;
        Steps(130);
        Assert.True(God.instance.G_mode.fillAmount < 1f);
        Assert.True(God.instance.dark_bg.activeSelf);
        Assert.False(manager.Original.activeSelf);
        Assert.True(king.transform.childCount > 0);
        Assert.Equal(made, top.transform.childCount);
        Assert.Equal(0, Find<DarkTop>().transform.childCount);

        Quiet();
        // The mode is still active after 12 more seconds and has ended within 2 more, which brings
        // back the original backdrop.
        Host.Run(12f);
        Assert.True(God.instance.g_Active);
        Host.Run(2f);
        Assert.False(God.instance.g_Active);
        Assert.False(God.instance.dark_bg.activeSelf);
        Assert.True(manager.Original.activeSelf);
    }

    [Fact]
    public void SpawnersAreGatedByScoreAndGodMode()
    {
        Run();
        Assert.Equal(0, Find<KingBottom>().transform.childCount);
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<LastTop>());
        // 3000 points with god mode active and a full meter make the dark spawners produce one
        // creature each, while the king spawner stays empty.
        Score.scoreValue = 3000;
        God.instance.g_Active = true;
        God.instance.inc = 1f;
        Steps(2);
        Assert.Equal(0, Find<KingBottom>().transform.childCount);
        Assert.Equal(1, Find<DarkBottom>().transform.childCount);
        Assert.Equal(1, Find<DarkTop>().transform.childCount);

        // In a fresh run, 3600 points bring an AuxTUncle with Aouwy set within five frames.
        // Without god mode the dark top spawner stays empty.
        Run();
        Assert.DoesNotContain(UnityEngine.Object.FindObjectsOfType<AuxTUncle>(), a => a.Aouwy);
        Score.scoreValue = 3600;
        Steps(5);
        Assert.Contains(UnityEngine.Object.FindObjectsOfType<AuxTUncle>(), a => a.Aouwy);
        Assert.Equal(0, Find<DarkTop>().transform.childCount);
    }

    /// <summary>
    /// In god mode, 2000 points show dark_bg, 3000 show dark_2 and 6000 show dark_3, and only one
    /// of the three is shown at a time.
    /// </summary>
    [Theory]
    [InlineData(2000, "dark_bg")]
    [InlineData(3000, "dark_2")]
    [InlineData(6000, "dark_3")]
    public void TheDarkBackdropFollowsTheScore(int score, string shown)
    {
        Run();
        Quiet();
        God.instance.g_Active = true;
        God.instance.inc = 1f;
        Score.scoreValue = score;
        Host.Step();
        foreach (string dark in new[] { "dark_bg", "dark_2", "dark_3" })
            Assert.Equal(dark == shown, ((GameObject)typeof(God).GetField(dark).GetValue(God.instance)).activeSelf);
    }

    [Fact]
    public void ShieldChargesShowAndADrainedBarSpendsOne()
    {
        PlayerPrefs.SetInt("Orange_Shield", 2);
        PlayerPrefs.SetInt("Green_Shield", 9);
        Run();
        Quiet();
        var shields = Shields.instance;
        Assert.Equal("2", shields.Dis_Orange.text);
        // Nine saved green charges display as 5.
        Assert.Equal("5", shields.Dis_Green.text);
        Assert.True(shields.orange.fillAmount == 1f && shields.green.fillAmount == 1f);
        // 0.02 is below the 0.025 an escape takes, so this escape empties the orange bar. It
        // spends one charge, saves 1 and refills the bar, while health stays at 1.
        shields._fill_o = 0.02f;
        Escape(Prefab<UncleSpawner_Top>("rhondo"));
        Host.Step();
        Assert.Equal("1", shields.Dis_Orange.text);
        Assert.Equal(1, PlayerPrefs.GetInt("Orange_Shield"));
        Assert.Equal(1f, shields._fill_o);
        Assert.Equal(1f, Health.fill);
    }

    [Fact]
    public void TheTwentyFifthKillOfARunAddsFiveHundred()
    {
        Run();
        Quiet();
        // With 24 run kills, one uncle catch reaches 25: 5 points plus the 500 bonus make 505.
        coin.kills = 24;
        Catch(Prefab<UncleSpawner_Bottom>("uncle"));
        Host.Step();
        Assert.Equal(505, Score.scoreValue);
        Assert.Contains(UnityEngine.Object.FindObjectsOfType<TextMesh>(), t => t.text == "+500");
    }

    [Fact]
    public void EachKillMilestoneFiresOnceAndInOrder()
    {
        Run();
        Quiet();
        // Jumping straight to 100 kills pays nothing, since the 25 milestone has not fired yet.
        coin.kills = 100;
        Steps(2);
        Assert.Equal(0, Score.scoreValue);
        int expected = 0;
        // Each milestone then pays once as its count is reached. The running total goes 500, 1700,
        // 4150, 7950 and finally 14950.
        foreach (var (kills, bonus) in new[] { (25, 500), (100, 1200), (350, 2450), (800, 3800), (2500, 7000) })
        {
            coin.kills = kills;
            Steps(3);
            expected += bonus;
            Assert.Equal(expected, Score.scoreValue);
        }
    }

    [Fact]
    public void ScoreAndCoinsShowLiveAndABeatenHighScoreIsSavedAtOnce()
    {
        PlayerPrefs.SetInt("HighScore", 20);
        Run();
        Quiet();
        // A Tiger catch is worth 25 points and 5 coins. Beating the saved 20 writes 25 to
        // "HighScore" and to its label within the same frames.
        Catch(Prefab<KingBottom>("Tiger"));
        Host.Step();
        Assert.Equal("25", Find<Score>().GetComponent<Text>().text);
        Assert.Equal("5", Find<coin>().GetComponent<Text>().text);
        Assert.Equal(25, PlayerPrefs.GetInt("HighScore"));
        Assert.Equal("25", Find<Score>().highScore.text);
    }

    [Fact]
    public void PauseResumeDeathRestartAndExit()
    {
        Run();
        Quiet();
        var menus = Menus.instance;
        menus.pause();
        Host.Step();
        Assert.True(menus.pauseMenuUI.activeSelf && Menus.isGamePaused);
        Assert.Equal(0f, Time.timeScale);
        menus.resume();
        Host.Step();
        Assert.False(menus.pauseMenuUI.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        // The death screen hides the exit button. Declining the reward leaves it for the restart
        // menu, and the music settings swap with the restart menu in both directions.
        Catch(Prefab<UncleSpawner_Bottom>("juggy"));
        Assert.True(Dead);
        Assert.False(menus.btnExit.activeSelf);
        menus.noreward();
        Assert.False(Dead);
        Assert.True(menus.RestartMenuUI.activeSelf);
        menus._Music();
        Assert.True(menus.settings.activeSelf && !menus.RestartMenuUI.activeSelf);
        menus._back_music();
        Assert.True(!menus.settings.activeSelf && menus.RestartMenuUI.activeSelf);
        menus.restart();
        Steps(30);
        Assert.NotSame(menus, Menus.instance);
        Assert.False(Menus.isGamePaused);

        Menus.instance.pause();
        // Exiting from the pause menu loads Start, with time back at 1.
        Menus.instance.btnExit.GetComponent<Exit>().Quite();
        Steps(2);
        Assert.NotNull(Find<panelInfo>());
        Assert.Null(Find<GameManager>());
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void ThunderShakesTheCameraUnlessPausedAndEffectsRemoveThemselves()
    {
        Run();
        Quiet();
        var camera = Camera.main.transform;
        // The backdrop's shared material offset is read before the frames so that its scroll can
        // be compared afterwards.
        var backdrop = Find<GameManager>().Original.GetComponent<MeshRenderer>().sharedMaterial;
        float scrolled = backdrop.GetTextureOffset("_MainTex").y;
        bool shook = false;
        for (int i = 0; i < 300; i++)
        {
            Host.Step();
            // A frame counts as shaken when x is off 0 while z stays at -10.
            shook |= camera.localPosition.x != 0f && camera.localPosition.z == -10f;
        }
        Assert.True(shook);
        Assert.True(backdrop.GetTextureOffset("_MainTex").y > scrolled);

        Catch(Prefab<UncleSpawner_Bottom>("uncle"));
        Assert.NotEmpty(UnityEngine.Object.FindObjectsOfType<FloatingText>());
        // 2.1 seconds are enough to clear both the floating text and the explosion.
        Host.Run(2.1f);
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<FloatingText>());
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<Explosion>());

        while (camera.localPosition.x != 0f || camera.localPosition.y != 0f) Host.Step();
        // The camera has settled before the pause, so while paused, 300 frames must never move x.
        Menus.instance.pause();
        for (int i = 0; i < 300; i++)
        {
            Host.Step();
            Assert.Equal(0f, camera.localPosition.x);
        }
    }
}
