/*
 * Reacts to a level-up by re-packing its event dictionary and fanning it out. It parses level,
 * bonusPending, isFromDailyFreeSpin, slotId and isInFreeSpinMode, the keys XpEarnedCommand puts in
 * LEVELED_UP, into typed values. It then dispatches SHOW_LEVEL_UP_DIALOG and the Facebook score
 * request with the same rebuilt dictionary. After that it asks for a slot-unlock check and sends a
 * "level_up" analytics event.
 */
namespace Slingshot.Game
{
	using strange.extensions.command.impl;
	using strange.extensions.context.api;
	using System.Collections.Generic;
    using Slingshot.Save;
	
	public class LevelUpProgressionCommand : EventCommand
	{
		private uint _level;
		private bool _bonusPending;
		private bool _isFromDailyFreeSpin;
		private bool _isInFreeSpinMode;
		
		public override void Execute()
		{
			// evt.data must be a Dictionary<string, object>; a null result makes the ContainsKey
			// calls throw.
			Dictionary<string, object> data = evt.data as Dictionary<string, object>;

			uint level = 0;
			if(data.ContainsKey("level"))
			{
				// An unparsable level falls back to 0.
				uint.TryParse(data["level"].ToString(), out level);
			}
			_level = level;
			
			bool bonusPending = false;
			if(data.ContainsKey("bonusPending"))
			{
				bool.TryParse(data["bonusPending"].ToString(), out bonusPending);
			}
			_bonusPending = bonusPending;
						
			_isFromDailyFreeSpin = false;
			if (data.ContainsKey("isFromDailyFreeSpin"))
			{
				bool.TryParse(data["isFromDailyFreeSpin"].ToString(), out _isFromDailyFreeSpin);
			}
			
			string slotId = string.Empty;
			if (data.ContainsKey("slotId"))
			{
				slotId = data["slotId"].ToString();
			}
			
			_isInFreeSpinMode = false;
			if (data.ContainsKey("isInFreeSpinMode"))
			{
				bool.TryParse(data["isInFreeSpinMode"].ToString(), out _isInFreeSpinMode);
			}

			// Rebuilding guarantees every key is present downstream, with defaults of 0, false or
			// an empty string, and with level held as a uint rather than its original type.
			Dictionary<string, object> levelUpData = new Dictionary<string, object>();
			levelUpData.Add("level", _level);
			levelUpData.Add("bonusPending", _bonusPending);
			levelUpData.Add("isFromDailyFreeSpin", _isFromDailyFreeSpin);
			levelUpData.Add("slotId", slotId);
			levelUpData.Add("isInFreeSpinMode", _isInFreeSpinMode);
			
			dispatcher.Dispatch(ProgressionEvent.SHOW_LEVEL_UP_DIALOG, new ProgressionEvent(ProgressionEvent.SHOW_LEVEL_UP_DIALOG, levelUpData));
			
            //Update facebook score
            dispatcher.Dispatch("FacebookEvents_FacebookSetScoreRequest", new Slingshot.Core.DataEvent("FacebookEvents_FacebookSetScoreRequest", false, levelUpData));
			
			// Checks if player has unlocked any new slots
			dispatcher.Dispatch("SlotEvents_CheckForUnlocks");
			
			//analytics
			List<string> analyticDataList = new List<string>();
			// These strings name the fields listed under "data" in the analytics event; no values
			// are attached here.
			analyticDataList.Add("level");
			analyticDataList.Add("xp");
			analyticDataList.Add("coins");
			analyticDataList.Add("diamonds");
			Dictionary<string, object> analyticEventInformation = new Dictionary<string, object>();
			analyticEventInformation.Add("name", "level_up");
			analyticEventInformation.Add("data", analyticDataList);
			dispatcher.Dispatch("AnalyticsEvent_sendAnalyticsEvent", new AnalyticsEvent("AnalyticsEvent_sendAnalyticsEvent", analyticEventInformation));
		}
	}
}
