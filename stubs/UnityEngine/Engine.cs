// Stand-in for UnityEngine (Unity engine): the frame loop that plays Unity's part, written for this project; not Unity's code.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Drives the stand-in engine: one call to Frame() is one frame of Step seconds.</summary>
    public static class Engine
    {
        public const float Step = 1f / 60f;

        /// <summary>Raised once a frame after Update and the coroutines, before LateUpdate (scaled, unscaled delta).</summary>
        public static event Action<float, float> Ticked;
        /// <summary>Raised by Reset after every object is gone: static registries clear themselves on it.</summary>
        public static event Action Resetting;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static readonly List<(Object target, double due)> destroys = new List<(Object, double)>();

        /// <summary>Runs one frame.</summary>
        public static void Frame()
        {
            Time.Advance();
            Input.BeginFrame();
            foreach (var b in behaviours.ToArray())
            {
                if (!b.started && b.enabledLive && b.enableFrame < Time.frameCount && !b.destroyed)
                {
                    b.started = true;
                    b.Call(b.Hooks.Start);
                }
            }
            if (Time.timeScale > 0f)
            {
                ForStarted(b => b.Hooks.FixedUpdate);
                Guard(() => Physics2D.Simulate(Time.fixedDeltaTime));
            }
            ForStarted(b => b.Hooks.Update);
            foreach (var c in coroutines.ToArray())
                c.Tick();
            foreach (var inv in invokes.ToArray())
            {
                if (inv.due > Time.timeD + 1e-6) continue;
                invokes.Remove(inv);
                if (inv.owner) inv.owner.CallByName(inv.method, null, false);
            }
            Guard(() => Ticked?.Invoke(Time.deltaTime, Time.unscaledDeltaTime));
            ForStarted(b => b.Hooks.LateUpdate);
            foreach (var d in destroys.ToArray())
            {
                if (d.due > Time.timeD + 1e-6) continue;
                destroys.Remove(d);
                Object.DestroyNow(d.target);
            }
            SceneManagement.SceneManager.EndOfFrame();
            Input.EndFrame();
        }

        /// <summary>Runs frames for the given simulated seconds.</summary>
        public static void Run(float seconds)
        {
            int n = (int)Math.Round(seconds / Step);
            for (int i = 0; i < n; i++) Frame();
        }

        /// <summary>Destroys every object, clears time and raises Resetting.</summary>
        public static void Reset()
        {
            foreach (var go in objects.ToArray())
            {
                go.destroyed = true;
                foreach (var c in go.components) c.destroyed = true;
            }
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroys.Clear();
            SceneManagement.SceneManager.Clear();
            Input.Clear();
            Time.Clear();
            Resetting?.Invoke();
        }

        /// <summary>A prefab (asset) root: not in the scene, gets no lifecycle calls; Instantiate makes live copies.</summary>
        public static GameObject Prefab(string name)
        {
            var go = new GameObject(name);
            go.isAsset = true;
            return go;
        }

        static void ForStarted(Func<MonoBehaviour, MethodInfo> hook)
        {
            foreach (var b in behaviours.ToArray())
            {
                var m = hook(b);
                if (m != null && b.started && b.enabledLive && !b.destroyed) b.Call(m);
            }
        }

        // Like Unity, an exception in a callback is logged and the frame goes on.
        static void Guard(Action a)
        {
            try { a(); }
            catch (Exception e) { LogException(e); }
        }

        internal static void LogException(Exception e)
        {
            if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
            Debug.Sink?.Invoke("Exception: " + e);
        }
    }
}
