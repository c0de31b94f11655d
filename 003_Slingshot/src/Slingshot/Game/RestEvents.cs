/*
 * Holds string constants used as dispatcher event names, mostly in success and failure pairs, for
 * linking, OAuth login, authorization and player loading. AuthorizeCommand dispatches
 * AUTHORIZE_SUCCESS with a DataEvent whose properties carry the tntId.
 */
#define SBLOG_ERROR

namespace Slingshot.Game
{
    public class RestEvents
    {
        /// <summary>
        /// This is a key inside event data, not an event name.
        /// </summary>
        public const string DATA_KEY_ACCESS_CODE = "code";

        public const string TNT_LINK_FACEBOOK_FAIL = "TntLinkFacebookFail";
        public const string TNT_LINK_FACEBOOK_SUCCESS = "TntLinkFacebookSuccess";

        public const string TNT_OAUTH_FACEBOOK_FAILURE = "TntAuthFacebookFailure";
        public const string TNT_OAUTH_FACEBOOK_SUCCESS = "TntAuthFacebookSuccess";

        public const string TNT_OAUTH_GOOGLE_FAILURE = "TntAuthGoogleFailure";
        public const string TNT_OAUTH_GOOGLE_SUCCESS = "TntAuthGoogleSuccess";

        public const string TNT_OAUTH_ANON_FAIL = "TntAuthAnonFail";
        public const string TNT_OAUTH_ANON_SUCCESS = "TntAuthAnonSuccess";

        public const string AUTHORIZE_FAIL = "AuthorizeFail";
        public const string AUTHORIZE_SUCCESS = "AuthorizeSuccess";
        public const string GET_PLAYER_FAIL = "GetPlayerFail";
        public const string GET_PLAYER_SUCCESS = "GetPlayerSuccess";
        public const string GET_PLAYER_STATS_SUCCESS = "GetPlayerStatsSuccess";
    }
}
