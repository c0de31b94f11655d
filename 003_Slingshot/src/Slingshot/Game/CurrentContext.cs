/*
 * Whether the player is in the lobby or in base mode.
 */
namespace Slingshot.Game
{
    public enum CurrentContext
    {
        IN_LOBBY, IN_BASE_MODE
    }
}
