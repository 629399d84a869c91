// Stand-in for the Unity engine's Android bridge, with no Java VM: a Java class is a C# type registered under its Java name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public readonly string className;
        public AndroidJavaObject(string className, params object[] args) { this.className = className; }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        static readonly Dictionary<string, Type> classes = new Dictionary<string, Type> { ["com.unity3d.player.UnityPlayer"] = typeof(UnityPlayer) };
        readonly Type type;

        /// <summary>Host side: registers a C# stand-in under a Java class name.</summary>
        public static void Register(string javaName, Type standIn) { classes[javaName] = standIn; }

        public AndroidJavaClass(string className) : base(className)
        {
            if (!classes.TryGetValue(className, out type)) throw new InvalidOperationException("java.lang.ClassNotFoundException: " + className);
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)type.GetField(fieldName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            MethodInfo m = type.GetMethods(BindingFlags.Static | BindingFlags.Public).First(x => x.Name == methodName && x.GetParameters().Length == args.Length);
            m.Invoke(null, args);
        }

        static class UnityPlayer
        {
            public static AndroidJavaObject currentActivity = new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");
        }
    }

    /// <summary>The Java side answers a proxy by calling its methods by name.</summary>
    public class AndroidJavaProxy
    {
        public readonly string javaInterface;
        public AndroidJavaProxy(string javaInterface) { this.javaInterface = javaInterface; }

        public virtual AndroidJavaObject Invoke(string methodName, object[] args)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, args);
            return null;
        }
    }
}
