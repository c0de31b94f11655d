/*
 * Creates an OptionsDialogView from "emptyView" and opens it through the dialog manager, keeping
 * the view in a field.
 */
using strange.extensions.command.impl;
using Slingshot.Core;
using Slingshot.Display;

namespace Slingshot.Game {
	class ShowOptionsDialogCommand : EventCommand {
		private OptionsDialogView _optionsDialogView;

		[Inject]
		public MainViewManager _mainViewManager { get; set; }

		public override void Execute() {
			_optionsDialogView = DisplayElementUtils.createView<OptionsDialogView>("emptyView");
			_optionsDialogView.setup("OptionsDialogView");

            _mainViewManager.dialogManager.openDialog(_optionsDialogView);
		}
	}
}
