/*
 * Defines the string event names that the options, settings, support and share-usage screens send
 * and listen for on the event dispatcher. It also defines a small payload that says whether the
 * return-to-lobby button is enabled and which suite is current.
 */
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game {
	public class OptionsEvents {

		public const string TOGGLE_OPTIONS_REQUEST				= "OptionsEvents_toggleOptionsRequest";
		public const string TOGGLE_ABOUT_REQUEST				= "OptionsEvents_toggleAboutScreenRequest";
		public const string TOGGLE_SETTINGS_REQUEST				= "OptionsEvents_toggleSettingsScreenRequest";
		public const string TOGGLE_SUPPORT_REQUEST				= "OptionsEvents_toggleSupportScreenRequest";
		/// <summary>
		/// SupportDialogMediator sends this event with the URL string itself as the payload, not
		/// wrapped in a DataEvent.
		/// </summary>
		public const string OPEN_WEB_VIEW_DIALOG				= "OptionsEvents_openWebViewDialog";
		public const string TOGGLE_CREDITS_REQUEST				= "OptionsEvents_toggleCreditsRequest";
		public const string TOGGLE_SHARE_USAGE_REQUEST			= "OptionsEvents_toggleShareUsageRequest";
		public const string SET_SHARE_USAGE_OPTION				= "OptionsEvents_setShareUsageOption";
		public const string TOGGLE_PUSH_NOTES_REQUEST			= "OptionsEvents_togglePushNotesRequest";
		public const string SET_PUSH_NOTES_OPTION				= "OptionsEvents_setPushNotesOption";
		public const string ENABLE_RETURN_TO_LOBBY_BUTTON			= "OptionsEvents_EnableReturnToLobbyButton";
	}
	/// <summary>
	/// The constructor defaults mean that new EnableReturnToLobbyData() is enabled with
	/// currentSuite left null.
	/// </summary>
	public class EnableReturnToLobbyData {
		public bool isEnabled;
		public string currentSuite;

		public EnableReturnToLobbyData(bool enabled_ = true, string currentSuite_ = null) {
			isEnabled = enabled_;
			currentSuite = currentSuite_;
		}
	}
}
