/*
 * Holds the event id strings that callers pass to AnalyticsService, where each value is copied
 * into the event_id of a batched change, so the string, not the constant name, is what leaves the
 * app. A few names differ from their values, as EVT_AGEGATE for "age_gate_fail" and
 * EVT_IGE_FREE_CREDITS_PURCHASE_REVENUE for "coins_sink". The constants are grouped by area with
 * plain comments, and only the block between the BEGIN and END markers is fenced off; entries
 * below the END marker sit outside it.
 */
namespace Slingshot.Game
{
	/// <summary>
	/// Declared without an access modifier, so the class is internal to its assembly; because the
	/// members are const, their values are compiled into every caller, and a changed value reaches
	/// a caller only after that caller is rebuilt.
	/// </summary>
	class AnalyticsEvents
	{
		//BEGIN auto-generated section: DO NOT MODIFY ANYTHING BELOW THIS LINE

		//SESSION EVENTS
		public const string SLOT_GAME_START				= "slot_game_start";
		/// <summary>
		/// Paired with SLOT_GAME_START above; this class ties no parameters to either id, so what
		/// travels with them is whatever list the caller builds.
		/// </summary>
		public const string SLOT_GAME_END				= "slot_game_end";
		public const string USER_INFO					= "kontagent_user_info";
		/// <summary>
		/// Sent by AnalyticsPageRequestService on each timer tick through submitEvent, carrying a
		/// single timestamp entry in whole seconds.
		/// </summary>
		public const string PAGE_REQUEST				= "kontagent_page_request";
		/// <summary>
		/// KontagentPurchaseCommand submits this once per purchase with price, currency, the fixed
		/// source "store", the product id as category and the reward amount.
		/// </summary>
		public const string REVENUE_TRACKING			= "kontagent_revenueTracking";
		
		public const string LEVEL_UP					= "level_up";
		public const string ACHIEVEMENT_FREE_SPIN_BONUS	= "achievement_free_spin_bonus";
		public const string ACHIEVEMENT_PICKER_BONUS	= "achievement_picker_bonus";
		public const string ACHIEVEMENT_RAINING_MONEY_BONUS = "achievement_raining_money_bonus";
		public const string ACHIEVEMENT_SLOT_UNLOCK		= "achievement_slot_unlock";
		public const string TOURNAMENTS_TIME_SPENT		= "tournament_time_spent";
		
		/// <summary>
		/// The four RTA ids share the "custom_rta_" prefix.
		/// </summary>
		public const string RTA_CLOSE					= "custom_rta_close";
		public const string RTA_EMAIL					= "custom_rta_email";
		public const string RTA_EMAIL_NO				= "custom_rta_email_no";
		public const string RTA_EMAIL_CLOSE				= "custom_rta_email_close";
		//Facebook events
		public const string FACEBOOK_CONNECT_PROMPT		= "kontagent_facebookConnectPrompt";
		/// <summary>
		/// The Facebook ids keep the mixed-case spelling of their values, and isUrgentEvent in
		/// AnalyticsService compares ids with case-sensitive Equals, so the casing must match
		/// exactly.
		/// </summary>
		public const string FACEBOOK_CONNECT_SUCCESSFUL = "kontagent_facebookConnectSuccessful";
		public const string FACEBOOK_CONNECT_UNSUCCESSFUL = "kontagent_facebookConnectUnsuccessful";
		public const string FACEBOOK_CONNECT_CLOSE = "kontagent_facebookConnectClose";
		public const string FACEBOOK_REPLACE_DATA_ACCEPT = "kontagent_facebookReplaceAccept";
		public const string FACEBOOK_REPLACE_DATA_DECLINE = "kontagent_facebookReplaceDecline";
		public const string FACEBOOK_REPLACE_DATA_WELCOME_BACK = "kontagent_facebookReplaceWelcomeback";
		public const string FACEBOOK_ADD_FRIENDS_PROMPT = "kontagent_facebookAddfriendsPrompt";
		public const string FACEBOOK_LEVEL_UP_PROMPT = "kontagent_facebookLevelUpPrompt";
		public const string FACEBOOK_LEVEL_UP_CONTINUE = "kontagent_facebookLevelUpContinue";
		public const string FACEBOOK_LEVEL_UP_SHARE = "kontagent_facebookLevelUpShare";
		//END auto-generated section: DO NOT MODIFY ANYTHING ABOVE THIS LINE
		// google connect
		public const string GOOGLE_CONNECT_SUCCESSFUL	= "google_connect_successful";

