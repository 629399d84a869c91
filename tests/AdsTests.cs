/*
 * Drives the ad and payment handlers against a scripted SDK: each test runs the game or the SDK
 * demo through the headless host, then checks the counters and flags the SDK records, the golds
 * kept in PlayerPrefs, and the text and buttons the demo shows. The SDK's answers are steered by
 * flags such as answerPaid, consumeFails, adsEnabled and useSDKExit, so each flag must be set
 * before the call it is meant to affect.
 */
using System;
using System.IO;
using com.apptutti.sdk;
using com.apptutti.sdk.extra;
using UnityEngine;
using Xunit;

public class AdsTests : Harness
{
    /// <summary>
    /// Read again on every use instead of being cached, so after ApptuttiSDK.Reset it follows
    /// whatever GetInstance then returns.
    /// </summary>
    static ApptuttiSDK Sdk { get { return ApptuttiSDK.GetInstance(); } }

    static GameObject ConnectionError()
    {
        // The error object is a private field, so it is read by reflection; if the field name
        // stops matching, GetField returns null and GetValue throws.
        return (GameObject)typeof(AdManager).GetField("connectionerr", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Find<AdManager>());
    }

    [Fact]
    public void AWatchedVideoContinuesTheRunAndNoConnectionShowsTheError()
    {
        Run();
        Quiet();
        Catch(Prefab<UncleSpawner_Bottom>("juggy"));
        Assert.True(Dead);
        Find<AdManager>().VideoAd();
        Assert.False(Dead);
        Assert.False(Menus.isGamePaused);
        Assert.True(Menus.instance.btnExit.activeSelf);
        Assert.Equal(new Vector2(0.5f, 0), Ball.rigbody.position);
        Assert.False(ConnectionError().activeSelf);

        Catch(Prefab<UncleSpawner_Bottom>("juggy"));
        // Cut only after the first video has succeeded, so the same handler is checked on both
        // paths; with no network it shows the error object and the player stays dead.
        Application.internetReachability = NetworkReachability.NotReachable;
        Find<AdManager>().VideoAd();
        Assert.True(ConnectionError().activeSelf);
        Assert.True(Dead);
    }

    [Fact]
    public void TheSdkStartsOnWakeAndTheAdHandlersReachIt()
    {
        Open("GamePlay");
        Assert.True(Sdk.bannerRequests > 0);
        Find<AdManager>().InterstitialAd();
        Find<AdManager>().ShowMoreGame();
        Assert.Equal(1, Sdk.interstitialRequests);
        Assert.Equal(1, Sdk.moreGameRequests);

        // The SDK is reset before ads are turned off, so the banner count starts from zero for the
        // second opening of the scene.
        ApptuttiSDK.Reset();
        Sdk.adsEnabled = false;
        Open("GamePlay");
        Assert.Equal(0, Sdk.bannerRequests);
    }

    /// <summary>
    /// The stub's Debug.Log writes to Console, so swapping Console.Out captures the log; the
    /// finally block restores the console even if the action throws.
    /// </summary>
    static string Logged(Action action)
    {
        var console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try { action(); }
        finally { Console.SetOut(console); }
        return log.ToString();
    }

