/*
 * A layout entry holding a progress value that DOTween animates toward a target. Each setNextValue
 * call kills any running tween and starts a linear one from the current progress to the target
 * over the given seconds. onAnimationComplete then dispatches signalAnimationComplete and clears
 * the tween reference. Progress is stored as a double but tweened as a float.
 */
using DG.Tweening;
using strange.extensions.signal.impl;
using UnityEngine;

namespace Slingshot.Display
{
	public class UIProgressMeter : UILayoutEntry, IAnimatedMeter
	{
		public Signal<UIProgressMeter> signalAnimationComplete = new Signal<UIProgressMeter> ();

		protected double _progress;

		protected IDisplayElement _meter;
		protected string _direction;
		protected double _targetValue;

		public UIProgressMeter ()
		{
		}

		public override void setup(string name = null, bool isInteractive = false)
		{	
			base.setup(name, isInteractive);
		}

		public virtual void setNextValue (double value, double duration = 1f)
		{
			_targetValue = value;

			cancelAnimation();

			_currentTween = DOTween.To(() => {return (float)progress;},x => progress = x, (float)_targetValue,(float)duration).OnComplete(onAnimationComplete).SetEase (Ease.Linear);

		}

		/// <summary>
		/// Each tween step also sets obj's local x scale to the progress, with y fixed at 1.
		/// </summary>
		public virtual void setNextValue (double value, UnityEngine.Transform obj, double duration = 1f)
		{
			_targetValue = value;

			cancelAnimation();

			_currentTween = DOTween.To(() => {return (float)progress;},x => {progress = x; obj.localScale = new Vector3((float) progress, 1); }, (float)_targetValue,(float)duration).OnComplete(onAnimationComplete).SetEase (Ease.Linear);

		}

		public	 void onAnimationComplete(){
			signalAnimationComplete.Dispatch (this);
			_currentTween = null;
		}

		public virtual double progress
		{
			get
			{
				return _progress;
			}
			set
			{
				_progress = value;
			}
		}

		/// <summary>
		/// Listeners are removed before the base disposal runs.
		/// </summary>
		public override void Dispose (bool calledFromOnDestroy = false)
		{
			signalAnimationComplete.RemoveAllListeners ();
			base.Dispose(calledFromOnDestroy);
		}

		public double targetValue
		{
			get { return _targetValue; }
		}

		public double currentValue
		{
			get { return progress; }
			set { progress = value; }
		}

		protected IDisplayElement _clippedMeter;
		private DG.Tweening.Tweener _currentTween;

		/// <summary>
		/// Kill(false) stops the tween without completing it, so no completion signal fires for a
		/// cancelled animation.
		/// </summary>
		public virtual void cancelAnimation()
		{
			if(_currentTween != null)
			{
				_currentTween.Kill (false);
				_currentTween = null;
			}
		}
	}
}
