/// <summary>
/// Class that holds an event to send to <see cref="GameService"/>.
/// </summary>
using Slingshot.Core;
using Slingshot.Rest;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
    /// <summary>
    /// Carries a request name plus its payload, callbacks and data sources, so a command can be
    /// built from a single dispatched event.
    /// </summary>
    public class RestServiceCommandEvent : DataEvent
    {
        /// <summary>
        /// The TnT OAuth event name constant.
        /// </summary>
        public const string TNT_OAUTH = "TnTOAuth";
        /// <summary>
        /// The TnT Facebook OAuth event name constant.
        /// </summary>
        public const string TNT_OAUTH_FACEBOOK = "TnTFacebookOAuth";
        /// <summary>
        /// The TnT Google OAuth event name constant.
        /// </summary>
        public const string TNT_OAUTH_GOOGLE = "TnTOAuthGoogle";
        /// <summary>
        /// The get game config endpoint constant.
        /// </summary>
        public const string GET_GAME_CONFIG = "GetGameConfig";
        /// <summary>
        /// The analytics change event name constant.
        /// </summary>
        public const string ANALYTICS_CHANGE = "AnalyticsChange";
        /// <summary>
        /// The error report event name constant.
        /// </summary>
        public const string REPORT_ERROR = "ReportError";
        /// <summary>
        /// The event name constant.
        /// </summary>
        public const string CREATE_LINK = "CreateLink";
        /// <summary>
        /// The Create TNT link event name constant.
        /// </summary>
        public const string CREATE_TNT_LINK = "CreateTntLink";
        /// <summary>
        /// The debug remove link constant.
        /// </summary>
        public const string DEBUG_REMOVE_LINK = "DebugRemoveLink";
        /// <summary>
        /// The get outcome configuration bundle event name constant.
        /// </summary>
        public const string GET_OUTCOME_CONFIG_BUNDLE = "GetOutcomeConfigBundle";
        /// <summary>
        /// The event name constant.
        /// </summary>
        public const string GET_CONFIGURATION = "GetConfiguration";
        /// <summary>
        /// The event name constant.
        /// </summary>
        public const string SESSION = "Session";
        /// <summary>
        /// The event name constant.
        /// </summary>
        public const string SESSION_REFRESH = "SessionRefresh";
        /// <summary>
        /// The version check event name constant.
        /// </summary>
        public const string VERSION_CHECK = "VersionCheckCommand_VersionCheck";
        /// <summary>
        /// The debug config event name constant.
        /// </summary>
        public const string DEBUG_CONFIG = "DebugConfig";
        /// <summary>
        /// The get link event name constant.
        /// </summary>
        public const string GET_LINK = "GetLink";
        /// <summary>
        /// Gets the TNT Link endpoint
        /// </summary>
        public const string GET_TNT_LINK = "GetTntLink";
        /// <summary>
        /// The tournaments all event constant.
        /// </summary>
        public const string GET_TOURNAMENTS_ALL = "RestServiceCommandEvent_Tournaments_all";
        /// <summary>
        /// The tournaments by user event constant.
        /// </summary>
        public const string GET_TOURNAMENTS_BY_USER = "RestServiceCommandEvent_Tournaments_user";
        /// <summary>
        /// The tournament history constant.
        /// </summary>
        public const string TOURNAMENT_HISTORY = "RestServiceCommandEvent_Tournaments_History_via_playerStats";
        /// <summary>
        /// The debug tournaments add users event constant.
        /// </summary>
        public const string DEBUG_TOURNAMENTS_ADD_USERS = "DebugTournamentsAddUsers";
        /// <summary>
        /// The verify receipt constant.
        /// </summary>
        public const string VERIFY_RECEIPT = "RestServiceCommandEvent_VerfiyReceipt";

        /// <summary>
        /// The verify pending receipt constant.
        /// </summary>
        public const string VERIFY_PENDING_RECEIPT = "RestServiceCommandEvent_VerifyPendingReceipt";

        /// <summary>
        /// Places a request to send a push notification
        /// </summary>
        public const string SEND_PUSHNOTES = "Send_PushNotification";

        /// <summary>
        /// Gets an updated lobby config from the server
        /// </summary>
        public const string GET_LOBBY = "RestServiceCommandEvent_GetLobby";

        /// <summary>
        /// The jackpot details for the jackpot with the given Id.
        /// </summary> 
        public const string GET_JACKPOT_BY_ID = "RestServiceCommandEvent_Jackpot_by_ID";

        /// <summary>
        /// All available jackpots
        /// </summary>
        public const string GET_JACKPOTS_ALL = "RestServiceCommandEvent_Jackpots_all";

        /// <summary>
        /// The jackpot finish event that makes the player the winner
        /// </summary>
        public const string FINISH_JACKPOT_MAKE_ME_WINNER = "RestServiceCommandEvent_Finish_Jackpot_Make_Me_Winner";

        /// <summary>
        /// Checks with the server if there are any pending video rewards waiting for this player
        /// </summary>
        public const string CHECK_VIDEO_REWARDS = "RestServiceCommandEvent_CheckForVideoRewards";

        /// <summary>
        /// Gets configuration index from which to load and cache a safe game configurations based on details such as client platform and application version
        /// </summary>
        public const string GET_MSAFE_CONFIG = "RestServiceCommandEvent_GetSafeConfig";

        /// <summary>
        /// The get IPN config event name constant.
        /// </summary>
        public const string GET_IPN_CONFIG = "RestServiceCommandEvent_GetIPNConfig";


        /// <summary>
        /// The base constructor already receives requestData; the null check below keeps a null
        /// argument from overwriting any data the base set.
        /// </summary>
        public RestServiceCommandEvent(string type, object requestData = null, EventCallback successCallback = null, EventCallback failCallback = null,
            RequestVariableDataSource<string, object> dataSources_ = null) : base(type, false, requestData)
        {
            if (requestData != null)
            {
                data = requestData;
            }
            // The callbacks and data sources are only stored here; none of them is checked for
            // null.
            this.successCallback = successCallback;
            this.failCallback = failCallback;
            this.dataSources = dataSources_;
        }

        public EventCallback successCallback { get; set; }

        public EventCallback failCallback { get; set; }

        public RequestVariableDataSource<string, object> dataSources { get; set; }

        /// <summary>
        /// The copy shares the same data object, callbacks and data sources rather than duplicating
        /// them, so changes to the data are seen through both events.
        /// </summary>
        public override DataEvent clone()
        {
            // The type is passed through "as string", so a non-string event type becomes null in
            // the copy.
            return new RestServiceCommandEvent(type as string, data, successCallback, failCallback, dataSources);
        }
    }
}
