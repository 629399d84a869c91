// Stand-in for the SDK's Java class com.apptutti.sdk.extra.ExtraAT, reached through the engine stand-in's Android bridge.
using System.Collections.Generic;
using UnityEngine;

namespace com.apptutti.sdk.extra
{
    public static class ExtraAT
    {
        public const string JavaName = "com.apptutti.sdk.extra.ExtraAT";
        /// <summary>Each call as (method, activity, key).</summary>
        public static readonly List<(string method, AndroidJavaObject activity, string key)> calls = new List<(string, AndroidJavaObject, string)>();
        /// <summary>The listener is answered with onFailure; only a test's own call sets this.</summary>
        public static bool answerSuccess;

        public static void ext_method_one(AndroidJavaObject activity) { calls.Add(("ext_method_one", activity, null)); }

        public static void ext_method_two(AndroidJavaObject activity, string key, AndroidJavaProxy listener)
        {
            calls.Add(("ext_method_two", activity, key));
            if (answerSuccess) listener.Invoke("onSuccess", new object[0]);
            else listener.Invoke("onFailure", new object[] { "ext_method_two is not available" });
        }
    }
}
