/*
 * String constants naming tutorial popup events. TutorialView dispatches GENERIC_TUTORIAL on
 * destruction, and TutorialMediator dispatches FTUE_GENERATED_EVENT carrying the view's ftueEvent.
 */
namespace Slingshot.Game
{
    public class TutorialPopupEvents
    {
		public const string GENERIC_TUTORIAL = "TutorialPopupEvents_GenericTutorial";
		public const string NAVIGATE_TUTORIAL = "TutorialPopupEvents_NavigateTutorial";
		public const string MARK_TUTORIAL_SEEN = "TutorialPopupEvents_MarkTutorialSeen";
        public const string FTUE_GENERATED_EVENT = "TutorialPopupEvents_FtueGeneratedEvent";
        public const string FTUE_EVENT_SHOW_COLLECTIBLES_BUTTON = "enable_collectibles_hud";
        public const string FTUE_EVENT_HIDE_COLLECTIBLES_BUTTON = "hide_collectibles_hud";
    }
}
