using System;
using System.IO;
using System.Linq;
using com.apptutti.sdk;
using com.apptutti.sdk.extra;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh engine, SDK and PlayerPrefs file, with the game's scenes registered by the host's builders.</summary>
public abstract class Harness : IDisposable
{
    readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");

    protected Harness()
    {
        Host.Reset(prefs);
        ApptuttiSDK.Reset();
        ExtraAT.calls.Clear();
        ExtraAT.answerSuccess = false;
        Game.Register();
    }

    public void Dispose() { File.Delete(prefs); }

    protected static T Find<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectOfType<T>(true); }

    protected static void Open(string scene)
    {
        Host.Open(scene);
        Host.Step();
    }

    protected static void Steps(int n)
    {
        for (int i = 0; i < n; i++) Host.Step();
    }

    protected static readonly Vector2 centre = new Vector2(540, 960);
    protected static Player_keynoard Ball { get { return Player_keynoard.instance; } }

    /// <summary>Opens GamePlay and steps two frames: the ball is made and started.</summary>
    protected static void Run(string ball = "Purple")
    {
        PlayerPrefs.SetString("Selected", ball);
        Open("GamePlay");
        Host.Step();
    }

    /// <summary>Turns off the spawners and what they made, so only the test's own creatures run.</summary>
    protected static void Quiet()
    {
        foreach (var c in new Component[] { Find<UncleSpawner_Top>(), Find<UncleSpawner_Bottom>(), Find<AuxTop>(), Find<AuxBottom>(), Find<KingTop>(),
            Find<KingBottom>(), Find<DarkTop>(), Find<DarkBottom>(), Find<LastResortTop>(), Find<LastResortBottom>() })
            c.gameObject.SetActive(false);
        foreach (var c in UnityEngine.Object.FindObjectsOfType<Collider2D>().Where(c => c.tag != "Player" && c.GetComponent<MonoBehaviour>() != null))
            c.gameObject.SetActive(false);
    }

    protected static GameObject Prefab<T>(string field) where T : Component { return Prefab(typeof(T), field); }

    protected static GameObject Prefab(System.Type spawner, string field)
    {
        var found = typeof(UnityEngine.Object).GetMethod("FindObjectOfType").MakeGenericMethod(spawner).Invoke(null, new object[] { true });
        return (GameObject)spawner.GetField(field).GetValue(found);
    }

    protected static GameObject At(GameObject prefab, Vector2 position) { return UnityEngine.Object.Instantiate(prefab, position, Quaternion.identity); }

    /// <summary>Puts a creature on the ball, and a frame runs.</summary>
    protected static void Catch(GameObject prefab)
    {
        At(prefab, Ball.transform.position);
        Host.Step();
    }

    /// <summary>Puts a creature across the bottom "Death" line, away from the ball, and a frame runs.</summary>
    protected static void Escape(GameObject prefab)
    {
        At(prefab, new Vector2(0, -5.9f));
        Host.Step();
    }

    protected static string LastFloatingText() { return UnityEngine.Object.FindObjectsOfType<FloatingText>().Last().GetComponent<TextMesh>().text; }

    protected static AudioSource Source(string name) { return UnityEngine.Object.FindObjectsOfType<AudioSource>().First(s => s.name == name); }

    protected static bool Dead { get { return Menus.instance.revive_.activeSelf; } }
}
