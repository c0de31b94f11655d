using System;
using UnityEngine;
using strange.extensions.signal.impl;
using DG.Tweening;

namespace Slingshot.Display
{
	/// <summary>
	/// Text that rolls smoothly from its current number to a target, with optional fixed prefix and
	/// suffix.
	/// </summary>
	public class TextMeterView : TextView, IAnimatedMeter
	{
		public string prefix{
			get{ return _prefix; }
			set{
				_prefix = value;
				updateText();
			}
		}
		public string suffix{
			get{ return _suffix; }
			set{
				_suffix = value;
				updateText();
			}
		}

		#region IMeter implementation 

		public Signal<TextMeterView> signalRollComplete = new Signal<TextMeterView>();

		private double _currentValue;
		private double _targetValue;
		private double _rollingSpeed;
		private Tween _currentTween;

		private string _prefix = string.Empty;
		private string _suffix = string.Empty;

		#endregion

		protected override void onInitialize() {
			base.onInitialize();

			// Disable automatic localization of the TextMeter's text -- When using prefix and suffix, our game code doesn't know about it.
			// To fix, TextProperty prefix and suffix objects can be created, which would bind with the localizer for us.
			// Then a call to replaceTextParameters can be done to tell the prefix and the suffix to localize.
			// Finally this text would need to be passed into Update Text with a call to setTextWithTextFields.
			textLocalizationEnabled = false;
		}

		public void setNextValue(double value, double duration = 1)
		{
			// Stop the roll
			cancelAnimation();
			
			_targetValue = value;

			// Calculate duration
			if(_rollingSpeed>0.0)
			{
				var delta = Math.Abs(_targetValue - _currentValue);
				var speedRelatedDuretion = delta / _rollingSpeed;
				duration = speedRelatedDuretion > duration ? duration : speedRelatedDuretion;
			}

			_currentTween = DOTween.To(
				() => _currentValue,
				x => currentValue = x,
				value,
				(float)duration)
				.SetEase(Ease.InOutSine)
				.OnComplete(onRollComplete);
		}

		public void cancelAnimation()
		{
			if (_currentTween!=null) {
				// Killed without completing, so signalRollComplete does not fire for a cancelled
				// roll.
				_currentTween.Kill(false);
				_currentTween = null;
			}

		}

		private void onRollComplete()
		{
			_currentTween = null;
			signalRollComplete.Dispatch(this);
		}
		#region IMeter imlmentaiton 
		public double targetValue
		{
			get{ return _targetValue; }
		}
		public double currentValue
		{
			get{ return _currentValue; }
			set{ 
				
				_currentValue = value;
				updateText();
			}
		}
		protected virtual void updateText()
		{
			this.text = _prefix + Slingshot.Core.TextLocalizer.current.getTextForNumber (_currentValue) + _suffix;
		}

		#endregion

		public double rollingSpeed{
			set { _rollingSpeed = value; }
		}

		public override void Dispose (bool calledFromOnDestroy = false)
		{
			// Listeners are removed first so cancelling cannot notify them during disposal.
			signalRollComplete.RemoveAllListeners ();
			cancelAnimation ();
			base.Dispose (calledFromOnDestroy);
		}
	}
}