		// economy security first purchase time
		public const string ECONOMY_FIRST_PURCHASE_TIME = "custom_economy_first_purchase_time";
		/// <summary>
		/// KontagentPurchaseCommand submits this and ECONOMY_PURCHASE_PACKAGE with automatic level,
		/// coins, diamonds and timestamp parameters; the package variant adds a package name looked
		/// up from the reward currency and amount.
		/// </summary>
		public const string ECONOMY_PURCHASE			= "custom_economy_purchase";
		public const string ECONOMY_PURCHASE_PACKAGE	= "custom_economy_purchase_package";

		//Kontagent Platform Events
		public const string MENU_OPEN					= "menu_open";
		public const string MENU_CLOSE					= "menu_close";
		public const string MENU_CONTACT_US				= "menu_contact_us";
		
		// Session Events
		
		public const string EVT_APP_START_NORMALLY		= "session_start";
		/// <summary>
		/// The start and end values read "session_start" and "session_end", while the separate
		/// APP_SESSION pair below reads "app_session_start" and "app_session_end"; the two pairs
		/// are distinct ids.
		/// </summary>
		public const string EVT_APP_END_NORMALLY		= "session_end";
		public const string EVT_APP_START_FROMPUSH		= "appstart_frompush";
		public const string EVT_APP_START_AFTERINSTALL	= "appstart_afterinstall";
		public const string EVT_APP_START_AFTERUPGRADE	= "appstart_afterupgrade";
		public const string EVT_APP_START_FROM_URL		= "appstart_from_url";
		public const string EVT_GAME_ERROR_GAMEPLAY		= "game_error_gameplay";
		public const string EVT_APP_SESSION_START		= "app_session_start";
		public const string EVT_APP_SESSION_END			= "app_session_end";
		
		// Purchase and Currency Measurements
		public const string EVT_IGE_FREE_CREDITS_PURCHASE_REVENUE = "coins_sink";
		public const string EVT_APP_SESSION_TIME		= "app_session_time";
		public const string PLAYHAVEN_PURCHASE			= "playhaven_vgp";
		public const string PLAYHAVEN_REWARD			= "playhaven_reward";
		
		// Save Errors
		public const string EVT_ERROR_LOCAL_SAVE_FILE_FAILED_TO_OPEN	= "error_local_save_file_failed_to_open";
		/// <summary>
		/// Save error ids mostly come in LOCAL and SERVER pairs with matching wording; the timeout,
		/// commit, disk space and session conflict ids have no such pair.
		/// </summary>
		public const string EVT_ERROR_SERVER_SAVE_FILE_FAILED_TO_OPEN	= "error_server_save_file_failed_to_open";
		public const string EVT_ERROR_LOCAL_SAVE_FILE_TNTID_MISMATCH	= "error_local_save_file_tntid_mismatch";
		public const string EVT_ERROR_SERVER_SAVE_FILE_TNTID_MISMATCH	= "error_server_save_file_tntid_mismatch";
		public const string EVT_ERROR_SERVER_SAVE_TIMEOUT				= "error_server_save_timeout";
		public const string EVT_ERROR_SERVER_SAVE_TIMEOUT_NOTHING_TO_SEND = "error_server_save_timeout_nothing_to_send";
		public const string EVT_ERROR_SERVER_COMMIT_SUCCESS_UNEXPECTED_RESPONSE = "error_server_commit_success_unexpected_response";
		public const string EVT_ERROR_SERVER_COMMIT_FAILED_UNEXPECTED_RESPONSE = "error_server_commit_failed_unexpected_response";
		public const string EVT_ERROR_SERVER_COMMIT_SUCCESS_SAVE_REVISION_MISMATCH	= "error_server_commit_success_save_revision_mismatch";
		public const string EVT_ERROR_SERVER_SAVE_FILE_CORRUPT			= "error_server_save_file_corrupt";
		public const string EVT_ERROR_LOCAL_SAVE_FILE_CORRUPT			= "error_local_save_file_corrupt";
		public const string EVT_ERROR_SAVE_FILE_LOW_DISK_SPACE			= "error_save_file_low_disk_space";
		public const string EVT_ERROR_SESSION_CONFLICT					= "error_save_session_conflict";
		
