// Stand-in for the Unity engine: scenes registered by the host as the code that builds them, loaded by name or build index.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal int framesLeft = 5;
        internal int sceneIndex;
        public float progress { get; internal set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
        static int? pending;
        static AsyncOperation loading;

        internal static void Register(string name, int index, Action build) { scenes[index] = (name, build); }

        static int IndexOf(string name)
        {
            foreach (var pair in scenes) if (pair.Value.name == name) return pair.Key;
            throw new ArgumentException("Scene '" + name + "' is not in the build");
        }

        public static void LoadScene(string sceneName) { pending = IndexOf(sceneName); }
        public static void LoadScene(int sceneBuildIndex) { pending = sceneBuildIndex; }

        /// <summary>Progress rises below 1 over a few frames while the current scene goes on; then the scene loads.</summary>
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            // A later call replaces an async load that is still under way, so only the last one
            // loads.
            loading = new AsyncOperation { sceneIndex = sceneBuildIndex };
            return loading;
        }

        internal static void LoadNow(string sceneName) { Load(IndexOf(sceneName)); }

        static void Load(int index)
        {
            Engine.LoadScene(scenes[index].build);
        }

        internal static void EndOfFrame()
        {
            if (loading != null)
            {
                AsyncOperation op = loading;
                if (--op.framesLeft > 0) op.progress = Math.Min(0.9f, op.progress + 0.2f);
                else
                {
                    loading = null;
                    Load(op.sceneIndex);
                    op.progress = 1f;
                }
            }
            if (pending.HasValue)
            {
                int index = pending.Value;
                pending = null;
                Load(index);
            }
        }

        internal static void Reset()
        {
            pending = null;
            loading = null;
        }
    }
}
