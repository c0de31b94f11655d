/*
 * Supplies the Google-specific event objects and event-type strings that a generic login flow uses
 * to log in, log out and begin game auth. Each create method ignores its data argument and sends a
 * null payload.
 */
using Slingshot.Core;
using Slingshot.Game;

namespace Slingshot.GoogleServices
{
    public class GoogleGamesLoginEndpointEventAdapter : ILoginEndpointEventAdapter
    {
        public DataEvent createLogInEvent(object data = null)
        {
            return new GoogleGamesContextEvent(GoogleGamesContextEvent.LOG_IN, null);
        }

        public string getLogInSuccessEventType()
        {
            return GoogleGamesContextEvent.LOGGED_IN;
        }

        public string getLogInFailureEventType()
        {
            return GoogleGamesContextEvent.LOG_IN_FAILED;
        }

        public DataEvent createLogOutEvent(object data = null)
        {
            return new GoogleGamesContextEvent(GoogleGamesContextEvent.LOG_OUT, null);
        }

        public string getLogOutSuccessEventType()
        {
            return GoogleGamesContextEvent.LOGGED_OUT;
        }

        /// <summary>
        /// These are plain strings rather than context constants, so they must match the names used
        /// wherever the game auth result is dispatched.
        /// </summary>
        public string getGameAuthSuccessEventType()
        {
            return "TntAuthGoogleSuccess";
        }

        public string getGameAuthFailureEventType()
        {
            return "TntAuthGoogleFailure";
        }

        /// <summary>
        /// Game auth starts from the shared AuthEvent.BEGIN_AUTH rather than from a Google-specific
        /// event.
        /// </summary>
        public DataEvent createGameAuthEvent(object data = null)
        {
            return new AuthEvent(AuthEvent.BEGIN_AUTH, null);
        }
    }
}
