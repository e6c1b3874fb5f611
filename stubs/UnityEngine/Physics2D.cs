// Stand-in for UnityEngine (Unity engine): plain 2D physics (bodies, colliders, trigger/collision messages), written for this project; not Unity's code.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public enum ForceMode2D { Force = 0, Impulse = 1 }

    public class Rigidbody2D : Component
    {
        private Vector2 force;

        public bool isKinematic { get; set; }
        public bool simulated { get; set; } = true;
        public float gravityScale { get; set; } = 1f;
        public float mass { get; set; } = 1f;
        public Vector2 velocity { get; set; }
        public float angularVelocity { get; set; }

        public void AddForce(Vector2 f, ForceMode2D mode = ForceMode2D.Force)
        {
            if (mode == ForceMode2D.Impulse) velocity += f / mass;
            else force += f;
        }

        /// The torque part is not simulated: only the linear push.
        public void AddForceAtPosition(Vector2 f, Vector2 position, ForceMode2D mode = ForceMode2D.Force) => AddForce(f, mode);

        internal void Step(float dt)
        {
            if (isKinematic || !simulated) { force = Vector2.zero; return; }
            velocity += (Physics2D.gravity * gravityScale + force / mass) * dt;
            force = Vector2.zero;
            transform.position += (Vector3)(velocity * dt);
            if (angularVelocity != 0) transform.localRotation *= Quaternion.AngleAxis(angularVelocity * dt, Vector3.forward);
        }
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }

        public Rigidbody2D attachedRigidbody => GetComponentInParent<Rigidbody2D>();

        /// World axis-aligned box (z is 0).
        public Bounds bounds
        {
            get
            {
                Vector2[] pts = LocalCorners();
                float x0 = float.MaxValue, y0 = float.MaxValue, x1 = float.MinValue, y1 = float.MinValue;
                foreach (Vector2 p in pts)
                {
                    Vector3 w = Physics2D.ToWorld(transform, p);
                    x0 = Math.Min(x0, w.x); y0 = Math.Min(y0, w.y); x1 = Math.Max(x1, w.x); y1 = Math.Max(y1, w.y);
                }
                return new Bounds(new Vector3((x0 + x1) / 2, (y0 + y1) / 2, 0), new Vector3(x1 - x0, y1 - y0, 0));
            }
        }

        /// Points in the collider's local space whose world box is the collider's box.
        internal abstract Vector2[] LocalCorners();

        internal static Vector2[] Box(Vector2 center, Vector2 size)
        {
            float hx = size.x / 2, hy = size.y / 2;
            return new[]
            {
                new Vector2(center.x - hx, center.y - hy), new Vector2(center.x + hx, center.y - hy),
                new Vector2(center.x + hx, center.y + hy), new Vector2(center.x - hx, center.y + hy),
            };
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        internal override Vector2[] LocalCorners() => Box(offset, size);
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;

        internal override Vector2[] LocalCorners()
        {
            // the box of the circle after the transforms' scale (non-uniform scale keeps the largest axis, as Unity does)
            Vector3 s = Physics2D.LossyScale(transform);
            float k = Math.Max(Math.Abs(s.x), Math.Abs(s.y));
            float rx = s.x != 0 ? radius * k / Math.Abs(s.x) : 0, ry = s.y != 0 ? radius * k / Math.Abs(s.y) : 0;
            return Box(offset, new Vector2(rx * 2, ry * 2));
        }

        internal Vector2 WorldCenter => Physics2D.ToWorld(transform, offset);
        internal float WorldRadius { get { Vector3 s = Physics2D.LossyScale(transform); return radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)); } }
    }

    public class PolygonCollider2D : Collider2D
    {
        public Vector2[] points { get; set; } = Box(Vector2.zero, Vector2.one);

        internal override Vector2[] LocalCorners()
        {
            var pts = new Vector2[points.Length];
            for (int i = 0; i < pts.Length; i++) pts[i] = points[i] + offset;
            return pts;
        }
    }

    public class Collision2D
    {
        public Collision2D(Collider2D collider, Collider2D otherCollider) { this.collider = collider; this.otherCollider = otherCollider; }

        /// The other object's collider.
        public Collider2D collider { get; }
        /// This object's collider.
        public Collider2D otherCollider { get; }
        public Rigidbody2D rigidbody => collider.attachedRigidbody;
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    /// Each step: moves the non-kinematic bodies, then sends trigger and collision messages for overlapping world boxes.
    public static class Physics2D
    {
        private sealed class RefPair : IEqualityComparer<(Collider2D, Collider2D)>
        {
            public bool Equals((Collider2D, Collider2D) a, (Collider2D, Collider2D) b) =>
                ReferenceEquals(a.Item1, b.Item1) && ReferenceEquals(a.Item2, b.Item2);
            public int GetHashCode((Collider2D, Collider2D) p) =>
                RuntimeHelpers.GetHashCode(p.Item1) * 31 + RuntimeHelpers.GetHashCode(p.Item2);
        }

        private static Dictionary<(Collider2D, Collider2D), bool> touching = new Dictionary<(Collider2D, Collider2D), bool>(new RefPair());
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        private static readonly ConditionalWeakTable<Collider2D, object> ids = new ConditionalWeakTable<Collider2D, object>();
        private static long nextId;

        static Physics2D() { Engine.Resetting += () => touching.Clear(); }

        public static Vector2 gravity { get; set; } = new Vector2(0, -9.81f);

        public static void Simulate(float dt)
        {
            foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>())
                if (body != null && body.gameObject.activeInHierarchy) body.Step(dt);

            var live = new List<Collider2D>();
            foreach (Collider2D c in Object.FindObjectsOfType<Collider2D>())
                if (c != null && c.enabled && c.gameObject.activeInHierarchy) live.Add(c);
            live.Sort((a, b) => Id(a).CompareTo(Id(b)));

            var boxes = new Bounds[live.Count];
            var bodies = new Rigidbody2D[live.Count];
            for (int i = 0; i < live.Count; i++) { boxes[i] = live[i].bounds; bodies[i] = live[i].attachedRigidbody; }

            var now = new Dictionary<(Collider2D, Collider2D), bool>(new RefPair());
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                {
                    Collider2D a = live[i], b = live[j];
                    bool trigger = a.isTrigger || b.isTrigger;
                    // Trigger pairs are tested even when neither collider has a Rigidbody2D, and
                    // kinematic bodies get contacts with each other. In Unity a trigger needs a
                    // body on one side, and kinematic pairs get no contacts by default.
                    if (!trigger && bodies[i] == null && bodies[j] == null) continue;
                    if (bodies[i] != null && ReferenceEquals(bodies[i], bodies[j])) continue;
                    // An overlap only yields messages: nothing pushes the bodies apart or changes
                    // their velocity, whereas Unity resolves the contact.
                    if (!boxes[i].Intersects(boxes[j]) || !Overlap(a, b)) continue;
                    var key = (a, b);
                    now[key] = trigger;
                    if (touching.TryGetValue(key, out bool wasTrigger) && wasTrigger == trigger)
                    {
                        // Touching non-trigger pairs get no stay message here, where Unity sends
                        // OnCollisionStay2D every step.
                        if (trigger) Pair(a, b, "OnTriggerStay2D");
                        touching.Remove(key);
                    }
                    else
                    {
                        if (touching.Remove(key)) Exit(a, b, wasTrigger);
                        Enter(a, b, trigger);
                    }
                }
            // pairs that no longer touch: apart, disabled, inactive or destroyed
            var gone = touching;
            touching = now;
            foreach (var kv in gone) Exit(kv.Key.Item1, kv.Key.Item2, kv.Value);
        }

        private static void Enter(Collider2D a, Collider2D b, bool trigger) =>
            Pair(a, b, trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D");

        private static void Exit(Collider2D a, Collider2D b, bool trigger) =>
            Pair(a, b, trigger ? "OnTriggerExit2D" : "OnCollisionExit2D");

        private static void Pair(Collider2D a, Collider2D b, string message)
        {
            bool collision = message.StartsWith("OnCollision", StringComparison.Ordinal);
            Send(a, message, collision ? new Collision2D(b, a) : (object)b);
            Send(b, message, collision ? new Collision2D(a, b) : (object)a);
        }

        /// Sends to every MonoBehaviour on the collider's object and on its body's object when that differs.
        private static void Send(Collider2D self, string message, object arg)
        {
            if (self == null) return;
            GameObject go = self.gameObject;
            Deliver(go, message, arg);
            Rigidbody2D body = self.attachedRigidbody;
            if (body != null && !ReferenceEquals(body.gameObject, go)) Deliver(body.gameObject, message, arg);
        }

        private static void Deliver(GameObject go, string message, object arg)
        {
            if (go == null) return;
            foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
            {
                if (mb == null) continue;
                MethodInfo m = Find(mb.GetType(), message, arg.GetType());
                if (m == null) continue;
                // A handler that throws is logged as a warning and the loop goes on. Unity reports
                // the exception as an error.
                try { m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg }); }
                catch (TargetInvocationException e) { Debug.LogWarning(e.InnerException.ToString()); }
            }
        }

        private static MethodInfo Find(Type type, string name, Type argType)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(flags))
                {
                    if (m.Name != name) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 0 || (ps.Length == 1 && ps[0].ParameterType.IsAssignableFrom(argType))) { found = m; break; }
                }
            methods[(type, name)] = found;
            return found;
        }

        private static bool Overlap(Collider2D a, Collider2D b)
        {
            if (a is CircleCollider2D ca && b is CircleCollider2D cb)
            {
                float r = ca.WorldRadius + cb.WorldRadius;
                return (ca.WorldCenter - cb.WorldCenter).sqrMagnitude <= r * r;
            }
            if (a is CircleCollider2D c1) return CircleBox(c1, b.bounds);
            if (b is CircleCollider2D c2) return CircleBox(c2, a.bounds);
            // Boxes, rotated boxes and polygons count as touching whenever their world
            // axis-aligned boxes meet, which is looser than Unity's exact shape test.
            return true; // the boxes already intersect
        }

        private static bool CircleBox(CircleCollider2D c, Bounds box)
        {
            Vector2 p = c.WorldCenter;
            float dx = p.x - Mathf.Clamp(p.x, box.min.x, box.max.x), dy = p.y - Mathf.Clamp(p.y, box.min.y, box.max.y);
            float r = c.WorldRadius;
            return dx * dx + dy * dy <= r * r;
        }

        private static long Id(Collider2D c) => (long)ids.GetValue(c, _ => ++nextId);

        /// A point in the transform's local space to world space (through the parents' scale, rotation and position).
        internal static Vector3 ToWorld(Transform t, Vector3 p)
        {
            for (; t != null; t = t.parent)
                p = t.localRotation * Vector3.Scale(t.localScale, p) + t.localPosition;
            return p;
        }

        internal static Vector3 LossyScale(Transform t)
        {
            Vector3 s = Vector3.one;
            for (; t != null; t = t.parent) s = Vector3.Scale(s, t.localScale);
            return s;
        }
    }
}
