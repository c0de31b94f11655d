/*
 * Dispatches reveal events for two collectible achievement categories. It then walks every
 * collectible slot in the config model and passes that slot's times-collected count, along with
 * the dispatcher, to a utility that tracks complete-set achievements.
 */
using strange.extensions.command.impl;
using Slingshot.Game;
using System.Collections.Generic;

namespace Torlador.Game
{
	public class CheckCollectiblesAchievementsAfterAuthCommand : EventCommand
	{
		[Inject]
		public CollectiblesConfigModel collectiblesModel { get; set; }

		[Inject]
		public PlayerStatsModel playerStatsModel { get; set; }

		public override void Execute()
		{
			dispatcher.Dispatch("AchievementContextEvent_REVEAL_ACHIEVEMENT", AchievementsContextEvent.revealAchievementByCategoryEvent("collectiblesCompleteSet"));
			dispatcher.Dispatch("AchievementContextEvent_REVEAL_ACHIEVEMENT", AchievementsContextEvent.revealAchievementByCategoryEvent("collectiblesTrade"));

			//for each slot, check to see if we've collected a collectible set
			List<CollectibleSlotData> slots = collectiblesModel.allCollectibleSlotData;
			foreach (CollectibleSlotData slotData in slots)
			{
				// Progress is looked up by the slot's id. Only its timesCollected count is
				// forwarded with the slot data.
				uint timesCollected = playerStatsModel.collectiblesProgress.getCollectibleSlotProgress(slotData.slotId).timesCollected;
				CollectiblesAchievementsUtils.trackAllCompleteCollectibleSetAchievementsForSlotData(slotData, timesCollected, dispatcher);
			}
		}
	}
}
