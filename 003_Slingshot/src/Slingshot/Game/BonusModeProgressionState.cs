/*
 * Tracks a bonus mode as started, ended, or ended and processed.
 */
namespace Slingshot.Game
{
    public enum BonusModeProgressionState
    {
        STARTED,
        ENDED,
        ENDED_AND_PROCESSED,
    }
}
