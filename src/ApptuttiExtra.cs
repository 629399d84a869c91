/*
 * Exposes static helpers that call static methods on a Java class through Unity's Android bridge,
 * passing the current Unity activity each time. ExtraListener is an AndroidJavaProxy for a Java
 * listener interface. It forwards the Java onSuccess and onFailure calls to C# delegates.
 * Extra_Method_Three and Extra_Method_Four have empty bodies.
 */
using UnityEngine;
using System;

public class ApptuttiExtra {
    public static void Extra_Method_One() {
        AndroidJavaClass unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // The activity is looked up on every call rather than cached.
        AndroidJavaObject unityActivity = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaClass extraATClass = new AndroidJavaClass("com.apptutti.sdk.extra.ExtraAT");
        extraATClass.CallStatic("ext_method_one", unityActivity);
    }

    public static void Extra_Method_Two(string key, ExtraListener extraListener) {
        AndroidJavaClass unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject unityActivity = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaClass extraATClass = new AndroidJavaClass("com.apptutti.sdk.extra.ExtraAT");
        // A new proxy wraps the caller's listener, and its lambdas read that listener's delegates
        // only when Java calls back.
        extraATClass.CallStatic("ext_method_two", unityActivity, key, new ExtraListener(
            () => { extraListener.onSuccessAction(); },
            (message) => { extraListener.onFailureAction(message); }
        ));
    }

    public static void Extra_Method_Three() {
    }

    public static void Extra_Method_Four() {
    }
}

public class ExtraListener : AndroidJavaProxy {
    internal Action onSuccessAction;
    internal Action<string> onFailureAction;

    public ExtraListener(Action onSuccessAction, Action<string> onFailureAction)
        : base("com.apptutti.sdk.extra.ExtraListener") {
        this.onSuccessAction = onSuccessAction;
        this.onFailureAction = onFailureAction;
    }

    /// <summary>
    /// Java invokes these by name, so onSuccess and onFailure must keep matching the Java
    /// interface's method names.
    /// </summary>
    public void onSuccess() {
        onSuccessAction();
    }

    public void onFailure(string message) {
        onFailureAction(message);
    }
}
