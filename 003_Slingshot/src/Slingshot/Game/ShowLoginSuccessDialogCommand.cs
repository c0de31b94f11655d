/*
 * Opens the login success dialog for the triggering endpoint and tells it whether the user is new.
 */
using System;
using System.Collections.Generic;
using Slingshot.Display;

namespace Slingshot.Game
{
	public class ShowLoginSuccessDialogCommand : LoginCommandBase
	{
		public ShowLoginSuccessDialogCommand(MainViewManager mainViewManager)
		{
			_mainViewManager = mainViewManager;
		}
		
		public override void Execute()
		{
			LoginSuccessDialogView _dialog = DisplayElementUtils.createView <LoginSuccessDialogView>("LoginSuccessDialog");
			// The dictionary comes from LoginSucceededCommand and must contain "isNewUser"; a null
			// dictionary or a missing key makes the setup line throw.
			Dictionary<string, object> _params = loginEvent.data as Dictionary<string, object>;
			_dialog.setup(loginEndpointType, Convert.ToBoolean(_params["isNewUser"]));
			_mainViewManager.dialogManager.openDialog(_dialog, false, 0.85f);
		}

		private MainViewManager _mainViewManager;
	}
}
