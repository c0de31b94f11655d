using System;
using System.Collections.Generic;

namespace Slingshot.Game
{
	public class LoginFailedCommand : LoginCommandBase
	{
		public override void Execute()
		{
			Dictionary<string, object> _params = loginEvent.params_data as Dictionary<string, object>;
			// A params dictionary without a "silentFail" key throws. Only a missing dictionary
			// means "not silent".
			bool _silentFail = (_params == null) ? false : Convert.ToBoolean(_params["silentFail"]);

			// make sure to properly unautenticate the endpoint before
			// continuing to other steps
			dispatcher.Dispatch(loginEndpointEventAdapter.createLogOutEvent());

			if (!_silentFail)
			{
				// show the login error dialog giving us the option to create our own
				// error message dialog that's specific to our part of the game
				dispatchLoginEvent(LoginEvent.SHOW_ERROR_DIALOG);
			}
		}
	}
}
