/*
 * Sends the Google auth request and refreshes the Google access token when needed. During a
 * session refresh, Execute first asks googleService for a new token and sends the request only
 * after the refresh succeeds. A 401, or a failure callback whose status is not Exception, triggers
 * one token refresh; failures after that go to the caller's failure callback. If the refresh fails
 * while signed out, a sign-in is tried, and if that fails the logout flow starts.
 */
using System;
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Rest;
using Slingshot.Game;
using Slingshot.Display;
using Lanmefen.Web;
using Lanmefen.Logging;
using Slingshot.GoogleServices;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	public class TntOAuthGoogleCommand : AuthFlowCommand
	{

		/// <summary>
		/// This is set once any token refresh has finished, whether it succeeded or failed, so
		/// later failures go to the caller instead of starting another refresh.
		/// </summary>
		private bool _refreshedAccessToken = false;
		private IEvent _error;
		private string _baseUrl;

		[Inject]
		public IGoogleGamesService googleService										{ get; set;}


		public TntOAuthGoogleCommand()
		{
		}
		
		public override void Execute()
		{
			// The refresh success handler sets the flag and calls Execute again, which then takes
			// the base path.
			if(_refreshedAccessToken == false && authService._isRefreshingSession == true)
			{
				refreshAccessToken();
			}
			else
			{
					base.Execute();
			}
		}
		
		protected override void populate()
		{
			
			base.populate();
			session["googleAccessToken"] = googleService.accessToken;
			if(_restService.serviceModel.restEndpointMap.ContainsKey(_endpointDescriptionKey))	
			{
				if(_baseUrl == null)
				{
					_baseUrl = _restService.serviceModel.restEndpointMap[_endpointDescriptionKey].baseUrl;	
				}
				
				// The URL is rebuilt as base URL plus token plus "/cascade" on the shared endpoint
				// map, so each populate uses the current token.
				_restService.serviceModel.restEndpointMap[_endpointDescriptionKey].url = _baseUrl + googleService.accessToken + "/cascade";
			}

		}
		
		protected override void processResponse(IEvent result)
		{
			_loadingWatchDog.appendLog("Process Response Endpoint: " + _endpointDescriptionKey + ", Response: " + httpResponseCode(result));
			switch(httpResponseCode(result))
			{

				case(StatusCodes.OK):
				case(StatusCodes.Accepted):
					authService.onAuthFlowSuccessHandler(result);
					base.processResponse(result);
					break;
				case(StatusCodes.Unauthorized):
					// This calls the onFailure override below.
					onFailure(result);
					break;	
				case(StatusCodes.Conflict):
				case(StatusCodes.InternalServerError):
				case(StatusCodes.Exception):
				default:
					authService.setFailedAuthState();
					if(authService.authAttemptsSinceLastAuth >= 2)
					{
						Logger.LogError(LogGroups.Gameplay, "{0} auth unsuccessful auth attempts made, throttling... response was a {1} with type {2} from TntOAuthGoogleCommand.",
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
		
		protected override void onFailure(IEvent error)
		{
			// The override does not call the base onFailure, so it releases the endpoint's
			// registry entry itself.
			if(_currentCommands.ContainsKey(_endpointDescriptionKey))
			{
				_currentCommands.Remove(_endpointDescriptionKey);
			}

			// An Exception status skips the token refresh and goes straight to the failed-auth
			// path, using the timer once authAttemptsSinceLastAuth reaches 2.
			if(error != null && httpResponseCode(error).Equals(StatusCodes.Exception))
			{
                authService.setFailedAuthState();
                if(authService.authAttemptsSinceLastAuth >= 2)
				{
					reauthenticateTimer();
				}
				else
				{
					reauthenticate();
				}
            }
            else
            {
			    if(_refreshedAccessToken == true)
			    {
				    if(_onFailure != null)
				    {	_onFailure(error);	}
			    }
			    else
			    {
				    // The error is kept so it can go to the caller if the refresh fails while
				    // still signed in.
				    _error = error;
				    refreshAccessToken();
			    }
            }
		}
		
		private void refreshAccessToken()
		{
			// Both listeners are added before the refresh starts, and each handler removes both,
			// so only one outcome is handled per refresh.
			dispatcher.AddListener("GoogleContextEvent_REFRESH_ACCESS_TOKEN_SUCCESS", onRefreshAccessTokenSuccess);
			dispatcher.AddListener("GoogleContextEvent_REFRESH_ACCESS_TOKEN_FAILED", onRefreshAccessTokenFailed);
			googleService.refreshAccessToken();
		}
		
		private void onRefreshAccessTokenSuccess(IEvent _event)
		{
			dispatcher.RemoveListener("GoogleContextEvent_REFRESH_ACCESS_TOKEN_SUCCESS", onRefreshAccessTokenSuccess);
			dispatcher.RemoveListener("GoogleContextEvent_REFRESH_ACCESS_TOKEN_FAILED", onRefreshAccessTokenFailed);
			
			_refreshedAccessToken = true;
			Execute();
		}
		
		private void onRefreshAccessTokenFailed(IEvent _event)
		{
			dispatcher.RemoveListener("GoogleContextEvent_REFRESH_ACCESS_TOKEN_SUCCESS", onRefreshAccessTokenSuccess);
			dispatcher.RemoveListener("GoogleContextEvent_REFRESH_ACCESS_TOKEN_FAILED", onRefreshAccessTokenFailed);
			
			_refreshedAccessToken = true;
			
			// If still logged in, the stored error is reported to the caller.
			if(!googleService.isLoggedIn)
			{
				dispatcher.AddListener("RefreshTokenSucceeded", onReloginSucceeded);
				dispatcher.AddListener("RefreshTokenFailed", onReloginFailed);
				googleService.trySignIn();
			}
			else if(_onFailure != null)
			{
				// _error may still be null here when the refresh was started from Execute rather
				// than from onFailure.
				_onFailure(_error);
			}
		}
		
		private void onReloginSucceeded(IEvent _event)
		{
			dispatcher.RemoveListener("RefreshTokenSucceeded", onReloginSucceeded);
			dispatcher.RemoveListener("RefreshTokenFailed", onReloginFailed);
			// After a new sign-in, the auth state is set to Google and the token refresh is tried
			// again.
			authService.setGoogleOAuthState();
			refreshAccessToken();
		}

		private void onReloginFailed(IEvent _event)
		{
			dispatcher.RemoveListener("RefreshTokenSucceeded", onReloginSucceeded);
			dispatcher.RemoveListener("RefreshTokenFailed", onReloginFailed);
			
			Dictionary<string, object> _params = new Dictionary<string, object>();
			_params.Add("SkipSaveCommit", true);
			dispatcher.Dispatch("LoginEvent_StartLogoutFlow", new LoginEvent("LoginEvent_StartLogoutFlow", LoginEndpointType.GOOGLE, _params));
		}
	}
}
