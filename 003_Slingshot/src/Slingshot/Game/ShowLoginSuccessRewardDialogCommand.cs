/*
 * Opens the reward dialog that is shown after a new user links an incentivized endpoint; the view
 * is created under the "emptyView" name and set up for the triggering endpoint type.
 */
using Slingshot.Display;
using Slingshot.Core;

namespace Slingshot.Game
{
	public class ShowLoginSuccessRewardDialogCommand : LoginCommandBase
	{
		public ShowLoginSuccessRewardDialogCommand(MainViewManager mainViewManager)
		{
			_mainViewManager = mainViewManager;
		}
		
		public override void Execute()
		{
			LoginSuccessRewardDialogView _dialog = DisplayElementUtils.createView <LoginSuccessRewardDialogView>("emptyView");
			_dialog.setup(loginEndpointType);
			_mainViewManager.dialogManager.openDialog(_dialog, false, 0.85f);
		}

		private MainViewManager _mainViewManager;
	}
}
