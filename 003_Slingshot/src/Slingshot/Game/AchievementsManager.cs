/*
 * Maps game-side achievement triggers onto a platform achievements service and reports unlocks to
 * analytics. init() must run before any trigger call. It stores the config, builds a lookup from
 * region-specific Google Play id to achievement, and subscribes to unlock events. Triggers find
 * achievements in the config by id or category and either increment or unlock them through the
 * service. Unlock events come back keyed by Google id, are resolved through the lookup, and
 * produce an analytics event chosen by category.
 */
using System.Collections.Generic;
using Slingshot.Display;
using calvetra.cascade.proto;
using Slingshot.Core;
using Slingshot.Rest;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;

namespace Slingshot.Game
{
	public class AchievementsManager
	{
		#region dependency injection 
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher eventDispatcher {get;set;}

		[Inject]
		public AnalyticsService _analyticsService { get; set; }
		#endregion //dependency injection
		
		AchievementConfig _achievementConfig;
		IAchievementsService _achievementService;
		BuildConfigModel _buildConfigModel;
		
		/// <summary>
		/// Keyed by the id that getRegionSpecificGoogleId returns, so it matches only the region
		/// flag that was read when init() ran.
		/// </summary>
		Dictionary<string, Achievement> _achievementByGoogleId;

		
		public AchievementsManager(IAchievementsService achievementService, BuildConfigModel buildConfigModel)
		{
			_achievementService = achievementService;
			_buildConfigModel = buildConfigModel;
		}
		
		public void init(AchievementConfig achievementConfig)
		{
			_achievementConfig = achievementConfig;
			mapAchievementsByGoogleId();

			// eventDispatcher is property-injected, so injection must be complete before init() is
			// called.
			eventDispatcher.AddListener(AchievementsContextEvent.SERVICE_ACHIEVEMENT_UNLOCKED, onAchievementUnlocked);
		}

		private void mapAchievementsByGoogleId()
		{
			_achievementByGoogleId = new Dictionary<string, Achievement>();

			List<Achievement> achievements = _achievementConfig.achievements;
			foreach (Achievement achievement in achievements)
			{
				// Indexer assignment: if two achievements share a Google id, the later one in the
				// config replaces the earlier.
				_achievementByGoogleId[getRegionSpecificGoogleId(achievement)] = achievement;
			}
		}
		
		public void triggerAchievement(string id, uint value=1)
		{
			// Linear search by config id. Only the first match is awarded, and an unknown id does
			// nothing.
			for (int i = 0; i < _achievementConfig.achievements.Count; i++)
			{
				if (_achievementConfig.achievements[i].id == id)
				{
					awardAchievement(_achievementConfig.achievements[i], value);
					break;
				}
			}
		}
		
		public void triggerAchievementByCategory(string categoryID, uint value=1)
		{
			bool achievementTriggered = false;
			// Unlike triggerAchievement, this awards every achievement in the category, each with
			// the same value.
			for(int i = 0; i < _achievementConfig.achievements.Count; i++)
			{
				if(_achievementConfig.achievements[i].category == categoryID)
				{
					awardAchievement(_achievementConfig.achievements[i], value);
					achievementTriggered = true;
				}
			}

			if (!achievementTriggered)
			{
			}
		}

		public void revealAchievementsByCategory(string categoryID)
		{
			
		}

		private void awardAchievement(Achievement achievement, uint value)
		{
			// When the service is unavailable, the award is skipped; nothing here retries it.
			if (_achievementService.isAvailable)
			{
				// INCREMENTAL achievements get the value added; any other type is unlocked, and
				// the value is ignored.
				if (achievement.achievementType == AchievementType.INCREMENTAL)
				{
					_achievementService.incrementAchievement(achievement, getRegionSpecificGoogleId(achievement), value);
				}
				else
				{
					_achievementService.unlockAchievement(getRegionSpecificGoogleId(achievement));
				}
			}
		}

		private void onAchievementUnlocked(IEvent _event) 
		{
			AchievementsContextEvent achievementsEvent = _event as AchievementsContextEvent;
			Dictionary<string, object> eventData = achievementsEvent.data as Dictionary<string, object>;
			
			// The id carried by the unlock event is a Google id, and it is passed on as one.
			string achievementId = eventData.ContainsKey("achievementId") ? eventData["achievementId"] as string : null;
			if (achievementId != null)
			{
				callAchievementAnalyticsEndpoint(achievementId);
			}
		}

		private void callAchievementAnalyticsEndpoint(string googleId)
		{
			Achievement achievement;
			// An id not in the map leaves achievement null, and nothing is reported.
			_achievementByGoogleId.TryGetValue(googleId, out achievement);

			if (achievement != null)
			{
				// Only ids with an underscore go on. For example, "a_b" splits into two parts and
				// passes, while "ab" gives one part and is skipped.
				string[] idParts = achievement.id.Split('_');

				if (idParts.Length > 1)
				{
					string levelName = idParts[0];

					// Four categories map to an analytics event name, each with the same auto
					// parameters; other categories send nothing.
					switch(achievement.category)
					{
						case AchievementCategory.FREE_SPIN:
							_analyticsService.submitEventWithAutoParameters("achievement_free_spin_bonus", new List<string>() { "level", "timestamp", "coins", "diamonds" });
							break;
						case AchievementCategory.IRMB:
							_analyticsService.submitEventWithAutoParameters("achievement_raining_money_bonus", new List<string>() { "level", "timestamp", "coins", "diamonds" });
							break;
						case AchievementCategory.SLOT_UNLOCK:
							_analyticsService.submitEventWithAutoParameters("achievement_slot_unlock", new List<string>() { "level", "timestamp", "coins", "diamonds" });
							break;
						case AchievementCategory.PICKER:
							_analyticsService.submitEventWithAutoParameters("achievement_picker_bonus", new List<string>() { "level", "timestamp", "coins", "diamonds" });
							break;
						default:
							break;
					}
				}
				else
				{
				}
			}
		}

		public void flushAchievementProgress()
		{
		}

		public string getRegionSpecificGoogleId(Achievement achievement)
		{
			// US-region builds use the NA id and all others the ROW id; the same choice keys the
			// lookup map.
			if (_buildConfigModel.isDevicePlatformRegionUS)
			{
				return achievement.googlePlayIdNA;
			}
			else
			{
				return achievement.googlePlayIdROW;
			}
		}
	}
}
