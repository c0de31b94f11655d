/*
 * Holds the string event types used by the debug tools and carries a parameter dictionary for
 * them. Commands and mediators read entries such as value or gaffResults from Params. The
 * constructor copies the dictionary it is given and turns null into an empty dictionary, so Params
 * is never null.
 */
using System.Collections.Generic;

namespace Slingshot.Game
{
	/// <summary>
	/// Used to store debug events not tied directly to a command.
	/// </summary>
	public class DebugEvent
	{
		/// <summary>
		/// UPDATE_COINS, UPDATE_DIAMONDS, UPDATE_XP, LEVEL_UP_XP and UNLOCK_TO_LEVEL are bound to
		/// the matching debug commands in DebugMenuContext.
		/// </summary>
		public const string UPDATE_COINS = "debugUpdateCoins";
		public const string UPDATE_DIAMONDS = "debugUpdateDiamonds";
		public const string UPDATE_XP = "debugUpdateXp";
		public const string LEVEL_UP_XP = "debugLevelUpXp";
		public const string SLOT_UNLOCK = "debugSlotUnlock";
		public const string UNLOCK_TO_LEVEL = "debugUnlockToLevel";
		public const string DEBUG_GO_TO_RAINING_MONEY = "debugGoToRainingMoney";
		public const string SHOW_RAINING_MONEY_AWARDS = "debugShowRainingMoneyBonusAwards";
		public const string LOAD_COMPLETE = "debugLoadComplete";
		public const string UPDATE_SERVER_URL = "debugUpdateServerUrl";
		/// <summary>
		/// Dispatched by DebugUnlockSuiteCommand and bound to ForceServerSaveDebugCommand.
		/// </summary>
		public const string FORCE_SERVER_SAVE = "debugForceServerSave";
		/// <summary>
		/// DebugBasicSlotModeMediator listens for this and expects a List&lt;uint&gt; under
		/// gaffResults.
		/// </summary>
		public const string CUSTOM_GAFF = "debugCustomGaff";
		public const string RETRIGGER_TO_MAX = "debugRetriggerToMax";
		public const string UPDATE_STATUS_BAR = "debugUpdateStatusBar";
		public const string AWARD_TITLE = "debugAwardTitle";
		public const string CHEAT_TIMER = "debugCheatTimer";

		public const string UPDATE_ASSET_SERVER_BUCKET = "debugUpdateAssetServerUrl";
		public const string UPDATE_CONFIG_SERVER_BUCKET = "debugUpdateConfigServerUrl";
		public const string ASSET_SERVER_BUCKETS_LOADED = "debugAssetServerBucketsLoaded";

		public const string RESET_FTUE = "debugResetFtue";

		/// <summary>
		/// NUKE_RIDE makes the debug mediator reset the ride; the mediator dispatches RIDE_UPDATED
		/// after every spin.
		/// </summary>
		public const string NUKE_RIDE = "debugNukeRide";
		public const string RIDE_UPDATED = "debugRideUpdated";

		public const string AWARD_CHANCE_PACKS = "debugAwardChancePacks";
		public const string SHOW_VIDEO_AD_REWARD_POPUP = "debugShowVideoAdRewardPopup";
		public const string DEBUG_FREE_SPIN_DICE_ROLLS_CONSUMED = "debugFreeSpinDiceRollsConsumed";

		public const string INIT_CHEAT  = "debugInitCheat";

		public const string RESET_TNT_ID = "resetTntId";
		public const string TOGGLE_VIDEO_AD_AVAILABILITY = "toggleVideoAdAvailability";

		public const string UPDATE_DALVATIASAFE_FILL_RATE = "updateDalvatiaSafeFillRate";
		public const string UPDATE_MSAFE_TOASTER_TIMES = "updateMsafeToasterTimes";
		public const string UNLOAD = "unloadScreen";
		
		public const string LOBBY_LOAD = "lobbyLoad";
		
		private Dictionary<string, object> _params;
		private string _type;

		public DebugEvent(string type, Dictionary<string, object> Params = null)
		{
			_params = Params != null ? new Dictionary<string, object>(Params) : new Dictionary<string, object>();
			
			_type = type;
		}

		/// <summary>
		/// Returns the stored dictionary itself; the commands copy it before reading.
		/// </summary>
		public Dictionary<string, object> Params
		{
			get
			{
				return _params;
			}
		}
	}
}
