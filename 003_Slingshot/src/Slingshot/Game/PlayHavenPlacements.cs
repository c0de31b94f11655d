namespace Slingshot.Game
{
	/// <summary>
	/// Ad placement ids carried by PlacementPayload; the values are those of the
	/// PlayHavenDisplayContentCommand.PLACEMENT_* constants, which callers also pass as plain ints.
	/// </summary>
	public enum PlayHavenPlacements
	{
		/// <summary>
		/// Each value is taken from a constant at compile time, so those constants must be integral
		/// compile-time constants, and changing one changes the matching member.
		/// </summary>
		LEVEL_UP = PlayHavenDisplayContentCommand.PLACEMENT_LEVEL_UP,
		GAME_LAUNCH = PlayHavenDisplayContentCommand.PLACEMENT_GAME_LAUNCH_SLOT,
		GAME_LAUNCH_ABS = PlayHavenDisplayContentCommand.PLACEMENT_GAME_LAUNCH_GENERIC,
		GAME_RESUME = PlayHavenDisplayContentCommand.PLACEMENT_GAME_RESUME_SLOT,
		GAME_RESUME_ABS = PlayHavenDisplayContentCommand.PLACEMENT_GAME_RESUME_GENERIC,
		IAP_STORE_CLOSE = PlayHavenDisplayContentCommand.PLACEMENT_GAME_MTX_STORE_CLOSE_SLOT,
		IAP_STORE_CLOSE_ABS = PlayHavenDisplayContentCommand.PLACEMENT_GAME_MTX_STORE_CLOSE_GENERIC,
		RETURN_LOBBY = PlayHavenDisplayContentCommand.PLACEMENT_RETURN_LOBBY,
		RETURN_IRMB = PlayHavenDisplayContentCommand.PLACEMENT_RETURN_IRMB,
		RETURN_PICKERS = PlayHavenDisplayContentCommand.PLACEMENT_RETURN_PICKER,
		RETURN_FREESPINS = PlayHavenDisplayContentCommand.PLACEMENT_RETURN_FREESPINS,
		IAP_STORE_CLOSE_NO_PURCHASE = PlayHavenDisplayContentCommand.PLACEMENT_GAME_MTX_STORE_CLOSE_NO_PURCHASE,
		RETURN_DFS = PlayHavenDisplayContentCommand.PLACEMENT_RETURN_DAILY_FREESPINS,
		BOOSTER_FTUE = PlayHavenDisplayContentCommand.PLACEMENT_BOOSTERS_UNLOCKED_FTUE,
		BOOSTER_TAB_PURCHASE = PlayHavenDisplayContentCommand.PLACEMENT_CLAIM_GATCHA_PACK,
		/// <summary>
		/// The names run opposite to the constants: OPT_OUT_NO carries the opt-in value and
		/// OPT_OUT_YES the opt-out value.
		/// </summary>
		OPT_OUT_NO = PlayHavenDisplayContentCommand.PLAYHAVEN_OPT_IN,
		OPT_OUT_YES = PlayHavenDisplayContentCommand.PLAYHAVEN_OPT_OUT
	}
}
