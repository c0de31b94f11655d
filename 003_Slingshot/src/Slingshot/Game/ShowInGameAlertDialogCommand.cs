/*
 * Opens an in-game alert for a DialogEvent, choosing between the version-check view and the
 * general alert view by the event's type.
 */
using Slingshot.Display;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
	public class ShowInGameAlertDialogCommand : EventCommand
	{
		private MainViewManager _mainViewManager;

		public ShowInGameAlertDialogCommand(MainViewManager mainViewManager)
		{
			_mainViewManager = mainViewManager;
		}

		public override void Execute()
		{
			showDialog();
		}
		
		private void showDialog()
		{
			DialogEvent alertEvent = evt as DialogEvent;

			// Only the "DialogEvent_versionCheckAlert" type gets VersionCheckErrorDialogView,
			// which inherits InGameAlertDialogView and takes the same init arguments; every other
			// type gets the plain "inGameAlertDialog" alert.
			if (alertEvent.type.ToString() == "DialogEvent_versionCheckAlert")
			{
				VersionCheckErrorDialogView dialogView = DisplayElementUtils.createView<VersionCheckErrorDialogView>("versionCheckErrorDialog", null, null, null);
				dialogView.init(alertEvent.title, alertEvent.message, alertEvent.buttonLabel, alertEvent.buttonHandler, alertEvent.closable, alertEvent.messageTextParameters);
				_mainViewManager.dialogManager.openDialog(dialogView, false, 0.85f);
			}
			else
			{
				InGameAlertDialogView dialogView = DisplayElementUtils.createView<InGameAlertDialogView>("inGameAlertDialog", null, null, null);
				dialogView.init(alertEvent.title, alertEvent.message, alertEvent.buttonLabel, alertEvent.buttonHandler, alertEvent.closable, alertEvent.messageTextParameters);
				_mainViewManager.dialogManager.openDialog(dialogView, false, 0.85f);
			}
		}
	}
}
