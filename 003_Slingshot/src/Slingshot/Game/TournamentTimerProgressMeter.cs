/*
 * Shows a countdown bar between a start and an end time, refreshed about once a second from
 * ServerTime. setTimeRange stores both times in milliseconds and turns updates on. Update sums
 * frame ticks and calls refresh for every 1000. refresh computes the elapsed fraction, updates the
 * countdown text, and fires a completion event once the fraction reaches 1. Setting progress picks
 * the fill color by threshold and stretches the fill's parent horizontally to match.
 */
using UnityEngine;
using Slingshot.Display;
using Slingshot.Core;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using Slingshot.Rest;
using Slingshot.Assets;

namespace Slingshot.Game
{
	public class TournamentTimerProgressMeter : UIProgressMeter
	{
		//Event constants
		public static string TIMER_PROGRESS_METER_COMPLETE = "TournamentTimerProgressMeter_COMPLETE";

		//Helpers
		private static float METER_BACKFILL_GREEN_THRESHOLD = 0.50f;
		private static float METER_BACKFILL_YELLOW_THRESHOLD = 0.75f;
		/// <summary>
		/// Indexed by the progress setter: entry 0 below the first threshold, entry 1 below the
		/// second, and entry 2 from the second threshold up.
		/// </summary>
		private static readonly uint[] METER_BACKING_FILL_COLORS = {0x00ff00, 0xffff00, 0xff0000};

		[Asset(manual = "true")]
		public override DisplayElement element
		{
			get { return _element; }
			set { _element = value; }
		}

		[Asset(parent = "element", name = "meterBackingFill")]
		public IDisplayElement meterBackingFill { get; set; }

		[Asset(parent = "element", name = "txt_Timer")]
		public ITextDisplayElement timerTextElement { get; set; }

		private ulong _meterStartTime, _meterEndTime;
		private uint _ticker;
		private bool _complete;
		private bool _started;

		/// <summary>
		/// Ignores both arguments and always sets up under the fixed name.
		/// </summary>
		public override void setup(string name = null, bool isInteractive = false)
		{
			base.setup("TournamentTimerProgressMeter");
		}

		public void setTimeRange(DateTime start, DateTime end)
		{
			// DateTime ticks divided by ticks per millisecond. refresh compares these with
			// ServerTime.Instance.getTime(), so that value must be on the same millisecond scale.
			_meterStartTime = (ulong)(start.Ticks / TimeSpan.TicksPerMillisecond);
			_meterEndTime = (ulong)(end.Ticks / TimeSpan.TicksPerMillisecond);
			_started = true;
			refresh();
		}


		/// <summary>
		/// Sets meter color based on the current percentage value
		/// </summary>
		/// <value>The progress.</value>
		public override double progress
		{
			get { return base.progress; } set
			{
				base.progress = value;

				// SEt meter color based on the amount left thresholds
				if (base.progress > 0 && meterBackingFill != null)
				{
					if (base.progress < METER_BACKFILL_GREEN_THRESHOLD)
					{
						setMeterColor(METER_BACKING_FILL_COLORS[0]);
					}
					else if (base.progress < METER_BACKFILL_YELLOW_THRESHOLD)
					{
						setMeterColor(METER_BACKING_FILL_COLORS[1]);
					}
					else
					{
						setMeterColor(METER_BACKING_FILL_COLORS[2]);
					}

					// Scale the outlined section
					if (meterBackingFill.parent != null)
						meterBackingFill.parent.scaleX = (float)progress;
				}
			}
		}

		public override void Update()
		{
			if (meterBackingFill != null && _started)
			{
				// Counts each tick as milliseconds since the last frame; nothing accumulates
				// before setTimeRange sets _started.
				_ticker += (uint)ServerTime.Instance.getTick();

				// For example, 980 plus a 50 tick gives 1030, which causes one refresh and carries
				// 30 over. A backlog of several seconds still yields only one refresh per frame.
				if (_ticker >= 1000)
				{
					refresh();
					_ticker -= 1000; // just sub 1000 instead of zeroing out to catch lost ms due to slow update rates
				}
			}
		}

		public void refresh()
		{
			// current percent in relation to start and end time
			var time = (ulong)ServerTime.Instance.getTime();
			// Casting to long before subtracting lets a time before the start go negative instead
			// of wrapping as ulong, and Max then clamps it to 0. For example, start 1000, end
			// 11000 and now 6000 give 5000 / 10000 = 0.5.
			progress = Mathf.Max((float)((long)time - (long)_meterStartTime) / (float)(_meterEndTime - _meterStartTime), 0); // min at 0

			// Once the end time is reached the text is no longer updated and keeps its last value.
			if (timerTextElement != null && _meterEndTime > time)
			{

				// Any days select the day form, else any hours select the hour form, else the
				// plain timer is used; all four parameters are supplied in every case.
				var daysHoursMinutesSeconds = NumberUtils.getDaysHoursMinutesSecondsFromMilliseconds(_meterEndTime - time);

				//Prepend key with days if there is days
				if (daysHoursMinutesSeconds["days"] > 0)
				{
					timerTextElement.text = "tournaments_timer_more_than_a_day";
				}
				else if (daysHoursMinutesSeconds["hours"] > 0)
				{
					timerTextElement.text = "tournaments_timer_more_than_an_hour";
				}
				else
				{
					timerTextElement.text = "tournaments_timer";
				}

				var textParams = new Dictionary<string, string>()
				{
					{"days", daysHoursMinutesSeconds["days"].ToString()},
					{"hours", NumberUtils.toDoubleDigitsString(daysHoursMinutesSeconds["hours"])},
					{"minutes", NumberUtils.toDoubleDigitsString(daysHoursMinutesSeconds["minutes"])},
					{"seconds", NumberUtils.toDoubleDigitsString(daysHoursMinutesSeconds["seconds"])}
				};
				timerTextElement.textParameters = textParams;
			}

			// _complete latches so the event fires once per crossing of 1, and it clears if
			// progress later drops below 1, for example after a new setTimeRange.
			if (_complete && progress < 1) // not complete if we're below till being complete (reset)
			{
				_complete = false;
			}
			else if (!_complete && progress >= 1) // dispatch complete event if meter is 100%
			{
				_complete = true;
				triggerEvent (TIMER_PROGRESS_METER_COMPLETE, null, false, true);
			}
		}

		private void setMeterColor(uint color)
		{
			// Every direct child of the fill that has an Image gets the color; the fill element
			// itself is not colored.
			DisplayElement backingFillDe = meterBackingFill as DisplayElement;

			for(int i = 0; i < backingFillDe.numChildren; ++i)
			{
				DisplayElement childElement = backingFillDe.getChildElementAt(i) as DisplayElement;
				if(childElement.displayObject.GetComponent<Image>() != null)
				{ 
					childElement.displayObject.GetComponent<Image>().color = ColorUtils.HexToColor(color);
				}
			}
		}

		protected override void onInitialize()
		{
			base.onInitialize();

			// The text starts in its plain timer form. The parent's left-edge pivot makes the
			// progress setter's scaleX stretch it from the left, and the fill is pivoted on its
			// right edge.
			timerTextElement.text = "tournaments_timer";
			(meterBackingFill.parent as DisplayElement).pivot = new Vector2(0, 0.5f);
			(meterBackingFill as DisplayElement).pivot = new Vector2(1, 0.5f);
		}
	}
}
