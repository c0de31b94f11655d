/*
 * Holds the name of the tournaments HUD asset pack as a shared string.
 */
namespace Slingshot.Game
{
    public class TournamentsConstants
    {
        public static string HUD_ASSET_PACK = "tournamentsHud";
    }
}
