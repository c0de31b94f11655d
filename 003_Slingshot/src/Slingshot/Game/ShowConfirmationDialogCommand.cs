/*
 * Turns a DialogEvent into a ConfirmationPopupDialogView with both button labels and handlers, and
 * opens it through the main view manager's dialog manager.
 */
using Slingshot.Display;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
	/**
	 * Handles displaying an Confirmation popup, you can display text and buttons.
	 **/
	public class ShowConfirmationDialogCommand : EventCommand
	{
		private MainViewManager _mainViewManager;
		
		public ShowConfirmationDialogCommand(MainViewManager mainViewManager)
		{
			_mainViewManager = mainViewManager;
		}
		
		public override void Execute()
		{
			showDialog();
		}
		
		private void showDialog()
		{
			// The command expects evt to be a DialogEvent; any other type makes this cast return
			// null.
			DialogEvent alertEvent = evt as DialogEvent;

			ConfirmationPopupDialogView dialogView = DisplayElementUtils.createView<ConfirmationPopupDialogView>("emptyView", null, null, null);
			dialogView.init(alertEvent.title, alertEvent.message, alertEvent.buttonLabel, alertEvent.button2Label, alertEvent.buttonHandler, alertEvent.button2Handler);
			
			_mainViewManager.dialogManager.openDialog(dialogView, false, 0.85f);
		}
	}
}
