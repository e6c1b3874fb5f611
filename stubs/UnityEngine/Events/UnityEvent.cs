// Stand-in for UnityEngine.Events (Unity engine): UnityEvent and UnityAction, written for this project; not Unity's code.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    // A binding made in the inspector: a target object, a method name and an optional argument. Being data, it is copied
    // by Instantiate with its target redirected to the copy, as Unity does.
    [Serializable]
    public class PersistentCall
    {
        public Object target;
        public string methodName;
        public object argument;
        [NonSerialized] public UnityAction action;

        public void Invoke()
        {
            if (action != null) { action(); return; }
            if (target == null) return;
            foreach (MethodInfo m in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (m.Name != methodName || ps.Length != (argument == null ? 0 : 1)) continue;
                m.Invoke(target, argument == null ? null : new[] { Arg(argument, ps[0].ParameterType) });
                return;
            }
            throw new MissingMethodException(target.GetType().Name, methodName);
        }

        private static object Arg(object value, Type type)
        {
            if (type.IsInstanceOfType(value)) return value;
            return type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type);
        }
    }

    [Serializable]
    public class UnityEvent
    {
        public List<PersistentCall> persistentCalls = new List<PersistentCall>();
        // Runtime listeners live outside the event, so that Instantiate, copying the event, copies none of them.
        private static readonly ConditionalWeakTable<UnityEvent, List<UnityAction>> runtime = new ConditionalWeakTable<UnityEvent, List<UnityAction>>();

        private List<UnityAction> Listeners { get { return runtime.GetValue(this, e => new List<UnityAction>()); } }

        public void AddListener(UnityAction call) { Listeners.Add(call); }

        public void RemoveListener(UnityAction call) { Listeners.Remove(call); }

        // As in Unity, this leaves the inspector (persistent) bindings in place.
        public void RemoveAllListeners() { Listeners.Clear(); }

        // For the host: a binding as the scene file held it, e.g. (languageControl, "OnSelectLanguage", 10).
        public void AddPersistentListener(Object target, string methodName, object argument = null)
        {
            persistentCalls.Add(new PersistentCall { target = target, methodName = methodName, argument = argument });
        }

        // For the host: a method of a component, kept as target + name when it can be, so copies point at the copy.
        public void AddPersistentListener(UnityAction call)
        {
            if (call.Target is Object target && !call.Method.Name.Contains("<"))
                AddPersistentListener(target, call.Method.Name);
            else
                persistentCalls.Add(new PersistentCall { action = call });
        }

        public void Invoke()
        {
            foreach (PersistentCall call in persistentCalls.ToArray()) call.Invoke();
            foreach (UnityAction call in Listeners.ToArray()) call();
        }
    }
}
