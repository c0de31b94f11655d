/*
 * Category strings compared with an achievement's category field. Triggering by category and the
 * choice of analytics event both match on these exact values.
 */
namespace Slingshot.Game
{
	public class AchievementCategory
	{
		public const string FREE_SPIN = "freeSpin";
		public const string GAMBLE_WIN = "gambleWin";
		public const string IRMB = "IRMB";
		public const string PICKER = "picker";
		public const string SLOT_UNLOCK = "slotUnlock";
		public const string SPIN = "spin";
		public const string COLLECTIBLES_COMPLETE_SET = "collectiblesCompleteSet";
		public const string COLLECTIBLES_TRADE = "collectiblesTrade";
	}
}
