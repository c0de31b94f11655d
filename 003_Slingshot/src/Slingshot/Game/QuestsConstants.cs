/*
 * String tokens shared by the quest code for reward types, in-game condition types, quest statuses
 * and minigame names, plus a one-week duration. All are const, so their values are compiled into
 * every assembly that uses them and changing one needs those assemblies rebuilt.
 */
namespace Slingshot.Game
{
	public class QuestsConstants
	{

		//Reward Constants
		public const string REWARD_COINS_TOKEN = "coins";
		public const string REWARD_DIAMONDS_TOKEN = "diamonds";
		public const string REWARD_XP_TOKEN = "xp";
		public const string REWARD_COLLECTIBLE_PACK_TOKEN = "collectible_pack";
		public const string REWARD_COLLECT_BONUS_TIMER_FREQUENCY_TOKEN = "collection_frequency";
		/// <summary>
		/// This differs from REWARD_COLLECT_BONUS_TIMER_FREQUENCY_TOKEN only by the _end_time
		/// suffix, so the two are easy to confuse.
		/// </summary>
		public const string REWARD_COLLECT_BONUS_TIMER_FREQUENCY_END_TIME_TOKEN = "collection_frequency_end_time";

		// In-game Condition tokens
		public const string CONDITIONS_SLOT_TOKEN = "slot";
		public const string CONDITIONS_SPIN_TOKEN = "spin";
		public const string CONDITIONS_EARN_XP_TOKEN = "earn_xp";
		public const string CONDITIONS_WIN_COINS_TOKEN = "win_coins";
		public const string CONDITIONS_WIN_BIG_TOKEN = "win_big";
		public const string CONDITIONS_WIN_MEGA_TOKEN = "win_mega";
		public const string CONDITIONS_TOURNAMENT_PARTICIPATION_TOKEN = "tournament_participation";
		public const string CONDITIONS_TOURNAMENT_RANK_TOKEN = "tournament_rank";
		public const string CONDITIONS_TOURNAMENT_NAME_TOKEN = "tournament_name";
		public const string CONDITIONS_COLLECTION_COMPLETE_TOKEN = "collection_complete";
		public const string CONDITIONS_COLLECTION_TRADE_TOKEN = "collection_trade";
		public const string CONDITIONS_MINIGAME_TOKEN = "minigame";
		public const string CONDITIONS_PAYLINE_SIMULTANEOUS_WIN_TOKEN = "payline_simultaneous_win";
		public const string CONDITIONS_WIN_STREAK_TOKEN = "win_streak";
		public const string CONDITIONS_QUEST_COMPLETED_TOKEN = "quest_completed";

		//Statuses
		public const string STATUS_IN_PROGRESS = "in_progress";
		/// <summary>
		/// STATUS_EXPIRED and STATUS_FAILED are separate values, so code testing for one does not
		/// match the other.
		/// </summary>
		public const string STATUS_CLAIMED = "claimed";
		public const string STATUS_EXPIRED = "expired";
		public const string STATUS_FAILED = "failed";
		
		/// <summary>
		/// Milliseconds in seven days: 7 × 24 × 60 × 60 × 1000 = 604,800,000. The L suffix makes it
		/// a long.
		/// </summary>
		public const long ONE_WEEK = 604800000L;
		
		// Mini-games
		public const string MINIGAME_FREESPINS = "freespins";
		/// <summary>
		/// MINIGAME_RAINING_MONEY uses the short token "irmb", which doesn't follow the constant's
		/// name. Take values from here rather than deriving them from constant names.
		/// </summary>
		public const string MINIGAME_PICKER = "picker";
		public const string MINIGAME_RAINING_MONEY = "irmb";

	}
}
