/*
 * Command that QuestsSetupCommand maps to GIVE_QUEST_REWARD. Its constructor takes the save delta
 * helper, both player models and the quest conditions model.
 */
using Slingshot.GoogleServices;
using strange.extensions.command.impl;
using UnityEngine;
using Slingshot.Save;

namespace Slingshot.Game
{
	public class GiveQuestRewardCommand : EventCommand
	{
		private SaveDeltaHelper _saveDeltaHelper;
		private BasePlayerModel _basePlayerModel;
		private PlayerStatsModel _playerModel;
		private QuestsConditionsModel _questConditionModel;

		public GiveQuestRewardCommand(SaveDeltaHelper saveDeltaHelper,
		                              BasePlayerModel basePlayerModel,
		                              PlayerStatsModel playerStatsModel,
		                              QuestsConditionsModel questsConditionModel)
		{
			_saveDeltaHelper = saveDeltaHelper;
			_basePlayerModel = basePlayerModel;
			_playerModel = playerStatsModel;
			_questConditionModel = questsConditionModel;
		}

		public override void Execute ()
		{
			// The as-cast yields null instead of throwing when the triggering event is not a
			// QuestEvent.
			QuestEvent notification = evt as QuestEvent;


		}
	}
}
