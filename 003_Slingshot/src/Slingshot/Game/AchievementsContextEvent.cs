/*
 * An event type for the achievements context, plus factories that pack parameters into a
 * string-keyed dictionary as its data. The keys written here, "achievementId", "categoryId" and
 * "value", are the ones the achievement commands and manager read back, so both sides must change
 * together.
 */
using System.Collections.Generic;
using Slingshot.Core;

namespace Slingshot.Game
{
	public class AchievementsContextEvent : DataEvent
	{
		public const string SHOW_ACHIEVEMENTS = "AchievementContextEvent_SHOW_ACHIEVEMENTS";
		public const string TRIGGER_ACHIEVEMENT = "AchievementContextEvent_TRIGGER_ACHIEVEMENT";
		public const string REVEAL_ACHIEVEMENT = "AchievementContextEvent_REVEAL_ACHIEVEMENT";
		/// <summary>
		/// Carries a Google Play id, not a config id: the manager looks the id up in its map keyed
		/// by region-specific Google id.
		/// </summary>
		public const string SERVICE_ACHIEVEMENT_UNLOCKED = "AchievementContextEvent_SERVICE_ACHIEVEMENT_UNLOCKED";

		public AchievementsContextEvent(string type, object data = null) : base(type, false, data)
		{

		}

		public static AchievementsContextEvent revealAchievementByCategoryEvent(string categoryId)
		{
			Dictionary<string, object> data = new Dictionary<string, object>();
			data.Add("categoryId", categoryId);

			return new AchievementsContextEvent(REVEAL_ACHIEVEMENT, data);
		}

		public static AchievementsContextEvent triggerAchievementEvent(string achievementId, uint value=1)
		{
			Dictionary<string, object> data = new Dictionary<string, object>();
			data.Add("achievementId", achievementId);
			// Stored boxed as a uint. The trigger command unboxes it with (uint), so any other
			// numeric type would fail there.
			data.Add("value", value);

			return new AchievementsContextEvent(TRIGGER_ACHIEVEMENT, data);
		}

		public static AchievementsContextEvent triggerAchievementByCategoryEvent(string categoryId, uint value=1)
		{
			Dictionary<string, object> data = new Dictionary<string, object>();
			data.Add("categoryId", categoryId);
			data.Add("value", value);
			
			// Shares TRIGGER_ACHIEVEMENT with triggerAchievementEvent; the trigger command tells
			// the two apart by which id key is present.
			return new AchievementsContextEvent(TRIGGER_ACHIEVEMENT, data);
		}

		public static AchievementsContextEvent achievementUnlockedEvent(string achievementId)
		{
			Dictionary<string, object> data = new Dictionary<string, object>();
			data.Add("achievementId", achievementId);
			
			return new AchievementsContextEvent(SERVICE_ACHIEVEMENT_UNLOCKED, data);
		}
	}
}
