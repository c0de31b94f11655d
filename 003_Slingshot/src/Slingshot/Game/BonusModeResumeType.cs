/*
 * The kinds of bonus mode resume: regular, incomplete, or for a new player.
 */
namespace Slingshot.Game
{
    public enum BonusModeResumeType
    {
        REGULAR,
        INCOMPLETE,
        NEW_PLAYER
    }
}
