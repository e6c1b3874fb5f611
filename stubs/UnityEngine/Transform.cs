// Stand-in for UnityEngine (Unity engine): Transform and RectTransform, written for this project; not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Position, rotation and scale of an object, and its place in the hierarchy.</summary>
    public partial class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 lp = new Vector3(0f, 0f, 0f), ls = new Vector3(1f, 1f, 1f);
        Quaternion lr = new Quaternion(0f, 0f, 0f, 1f);

        internal void SetLocal(Vector3 position, Quaternion rotation, Vector3 scale)
        {
            lp = position;
            lr = rotation;
            ls = scale;
        }

        #region Hierarchy
        public Transform parent { get { return parentT; } set { SetParent(value); } }
        public Transform root => parentT == null ? this : parentT.root;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentT) return;
            for (var t = p; t != null; t = t.parentT) if (t == this) return;
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            parentT?.children.Remove(this);
            parentT = p;
            p?.children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                var ps = p == null ? new Vector3(1f, 1f, 1f) : p.lossyScale;
                ls = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            gameObject.Refresh();
        }

        /// <summary>Finds a child by name or by path "A/B"; inactive children too.</summary>
        public Transform Find(string path)
        {
            var t = this;
            foreach (var part in path.Split('/'))
            {
                if (part.Length == 0) continue;
                var next = (Transform)null;
                foreach (var c in t.children) if (c.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }
        public Transform FindChild(string path) => Find(path);
        #endregion

        #region Space
        public Vector3 localPosition { get { return lp; } set { lp = value; } }
        public Quaternion localRotation { get { return lr; } set { lr = value; } }
        public Vector3 localScale { get { return ls; } set { ls = value; } }

        public Vector3 position
        {
            get { return parentT == null ? lp : parentT.TransformPoint(lp); }
            set { lp = parentT == null ? value : parentT.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return parentT == null ? lr : Mul(parentT.rotation, lr); }
            set { lr = parentT == null ? value : Mul(Inverse(parentT.rotation), value); }
        }

        public Vector3 lossyScale
        {
            get
            {
                if (parentT == null) return ls;
                var p = parentT.lossyScale;
                return new Vector3(p.x * ls.x, p.y * ls.y, p.z * ls.z);
            }
        }

        public Vector3 localEulerAngles { get { return ToEuler(lr); } set { lr = FromEuler(value); } }
        public Vector3 eulerAngles { get { return ToEuler(rotation); } set { rotation = FromEuler(value); } }

        /// <summary>
        /// Internal in this stub, so game code cannot call it, unlike Unity, where
        /// Transform.TransformPoint is public.
        /// </summary>
        internal Vector3 TransformPoint(Vector3 p)
        {
            var v = Turn(lr, new Vector3(p.x * ls.x, p.y * ls.y, p.z * ls.z));
            v = new Vector3(v.x + lp.x, v.y + lp.y, v.z + lp.z);
            return parentT == null ? v : parentT.TransformPoint(v);
        }

        /// <summary>
        /// Internal in this stub, unlike Unity, where Transform.InverseTransformPoint is public to
        /// game code.
        /// </summary>
        internal Vector3 InverseTransformPoint(Vector3 w)
        {
            var v = parentT == null ? w : parentT.InverseTransformPoint(w);
            v = Turn(Inverse(lr), new Vector3(v.x - lp.x, v.y - lp.y, v.z - lp.z));
            return new Vector3(Div(v.x, ls.x), Div(v.y, ls.y), Div(v.z, ls.z));
        }

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(Vector3 translation)
        {
            var d = Turn(rotation, translation);
            var p = position;
            position = new Vector3(p.x + d.x, p.y + d.y, p.z + d.z);
        }

        /// <summary>Turns by Euler angles (degrees) about the object's own axes.</summary>
        public void Rotate(Vector3 eulers) => lr = Mul(lr, FromEuler(eulers));
        #endregion

        #region Rotation math (Unity's convention: z, then x, then y)
        static float Div(float a, float b) => b == 0f ? 0f : a / b;

        static Quaternion Mul(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
            a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

        static Vector3 Turn(Quaternion q, Vector3 v)
        {
            float tx = 2f * (q.y * v.z - q.z * v.y), ty = 2f * (q.z * v.x - q.x * v.z), tz = 2f * (q.x * v.y - q.y * v.x);
            return new Vector3(v.x + q.w * tx + q.y * tz - q.z * ty, v.y + q.w * ty + q.z * tx - q.x * tz, v.z + q.w * tz + q.x * ty - q.y * tx);
        }

        static Quaternion FromEuler(Vector3 e)
        {
            const float h = (float)(Math.PI / 360.0);
            var qx = new Quaternion((float)Math.Sin(e.x * h), 0f, 0f, (float)Math.Cos(e.x * h));
            var qy = new Quaternion(0f, (float)Math.Sin(e.y * h), 0f, (float)Math.Cos(e.y * h));
            var qz = new Quaternion(0f, 0f, (float)Math.Sin(e.z * h), (float)Math.Cos(e.z * h));
            return Mul(Mul(qy, qx), qz);
        }

        static Vector3 ToEuler(Quaternion q)
        {
            double m12 = 2 * (q.y * q.z - q.w * q.x), m10 = 2 * (q.x * q.y + q.w * q.z), m11 = 1 - 2 * (q.x * q.x + q.z * q.z);
            double m02 = 2 * (q.x * q.z + q.w * q.y), m22 = 1 - 2 * (q.x * q.x + q.y * q.y);
            double x = Math.Asin(Math.Clamp(-m12, -1, 1)), y, z;
            if (Math.Abs(m12) < 0.99999)
            {
                y = Math.Atan2(m02, m22);
                z = Math.Atan2(m10, m11);
            }
            else
            {
                y = Math.Atan2(-(2 * (q.x * q.z - q.w * q.y)), 1 - 2 * (q.y * q.y + q.z * q.z));
                z = 0;
            }
            static float Deg(double r) { var d = (float)(r * 180.0 / Math.PI) % 360f; return d < 0f ? d + 360f : d; }
            return new Vector3(Deg(x), Deg(y), Deg(z));
        }
        #endregion
    }

    /// <summary>The Transform of a UI element; the anchored position is the local x/y here.</summary>
    public partial class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            get { var p = localPosition; return new Vector2(p.x, p.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
        public Vector3 anchoredPosition3D { get { return localPosition; } set { localPosition = value; } }
        public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
    }
}
