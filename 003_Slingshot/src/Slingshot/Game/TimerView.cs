using UnityEngine;
using Slingshot.Display;
using Slingshot.Rest;
using Slingshot.Core;
using System;
using System.Collections.Generic;

using Slingshot.Assets;


namespace Slingshot.Game
{
	public class TimerView : UIView
	{
		// MEMBER VARIABLES -------------------------------------------------------

		//current timespaninmillisec the view is set to.
		private double _timeInMilliSeconds;
		//to calculate tick rate
		private long _prevServerTime;

		//Ticking down from timer(s) is used for display only. It has no bearing on actual time used for game logic, it's just visual.
		[Asset(parent="element", name="txt_timer", optional = "true")] public TextElement _txtTimer;
		public IAssetReference assetReference;
		
		private DateTime _formatedTime;
		private bool _isFormatedDate;
		private TimerPlus _timer;
		private Action _callback;
		// INIT & SETUP -----------------------------------------------------------
	
		[Asset(manual = "true")]
		public override DisplayElement element
		{
			get	{	return _element;	}
			set
			{
				_element = value;
			}
		}

		public void init(string name = null, bool isInteractive = false)
		{
			base.setup(name, isInteractive);
		}

		protected override void onInitialize()
		{
			base.onInitialize();
			if(_txtTimer != null)
			{
				_txtTimer.textLocalizationEnabled = false;
				_txtTimer.text = String.Empty;
			}
		}
			
		/// <summary>
		/// Called once a second. It counts down by elapsed server time, not by timer ticks, so
		/// skipped ticks do not drift.
		/// </summary>
		private void updateView()
		{
			// At 1000 ms or less the timer counts as finished. It is set to 0, the callback fires
			// and the timer stops.
			if(_timeInMilliSeconds > 1000)
			{
				//We gotta track how much time has passed since last update.

				ServerTime serverTimezone = Singleton<ServerTime>.Instance;
				long serverTimeTicks = serverTimezone.getTime();
				// Server time that stands still or moves backwards is ignored.
				if(serverTimeTicks > _prevServerTime)
				{

					_timeInMilliSeconds -= serverTimeTicks - _prevServerTime;
					_prevServerTime = serverTimeTicks;

					// The display is not refreshed on the last second, so the label keeps its
					// previous value.
					if(_timeInMilliSeconds > 1000) //can still tick down
					{
						onTimerChanged();
					}
				}
			}
			else
			{
				_timeInMilliSeconds = 0;
				if(_callback != null)
				{
					_callback();
				}
					_timer.stop();
			}
			updateLabel();
		}

		private void updateLabel()
		{
			if(_isFormatedDate == false)
			{
				// DateTime days start at 1, so Day >= 2 means at least one full day is left.
				// Subtracting DateTime(0) gives the remaining span in days, for example 90000000 ms is "01d".
				if (_formatedTime.Day >= 2)
				{
					// "00" rounds TotalDays, so a remaining 1.6 days shows as "02d".
					_txtTimer.text = (_formatedTime - new DateTime(0)).TotalDays.ToString("00") + "d";
				}
				else
				{
					_txtTimer.text = _formatedTime.ToString("HH:mm:ss");
				}
			}
			else
			{
				formatedDate();
			}
			
		}

		private void formatedDate()
		{
			_txtTimer.textLocalizationEnabled = true;
			// In this mode the text is a localization key, and the time parts are filled in as
			// parameters.
			Dictionary<string, uint> _timeParams = NumberUtils.getDaysHoursMinutesSecondsFromMilliseconds((ulong)_timeInMilliSeconds);

			if(_timeParams["days"] > 0)
			{
				_txtTimer.text = "tournaments_timer_more_than_a_day";
			}
			else if(_timeParams["hours"] > 0)
			{
				_txtTimer.text = "tournaments_timer_more_than_an_hour";
			}
			else
			{
				_txtTimer.text = "tournaments_timer";
			}

			Dictionary<string, string> _textParams  = new Dictionary<string, string>()
			{
				{"days", _timeParams["days"].ToString()},
				{"hours", NumberUtils.toDoubleDigitsString(_timeParams["hours"])},
				{"minutes", NumberUtils.toDoubleDigitsString(_timeParams["minutes"])},
				{"seconds", NumberUtils.toDoubleDigitsString(_timeParams["seconds"])}
			};

			_txtTimer.textParameters = _textParams;
		}

		public void startTimer()
		{
			stopTimer();
			// Repeats every 1000 ms until stopped, with 0 taken as no repeat limit.
			_timer = new TimerPlus(1000, 0, () => 
			{
				updateView();
			});
			_timer.start();
		}

		public void setupAndStartTimer(double time, Action callback = null, bool formatedDate = false)
		{
			currentTimer = time;
			_callback = callback;
			_isFormatedDate = formatedDate;
			// The baseline is taken at start. Without it, the first update would subtract the
			// whole server clock.
			_prevServerTime = Singleton<ServerTime>.Instance.getTime();
			startTimer();
		}

		public void stopTimer()
		{
			if(_timer != null)
			{
				_timer.stop();
			}
		}
		
		/*
			Helper: Called whenever we know the timer has changed.
			Updates the time used by the visual display.
		*/
        private void onTimerChanged()
        {
        	// Update the visually ticking-down timer.
			TimeSpan time = TimeSpan.FromMilliseconds(_timeInMilliSeconds);
			// Works as a clock reading only for spans under about a month, because the day count
			// wraps at month length.
			_formatedTime = new DateTime(time.Ticks);
		}

		
		// PROPERTIES -------------------------------------------------------------

		public double currentTimer
		{
			get
			{
				return _timeInMilliSeconds;
			} 
			set
			{
				_timeInMilliSeconds = value;
				onTimerChanged();
			}
		}

		public Action callback
		{
			get
			{
				return _callback;
			}
			set
			{
				_callback = value;
			}
		}

		public bool isRunning {
			get {
				if(_timer == null)
				{
					return false;
				}
				return _timer.running;
			}
		}
		// DISPOSABLE -------------------------------------------------------------
		public override void Dispose(bool calledFromOnDestroy = false)
		{
			if(_timer != null)
			{
				stopTimer();
			}
			_timer = null;

			base.Dispose(calledFromOnDestroy);
		}

		public void SetTimerLabelAlignment(TextAnchor alignment)
		{
			_txtTimer.vAlign = alignment;
		}
	}
}
