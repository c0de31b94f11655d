/*
 * Integer codes for a quest milestone's state, from 1 (not started) to 4 (claimed).
 */
namespace Slingshot.GoogleServices
{
    public class MilestoneState
    {
        public const int NOT_STARTED = 1;
        public const int NOT_COMPLETED = 2;
        public const int COMPLETED_NOT_CLAIMED = 3;
        public const int CLAIMED = 4;
    }
}
