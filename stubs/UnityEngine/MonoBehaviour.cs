// Stand-in for UnityEngine (Unity engine): MonoBehaviour (lifecycle by reflection, coroutines, Invoke), written for this project; not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Base of the game's scripts: the engine calls their Awake, OnEnable, Start, Update, ... found by name.</summary>
    public partial class MonoBehaviour : Behaviour
    {
        internal bool awakened, enabledLive, started;
        internal int enableFrame;
        Hooks hooks;
        internal Hooks Hooks => hooks ??= Hooks.For(GetType());

        #region Lifecycle
        internal override void OnStateChanged()
        {
            if (destroyed || gameObject == null || SceneManagement.SceneManager.Loading) return;
            bool live = gameObject.Live;
            if (live && !awakened)
            {
                awakened = true;
                Call(Hooks.Awake);
                if (destroyed) return;
                live = gameObject.Live;
            }
            bool should = live && enabled;
            if (should && !enabledLive)
            {
                enabledLive = true;
                enableFrame = Time.frameCount;
                Call(Hooks.OnEnable);
            }
            else if (!should && enabledLive)
            {
                enabledLive = false;
                Call(Hooks.OnDisable);
            }
            if (!gameObject.Live) StopAllCoroutines();
        }

        internal override void Destroying()
        {
            if (destroyed) return;
            if (enabledLive)
            {
                enabledLive = false;
                Call(Hooks.OnDisable);
            }
            if (awakened) Call(Hooks.OnDestroy);
        }

        internal override void Gone()
        {
            destroyed = true;
            StopAllCoroutines();
            Engine.behaviours.Remove(this);
            Engine.invokes.RemoveAll(i => i.owner == (object)this);
        }

        internal void Call(MethodInfo m)
        {
            if (m == null) return;
            try
            {
                var r = m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
                // Any lifecycle method found here that returns an IEnumerator is run as a
                // coroutine, whichever one it is; Unity does this only for some messages, such as
                // Start, and not for Awake or Update.
                if (r is IEnumerator e) StartCoroutine(e);
            }
            catch (Exception e) { Engine.LogException(e); }
        }

        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        internal static MethodInfo FindMethod(Type type, string name, int args)
        {
            if (methods.TryGetValue((type, name, args), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
            return methods[(type, name, args)] = m;
        }

        /// <summary>Calls a method by name (SendMessage, Invoke); false when there is none.</summary>
        internal bool CallByName(string name, object value, bool allowArg)
        {
            var m = allowArg && value != null ? FindMethod(GetType(), name, 1) : null;
            object[] args = null;
            if (m != null) args = new[] { value };
            else m = FindMethod(GetType(), name, 0);
            if (m == null) return false;
            try { m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null); }
            catch (Exception e) { Engine.LogException(e); }
            return true;
        }
        #endregion

        #region Coroutines
        public Coroutine StartCoroutine(IEnumerator routine) => Begin(routine, null);

        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = (value != null ? FindMethod(GetType(), methodName, 1) : null) ?? FindMethod(GetType(), methodName, 0);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            if (!gameObject.Live) return Begin(null, methodName);
            var e = (IEnumerator)m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 1 ? new[] { value } : null, null);
            return Begin(e, methodName);
        }

        Coroutine Begin(IEnumerator routine, string methodName)
        {
            if (!gameObject.Live)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            if (routine == null) return null;
            var c = new Coroutine(this, routine, methodName);
            Engine.coroutines.Add(c);
            c.Run();
            return c;
        }

        public void StopCoroutine(string methodName) => Stop(c => c.methodName == methodName);
        public void StopCoroutine(IEnumerator routine) => Stop(c => c.root == routine);
        public void StopCoroutine(Coroutine routine) => Stop(c => c == routine);
        public void StopAllCoroutines() => Stop(c => true);

        void Stop(Func<Coroutine, bool> which)
        {
            foreach (var c in Engine.coroutines.ToArray())
                if (c.owner == this && which(c)) c.Stop();
        }
        #endregion

        /// <summary>Calls the named method after the given scaled seconds.</summary>
        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.timeD + time));
    }

    // The lifecycle methods a script type declares, looked up once (private ones too; the most derived wins).
    internal sealed class Hooks
    {
        public MethodInfo Awake, OnEnable, Start, Update, FixedUpdate, LateUpdate, OnDisable, OnDestroy;
        static readonly Dictionary<Type, Hooks> cache = new Dictionary<Type, Hooks>();

        public static Hooks For(Type type)
        {
            if (cache.TryGetValue(type, out var h)) return h;
            MethodInfo F(string n) => MonoBehaviour.FindMethod(type, n, 0);
            h = new Hooks
            {
                Awake = F("Awake"), OnEnable = F("OnEnable"), Start = F("Start"), Update = F("Update"),
                FixedUpdate = F("FixedUpdate"), LateUpdate = F("LateUpdate"), OnDisable = F("OnDisable"), OnDestroy = F("OnDestroy"),
            };
            return cache[type] = h;
        }
    }
}
