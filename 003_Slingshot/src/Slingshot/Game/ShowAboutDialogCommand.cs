/*
 * Creates an AboutDialogView from the "emptyView" element, registers it with the main view manager
 * and opens it as a dialog.
 */
using strange.extensions.command.impl;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Game;

namespace Slingshot.Game {
	class ShowAboutDialogCommand : EventCommand {
		[Inject]
		public MainViewManager _mainViewManager { get; set; }

		public override void Execute() {
			var dialog = DisplayElementUtils.createView<AboutDialogView>("emptyView");
			dialog.setup("AboutDialogView");
			
			_mainViewManager.addUIView(dialog);
			_mainViewManager.dialogManager.openDialog(dialog);
		}
	}
}
