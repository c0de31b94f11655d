using System;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.signal.impl;

using Slingshot.Assets;
using Slingshot.Display;
using Slingshot.Util;

namespace Slingshot.Game
{
	/// <summary>
	/// Avatar display used for character views that contain multiple animations/poses.
	/// </summary>
	public class AvatarView : View
	{
		/// <summary>
		/// Counts only the children stored as poses; the child that is the view's own element is
		/// skipped and not counted.
		/// </summary>
		private uint _numPoses = 0;
		private IDisplayElement _currentElement { get; set; }
		private Dictionary<string, IDisplayElement> _childElementsByName = new Dictionary<string, IDisplayElement>();
		private IAnimatedDisplayElement[] _animatedChildrenElements;
		private int _animatedChildrenElementsLength;

		private List<PoseParams> _poseQueue = new List<PoseParams>();
		private bool _listenerLatched = false;
		private String _lastAnimationName = null;
		public Signal<AvatarView> animationComplete = new Signal<AvatarView>();

		protected override void onInitialize()
		{
			base.onInitialize();

			if (element is IDisplayElement && element.numChildren > 0)
			{
				for (int i = 0; i < element.numChildren; i++)
				{
					// ignore "named container" child containing children on the same level as poses
					IDisplayElement child = element.getChildElementAt (i);
					// A child that is the view's own element is skipped, so it never becomes a
					// pose.
					if (child as DisplayElement != _element)
					{
						// Children with the same name overwrite each other here, but each one is
						// still counted in _numPoses.
						_childElementsByName [child.name] = child;
						child.visible = false;
					    _numPoses++;
					}
				}
			}
		}
		
		override public void Dispose(bool calledFromOnDestroy = false)
		{
			// clean up event listeners
            // remove listener if we didn't complete
			if (_currentElement != null && _listenerLatched)
			{
				var animatedElement = _currentElement as IAnimatedDisplayElement;
				if (animatedElement != null)
				{
					animatedElement.signalAnimationCompleted.RemoveListener(onAnimationComplete);
					_listenerLatched = false;
				}
			}

			// Only the longest-running child got the completion listener, so only the last child
			// is unhooked here.
			if (_animatedChildrenElementsLength > 0 && _animatedChildrenElements != null && _animatedChildrenElements.Length > 0)
			{
				_animatedChildrenElementsLength = _animatedChildrenElements.Length;
				var lastChild = _animatedChildrenElements[_animatedChildrenElementsLength - 1];
				if (lastChild != null)
				{
					lastChild.signalAnimationCompleted.RemoveListener(onAnimationComplete);
					_listenerLatched = false;
				}
			}

			// clean up dictionaries/stack (but keep assets around)
			_currentElement = null;
			// After this, hasPose returns false and changePose returns early on isDisposed, so
			// nothing uses the null dictionary.
			_childElementsByName = null;

			_animatedChildrenElements = null;
			_animatedChildrenElementsLength = 0;

			base.Dispose(calledFromOnDestroy);
		}

