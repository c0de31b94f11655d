/*
 * Holds the string event names used to request, toggle, show, enable, disable, save and restore
 * the state of the global top HUD, including the settings applied on entering the lobby or a slot.
 */
namespace Slingshot.Game
{
	public class TopHUDEvents
	{
		public const string TOGGLE_GLOBAL_HUD_REQUEST = "toggleGlobalHudRequest";
		public const string TOP_HUD_REQUEST_VIEW = "globalHudRequestView";
		public const string TOP_HUD_RESPONSE_VIEW = "globalHudResponseView";
		public const string DISABLE = "globalHudDisable";
		public const string ENABLE = "globalHudEnable";
		public const string ENABLE_WITH_STATE_SAVE = "globalHudEnableWithStateSave";
		public const string DISABLE_WITH_STATE_SAVE = "globalHudDisableWithStateSave";
		public const string RESTORE_STATE = "globalHudRestoreState";
		public const string SHOW_TOPHUD = "globalHudMakeVisible";
		public const string LOCK_CONTROLS_DISABLE_WITH_STATE_SAVE = "globalHudLockControlsDisableWithStateSave";
		public const string UNLOCK_CONTROLS_STATE_RESTORE = "globalHudUnlockControlsWithStateRestore";
		public const string SET_HUD_STATE_ON_LOBBY_ENTER = "globalHudControlsUponEnteringLobby";
		public const string SET_HUD_STATE_ON_SLOT_ENTER = "globalHudControlsUponEnteringSlot";
	}
}
