/*
 * Creates a TogglePNDialogView from "emptyView", registers it with the main view manager and opens
 * it as a dialog.
 */
using strange.extensions.command.impl;
using Slingshot.Core;
using Slingshot.Display;
using Torlador.Game;

namespace Slingshot.Game {
	class TogglePNDialogCommand : EventCommand {
		[Inject]
		public MainViewManager _mainViewManager { get; set; }

		public override void Execute() {
			var dialog = DisplayElementUtils.createView<TogglePNDialogView>("emptyView");
			dialog.setup("TogglePNDialogView");
			
			_mainViewManager.addUIView(dialog);
			_mainViewManager.dialogManager.openDialog(dialog);
		}
	}
}
