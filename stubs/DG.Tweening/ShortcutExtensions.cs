// Stands in for DOTween's (DG.Tweening) shortcut extensions: Transform moves, scales, rotation and paths, and fades of
// UI graphics and materials. Each tween's target is the object it moves.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.To(() => target.position, x => target.position = x, endValue, duration).SetOptions(AxisConstraint.None, snapping).SetTarget(target);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.To(() => target.localPosition, x => target.localPosition = x, endValue, duration).SetOptions(AxisConstraint.None, snapping).SetTarget(target);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return DOTween.To(() => target.localPosition, x => target.localPosition = x, new Vector3(endValue, 0, 0), duration).SetOptions(AxisConstraint.X, snapping).SetTarget(target);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return DOTween.To(() => target.localPosition, x => target.localPosition = x, new Vector3(0, endValue, 0), duration).SetOptions(AxisConstraint.Y, snapping).SetTarget(target);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.To(() => target.localScale, x => target.localScale = x, endValue, duration).SetTarget(target);
        }

        public static Tweener DOScaleX(this Transform target, float endValue, float duration)
        {
            return DOTween.To(() => target.localScale, x => target.localScale = x, new Vector3(endValue, 0, 0), duration).SetOptions(AxisConstraint.X, false).SetTarget(target);
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            return DOTween.To(() => target.localScale, x => target.localScale = x, new Vector3(0, endValue, 0), duration).SetOptions(AxisConstraint.Y, false).SetTarget(target);
        }

        /// <summary>LocalAxisAdd turns by endValue (Euler degrees) about the local axes; Fast turns to the endValue angles.</summary>
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return DOTween.Add(new FunctionTweener(duration, () =>
            {
                Quaternion start = target.localRotation;
                Vector3 startAngles = target.localEulerAngles;
                if (mode == RotateMode.LocalAxisAdd) return t => target.localRotation = start * Quaternion.Euler(endValue * t);
                // Fast here moves each Euler angle straight from its current value, which lies in
                // 0 to 360. So going from 350 to 10 turns back through 340 degrees, where
                // DOTween's Fast takes the shortest way, 20 degrees.
                return t => target.localEulerAngles = startAngles + (endValue - startAngles) * t;
            })).SetTarget(target);
        }

        /// <summary>Moves through the waypoints from the current local position at an even speed (CatmullRom: on a smooth curve).</summary>
        public static Tweener DOLocalPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D)
        {
            return DOTween.Add(new FunctionTweener(duration, () =>
            {
                List<Vector3> points = new List<Vector3> { target.localPosition };
                foreach (Vector3 p in path) if (p != points[points.Count - 1]) points.Add(p);
                Path curve = new Path(points, pathType == PathType.CatmullRom);
                return t => target.localPosition = curve.At(t);
            })).SetTarget(target);
        }

        public static Tweener DOFade(this Material target, float endValue, float duration)
        {
            return DOTween.To(() => target.color.a, a => { Color c = target.color; c.a = a; target.color = c; }, endValue, duration).SetTarget(target);
        }

        /// <summary>A path through points, walked by length so the speed is even.</summary>
        sealed class Path
        {
            const int Resolution = 10;
            readonly List<Vector3> _samples = new List<Vector3>();
            readonly List<float> _lengths = new List<float>();

            internal Path(List<Vector3> points, bool curved)
            {
                _samples.Add(points[0]);
                _lengths.Add(0);
                for (int i = 0; i + 1 < points.Count; i++)
                {
                    Vector3 p0 = points[i > 0 ? i - 1 : i], p1 = points[i], p2 = points[i + 1], p3 = points[i + 2 < points.Count ? i + 2 : i + 1];
                    for (int s = 1; s <= (curved ? Resolution : 1); s++)
                    {
                        float t = curved ? s / (float)Resolution : 1;
                        Vector3 q = curved ? CatmullRom(p0, p1, p2, p3, t) : p2;
                        _lengths.Add(_lengths[_lengths.Count - 1] + Vector3.Distance(_samples[_samples.Count - 1], q));
                        _samples.Add(q);
                    }
                }
            }

            static Vector3 CatmullRom(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
            {
                return 0.5f * (2 * p1 + (p2 - p0) * t + (2 * p0 - 5 * p1 + 4 * p2 - p3) * (t * t) + (3 * p1 - p0 - 3 * p2 + p3) * (t * t * t));
            }

            /// <summary>The point at a fraction of the whole length (beyond 0..1 for overshooting eases).</summary>
            internal Vector3 At(float fraction)
            {
                float total = _lengths[_lengths.Count - 1];
                if (total <= 0) return _samples[0];
                float d = fraction * total;
                int i = 1;
                while (i < _lengths.Count - 1 && _lengths[i] < d) i++;
                float seg = _lengths[i] - _lengths[i - 1];
                return Vector3.LerpUnclamped(_samples[i - 1], _samples[i], seg <= 0 ? 1 : (d - _lengths[i - 1]) / seg);
            }
        }
    }
}
