/*
 * Plays one named animation across all animated descendants of a container, and optionally a
 * separate tweenable element, as a group. When a completion callback is given, a Barrier is
 * created with one pending task per started child. Each child's completion marks its task done,
 * and the barrier's onComplete runs the callback. The list of children is captured once, at
 * construction, so children added later are not animated.
 */
using System;
using Slingshot.Display;
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
    public class ATWPickableAnimation
    {
        private List<IAnimatedDisplayElement> _animatedDisplayElements;
        private int _animatedDisplayElementsLength;
        private EventCallback _callback;
        private Barrier _animationBarrier;

        private IDisplayElement _container;
        public IDisplayElement _tweenableElement;

        public ATWPickableAnimation(IDisplayElement container, IDisplayElement tweenableElement = null)
        {
            _container = container;
            _tweenableElement = tweenableElement;
            initChildren();
        }

        private void initChildren()
        {
            // Descendants are searched recursively. The list is a snapshot and is not refreshed.
            _animatedDisplayElements = new List<IAnimatedDisplayElement>(_container.getChildrenElementsByClass<IAnimatedDisplayElement>(true));

            if (_tweenableElement != null)
            {
                // The tweenable element's "anim" state is set up here, before anything plays.
                _tweenableElement.setUpDisplayState("anim");
            }
        }

        public void playDisplayState(string animation, EventCallback onCompleteCallback = null, int repeatCount = 1, float playbackSpeed = 1.0f)
        {
            // A new barrier is made only when a callback is given. Without one, the field keeps
            // whatever barrier an earlier call left.
            _callback = onCompleteCallback;

            if (_callback != null)
            {
                _animationBarrier = new Barrier();
                _animationBarrier.onComplete = _callback;
            }

            _animatedDisplayElementsLength = _animatedDisplayElements.Count;

            for (int i = 0; i < _animatedDisplayElementsLength; i++)
            {
                string animName = _animatedDisplayElements[i].name;
                // The callback check here matches the one above, so addPendingTask is only called
                // when a barrier was created for this call.
                if (onCompleteCallback != null && !animName.ToLower().Contains("entrance"))
                {
                    // Only children that are started are added to the barrier; children named with
                    // "entrance" are never started, so they do not hold up completion.
                    _animationBarrier.addPendingTask(animName);
                }

                if(!_animatedDisplayElements[i].name.ToLower().Contains("entrance"))
                {
                    _animatedDisplayElements[i].startAnimation(animation, repeatCount, () =>
                    {
                        // The child's name is captured so its completion can be matched to its
                        // pending task.
                        onAnimationComplete(animName);
                    });
                }
            }

            if (_tweenableElement != null)
            {
                // The tweenable element is stopped before replaying, so a looping state already
                // running is replaced rather than stacked. It is not added to the barrier.
                _tweenableElement.stopCurrentDisplayState();
                _tweenableElement.playDisplayState(animation, null, repeatCount);
            }
        }

        protected void onAnimationComplete(string animatedObjectName)
        {
            // Guarded so that completions after the barrier has emptied, or with no barrier at
            // all, do nothing.
            if (_animationBarrier != null && _animationBarrier.remainingTaskCount > 0)
            {
                _animationBarrier.completePendingTask(animatedObjectName, true);
            }
        }

    }
}
