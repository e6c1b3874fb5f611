// Stand-in for UnityEngine (Unity engine): GameObject (components, activation, Find, SendMessage), written for this project; not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>An object of the scene: a name, a tag, an active flag, a Transform and components.</summary>
    public sealed partial class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, isAsset, keep;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool withTransform)
        {
            this.name = name;
            Engine.objects.Add(this);
            if (withTransform) Attach(new Transform());
        }

        public Transform transform { get; internal set; }
        public GameObject gameObject => this;
        public string tag { get; set; } = "Untagged";
        public bool activeSelf => active;
        public bool activeInHierarchy => !destroyed && active && (transform.parentT == null || transform.parentT.gameObject.activeInHierarchy);
        // In a loaded scene (not a prefab asset) and active: lifecycle calls and Find see it.
        internal bool Live => activeInHierarchy && !transform.root.gameObject.isAsset;

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            Refresh();
        }

        public bool CompareTag(string t) => tag == t;

        #region Components
        internal void Attach(Component c)
        {
            c.gameObject = this;
            if (c is Transform t)
            {
                transform = t;
                components.Insert(0, t);
            }
            else components.Add(c);
            if (c is MonoBehaviour b) Engine.behaviours.Add(b);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        /// <summary>
        /// Only RequireComponent is honoured here; Unity also refuses a second instance of a type
        /// marked DisallowMultipleComponent, logging an error and returning null.
        /// </summary>
        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform) && !(transform is RectTransform)) return ReplaceTransform();
            if (typeof(Transform).IsAssignableFrom(type)) return transform;
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var need in new[] { r.m_Type0, r.m_Type1 })
                    if (need != null && GetComponent(need) == null) AddComponent(need);
            Component c;
            try { c = (Component)Activator.CreateInstance(type, true); }
            catch (TargetInvocationException e) { throw e.InnerException ?? e; }
            Attach(c);
            c.OnStateChanged();
            return c;
        }

        // Unity swaps the Transform for a RectTransform when one is added.
        RectTransform ReplaceTransform()
        {
            var old = transform;
            var rt = new RectTransform();
            rt.gameObject = this;
            rt.SetLocal(old.localPosition, old.localRotation, old.localScale);
            rt.parentT = old.parentT;
            if (old.parentT != null) old.parentT.children[old.parentT.children.IndexOf(old)] = rt;
            foreach (var ch in old.children) { ch.parentT = rt; rt.children.Add(ch); }
            components[0] = rt;
            transform = rt;
            old.destroyed = true;
            return rt;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();

        public T GetComponentInChildren<T>() => Below(false).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive) => Below(includeInactive).SelectMany(g => g.components).OfType<T>().ToArray();
        public void GetComponentsInChildren<T>(List<T> results)
        {
            results.Clear();
            results.AddRange(GetComponentsInChildren<T>());
        }

        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parentT)
            {
                if (!t.gameObject.activeInHierarchy) continue;
                var c = t.gameObject.components.OfType<T>().FirstOrDefault();
                if (c != null) return c;
            }
            return default;
        }

        // This object and its descendants, depth first, skipping inactive ones unless asked.
        IEnumerable<GameObject> Below(bool includeInactive)
        {
            var all = new List<GameObject>();
            Collect(all);
            return all.Where(g => includeInactive || g.activeInHierarchy);
        }

        internal void Collect(List<GameObject> into)
        {
            into.Add(this);
            foreach (var ch in transform.children.ToArray()) ch.gameObject.Collect(into);
        }

        // Brings lifecycle state in line after an activation or parent change (Awake, OnEnable, OnDisable).
        internal void Refresh()
        {
            var all = new List<GameObject>();
            Collect(all);
            foreach (var g in all)
                foreach (var c in g.components.ToArray()) c.OnStateChanged();
        }
        #endregion

        #region Find and messages
        public static GameObject Find(string name)
        {
            var parts = name.Split('/');
            bool rooted = parts[0].Length == 0;
            var path = string.Join("/", parts.Where(p => p.Length > 0).Skip(1));
            var first = parts.First(p => p.Length > 0);
            foreach (var go in Engine.objects.ToArray())
            {
                if (go.name != first || !go.Live || (rooted && go.transform.parentT != null)) continue;
                if (path.Length == 0) return go;
                var t = go.transform.Find(path);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }

        public void SendMessage(string methodName, object value = null)
        {
            if (!Message(methodName, value)) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>Calls the named method on every MonoBehaviour of this active object; false when none has it.</summary>
        internal bool Message(string methodName, object value)
        {
            if (!activeInHierarchy) return false;
            bool any = false;
            foreach (var b in components.OfType<MonoBehaviour>().ToArray())
                if (!b.destroyed && b.CallByName(methodName, value, true)) any = true;
            return any;
        }
        #endregion
    }
}