    [Fact]
    public void TheSdkDemoCreditsPurchasesVideosAndExitsThroughTheSdk()
    {
        // Worked numbers: 35 plus two paid "100golds" purchases gives 235 once the demo has
        // queried them, and "sword" adds nothing to golds.
        PlayerPrefs.SetInt("Golds", 35);
        Sdk.answerPaid = true;
        Sdk.Pay("100golds", Sdk.localUserId, new IPayListener(r => { }, m => { }));
        Sdk.Pay("sword", Sdk.localUserId, new IPayListener(r => { }, m => { }));
        Sdk.Pay("100golds", Sdk.localUserId, new IPayListener(r => { }, m => { }));
        // Turned off again before the demo is built, so the first BuyOneGold below fails and
        // leaves 235.
        Sdk.answerPaid = false;
        var demo = Game.BuildSdkDemo();
        // One step runs the demo's Start and first Update, after which the earlier purchases are
        // credited.
        Host.Step();
        Assert.Equal(235, PlayerPrefs.GetInt("Golds"));
        Assert.Equal("Golds: 235, Reason: query", demo.goldText.text);

        Assert.Contains("Payment failed", Logged(demo.BuyOneGold));
        Assert.Equal(235, PlayerPrefs.GetInt("Golds"));
        Sdk.answerPaid = true;
        demo.BuyOneGold();
        Assert.Equal(335, PlayerPrefs.GetInt("Golds"));

        demo.productIdField.text = "sword";
        demo.productIdField.onEndEdit.Invoke("sword");
        Assert.Contains("deliver sword", Logged(demo.Buy));
        // The assertion sits inside the listener, so it checks the empty inventory only if the SDK
        // calls back.
        Sdk.QueryInventory(Sdk.localUserId, new IQueryListener(list => Assert.Empty(list), m => { }));

        demo.VideoAd();
        // The video adds 10 golds: 335 becomes 345.
        Assert.Equal(345, PlayerPrefs.GetInt("Golds"));
        demo.BannerAd();
        demo.InterstitialAd();
        demo.ShowMoreGame();
        // The banner count of 2 is BannerAd plus the request made when the demo started; with ads
        // off that start request is missing (see the next test).
        Assert.Equal((2, 1, 1), (Sdk.bannerRequests, Sdk.interstitialRequests, Sdk.moreGameRequests));

        Host.Key(KeyCode.Escape, true);
        Host.Step();
        demo.ExitButton();
        Assert.Equal(0, Sdk.exitRequests);
        Sdk.useSDKExit = true;
        // The key must be released for one step, because GetKeyDown reports only keys that were
        // not held in the previous step; pressing it again then gives a fresh press, and together
        // with ExitButton that makes 2 exit requests.
        Host.Key(KeyCode.Escape, false);
        Host.Step();
        Host.Key(KeyCode.Escape, true);
        Host.Step();
        demo.ExitButton();
        Assert.Equal(2, Sdk.exitRequests);
    }

    [Fact]
    public void WithAdsOffTheDemoHidesTheInterstitialAndVideoButtons()
    {
        Sdk.adsEnabled = false;
        var demo = Game.BuildSdkDemo();
        Host.Step();
        Assert.False(demo.interstitialAdButton.gameObject.activeSelf);
        Assert.False(demo.videoAdButton.gameObject.activeSelf);
        Assert.True(demo.bannerAdButton.gameObject.activeSelf && demo.moreGameButton.gameObject.activeSelf);
        Assert.Equal(0, Sdk.bannerRequests);
    }

    [Fact]
    public void AConsumeThatFailsCreditsNothing()
    {
        Sdk.answerPaid = true;
        Sdk.Pay("100golds", Sdk.localUserId, new IPayListener(r => { }, m => { }));
        // One paid purchase is waiting, but its consume fails, so golds stay at 0 and the text has
        // no reason suffix.
        Sdk.consumeFails = true;
        var demo = Game.BuildSdkDemo();
        Host.Step();
        Assert.Contains("Failed to consume", Logged(demo.BuyOneGold));
        Assert.Equal(0, PlayerPrefs.GetInt("Golds"));
        Assert.Equal("Golds: 0", demo.goldText.text);
    }

    [Fact]
    public void TheExtrasReachTheJavaClassWithTheActivityAndAnswerTheListener()
    {
        ApptuttiExtra.Extra_Method_One();
        string answer = null;
        var listener = new ExtraListener(() => answer = "success", m => answer = m);
        ApptuttiExtra.Extra_Method_Two("key-1", listener);
        Assert.Equal("ext_method_one", ExtraAT.calls[0].method);
        Assert.Equal("com.unity3d.player.UnityPlayerActivity", ExtraAT.calls[0].activity.className);
        Assert.Equal(("ext_method_two", "key-1"), (ExtraAT.calls[1].method, ExtraAT.calls[1].key));
        // Until answerSuccess is set, the listener gets a failure message rather than success.
        Assert.Contains("not available", answer);
        ExtraAT.answerSuccess = true;
        ApptuttiExtra.Extra_Method_Two("key-2", listener);
        Assert.Equal("success", answer);
    }
}
