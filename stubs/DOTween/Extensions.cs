// Stand-in for DOTween (DG.Tweening): tween settings and the shortcuts on engine objects, written for this project; not DOTween's code.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }

        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { t.onStart = action; return t; }

        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    public static class ShortcutExtensions
    {
        #region Transform

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return VectorTo(target, duration, () => target.position, v => target.position = v, endValue, snapping);
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            float from = 0f;
            return new Tweener(target, duration, () => from = target.position.y, e =>
            {
                Vector3 p = target.position;
                target.position = new Vector3(p.x, Snap(from + (endValue - from) * e, snapping), p.z);
            });
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return VectorTo(target, duration, () => target.localPosition, v => target.localPosition = v, endValue, snapping);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            float from = 0f;
            return new Tweener(target, duration, () => from = target.localPosition.x, e =>
            {
                Vector3 p = target.localPosition;
                target.localPosition = new Vector3(Snap(from + (endValue - from) * e, snapping), p.y, p.z);
            });
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return VectorTo(target, duration, () => target.localScale, v => target.localScale = v, endValue, false);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        // Fast: each Euler angle turns the shortest way to its end value.
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            // The mode argument is ignored, so every mode turns each Euler angle the shortest way.
            // In DOTween, FastBeyond360 can turn past a full turn, and the two Add modes add the
            // end value to the current rotation instead.
            Vector3 from = Vector3.zero, change = Vector3.zero;
            return new Tweener(target, duration, () =>
            {
                from = target.localEulerAngles;
                change = new Vector3(Turn(from.x, endValue.x), Turn(from.y, endValue.y), Turn(from.z, endValue.z));
            }, e => target.localEulerAngles = from + change * e);
        }

        public static Sequence DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
        {
            return Jump(target, duration, () => target.position, v => target.position = v, endValue, jumpPower, numJumps, snapping);
        }

        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            return Shake(target, duration, () => target.localPosition, v => target.localPosition = v, new Vector3(strength, strength, 0f), vibrato, randomness, fadeOut, snapping);
        }

        public static Tweener DOShakeScale(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
        {
            return Shake(target, duration, () => target.localScale, v => target.localScale = v, new Vector3(strength, strength, 0f), vibrato, randomness, fadeOut, false);
        }

        // Shakes the rotation around the z axis only (the game is 2D).
        public static Tweener DOShakeRotation(this Transform target, float duration, float strength = 90f, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
        {
            Vector3[] offsets = null;
            Vector3 from = Vector3.zero;
            return new Tweener(target, duration, () =>
            {
                from = target.localEulerAngles;
                offsets = ShakeOffsets(duration, new Vector3(strength, 0f, 0f), vibrato, randomness, fadeOut);
            }, e => target.localEulerAngles = from + new Vector3(0f, 0f, OffsetAt(offsets, e).x), Ease.Linear);
        }

        public static Tweener DOLocalPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null)
        {
            // Only pathType is used: resolution, pathMode and gizmoColor are ignored. A CatmullRom
            // path is timed by the straight distances between its points, while DOTween uses
            // resolution to measure the length of the curve itself.
            Vector3[] points = null;
            float[] lengths = null;
            return new Tweener(target, duration, () =>
            {
                points = new Vector3[path.Length + 1];
                points[0] = target.localPosition;
                Array.Copy(path, 0, points, 1, path.Length);
                lengths = new float[points.Length - 1];
                for (int i = 0; i < lengths.Length; i++) lengths[i] = (points[i + 1] - points[i]).magnitude;
            }, e => target.localPosition = PathAt(points, lengths, e, pathType == PathType.CatmullRom));
        }

        #endregion

        #region UI and renderers

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return VectorTo(target, duration, () => target.anchoredPosition, v => target.anchoredPosition = v, endValue, snapping);
        }

        public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            float from = 0f;
            return new Tweener(target, duration, () => from = target.anchoredPosition.x,
                e => target.anchoredPosition = new Vector2(Snap(from + (endValue - from) * e, snapping), target.anchoredPosition.y));
        }

        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            float from = 0f;
            return new Tweener(target, duration, () => from = target.anchoredPosition.y,
                e => target.anchoredPosition = new Vector2(target.anchoredPosition.x, Snap(from + (endValue - from) * e, snapping)));
        }

        public static Sequence DOJumpAnchorPos(this RectTransform target, Vector2 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
        {
            return Jump(target, duration, () => target.anchoredPosition, v => target.anchoredPosition = v, endValue, jumpPower, numJumps, snapping);
        }

        public static Tweener DOShakeAnchorPos(this RectTransform target, float duration, float strength = 100f, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            return Shake(target, duration, () => target.anchoredPosition, v => target.anchoredPosition = v, new Vector3(strength, strength, 0f), vibrato, randomness, fadeOut, snapping);
        }

        public static Tweener DOColor(this Graphic target, Color endValue, float duration)
        {
            return ColorTo(target, duration, () => target.color, c => target.color = c, endValue);
        }

        public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration)
        {
            return ColorTo(target, duration, () => target.color, c => target.color = c, endValue);
        }

        // Kills the tweens started on this target; with complete, they jump to their end first (OnComplete fires).
        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTween.Kill(target, complete);
        }

        #endregion

        #region Helpers

        private static float Snap(float v, bool snapping) { return snapping ? (float)Math.Round(v) : v; }

        private static Vector3 Snap(Vector3 v, bool snapping) { return snapping ? new Vector3(Snap(v.x, true), Snap(v.y, true), Snap(v.z, true)) : v; }

        private static float Turn(float from, float to)
        {
            float d = (to - from) % 360f;
            if (d > 180f) d -= 360f;
            if (d < -180f) d += 360f;
            return d;
        }

        private static Tweener VectorTo(object target, float duration, Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, bool snapping)
        {
            Vector3 from = Vector3.zero;
            return new Tweener(target, duration, () => from = getter(), e => setter(Snap(from + (endValue - from) * e, snapping)));
        }

        private static Tweener ColorTo(object target, float duration, Func<Color> getter, Action<Color> setter, Color endValue)
        {
            Color a = default(Color);
            return new Tweener(target, duration, () => a = getter(), e => setter(new Color(
                a.r + (endValue.r - a.r) * e, a.g + (endValue.g - a.g) * e, a.b + (endValue.b - a.b) * e, a.a + (endValue.a - a.a) * e)));
        }

        // A sequence (as in DOTween) holding one move that goes straight to the end and hops numJumps times on y.
        private static Sequence Jump(object target, float duration, Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float jumpPower, int numJumps, bool snapping)
        {
            Vector3 from = Vector3.zero;
            int jumps = Math.Max(1, numJumps);
            Sequence s = DOTween.Sequence();
            s.target = target;
            s.ease = Ease.OutQuad;
            s.Append(new Tweener(target, duration, () => from = getter(), e =>
            {
                float k = e * jumps, f = k - (float)Math.Floor(k);
                if (e >= 1f) f = 0f;
                Vector3 p = from + (endValue - from) * e;
                setter(Snap(new Vector3(p.x, p.y + 4f * jumpPower * f * (1f - f), p.z), snapping));
            }, Ease.Linear));
            return s;
        }

        private static Tweener Shake(object target, float duration, Func<Vector3> getter, Action<Vector3> setter, Vector3 strength, int vibrato, float randomness, bool fadeOut, bool snapping)
        {
            Vector3[] offsets = null;
            Vector3 from = Vector3.zero;
            return new Tweener(target, duration, () =>
            {
                from = getter();
                offsets = ShakeOffsets(duration, strength, vibrato, randomness, fadeOut);
            }, e => setter(Snap(from + OffsetAt(offsets, e), snapping)), Ease.Linear);
        }

        // Offsets for a shake: starts and ends at zero, each point turned about half a turn (give or take randomness)
        // from the one before, shrinking to nothing when fadeOut.
        private static Vector3[] ShakeOffsets(float duration, Vector3 strength, int vibrato, float randomness, bool fadeOut)
        {
            int n = Math.Max(2, (int)(vibrato * duration));
            Vector3[] points = new Vector3[n + 1];
            float angle = UnityEngine.Random.Range(0f, 360f);
            for (int i = 1; i < n; i++)
            {
                float decay = fadeOut ? (n - i) / (float)n : 1f;
                angle += 180f + UnityEngine.Random.Range(-randomness, randomness);
                double rad = angle * Math.PI / 180.0;
                points[i] = new Vector3(strength.x * decay * (float)Math.Cos(rad), strength.y * decay * (float)Math.Sin(rad), 0f);
            }
            return points;
        }

        private static Vector3 OffsetAt(Vector3[] points, float e)
        {
            float f = Mathf.Clamp01(e) * (points.Length - 1);
            int i = Math.Min((int)f, points.Length - 2);
            return points[i] + (points[i + 1] - points[i]) * (f - i);
        }

        // The point at eased progress e along the path, by length; Catmull-Rom curves through the points when curved.
        private static Vector3 PathAt(Vector3[] p, float[] lengths, float e, bool curved)
        {
            if (p.Length < 2) return p[0];
            float total = 0f;
            foreach (float l in lengths) total += l;
            float d = e * total;
            int i = 0;
            while (i < lengths.Length - 1 && d > lengths[i]) { d -= lengths[i]; i++; }
            float u = lengths[i] > 0f ? d / lengths[i] : 1f;
            if (!curved) return p[i] + (p[i + 1] - p[i]) * u;
            Vector3 p0 = p[Math.Max(i - 1, 0)], p1 = p[i], p2 = p[i + 1], p3 = p[Math.Min(i + 2, p.Length - 1)];
            return 0.5f * (2f * p1 + (p2 - p0) * u + (2f * p0 - 5f * p1 + 4f * p2 - p3) * (u * u) + (3f * p1 - p0 - 3f * p2 + p3) * (u * u * u));
        }

        #endregion
    }
}
