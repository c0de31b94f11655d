/*
 * Creates a GoogleOptionsDialogView from "emptyView", registers it with the main view manager and
 * opens it. Each run keeps the newest view in a field.
 */
using strange.extensions.command.impl;
using Slingshot.Core;
using Slingshot.Display;

namespace Slingshot.Game {
	public class ShowGoogleOptionsDialogCommand : EventCommand {
		private GoogleOptionsDialogView _googleOptionsDialogView;

		[Inject]
		public MainViewManager _mainViewManager { get; set; }

		public override void Execute() {
			_googleOptionsDialogView = DisplayElementUtils.createView<GoogleOptionsDialogView>("emptyView");
			_googleOptionsDialogView.setup("GoogleOptionsDialogView");
			
			_mainViewManager.addUIView(_googleOptionsDialogView);
			_mainViewManager.dialogManager.openDialog(_googleOptionsDialogView);
		}

	}

}
