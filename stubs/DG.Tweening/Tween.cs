// Stands in for DOTween's (DG.Tweening) Tween, Tweener and Sequence: tweens that move their values over the frames,
// with ease, delay, completion callback (called once), kill and sequences of nested tweens.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public abstract class Tween
    {
        internal float delay;
        internal Ease easeType = Ease.Unset;
        internal TweenCallback onComplete;
        internal object target;
        internal bool isPlaying = true;
        internal bool started, completed, killed;
        internal Sequence sequenceParent;
        internal float sequencedPosition;
        float _elapsed;

        internal abstract float Duration { get; }

        /// <summary>Called once, when the tween leaves its delay.</summary>
        internal virtual void Startup() { }

        /// <summary>Sets the tweened value(s) for a position between 0 and Duration.</summary>
        internal abstract void Apply(float position);

        /// <summary>Advances a tween that is not in a sequence; false once it is done.</summary>
        internal bool Advance(float deltaTime)
        {
            if (killed) return false;
            if (!isPlaying) return true;
            _elapsed += deltaTime;
            Goto(_elapsed);
            return !completed && !killed;
        }

        /// <summary>Moves to the given time since the tween began (its delay included).</summary>
        internal void Goto(float time)
        {
            if (killed || completed) return;
            float position = time - delay;
            if (position < 0) return;
            try
            {
                if (!started)
                {
                    started = true;
                    Startup();
                }
                if (position < Duration)
                {
                    Apply(position);
                    return;
                }
                Apply(Duration);
            }
            catch (Exception e)
            {
                // The target went away: the tween is dropped, as DOTween's safe mode does.
                Debug.LogWarning("DOTween: tween killed: " + e.Message);
                killed = true;
                return;
            }
            completed = true;
            if (onComplete != null)
            {
                try { onComplete(); }
                catch (Exception e) { Debug.LogError("DOTween: OnComplete callback error: " + e); }
            }
        }

        /// <summary>Stops the tween for good; with complete, it first jumps to its end and calls OnComplete.</summary>
        internal void KillTween(bool complete)
        {
            if (killed) return;
            if (complete && !completed) Goto(delay + Duration);
            killed = true;
        }

        /// <summary>Kills the tween and forgets its callbacks and target.</summary>
        public virtual void Reset()
        {
            KillTween(false);
            onComplete = null;
            target = null;
        }

        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1 - Mathf.Cos(t * Mathf.PI / 2);
                case Ease.OutSine: return Mathf.Sin(t * Mathf.PI / 2);
                case Ease.InOutSine: return -(Mathf.Cos(Mathf.PI * t) - 1) / 2;
                case Ease.InCirc: return 1 - Mathf.Sqrt(1 - t * t);
                case Ease.OutCirc: return Mathf.Sqrt(1 - (t - 1) * (t - 1));
                case Ease.InOutCirc:
                    return t < 0.5f ? (1 - Mathf.Sqrt(1 - 4 * t * t)) / 2 : (Mathf.Sqrt(1 - (2 - 2 * t) * (2 - 2 * t)) + 1) / 2;
                case Ease.OutBack:
                    const float s = 1.70158f;
                    return 1 + (s + 1) * (t - 1) * (t - 1) * (t - 1) + s * (t - 1) * (t - 1);
                default: return 1 - (1 - t) * (1 - t);
            }
        }
    }

    /// <summary>A tween of one value from where it is when the tween starts to an end value.</summary>
    public abstract class Tweener : Tween
    {
        internal float duration;
        internal AxisConstraint axisConstraint;
        internal bool snapping;

        internal override float Duration { get { return duration; } }

        /// <summary>For vector tweens: moves only the given axis (the others keep their current value), optionally snapped to whole numbers.</summary>
        public Tweener SetOptions(AxisConstraint constraint, bool snapping)
        {
            axisConstraint = constraint;
            this.snapping = snapping;
            return this;
        }

        internal float Eased(float position)
        {
            return duration <= 0 ? 1 : Evaluate(easeType, position / duration);
        }
    }

    sealed class ValueTweener<T> : Tweener
    {
        readonly DOGetter<T> _getter;
        readonly DOSetter<T> _setter;
        readonly T _end;
        readonly Func<T, T, float, T> _lerp;
        readonly Func<T, T, AxisConstraint, bool, T> _options;
        T _start;

        internal ValueTweener(DOGetter<T> getter, DOSetter<T> setter, T end, float duration, Func<T, T, float, T> lerp, Func<T, T, AxisConstraint, bool, T> options)
        {
            _getter = getter;
            _setter = setter;
            _end = end;
            this.duration = duration;
            _lerp = lerp;
            _options = options;
        }

        internal override void Startup() { _start = _getter(); }

        internal override void Apply(float position)
        {
            T value = _lerp(_start, _end, Eased(position));
            if (_options != null && (axisConstraint != AxisConstraint.None || snapping)) value = _options(_getter(), value, axisConstraint, snapping);
            _setter(value);
        }
    }

    /// <summary>A tween driven by a function of the eased fraction (paths, rotations), set up when it starts.</summary>
    sealed class FunctionTweener : Tweener
    {
        readonly Func<Action<float>> _startup;
        Action<float> _apply;

        internal FunctionTweener(float duration, Func<Action<float>> startup)
        {
            this.duration = duration;
            _startup = startup;
        }

        internal override void Startup() { _apply = _startup(); }

        internal override void Apply(float position) { _apply(Eased(position)); }
    }

    public sealed class Sequence : Tween
    {
        /// <summary>The tweens placed in this sequence, in the order they were added.</summary>
        internal List<Tween> sequencedTweens = new List<Tween>();
        float _duration;

        internal override float Duration { get { return _duration; } }

        public Sequence Append(Tween t) { return Insert(_duration, t); }

        /// <summary>Places a tween at a time in the sequence (its delay added); a sequence that has started takes no more.</summary>
        public Sequence Insert(float atPosition, Tween t)
        {
            if (started || killed || t.sequenceParent != null || t.started) return this;
            DOTween.Remove(t);
            t.sequenceParent = this;
            t.sequencedPosition = atPosition + t.delay;
            t.delay = 0;
            sequencedTweens.Add(t);
            _duration = Math.Max(_duration, t.sequencedPosition + t.Duration);
            return this;
        }

        internal override void Apply(float position)
        {
            // Earlier-placed tweens go first, so a later tween starts from where an earlier one left its target.
            foreach (Tween t in sequencedTweens.Where(t => t != null).OrderBy(t => t.sequencedPosition).ToList())
                if (position >= t.sequencedPosition) t.Goto(position - t.sequencedPosition);
        }

        public override void Reset()
        {
            base.Reset();
            sequencedTweens.Clear();
            _duration = 0;
        }
    }
}
