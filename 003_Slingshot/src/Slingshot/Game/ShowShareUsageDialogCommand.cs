/*
 * Creates the share-usage confirmation view, registers it with the main view manager and opens it
 * as a dialog.
 */
using strange.extensions.command.impl;
using Slingshot.Core;
using Slingshot.Display;

namespace Slingshot.Game {
	class ShowShareUsageDialogCommand : EventCommand {
		[Inject]
		public MainViewManager _mainViewManager { get; set; }

		public override void Execute() {
			var dialog = DisplayElementUtils.createView<ShareUsageDialogView>("emptyView");
			dialog.setup("ShareUsageDialogView");
			
			_mainViewManager.addUIView(dialog);
			_mainViewManager.dialogManager.openDialog(dialog);
		}
	}
}
