/*
 * Opens the daily free spin dialog. Execute shows the loading overlay at 0.7, then queues
 * OpenDFSView on the main thread. That step builds a DailyFreeSpinView with the player's spin
 * count and opens it through the dialog manager. DailyFreeSpinMediator hides the overlay once a
 * page's icons load.
 */
using UnityEngine;
using UnityEngine.UI;
using Slingshot.Core;
using Slingshot.Display;
using Lanmefen.Util;
using strange.extensions.command.impl;


namespace Slingshot.Game
{
    public class DFSOpenCommand : EventCommand
	{
		private MainViewManager _mainViewManager;
		private PlayerStatsModel _playerStatsModel;

        public DFSOpenCommand (MainViewManager mainViewManager, PlayerStatsModel playerStatsModel )
        {
			_mainViewManager = mainViewManager;
			_playerStatsModel = playerStatsModel;
        }
			
        public override void Execute () 
        {
			LoadingOverlay.show(0.7f);
			Loom.QueueOnMainThread(OpenDFSView);
        }
		private void OpenDFSView()
		{
			DailyFreeSpinView DFSView = DisplayElementUtils.createView<DailyFreeSpinView>();
			DFSView.setup((int)_playerStatsModel.numDailyFreeSpins);

			_mainViewManager.dialogManager.openDialog(DFSView, false, 0.85f);
		}
    }
}
