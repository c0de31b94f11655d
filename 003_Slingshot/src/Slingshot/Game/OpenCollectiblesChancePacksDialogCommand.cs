/*
 * Creates and sets up the chance packs dialog, then opens it in the current screen's dialog
 * manager. Once the view reports it is initialised, it hides the loading overlay. This command
 * never shows the overlay itself.
 */
using Slingshot.Display;
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	public class OpenCollectiblesChancePacksDialogCommand : EventCommand
	{
		public OpenCollectiblesChancePacksDialogCommand()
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
			CollectiblesChancePacksDialogView dialogView = DisplayElementUtils.createView<CollectiblesChancePacksDialogView>("CollectiblesChancePacksDialogView");
			dialogView.setupCollectiblesChancePacksDialogView();
			_mainViewManager.currentScreenView.dialogManager.openDialog(dialogView, false, 0.85f);
			dialogView.callWhenInitialized(delegate {
				LoadingOverlay.hide();
			});
		}
	}
}
