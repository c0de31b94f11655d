/*
 * Plays a tween animation as a DOTween Sequence and reports through a ref flag whether the
 * sequence received any tweens.
 */
using System;
using DG.Tweening;

namespace Slingshot.Display {
    public interface ITweenAnimation : IDisposable, IAnimation {
	    Sequence playAnimationOnTarget(ref bool sequenceHasTweens, float playbackSpeed = 1, int repeatCount = 1, double delay = 0);
    }
}
