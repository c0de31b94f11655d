/*
 * Plays named clips on a FlipBook component attached to the same GameObject and reports when a
 * clip run ends. startAnimation resets any running clip and then sets the repeat mode: a negative
 * count makes the FlipBook loop by itself, while a positive count is counted down in Update, which
 * restarts the clip each time it completes. Once the count is zero, the FlipBook completion
 * listener dispatches signalAnimationCompleted, stops playback and runs the pending callback once.
 * setup must run before a clip completes, because it is what creates the signal.
 */
#define DEBUG

using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Game;
using strange.extensions.signal.impl;
using System;
namespace Slingshot.Display
{
	
	
	public class AnimatedDisplayElement : DisplayElement, IAnimatedDisplayElement, IDisplayElement, IDisplayable
	{
		protected FlipBook _flipBook;
        protected int _repeatCount = 0;
		protected float _speedMultiplier;
		protected Action _callback;

		private Signal<IAnimatedDisplayElement> _signalAnimationCompleted;
        
        public AnimatedDisplayElement ()
		{
		} 

		protected IFlipbookDisplayElementDescription _flipBookDescription
		{
			get { return (_description as IFlipbookDisplayElementDescription); }
			set { _description = value; }
		}

		protected FlipBook flipBook
		{
			get 
			{
				// Fetched lazily and cached; while isDisposed is true no lookup happens, and null
				// is returned if nothing was cached.
				if (_flipBook == null && !isDisposed)
				{
					_flipBook = GetComponent<FlipBook>();
				}
				return _flipBook;
			}
		}
		
		public override void addRequiredComponents()
		{
			base.addRequiredComponents();

			gameObject.AddComponent<FlipBook>();
		}
		
		public void setup (IFlipbookDisplayElementDescription description = null)
		{
			_signalAnimationCompleted = new Signal<IAnimatedDisplayElement>();
			_flipBookDescription = description;
		}
		
		public void startAnimation (string name, int repeatCount = 0, Action callback = null, float speed = 1)
		{
			_speedMultiplier = speed;
			// Stopping first removes the previous completion listener and zeroes the count, which
			// is why the count is assigned only afterwards.
			stopCurrentAnimation();
			flipBook.gotoAndPlay(name);
			_repeatCount = repeatCount;
			flipBook.isLooping = (_repeatCount < 0);
			flipBook.flipbookCompleteSignal.AddListener(onFlipBookPlayComplete);
			// A null callback leaves any callback from an earlier call pending.
			if (callback != null)
			{
				_callback = callback;
			}
		}

		void onFlipBookPlayComplete () {
			if (_repeatCount == 0) {
				_signalAnimationCompleted.Dispatch (this);
				stopCurrentAnimation();
				if (_callback != null) {
					_callback();
					_callback = null;
				}
			}
		}
		
		public bool hasAnimation (string name)
		{
			if (flipBook == null)
			{
				return false;
			}
			return flipBook.hasLabel(name);
		}

		public float getAnimationDuration (string name)
		{
			return flipBook.getTotalTime(name);
		}
		
		public bool isPlayingCurrentAnimation ()
		{
			return flipBook.isPlaying();
		}
		
		public void stopCurrentAnimation ()
		{
			// Checks the cached field, so no component lookup happens if the FlipBook was never
			// used.
			if (null != _flipBook)
			{
				flipBook.flipbookCompleteSignal.RemoveListener(onFlipBookPlayComplete);
				flipBook.stop();
			}
			_repeatCount = 0;
		}
		
		public void pauseCurrentAnimation ()
		{
			flipBook.pause();
		}
		
		public void playCurrentAnimation ()
		{
			flipBook.play();
		}
		
		public override void setDescription (IDisplayElementDescription value)
		{
			base.setDescription(value);
		}
		
		public override void Dispose(bool calledFromOnDestroy = false)
		{
			// Runs while _flipBook is still set, so the completion listener is removed before the
			// FlipBook is disposed.
			stopCurrentAnimation();
			_callback = null;
			_signalAnimationCompleted = null;
			_flipBookDescription = null;
			if (_flipBook != null)
			{
				_flipBook.Dispose();
				_flipBook = null;
			}
			_repeatCount = 0;
			_speedMultiplier = 0;
			base.Dispose(calledFromOnDestroy);
		}

        public override void Update()
        {
            base.Update();
            
            if(_repeatCount > 0 && flipBook != null && flipBook.isComplete()) {
                _repeatCount--;
                flipBook.restartCurrentMovieClip();
            }
        }
        
        public Signal<IAnimatedDisplayElement> signalAnimationCompleted 
		{
			get { return _signalAnimationCompleted; }
		}
	}
}
