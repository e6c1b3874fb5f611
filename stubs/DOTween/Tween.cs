// Stand-in for DOTween (DG.Tweening): tweens, sequences and the tween loop, written for this project; not DOTween's code.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening
{
    using DG.Tweening.Core;

    public delegate void TweenCallback();

    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }
    public enum PathType { Linear, CatmullRom }
    public enum PathMode { Ignore, Full3D, TopDown2D, Sidescroller2D }

    public abstract class Tween
    {
        internal object target;
        internal float duration;
        internal float elapsed;
        internal Ease ease;
        internal bool active = true;
        internal bool started;
        internal bool completed;
        internal bool sequenced;
        internal TweenCallback onStart, onUpdate, onComplete;

        protected Tween(object target, float duration, Ease ease)
        {
            this.target = target;
            this.duration = Math.Max(0f, duration);
            this.ease = ease;
            TweenManager.Add(this);
        }

        // Captures the start values: at the first update, as DOTween does.
        protected abstract void Startup();

        // Sets the target to the value at eased progress e (0..1, may overshoot).
        protected abstract void Apply(float e);

        // A target that is a destroyed engine object (Unity's == null) is gone.
        internal bool TargetGone { get { return target is UnityEngine.Object o && o == null; } }

        // Moves the tween to time t (0..duration), firing OnStart, OnUpdate and OnComplete when due.
        internal void Goto(float t)
        {
            if (!active) return;
            if (!started)
            {
                started = true;
                Startup();
                Call(onStart);
                if (!active) return;
            }
            elapsed = Math.Min(Math.Max(t, 0f), duration);
            Apply(Eases.Evaluate(ease, duration > 0f ? elapsed / duration : 1f));
            Call(onUpdate);
            if (active && elapsed >= duration && !completed)
            {
                completed = true;
                Call(onComplete);
            }
        }

        internal void Kill(bool complete)
        {
            if (!active) return;
            if (complete && !completed) Goto(duration);
            active = false;
        }

        // As DOTween's safe mode: an error in a callback is logged and the tween goes on.
        internal static void Call(TweenCallback callback)
        {
            if (callback == null) return;
            try { callback(); }
            catch (Exception e) { Debug.LogWarning("DOTween: an error inside a tween callback was taken care of: " + e); }
        }
    }

    public class Tweener : Tween
    {
        private readonly Action startup;
        private readonly Action<float> apply;

        internal Tweener(object target, float duration, Action startup, Action<float> apply, Ease ease = Ease.OutQuad)
            : base(target, duration, ease)
        {
            this.startup = startup;
            this.apply = apply;
        }

        protected override void Startup() { startup?.Invoke(); }

        protected override void Apply(float e) { apply(e); }
    }

    public sealed class Sequence : Tween
    {
        private readonly List<KeyValuePair<float, Tween>> children = new List<KeyValuePair<float, Tween>>();

        internal Sequence() : base(null, 0f, Ease.Linear) { }

        // Adds t after everything already in the sequence.
        public Sequence Append(Tween t)
        {
            if (t == null) return this;
            t.sequenced = true;
            children.Add(new KeyValuePair<float, Tween>(duration, t));
            duration += t.duration;
            return this;
        }

        protected override void Startup() { }

        protected override void Apply(float e)
        {
            float time = e * duration;
            foreach (KeyValuePair<float, Tween> child in children.ToArray())
            {
                if (!active) return;
                Tween t = child.Value;
                if (time < child.Key) break;
                if (!t.active || t.completed || t.TargetGone) continue;
                t.Goto(time - child.Key);
            }
        }
    }

    public static class DOTween
    {
        public static Sequence Sequence() { return new Sequence(); }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            float from = 0f;
            return new Tweener(null, duration, () => from = getter(), e => setter(from + (endValue - from) * e));
        }

        public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
        {
            int from = 0;
            return new Tweener(null, duration, () => from = getter(), e => setter((int)Math.Round(from + (endValue - from) * e)));
        }

        // Kills the tweens whose target is target; with complete, they first jump to their end (OnComplete fires).
        public static int Kill(object target, bool complete = false)
        {
            return TweenManager.Kill(target, complete);
        }
    }

    // Runs the tweens in the engine's loop: scaled time, once a frame (Engine.Ticked); cleared on Engine.Resetting.
    internal static class TweenManager
    {
        private static readonly List<Tween> tweens = new List<Tween>();

        static TweenManager()
        {
            Engine.Ticked += Update;
            Engine.Resetting += () => tweens.Clear();
        }

        internal static void Add(Tween t) { tweens.Add(t); }

        private static void Update(float deltaTime, float unscaledDeltaTime)
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (!t.active || t.sequenced) continue;
                if (t.TargetGone) { t.active = false; continue; }
                try { t.Goto(t.elapsed + deltaTime); }
                catch (Exception e)
                {
                    // As DOTween's safe mode: a tween whose target fails is killed and the others go on.
                    Debug.LogWarning("DOTween: a tween was killed after an error while setting its target: " + e.Message);
                    t.active = false;
                }
                if (t.completed) t.active = false;
            }
            tweens.RemoveAll(t => !t.active || t.sequenced);
        }

        internal static int Kill(object target, bool complete)
        {
            int count = 0;
            foreach (Tween t in tweens.ToArray())
            {
                if (!t.active || t.sequenced || !ReferenceEquals(t.target, target)) continue;
                t.Kill(complete);
                count++;
            }
            return count;
        }
    }
}
