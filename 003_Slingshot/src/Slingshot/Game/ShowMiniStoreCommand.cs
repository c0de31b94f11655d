/*
 * Creates the mini store view, sets it up under its view name and opens it as a dialog through the
 * main view manager.
 */
namespace Slingshot.Game
{
	using Slingshot.Display;
	using strange.extensions.command.impl;
	
	internal class ShowMiniStoreCommand: EventCommand
	{
		private MiniStoreView _miniStoreView;

		[Inject]
		public MainViewManager _mainViewManager { get; set; }

		public override void Execute()
		{
			_miniStoreView = DisplayElementUtils.createView<MiniStoreView>("emptyView");
			_miniStoreView.setup("MiniStoreView");
			_mainViewManager.dialogManager.openDialog(_miniStoreView, false, 0.85f);
		}
}
}
