// Stand-in for UnityEngine (Unity engine): Resources.Load through a loader the host registers; written for this project; not Unity's code.
using System;

namespace UnityEngine
{
    /// <summary>Loads the assets of the game's Resources folder from the host's Loader.</summary>
    public static class Resources
    {
        /// <summary>Set by the host: makes the asset for a Resources path (null when there is none).</summary>
        public static Func<string, Object> Loader;

        public static Object Load(string path) => Loader?.Invoke(path);
        public static T Load<T>(string path) where T : Object => Load(path) as T;
    }
}
