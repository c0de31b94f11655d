/*
 * Defines context-level Google Games event type names and carries optional data. The values are
 * prefixed "GoogleContextEvent_", so they never collide with the unprefixed GoogleGamesEvent
 * names. GoogleGamesSetupCommand binds LOG_IN, LOG_OUT, SHOW_GOOGLE_OPTIONS and SHOW_ACHIEVEMENTS
 * to commands.
 */
using strange.extensions.dispatcher.eventdispatcher.impl;
using Slingshot.Core;

namespace Slingshot.GoogleServices
{
    public class GoogleGamesContextEvent : DataEvent
    {
        public const string LOG_IN = "GoogleContextEvent_LOG_IN";
        public const string LOGGED_IN = "GoogleContextEvent_LOGGED_IN";
        public const string LOG_IN_FAILED = "GoogleContextEvent_LOG_IN_FAILED";
        public const string LOG_OUT = "GoogleContextEvent_LOG_OUT";
        public const string LOGGED_OUT = "GoogleContextEvent_LOGGED_OUT";
        public const string SHOW_ACHIEVEMENTS = "GoogleContextEvent_SHOW_ACHIEVEMENTS";
        public const string SHOW_GOOGLE_OPTIONS = "GoogleContextEvent_SHOW_GOOGLE_OPTIONS";
        public const string INIT_COMPLETE = "GoogleContextEvent_INIT_COMPLETE";
        public const string LOAD_START = "GoogleContextEvent_LOAD_START";
        public const string LOAD_COMPLETE = "GoogleContextEvent_LOAD_COMPLETE";
        public const string REFRESH_ACCESS_TOKEN_FAILED = "GoogleContextEvent_REFRESH_ACCESS_TOKEN_FAILED";
        public const string REFRESH_ACCESS_TOKEN_SUCCESS = "GoogleContextEvent_REFRESH_ACCESS_TOKEN_SUCCESS";


        public GoogleGamesContextEvent(string type, object data = null) : base(type, false, data) 
        {
        }
    } // class.
}
