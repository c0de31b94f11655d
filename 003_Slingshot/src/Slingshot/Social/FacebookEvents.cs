/*
 * Facebook event keys held as string constants, plus a button mode enum. Constants are grouped per
 * operation into request, complete or succeeded, and failed keys. Every value is distinct.
 * Notification keys start with FacebookEvents_, while the command keys at the end start with
 * FacebookServiceCommandEvent_.
 */
namespace Slingshot.Social
{
	/// <summary>
	/// Two Facebook button modes: connect only, or disconnect.
	/// </summary>
	public enum FacebookButtonMode
	{
		CONNECT_ONLY_MODE,
		DISCONNECT_MODE
	}

	public static class FacebookEvents
	{
		public const string GET_LIKES_REQUEST = "FacebookEvents_GetLikesRequest";
		public const string GET_LIKES_COMPLETE = "FacebookEvents_GetLikesComplete";
		
		/// <summary>
		/// Score values repeat a Facebook prefix after FacebookEvents_, unlike the likes and player
		/// data groups.
		/// </summary>
		public const string GET_SCORES_REQUEST = "FacebookEvents_FacebookGetScoresRequest";
		public const string GET_SCORES_COMPLETE = "FacebookEvents_FacebookGetScoresComplete";
		public const string GET_SCORES_FAILED = "FacebookEvents_FacebookGetScoresFailed";
		
		public const string SET_SCORE_REQUEST = "FacebookEvents_FacebookSetScoreRequest";
		public const string SET_SCORE_COMPLETE = "FacebookEvents_FacebookSetScoreComplete";
		
		public const string GET_NODE_DATA_REQUEST = "FacebookEvents_FacebookGetNodeDataRequest";
		public const string GET_NODE_DATA_COMPLETE = "FacebookEvents_FacebookGetNodeDataComplete";
		public const string GET_NODE_DATA_FAILED = "FacebookEvents_FacebookGetNodeDataFailed";
		
		public const string GET_PLAYER_DATA_REQUEST = "FacebookEvents_GetPlayerDataRequest";
		public const string GET_PLAYER_DATA_SUCCEEDED = "FacebookEvents_GetPlayerDataSucceeded";
		public const string GET_PLAYER_DATA_FAILED = "FacebookEvents_GetPlayerDataFailed";
		
		public const string OPEN_SESSION_SUCCESS = "FacebookEvents_FacebookOpenSessionSuccess";
		public const string OPEN_SESSION_FAILURE = "FacebookEvents_FacebookOpenSessionFail";
		public const string CLOSE_SESSION_SUCCESS = "FacebookEvents_FacebookCloseSessionSuccess";
		
		/// <summary>
		/// Dialog values end in Command but still use the FacebookEvents_ prefix rather than the
		/// command prefix.
		/// </summary>
		public const string SHOW_APP_REQUEST_DIALOG = "FacebookEvents_ShowFacebookAppRequestDialogCommand";
		public const string SHOW_FEED_POST_DIALOG = "FacebookEvents_ShowFacebookFeedPostDialogCommand";
		public const string SHOW_LEVEL_UP_FEED_POST_DIALOG = "FacebookEvents_ShowLevelUpFacebookFeedPostDialogCommand";
		public const string SHOW_NEW_SLOT_FEED_POST_DIALOG = "FacebookEvents_ShowNewSlotFacebookFeedPostDialogCommand";
		public const string SHOW_JACKPOT_FEED_POST_DIALOG = "FacebookEvents_ShowJackpotFeedPostDialogCommand";
		public const string SHOW_TOURNAMENTS_FINISH_FEED_POST_DIALOG = "FacebookEvents_ShowTournamentsFinishFeedPostDialogCommand";
		
		public const string INIT_SUCCEEDED = "FacebookEvents_InitSucceeded";
		
		//commands
		public const string INIT = "FacebookServiceCommandEvent_INIT";
		/// <summary>
		/// Command keys share the FacebookServiceCommandEvent_ prefix, which keeps them apart from
		/// the notification keys above.
		/// </summary>
		public const string OPEN_SESSION = "FacebookServiceCommandEvent_OPEN_SESSION";
		public const string CLOSE_SESSION = "FacebookServiceCommandEvent_CLOSE_SESSION";
		/// <summary>
		/// The value ends in LOGOUT, not FORCE_LOGOUT, so match on the string value rather than the
		/// field name.
		/// </summary>
		public const string FORCE_LOGOUT = "FacebookServiceCommandEvent_LOGOUT";
		
	}
}
