/*
 * Holds the lobby config key and the lobby HUD pack and screen names.
 */
namespace Slingshot.Game
{
	public class MachineLobbyConstants
	{
		public const string CONFIG					= "lobby";
		public const string HUD_PACK 				= "lobbyHud_V2";
		public const string HUD_NAME				= "ScreenLobbyHud";
	}
}
