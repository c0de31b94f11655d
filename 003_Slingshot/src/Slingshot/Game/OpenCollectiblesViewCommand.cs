/*
 * Shows the loading overlay, builds the collectibles view and opens it as a dialog. Once the view
 * reports it is initialised, it hides the overlay, so the overlay covers the view's setup.
 */
using strange.extensions.command.impl;
using Slingshot.Display;

namespace Slingshot.Game
{
	public class OpenCollectiblesViewCommand : EventCommand
	{
		public OpenCollectiblesViewCommand()
		{
		}
		
		[Inject]
		public MainViewManager _mainViewManager
		{
			set;
			get;
		}
		
		public override void Execute()
		{
			LoadingOverlay.show(0.7f);

			CollectiblesView collectiblesView = DisplayElementUtils.createView<CollectiblesView>("CollectiblesView");
			collectiblesView.setupCollectiblesView();

			_mainViewManager.currentScreenView.dialogManager.openDialog(collectiblesView, false, 0.85f);
			collectiblesView.callWhenInitialized(delegate {
				LoadingOverlay.hide();
			});
		}
	}
}
