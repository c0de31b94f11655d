/*
 * Holds two groups of quest integers. QuestState has sequential state codes 1 to 6.
 * QuestFetchFlags has single-bit values that combine into a fetch mask.
 */
namespace Slingshot.GoogleServices
{
    public class QuestState
    {
        public const int UPCOMING = 1;
        public const int OPEN = 2;
        public const int ACCEPTED = 3;
        public const int COMPLETED = 4;
        public const int EXPIRED = 5;
        public const int FAILED = 6;
    }

    /// <summary>
    /// Flags combine with |. For example, OPEN | ACCEPTED = 2 | 4 = 6. ALL is -1, which has every
    /// bit set, so it covers every flag.
    /// </summary>
    public class QuestFetchFlags {
        public const int UPCOMING = 1;
        public const int OPEN = 2;
        public const int ACCEPTED = 4;
        public const int COMPLETED = 8;
        public const int COMPLETED_NOT_CLAIMED = 16;
        public const int EXPIRED = 32;
        public const int ENDING_SOON = 64; // client only flag, not part of Google Quest API
        public const int FAILED = 128;
        public const int ALL = -1;
    }
}
