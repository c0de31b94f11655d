using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.GoogleServices;

namespace Slingshot.Game
{
	/// <summary>
	/// Logs the endpoint out and back in, then runs authorization only. On any failure it starts
	/// the logout flow.
	/// </summary>
	public class LoginReauthorizeCommand : LoginCommandBase
	{
		public LoginReauthorizeCommand(AuthService authService, AuthPersistentExternalLoginFlags externalLoginFlags)
		{
			_authService = authService;
			_externalLoginFlags = externalLoginFlags;
		}

		public override void Execute()
		{
			// special 'Blank account bug' for Google - if isGooglePlusAppInstalled returns false, 
			// then it would likely give the 'Blank account' error if the current endpoint is
			// Google and AuthService is performed.
			if (loginEndpoint is IGoogleGamesService && !(loginEndpoint as IGoogleGamesService).isGooglePlusAppInstalled())
			{
				complete(false);
			}
			else
			{
				// The listener is attached before logOut so that a success event fired
				// synchronously is not missed.
				dispatcher.AddListener(loginEndpointEventAdapter.getLogOutSuccessEventType(), onLogOutSuccess);
				loginEndpoint.logOut();
			}
		}

		private void onLogOutSuccess(IEvent event_)
		{
			dispatcher.RemoveListener(loginEndpointEventAdapter.getLogOutSuccessEventType(), onLogOutSuccess);

			// Log back in once we've logged out.
			dispatcher.AddListener(loginEndpointEventAdapter.getLogInSuccessEventType(), onLoginEvent);
			// Success and failure share one handler, which removes both listeners so only the
			// first result is handled.
			dispatcher.AddListener(loginEndpointEventAdapter.getLogInFailureEventType(), onLoginEvent);
			loginEndpoint.logIn();
		}
		
		private void onLoginEvent(IEvent event_)
		{
			dispatcher.RemoveListener(loginEndpointEventAdapter.getLogInSuccessEventType(), onLoginEvent);
			dispatcher.RemoveListener(loginEndpointEventAdapter.getLogInFailureEventType(), onLoginEvent);
			// The event type decides success: anything other than the log-in success type counts
			// as failure.
			complete(event_.type as string == loginEndpointEventAdapter.getLogInSuccessEventType());
		}

		private void complete(bool success)
		{
			if (success)
			{
                // In case our auth_token is missing, we'll do an AuthService.
                // Skip the login steps as we've logged in already and just
                // do the authorization part.
			    _authService.beginAuth(false, false);
			}
			else
			{
				dispatchLoginEvent(LoginEvent.START_LOGOUT_FLOW);
			}
		}

		private AuthService _authService;
		private AuthPersistentExternalLoginFlags _externalLoginFlags;
	}
}
