/*
 * Factory methods package a slot's state into a BonusModeTransitionEvent for each kind of bonus
 * transition. Each one starts from populateCurrentSlotInformation, which supplies the source mode,
 * suite, bet level and reel positions. It then adds the fields that transition needs and names the
 * event with the matching TRIGGER constant. Listeners such as the ATW picker command read the data
 * back as a Dictionary<string, object> using these same key strings.
 */
using System.Collections.Generic;
using Slingshot.Core;

namespace Slingshot.Game
{
	public class BonusModeTransitionEvent : DataEvent
	{
		public const string TRIGGER_RAINMONEY_EVENT = "BonusModeTransitionEvent_TriggerRainMoney";
		public const string TRIGGER_ATW_PICKER_EVENT = "BonusModeTransitionEvent_TriggerATWPicker";
		public const string TRIGGER_FREESPIN_EVENT = "BonusModeTransitionEvent_TriggerFreeSpin";
		public const string TRIGGER_GAMBLE_EVENT = "BonusModeTransitionEvent_TriggerGamble";
		
		/// <summary>
		/// These keys must match what the receiving commands look up; the ATW picker command reads
		/// "destModeId" and "pickerType" as literal strings.
		/// </summary>
		public const string DATA_SOURCE_MODE = "srcModeId";
		public const string DATA_DEST_MODE = "destModeId";
		public const string DATA_SUITE_ID = "suiteId";
		public const string DATA_PICKER_TYPE = "pickerType";
		public const string DATA_BET_LEVEL = "betLevel";
		public const string DATA_REELS = "reelPositions";
		public const string DATA_SPINS_AWARDED = "spinsAwarded";
		public const string DATA_WIN_AMOUNT = "winAmount";
		public const string DATA_ALTERNATE_POPUP = "alternatePopup";
		public const string DATA_DIE_1 = "die1";
		public const string DATA_DIE_2 = "die2";

		public BonusModeTransitionEvent(object data, string eventName) : base(eventName, false, data)
		{
		}
		
		/// <summary>
		/// The gamble transition carries no destination mode, only the win amount on top of the
		/// common slot information.
		/// </summary>
		public static BonusModeTransitionEvent generateGambleTransition(string sourceModeId, string currentSuite, uint currentBetLevel, BetterList<uint> currentReels, double coinsAmount)
		{
			Dictionary<string, object> toTransmit = new Dictionary<string, object>();
			toTransmit = populateCurrentSlotInformation(sourceModeId, currentSuite, currentBetLevel, currentReels);
			toTransmit.Add(DATA_WIN_AMOUNT, coinsAmount);
			return new BonusModeTransitionEvent(toTransmit, TRIGGER_GAMBLE_EVENT);
		}

		public static BonusModeTransitionEvent generateRainMoneyTransition(string destinationModeId, string sourceModeId, string currentSuite, uint currentBetLevel, BetterList<uint> currentReels)
		{
			Dictionary<string, object> toTransmit = new Dictionary<string, object>();
			toTransmit = populateCurrentSlotInformation(sourceModeId, currentSuite, currentBetLevel, currentReels);
			toTransmit.Add(DATA_DEST_MODE, destinationModeId);
			return new BonusModeTransitionEvent(toTransmit, TRIGGER_RAINMONEY_EVENT); 
		}

		/// <summary>
		/// The default modeType of -1 leaves the picker command to choose a mode at random.
		/// </summary>
		public static BonusModeTransitionEvent generateATWPickerTransition(string destinationModeId, string sourceModeId, string currentSuite, uint currentBetLevel, BetterList<uint> currentReels, int modeType = -1)
		{
			Dictionary<string, object> toTransmit = new Dictionary<string, object>();
			toTransmit = populateCurrentSlotInformation(sourceModeId, currentSuite, currentBetLevel, currentReels);

			// The common information never holds the destination or picker type, so both checks
			// take the Add branch; they only guard Add against a duplicate key.
			if (toTransmit.ContainsKey(DATA_DEST_MODE))
				toTransmit[DATA_DEST_MODE] = destinationModeId;
			else
				toTransmit.Add(DATA_DEST_MODE, destinationModeId);

			if (toTransmit.ContainsKey(DATA_PICKER_TYPE))
				toTransmit[DATA_PICKER_TYPE] = modeType;
			else
				toTransmit.Add(DATA_PICKER_TYPE, modeType);

			return new BonusModeTransitionEvent(toTransmit, TRIGGER_ATW_PICKER_EVENT);
		}

		public static BonusModeTransitionEvent generateFreeSpinTransition(uint spinsAwarded, string destinationModeId, string sourceModeId, string currentSuite, uint currentBetLevel, BetterList<uint> currentReels, string alternatePopup = "", uint die1 = 0, uint die2 = 0)
		{
			Dictionary<string, object> toTransmit = new Dictionary<string, object>();
			toTransmit = populateCurrentSlotInformation(sourceModeId, currentSuite, currentBetLevel, currentReels);
			toTransmit.Add(DATA_SPINS_AWARDED, spinsAwarded); 
			toTransmit.Add(DATA_DEST_MODE, destinationModeId);
			toTransmit.Add(DATA_ALTERNATE_POPUP, alternatePopup);

			// A die value of 0 counts as absent, so each die key appears only for a non-zero roll.
			if (die1 != 0)
				toTransmit.Add(DATA_DIE_1, die1);
	
			if (die2 != 0)
				toTransmit.Add(DATA_DIE_2, die2);

			return new BonusModeTransitionEvent(toTransmit, TRIGGER_FREESPIN_EVENT);
		}

		private static Dictionary<string, object> populateCurrentSlotInformation(string sourceModeId, string currentSuite, uint currentBetLevel, BetterList<uint> currentReels)
		{
			// Every factory builds on these four entries, so a receiver can rely on them for any
			// transition type.
			return new Dictionary<string, object>{{DATA_SOURCE_MODE, sourceModeId}, {DATA_SUITE_ID, currentSuite}, {DATA_BET_LEVEL,currentBetLevel},{DATA_REELS, currentReels}};
		} 
	}
}
