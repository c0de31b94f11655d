/*
 * Base for the authentication commands, adding retry timing and failure handling on top of
 * GameServerCommand. reauthenticateTimer schedules reauthenticate after a delay that grows with
 * the number of failed attempts. onFailure routes every error into processResponse, which
 * subclasses override to choose between success handling, failure reporting and a retry.
 */
#define SBLOG_ERROR

using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.api;

namespace Slingshot.Game
{
    public class AuthFlowCommand : GameServerCommand
    {
        public const uint MAX_REAUTH_ATTEMPTS_BEFORE_THROTTLING = 2;

        public AuthFlowCommand()
        {
        }

        protected override void populate()
        {
            base.populate();
        }

        public void reauthenticateTimer()
        {
            // The delay is 2000 per attempt since the last auth, capped at 10000: 2 attempts give
            // 4000, and 5 or more give 10000.
            Slingshot.Core.TimerPlus.startAlarm(System.Math.Min(authService.authAttemptsSinceLastAuth * 2000u, 10000u), this.reauthenticate);
        }

        protected override void onFailure(IEvent error)
        {
            if (_currentCommands.ContainsKey(_endpointDescriptionKey))
            {
                _currentCommands.Remove(_endpointDescriptionKey);
            }
            // An Exception status skips the _onFailure callback and goes straight to
            // processResponse; every other status runs the callback first.
            if (httpResponseCode(error) == Lanmefen.Web.StatusCodes.Exception)
            {
                processResponse(error);
            }
            else
            {
                if (_onFailure != null)
                {
                    _onFailure(error);
                }
                processResponse(error);
            }
            // When offline, the server error dialog is shown as well, with a callback that does
            // nothing.
            if (!NetworkCheckManager.isConnected)
            {
                errorHandlingService.displayServerError(error, () => { return; });
            }
        }

        protected void onReauthenticationSucceeded()
        {
        }
    }
}
