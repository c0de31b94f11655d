/*
 * Creates the login error dialog view, sets it up for the triggering endpoint type and opens it
 * through the dialog manager with 0.85 as the third argument.
 */
using Slingshot.Display;

namespace Slingshot.Game
{
	public class ShowLoginErrorDialogCommand : LoginCommandBase
	{
		public ShowLoginErrorDialogCommand(MainViewManager mainViewManager)
		{
			_mainViewManager = mainViewManager;
		}
		
		public override void Execute()
		{
			LoginErrorDialogView _dialog = DisplayElementUtils.createView <LoginErrorDialogView>("loginErrorDialog");
			_dialog.setup(loginEndpointType);
			_mainViewManager.dialogManager.openDialog(_dialog, false, 0.85f);
		}

		private MainViewManager _mainViewManager;
	}
}
