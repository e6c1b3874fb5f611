// Stand-in for UnityEngine.SceneManagement (Unity engine): scene loads through a loader the host registers; written for this project; not Unity's code.
using System;

namespace UnityEngine.SceneManagement
{
    /// <summary>Loads scenes at the end of the frame: drops the objects not kept by DontDestroyOnLoad, then calls Loader.</summary>
    public static class SceneManager
    {
        /// <summary>Set by the host: builds scene N (by build index).</summary>
        public static Action<int> Loader;

        internal static bool Loading;
        static int pending = -1;
        static AsyncOperation pendingOp;

        public static void LoadScene(int sceneBuildIndex)
        {
            pending = sceneBuildIndex;
            pendingOp = null;
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            pending = sceneBuildIndex;
            return pendingOp = new AsyncOperation();
        }

        internal static void EndOfFrame()
        {
            if (pending < 0) return;
            int index = pending;
            var op = pendingOp;
            pending = -1;
            pendingOp = null;
            foreach (var go in Engine.objects.ToArray())
                if (!go.destroyed && go.transform.parentT == null && !go.keep && !go.isAsset) Object.DestroyNow(go);
            // Like Unity, a scene's objects all exist before the first Awake: the wake-up waits for the loader.
            Loading = true;
            try { Loader?.Invoke(index); }
            finally { Loading = false; }
            foreach (var b in Engine.behaviours.ToArray()) b.OnStateChanged();
            if (op != null) op.isDone = true;
        }

        internal static void Clear()
        {
            pending = -1;
            pendingOp = null;
        }
    }
}
