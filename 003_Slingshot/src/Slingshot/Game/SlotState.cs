/*
 * String keys for the six slot flags; SlotIconState tracks only these, and the lobby click payload
 * uses the lock and download keys.
 */
namespace Slingshot.Game
{
    public class SlotState
    {
        public const string IS_LOCKED = "SlotState_isLocked";
        public const string IS_DOWNLOADABLE = "SlotState_isDownloadable";
        public const string IS_DOWNLOADING = "SlotState_isDownloading";
        public const string IS_TOURNAMENT_RUNNING = "SlotState_isTournamentRunning";
        public const string IS_LIMITED_TIME = "SlotState_isLimitedTime";
        public const string IS_JACKPOT_RUNNING = "SlotState_isJackpotRunning";
    }
}
