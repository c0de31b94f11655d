// Stands in for DOTween's (DG.Tweening) DOTween class and settings extensions: creating tweens and sequences, and
// the hidden GameObject whose Update advances every playing tween by Time.deltaTime.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        static readonly List<Tween> _active = new List<Tween>();
        static DOTweenComponent _component;

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Add(new ValueTweener<float>(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t, null));
        }

        public static Tweener To(DOGetter<double> getter, DOSetter<double> setter, double endValue, float duration)
        {
            return Add(new ValueTweener<double>(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t, null));
        }

        public static Tweener To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
        {
            return Add(new ValueTweener<Vector2>(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t, (current, v, axis, snap) =>
            {
                Vector3 r = Options(current, v, axis, snap);
                return new Vector2(r.x, r.y);
            }));
        }

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return Add(new ValueTweener<Vector3>(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t, Options));
        }

        static Vector3 Options(Vector3 current, Vector3 v, AxisConstraint axis, bool snap)
        {
            if (axis != AxisConstraint.None)
            {
                if (axis != AxisConstraint.X) v.x = current.x;
                if (axis != AxisConstraint.Y) v.y = current.y;
                if (axis != AxisConstraint.Z) v.z = current.z;
            }
            if (snap) v = new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z));
            return v;
        }

        public static Sequence Sequence() { return Add(new Sequence()); }

        internal static T Add<T>(T tween) where T : Tween
        {
            if (_component == null)
            {
                GameObject go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                _component = go.AddComponent<DOTweenComponent>();
            }
            _active.Add(tween);
            return tween;
        }

        internal static void Remove(Tween tween) { _active.Remove(tween); }

        internal static void Update(float deltaTime)
        {
            foreach (Tween t in _active.ToArray())
                if (!t.Advance(deltaTime)) _active.Remove(t);
        }

        internal static void Clear(DOTweenComponent component)
        {
            if (_component != component) return;
            _active.Clear();
            _component = null;
        }
    }

    /// <summary>Advances the tweens once a frame.</summary>
    public class DOTweenComponent : MonoBehaviour
    {
        void Update() { DOTween.Update(Time.deltaTime); }

        void OnDestroy() { DOTween.Clear(this); }
    }

    /// <summary>As in DOTween, control methods are extensions, so calling one on a null tween does nothing.</summary>
    public static class TweenExtensions
    {
        /// <summary>Stops the tween for good; with complete, it first jumps to its end and calls OnComplete.</summary>
        public static void Kill(this Tween t, bool complete = false) { if (t != null) t.KillTween(complete); }
    }

    public static class TweenSettingsExtensions
    {
        /// <summary>
        /// These stub setters dereference t and throw on a null tween, unlike DOTween, whose
        /// setting extensions return a null tween unchanged.
        /// </summary>
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.easeType = ease; return t; }

        /// <summary>Waits this long before starting (inside a sequence: placed this much later).</summary>
        public static T SetDelay<T>(this T t, float delay) where T : Tween { if (!t.started) t.delay = delay; return t; }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }

        public static T SetTarget<T>(this T t, object target) where T : Tween { t.target = target; return t; }

        public static T Play<T>(this T t) where T : Tween { t.isPlaying = true; return t; }
    }
}
