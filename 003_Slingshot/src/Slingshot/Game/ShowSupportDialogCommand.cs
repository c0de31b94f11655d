/*
 * Creates the SupportDialogView, registers it with the main view manager and opens it as a dialog.
 */
using strange.extensions.command.impl;
using Slingshot.Core;
using Slingshot.Display;

namespace Slingshot.Game {
	class ShowSupportDialogCommand : EventCommand {
		[Inject]
		public MainViewManager _mainViewManager { get; set; }

		public override void Execute() {
			var dialog = DisplayElementUtils.createView<SupportDialogView>("emptyView");
			dialog.setup("SupportDialogView");
			
			_mainViewManager.addUIView(dialog);
			_mainViewManager.dialogManager.openDialog(dialog);
		}
	}
}
