/*
 * Turns collectible set progress and trades into achievement triggers sent through the event
 * dispatcher passed in. The two set trackers walk a slot's set models in list order and build IDs
 * of the form slotId + "_complete_" + tier. The tier name comes from the set's position in the
 * list.
 */
using System.Collections.Generic;
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	public static class CollectiblesAchievementsUtils
	{
		private const string TRIGGER_ACHIEVEMENT_EVENT = "AchievementContextEvent_TRIGGER_ACHIEVEMENT";

		public static void trackAllCompleteCollectibleSetAchievementsForSlotData(CollectibleSlotData collectibleSlotData, uint currentLevel, strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher eventDispatcher)
		{
			List<CollectiblesSetConfigModel> configModels = collectibleSlotData.collectiblesSetConfigModels;

			for (int i = 0; i < configModels.Count; ++i)
			{
				// The test is strictly greater, so every set whose level lies below currentLevel
				// is reported, and calling again dispatches the same IDs again.
				if (currentLevel > configModels[i].level)
				{
					eventDispatcher.Dispatch(TRIGGER_ACHIEVEMENT_EVENT, AchievementsContextEvent.triggerAchievementEvent(collectibleSlotData.slotId + "_complete_" + getAchievementNameFromIndex(i), 1u));
				}
			}
		}

		public static void trackCompleteCollectibleSetAchievementsForSlotData(CollectibleSlotData collectibleSlotData, uint currentLevel, strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher eventDispatcher)
		{
			List<CollectiblesSetConfigModel> configModels = collectibleSlotData.collectiblesSetConfigModels;
			
			for (int i = 0; i < configModels.Count; ++i)
			{
				if (currentLevel == configModels[i].level)
				{
					eventDispatcher.Dispatch(TRIGGER_ACHIEVEMENT_EVENT, AchievementsContextEvent.triggerAchievementEvent(collectibleSlotData.slotId + "_complete_" + getAchievementNameFromIndex(i), 1u));
					// Only the first set whose level equals currentLevel is reported.
					break;
				}
			}
		}

		public static void trackTradeAchievement(uint value, strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher eventDispatcher)
		{
			eventDispatcher.Dispatch(TRIGGER_ACHIEVEMENT_EVENT, AchievementsContextEvent.triggerAchievementByCategoryEvent("collectiblesTrade", value));
		}

		private static string getAchievementNameFromIndex(int index)
		{
			// Positions 0, 1 and 2 map to bronze, silver and gold, and any later position yields
			// an empty tier name.
			switch (index)
			{
				case 0:
					return "bronze";
				case 1:
					return "silver";
				case 2:
					return "gold";
				default:
					return string.Empty;
			}
		}
	}
}