		// Authority Exceptions
		public const string EVT_ERROR_COIN_TOO_NEGATIVE			= "error_coin_too_negative_";
		/// <summary>
		/// The per-value authority ids end in an underscore while the TOTAL ids below do not; keep
		/// that trailing character when editing, since the value is used as the event id exactly as
		/// written.
		/// </summary>
		public const string EVT_ERROR_COIN_TOO_POSITIVE			= "error_coin_too_positive_";
		public const string EVT_ERROR_COIN_NAN					= "error_coin_nan_";
		public const string EVT_ERROR_DIAMOND_TOO_NEGATIVE		= "error_diamond_too_negative_";
		public const string EVT_ERROR_DIAMOND_TOO_POSITIVE		= "error_diamond_too_positive_";
		public const string EVT_ERROR_DIAMOND_NAN				= "error_diamond_nan_";
		public const string EVT_ERROR_PICKER_TOO_NEGATIVE		= "error_picker_too_negative_";
		public const string EVT_ERROR_PICKER_TOO_POSITIVE		= "error_picker_too_positive_";
		public const string EVT_ERROR_PICKER_NAN				= "error_picker_nan_";
		public const string EVT_ERROR_COIN_TOTAL_TOO_NEGATIVE	= "error_coin_total_too_negative";
		public const string EVT_ERROR_COIN_TOTAL_TOO_POSITIVE	= "error_coin_total_too_positive";
		public const string EVT_ERROR_COIN_TOTAL_NAN			= "error_coin_total_nan";
		public const string EVT_ERROR_DIAMOND_TOTAL_TOO_NEGATIVE = "error_diamond_total_too_negative";
		public const string EVT_ERROR_DIAMOND_TOTAL_TOO_POSITIVE = "error_diamond_total_too_positive";
		public const string EVT_ERROR_DIAMOND_TOTAL_NAN			= "error_diamond_total_nan";
		public const string EVT_ERROR_XP_TOO_NEGATIVE			= "error_xp_too_negative_";
		public const string EVT_ERROR_XP_TOO_POSITIVE			= "error_xp_too_positive_";
		public const string EVT_ERROR_XP_NAN					= "error_xp_nan_";
		public const string EVT_ERROR_XP_TOTAL_TOO_NEGATIVE		= "error_xp_total_too_negative";
		public const string EVT_ERROR_XP_TOTAL_TOO_POSITIVE		= "error_xp_total_too_positive";
		public const string EVT_ERROR_XP_TOTAL_NAN				= "error_xp_total_nan";
		public const string EVT_UNEXPECTED_UNAUTH				= "error_unexpected_unauth";
		public const string EVT_UNEXPECTED_REQUESTING_AUTHORIZATION = "error_unexpected_requesting_authorization";
		public const string EVT_UNEXPECTED_AUTHORIZED			= "error_unexpected_authorized";
		public const string EVT_UNEXPECTED_BEGIN_AUTH			= "error_unexpected_begin_auth";
		
		// Economy Logging
		public const string EVT_UNCONSUMED_LOCAL_PURCHASE		= "error_unconsumed_local_purchase";
		/// <summary>
		/// Despite its "error_" prefix this id names a cancel button press, and DAILY_FREE_SPIN
		/// below carries no prefix at all.
		/// </summary>
		public const string EVT_PURCHASE_CANCEL_BUTTON_PRESSED	= "error_purchase_cancel_button_pressed";
		public const string DAILY_FREE_SPIN						= "daily_free_spin";
		
		// age gate
		public const string EVT_AGEGATE						= "age_gate_fail";
		
		public const string EVT_LOBBY_CLICK					= "lobby_click";
		
		//tutorial events
		public const string EVT_TUTORIAL_DATA				= "tutorial_events";

		
		//Ministore event tracking
		public const string MINISTORE_TRACKING_EVENT         = "miniStore_events";
		/// <summary>
		/// Grouped with the ministore id, but its value "purchase_verify" has no ministore prefix.
		/// </summary>
		public const string PURCHASE_VERIFY_EVENT			   = "purchase_verify";
		
		//Pending/Offline Purchase tracking event
		public const string PENDING_COUNT_TRACKING_EVENT	   = "pending_count_tracking_event";
		/// <summary>
		/// The RESUME pending and offline ids end in "_tracking_event" like
		/// PENDING_COUNT_TRACKING_EVENT, although their names use EVT instead of EVENT.
		/// </summary>
		public const string RESUME_PENDING_PURCHASE_TRACKING_EVT = "pending_purchase_tracking_event";
		public const string RESUME_OFFLINE_PURCHASE_TRACKING_EVT = "offline_purchase_tracking_event";
		
		//Video ad tracking event
		public const string VIDEO_AD_TRACKING_EVENT			   = "videoad_tracking";
		/// <summary>
		/// Its value keeps the "_tracking" suffix of VIDEO_AD_TRACKING_EVENT above, not the
		/// "_tracking_event" suffix of the pending purchase ids.
		/// </summary>
		public const string DALVATIA_SAFE_TRACKING_EVENT         = "dalvatiasafe_tracking";
	}
}