		/// <param name="name">pose to display</param>
		/// <param name="animationName">optional animation to run on this pose</param>
		/// <param name="repeatCount">how many times to repeat this animation. -1 means don's specify and let defaults apply</param>
		/// <param name="clearQueue">should we remove existing pending poses/animations from non-specific pose calls</param>
		/// <returns>true if the pose with this name exists false otherwise. if animatable set to current element</returns>
		public bool changePose(string name, string animationName=null, int repeatCount=-1, bool clearQueue=true)
		{
			if (isDisposed)
				return false;

			// remove any pending changes to poses from nextPose()
			if (clearQueue)
				_poseQueue.Clear();

			// An unknown name still clears the queue first, when clearQueue is true.
			if( hasPose(name) == false )
			{
				return false;
			}
			
			if( _currentElement != null && _currentElement.name != name )
			{
				_currentElement.visible = false;
			
				// The listener is dropped before switching so a completion from the old pose can't
				// advance the queue.
				if (_listenerLatched && canCurrentElementPoseAnimate)
				{
					(_currentElement as IAnimatedDisplayElement).signalAnimationCompleted.RemoveListener(onAnimationComplete);
					_listenerLatched = false;
				}
				else if (_listenerLatched && _animatedChildrenElements != null)
				{
					for (int i = 0; i < _animatedChildrenElements.Length; i++)
					{
						if (_animatedChildrenElements[i] != null)
							_animatedChildrenElements[i].signalAnimationCompleted.RemoveListener(onAnimationComplete);
					}
					_listenerLatched = false;
				}
				_currentElement = null;
			}
			
			if( _childElementsByName.ContainsKey(name) )
			{
				// Re-selecting the current pose keeps it visible and only restarts the animation.
				_currentElement = _childElementsByName[name] as DisplayElement;
			}
			
			_currentElement.visible = true;

			if (animationName != null)
			{
				if (canCurrentElementPoseAnimate)
				{
					var asAnimated = _currentElement as IAnimatedDisplayElement;
					asAnimated.startAnimation(animationName, repeatCount);

					if (!_listenerLatched)
					{
						asAnimated.signalAnimationCompleted.AddListener(onAnimationComplete);
						_listenerLatched = true;
					}
					_lastAnimationName = animationName;
				}

				DisplayElement asDisplayElement = _currentElement as DisplayElement;
				if (asDisplayElement != null)
				{
                    _animatedChildrenElements = asDisplayElement.getAnimatedChildElements();
				}

                // When the pose is not a DisplayElement, the child array from the previous pose is
                // kept.
                _animatedChildrenElementsLength = _animatedChildrenElements == null ? 0: _animatedChildrenElements.Length;

				if( _animatedChildrenElementsLength > 0)
				{
					// Picks the child with the longest duration so completion fires only after
					// every child has finished. For example, with durations 1.0, 2.5 and 2.0,
					// index 1 gets the listener.
					int max = 0;
					for(int i=0; i< _animatedChildrenElementsLength; i++)
                    {
                        IAnimatedDisplayElement child = _animatedChildrenElements[i];
                        
                        if (child.getAnimationDuration(animationName) > _animatedChildrenElements[max].getAnimationDuration(animationName))
                            max = i;

                        child.startAnimation(animationName, repeatCount);
					}

					// If the pose element itself already holds the listener, the children are not
					// hooked as well.
					if (!_listenerLatched)
					{
                        _animatedChildrenElements[max].signalAnimationCompleted.AddListener(onAnimationComplete);
                        _listenerLatched = true;
					}
					_lastAnimationName = animationName;
                }
                else
                {
                    DebugUtil.Assert(_animatedChildrenElements == null);
                }

			}
			return true;
		}

		public bool hasPose(String name)
		{
			return _childElementsByName != null? _childElementsByName.ContainsKey(name): false;
		}

		/// <summary>
		/// Wait until the last animation on this view is complete to make the pose/animation change
		/// </summary>
		/// <param name="name">pose to display</param>
		/// <param name="animationName">optional animation to run on this pose</param>
		/// <param name="repeatCount">how many times to repeat this animation. -1 means don's specify and let defaults apply</param>
		public void nextPose(String name, String animationName=null, int repeatCount=-1)
		{
			// Queued poses are applied in FIFO order, one per completion, from
			// onAnimationComplete.
			if (isCurrentPosePlayingAnimation())
			{
				_poseQueue.Add (new PoseParams (name, animationName, repeatCount));
			}
			else
			{
				changePose (name, animationName, repeatCount, false);
			}
		}

		private struct PoseParams
		{
			public PoseParams(string name, string animationName, int repeatCount)
			{
				this.name = name;
				this.animationName = animationName;
				this.repeatCount = repeatCount;
			}
			public string name;
			public string animationName;
			public int repeatCount;
		}

		private void onAnimationComplete(IAnimatedDisplayElement element)
		{
            // if the avatarView is dead, ignore
            if (isDisposed)
                return;

            // check the pose changing queue
			if (_poseQueue.Count > 0)
			{
				var pose = _poseQueue [0];
				_poseQueue.RemoveAt (0);

				// clearQueue is false so the remaining queued poses survive.
				changePose (pose.name, pose.animationName, pose.repeatCount, false);
			}
			else
			{
				// Dispatched only once the queue is empty, so listeners hear about the end of the
				// whole chain.
				animationComplete.Dispatch(this);
			}
		}

		public bool canCurrentElementPoseAnimate { get { return _currentElement != null && _currentElement as IAnimatedDisplayElement != null; } }
		public bool isCurrentPosePlayingAnimation()
		{
			var directAnimation = false;
			var childrenAnimation = false;

			if (canCurrentElementPoseAnimate)
				directAnimation = (_currentElement as IAnimatedDisplayElement).isPlayingCurrentAnimation();
            
			if (_animatedChildrenElementsLength > 0)
            {
                for (int i=0; i< _animatedChildrenElementsLength; i++)
                {
                    var child = _animatedChildrenElements[i];

                    if (child.isPlayingCurrentAnimation())
                    {
                        childrenAnimation = true;
                        break;
                    }
                }
			}
            
			return directAnimation || childrenAnimation;
		}
		
		public string currentPoseName { 
			get 
			{
				return _currentElement != null && !String.IsNullOrEmpty(_currentElement.name) ? _currentElement.name : null;
			}
		}

		public string lastAnimationName 
		{
			get 
			{
				return _lastAnimationName;
			}
		}

		public uint numPoses
		{
			get
			{
			    return _numPoses;
			}
		}
	}
}
