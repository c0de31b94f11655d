/*
 * Builds log-in, log-out and game-auth DataEvents with optional data, and names the event types
 * that signal their success or failure. Log-out has only a success type.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Core;

namespace Slingshot.Game {
    public interface ILoginEndpointEventAdapter {
        DataEvent createLogInEvent(object data = null);
        string getLogInSuccessEventType();
        string getLogInFailureEventType();

        DataEvent createLogOutEvent(object data = null);
        string getLogOutSuccessEventType();

        string getGameAuthSuccessEventType();
        string getGameAuthFailureEventType();
        DataEvent createGameAuthEvent(object data = null);
    }
}
