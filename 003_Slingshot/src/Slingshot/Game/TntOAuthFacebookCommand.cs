/*
 * Sends the Facebook auth request. populate puts the Facebook access token into the session and
 * rewrites the endpoint's URL to carry that token. Success codes go to authService's success
 * handler and then the base processResponse, and a 401 is passed to authService.onFailure. Any
 * other code marks auth failed and reauthenticates, going through a timer once
 * authAttemptsSinceLastAuth reaches 2.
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
	public class TntOAuthFacebookCommand : AuthFlowCommand
	{
		[Inject]
		public Social.IFacebookService facebookService { get; set;}
		
		/// <summary>
		/// This is read from the endpoint map on the first populate and reused on later ones.
		/// </summary>
		private string _baseUrl;
		
		public TntOAuthFacebookCommand()
		{}
		
		protected override void populate()
		{
			base.populate();
			session["facebookAccessToken"] = facebookService.accessToken;
			if(_restService.serviceModel.restEndpointMap.ContainsKey(_endpointDescriptionKey))
			{
				if(_baseUrl == null)
				{
					_baseUrl = _restService.serviceModel.restEndpointMap[_endpointDescriptionKey].baseUrl;
				} 
				
				// With base URL B and token T, the URL becomes BT/cascade. The change is made on
				// the shared endpoint map, so it stays for later calls to this key.
				_restService.serviceModel.restEndpointMap[_endpointDescriptionKey].url = _baseUrl + facebookService.accessToken + "/cascade";
			}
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

					_loadingWatchDog.appendLog("Process Response Endpoint: " + _endpointDescriptionKey + ", Response: " + httpResponseCode(result));
					authService.onFailure(result); 
					break;
				case(StatusCodes.Conflict):
				case(StatusCodes.InternalServerError):
				case(StatusCodes.Exception):
				default:
					
					_loadingWatchDog.appendLog("Process Response Endpoint: " + _endpointDescriptionKey + ", Response: " + httpResponseCode(result));
					authService.setFailedAuthState();
					if(authService.authAttemptsSinceLastAuth >= 2)
					{
						Logger.LogError(LogGroups.Gameplay, "{0} auth unsuccessful auth attempts made, throttling... response was a {1} with type {2} from class TntOAuthFacebookCommand.",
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
