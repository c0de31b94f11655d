using System;
using UnityEngine;

namespace Slingshot.Display {
    /// <summary>
    /// An AnimatedDisplayElement plays animations through the Unity Animator component.
    /// Proto2D, for example, cannot produce IAnimatedDisplayElements because it has no concept of complete, full length animations.
    /// Conversely, it can produce IParticleDisplayElements.
    /// </summary>
    public interface IAnimatedDisplayElement : IDisplayElement, IDisplayable {
        //emits IAnimatedDisplayElement
        strange.extensions.signal.impl.Signal<IAnimatedDisplayElement> signalAnimationCompleted { get; }
        
        /// <summary>
        /// repeatCount defaults to 0 and speedMultiplier to 1. callback is optional and may be
        /// null.
        /// </summary>
        void startAnimation(string name, int repeatCount = 0, Action callback = null, float speedMultiplier = 1);
        /// <summary>
        /// Check this before startAnimation when the name comes from data.
        /// </summary>
        bool hasAnimation(string name);
        float getAnimationDuration(string name);
        bool isPlayingCurrentAnimation();
        /// <summary>
        /// Stopping ends the current animation, while pauseCurrentAnimation and
        /// playCurrentAnimation suspend and resume it.
        /// </summary>
        void stopCurrentAnimation();
        void pauseCurrentAnimation();
        void playCurrentAnimation();
    }
}
