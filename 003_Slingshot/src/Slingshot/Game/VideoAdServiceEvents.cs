/*
 * Holds the event name for setting up the video ad service.
 */
namespace Slingshot.Game
{
    public class VideoAdServiceEvents
    {
        public const string SETUP_VIDEO_AD_SERVICE = "VideoAdServiceEventsSetup";
    }
}
