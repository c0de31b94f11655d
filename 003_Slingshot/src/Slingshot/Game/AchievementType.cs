/*
 * Achievement kinds. Only INCREMENTAL is checked; an achievement of any other type is unlocked
 * outright.
 */
namespace Slingshot.Game
{
	public class AchievementType
	{
		public const string ONE_OFF = "OneOff";
		public const string INCREMENTAL = "Incremental";
	}
}
