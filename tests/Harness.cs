using System;
using System.IO;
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
}
