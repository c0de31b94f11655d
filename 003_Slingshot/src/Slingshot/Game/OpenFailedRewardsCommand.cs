/*
 * Command that QuestsSetupCommand maps to SHOW_FAILED_QUESTS, the event QuestFailedDialogMediator
 * dispatches when its dialog is dismissed. It receives the save delta helper, the player stats
 * model, the shared QuestsManager and the main view manager through its constructor and keeps them
 * for Execute.
 */
using strange.extensions.command.impl;
using Slingshot.Display;
using calvetra.cascade.proto;
using Slingshot.GoogleServices;
using Slingshot.Assets;
using Slingshot.Save;

namespace Slingshot.Game
{
	public class OpenFailedRewardsCommand : EventCommand
	{
		private SaveDeltaHelper _saveDataHelper;
		private PlayerStatsModel _playerModel;
		private QuestsManager _questsManager;
		private MainViewManager _mainViewManager;
		
		public OpenFailedRewardsCommand (SaveDeltaHelper saveDeltaHelper,
		                                 PlayerStatsModel playerStatsModel,
		                                 QuestsManager questsManager,
		                                 MainViewManager mainViewManager)
		{
			_saveDataHelper = saveDeltaHelper;
			_playerModel = playerStatsModel;
			_questsManager = questsManager;
			_mainViewManager = mainViewManager;
		}

		public override void Execute ()
		{
		}
	}
}
