/*
 * Opens the replace-data dialog for the triggering endpoint, creating its view under the
 * "emptyView" name and handing it to the dialog manager to open.
 */
using Slingshot.Display;
using Slingshot.Core;

namespace Slingshot.Game
{
	public class ShowLoginReplaceDataDialogCommand : LoginCommandBase
	{
		public ShowLoginReplaceDataDialogCommand(MainViewManager mainViewManager)
		{
			_mainViewManager = mainViewManager;
		}
		
		public override void Execute()
		{
			LoginReplaceDataDialogView _dialog = DisplayElementUtils.createView <LoginReplaceDataDialogView>("emptyView");
			_dialog.setup(loginEndpointType);
			_mainViewManager.dialogManager.openDialog(_dialog, false, 0.85f);
		}

		private MainViewManager _mainViewManager;
	}
}
