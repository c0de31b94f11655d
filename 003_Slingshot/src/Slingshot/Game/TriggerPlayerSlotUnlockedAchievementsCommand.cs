/*
 * Event command that asks the constructor-supplied player stats model to trigger every
 * slot-unlocked achievement when executed.
 */
using Slingshot.Core;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
	public class TriggerPlayerSlotUnlockedAchievementsCommand : EventCommand
	{
		private PlayerStatsModel _playerStatsModel = null;

		public TriggerPlayerSlotUnlockedAchievementsCommand(PlayerStatsModel playerStatsModel)
		{
			_playerStatsModel = playerStatsModel;
		}

		public override void Execute()
		{
			_playerStatsModel.triggerAllSlotUnlockedAchievements();
		}
	}
}
