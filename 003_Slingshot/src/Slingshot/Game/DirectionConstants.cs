/*
 * Names the screen-navigation directions as string constants; the ATW picker transition passes
 * FROM_BASE_MODE_TO_BONUS_MODE into its ScreenNavigationPath.
 */
namespace Slingshot.Game
{
	public class DirectionConstants
	{
		public const string FROM_LOBBY_TO_SUITE = "from_lobby_to_suite";
		public const string FROM_BASE_MODE_TO_BONUS_MODE = "from_base_mode_to_bonus_mode";
		public const string FROM_BONUS_MODE_TO_BASE_MODE = "from_bonus_mode_to_base_mode";
		public const string FROM_DIALOG_TO_BASE_MODE = "from_dialog_to_base_mode";
		public const string FROM_LOBBY_TO_BASE_MODE = "from_lobby_to_base_mode";
		public const string FROM_TOURNAMENTS_HUD_TO_BASE_MODE = "from_tournaments_hud_to_base_mode";
		public const string FROM_DFS_TO_BASE_MODE = "from_DFS_to_base_mode";
	}
}
