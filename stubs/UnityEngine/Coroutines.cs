// Stand-in for UnityEngine (Unity engine): coroutines and yield instructions, written for this project; not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Base of the objects a coroutine can yield.</summary>
    public class YieldInstruction { }

    /// <summary>Waits the given scaled seconds.</summary>
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>Waits the given unscaled seconds.</summary>
    public sealed class WaitForSecondsRealtime : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSecondsRealtime(float time) { seconds = time; }
    }

    /// <summary>Waits until the predicate is true.</summary>
    public sealed class WaitUntil : YieldInstruction
    {
        internal readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
    }

    /// <summary>Waits while the predicate is true.</summary>
    public sealed class WaitWhile : YieldInstruction
    {
        internal readonly Func<bool> predicate;
        public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
    }

    /// <summary>A scene load in progress; done the frame after it is asked for.</summary>
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress => isDone ? 1f : 0f;
    }

    /// <summary>A running coroutine: a stack of enumerators (nested ones on top) and what the top one waits for.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator root;
        internal readonly string methodName;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waiting;
        double until;
        int lastFrame = -1;
        internal bool done, stopped;

        internal Coroutine(MonoBehaviour owner, IEnumerator root, string methodName)
        {
            this.owner = owner;
            this.root = root;
            this.methodName = methodName;
            stack.Push(root);
        }

        internal void Stop()
        {
            stopped = true;
            if (!running) Finish();
        }

        bool running;

        void Finish()
        {
            done = true;
            Engine.coroutines.Remove(this);
        }

        // Called once a frame by the engine: resumes when what it waits for is over.
        internal void Tick()
        {
            if (done || lastFrame == Time.frameCount) return;
            if (!Ready()) return;
            Run();
        }

        bool Ready()
        {
            switch (waiting)
            {
                case WaitForSeconds _: return Time.timeD >= until - 1e-5;
                case WaitForSecondsRealtime _: return Time.unscaledD >= until - 1e-5;
                case WaitUntil w: return w.predicate();
                case WaitWhile w: return !w.predicate();
                case Coroutine c: return c.done;
                case AsyncOperation a: return a.isDone;
                default: return true;
            }
        }

        // Runs the coroutine on to its next yield.
        internal void Run()
        {
            lastFrame = Time.frameCount;
            running = true;
            try
            {
                while (!stopped)
                {
                    var top = stack.Peek();
                    bool moved;
                    try { moved = top.MoveNext(); }
                    catch (Exception e)
                    {
                        Engine.LogException(e);
                        break;
                    }
                    if (stopped) break;
                    if (!moved)
                    {
                        stack.Pop();
                        if (stack.Count == 0) break;
                        continue;
                    }
                    waiting = top.Current;
                    if (waiting is IEnumerator nested)
                    {
                        stack.Push(nested);
                        continue;
                    }
                    if (waiting is WaitForSeconds s) until = Time.timeD + s.seconds;
                    else if (waiting is WaitForSecondsRealtime r) until = Time.unscaledD + r.seconds;
                    return;
                }
                Finish();
            }
            finally { running = false; }
        }
    }
}
