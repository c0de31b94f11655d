/*
 * Sends the anonymous-secret auth request; after the base populate, the secret goes into both the
 * session and the request data. A 200 or 202 reply goes to authService's success handler and then
 * to the base processResponse. Every other code marks the auth state failed and calls
 * reauthenticate, or, once authAttemptsSinceLastAuth reaches 2, logs an error and calls
 * reauthenticateTimer.
 */
using System;
using Slingshot.Core;
using Slingshot.Rest;
using Slingshot.Game;
using Slingshot.Display;
using Lanmefen.Web;
using Lanmefen.Logging;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	public class TntOAuthAnonCommand : AuthFlowCommand
	{
		public TntOAuthAnonCommand()
		{
		}
		
		protected override void populate()
		{
			base.populate();
            
            session["anonymousSecret"] = authService.anonymousSecret;
			_requestData["anonymousSecret"] = authService.anonymousSecret;
		}

		protected override void processResponse(IEvent result)
		{
			switch(httpResponseCode(result))
			{
				case(StatusCodes.OK):
				case(StatusCodes.Accepted):
					authService.onAuthFlowSuccessHandler(result);
					base.processResponse(result);
					break;
				case(StatusCodes.Unauthorized):
				case(StatusCodes.Conflict):
				case(StatusCodes.InternalServerError):
				case(StatusCodes.Exception):
				default:
					_loadingWatchDog.appendLog("Process Response Endpoint: " + _endpointDescriptionKey + ", Response: " + httpResponseCode(result));
					authService.setFailedAuthState();
					// The count is read after setFailedAuthState has run. With 1 it
					// reauthenticates at once; with 2 or more it goes through the timer.
					if(authService.authAttemptsSinceLastAuth >= 2)
					{
						Logger.LogError(LogGroups.Gameplay, "{0} auth unsuccessful auth attempts made, throttling... response was a {1} with type {2} from class TntOAuthAnonCommand.",
							authService.authAttemptsSinceLastAuth, httpResponseCode(result), evt.type);
						reauthenticateTimer();
					}
					else
					{
						reauthenticate();
					}
					break;

			}
		}
	}
}
