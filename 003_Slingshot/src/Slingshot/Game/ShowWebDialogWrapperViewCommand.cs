/*
 * Opens a web dialog for the URL passed as the event payload. A payload that is null, empty or not
 * a string opens nothing.
 */
using strange.extensions.command.impl;
using Slingshot.Core;
using Slingshot.Display;
using Torlador.Game;

namespace Slingshot.Game {
	public class ShowWebDialogWrapperViewCommand : EventCommand {	
		private string _url = string.Empty;

		[Inject]
		public MainViewManager _mainViewManager { get; set; }

		public override void Execute() {
			_url = evt.data as string;

			if(string.IsNullOrEmpty(_url) == false) {
				WebDialogWrapperView webDialogWrapperView = DisplayElementUtils.createView<WebDialogWrapperView>("emptyView");
				// The false argument is the isFullScreen parameter of setup, as seen on the other
				// dialog views.
				webDialogWrapperView.setup("WebDialogWrapperView", false);
				webDialogWrapperView.setURL(_url);
				
				_mainViewManager.addUIView(webDialogWrapperView);
				_mainViewManager.dialogManager.openDialog(webDialogWrapperView);
			}
		}

	}

}
