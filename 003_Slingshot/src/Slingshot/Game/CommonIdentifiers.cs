namespace Slingshot.Game
{
	/// <summary>
	/// NOTE: Please add all new globally unique identifiers in here, even if it's just to store a literal string.
	/// The moment you cut a copy and use it in another file, it stops being a globally unique identifier.
	/// </summary>
	public class CommonIdentifiers
	{
		/// <summary>
		/// Unique identifiers for awards that can be displayed in the dialogs/free spins dialogs/bonus wheel.
		/// </summary>
		public const string AWARD_COINS                 = "coins";
		public const string AWARD_DIAMONDS              = "diamonds";
		public const string AWARD_XP                    = "xp";
		public const string AWARD_FREESPINS             = "free_spins";
		/// <summary>
		/// Value names are sent to and from the server, so changing one breaks the message
		/// contract.
		/// </summary>
		public const string AWARD_RAINMONEY             = "raining_money"; // displayed as coins
		public const string AWARD_ATW_PICKER            = "atw_picker"; // displayed as coins
		public const string AWARD_COLLECTIBLE           = "collectible";
		public const string AWARD_ANTICIPATION          = "anticipation";
		public const string AWARD_ALMOST_ANTICIPATION   = "almost_anticipation";
		public const string AWARD_ELECTRIC_WILD         = "electric_wild_transform";
		public const string AWARD_WATER_WILD            = "waterworks_wild_transform";
		public const string AWARD_GENERIC_WILD_1        = "generic_wild_transform_1";
		public const string AWARD_GENERIC_WILD_2        = "generic_wild_transform_2";
		public const string EXPANDING_WILD_TOP          = "expanding_wild_top";
		public const string EXPANDING_WILD_MIDDLE       = "expanding_wild_middle";
		public const string EXPANDING_WILD_BOTTOM       = "expanding_wild_bottom";

		public const string MAX_RETRIGGER_RESULT_CATEGORY      = "max_retrigger";

		public const string COMPONENT_REEL                     = "ReelComponent";
		public const string COMPONENT_HIGHLIGHT                = "HighlightComponent";
		public const string COMPONENT_PAYTABLE_ITEM            = "PaytableItemComponent";
		public const string RAINING_MONEY_CLOUD                = "RainingMoneyCloudComponent";
		public const string AWARD_WHAMMY					   = "whammy";
		public const string AWARD_PICKS						   = "picks";
		public const string AWARD_MULTIPLIER				   = "multiplier";

		// used for free spins
		public const string GAME_ID                            = "cascade";
	}
}
