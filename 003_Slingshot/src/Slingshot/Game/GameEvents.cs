/*
 * Defines string event type names for game lifecycle, logging, errors, back button and focus
 * changes.
 */
namespace Slingshot.Game
{
	public class GameEvents
	{
		public const string PAUSED = "GameEvents_PAUSED";
		public const string RESUMED = "GameEvents_RESUMED";
		public const string LOG = "GameEvents_LOG";
		public const string UNCAUGHT_ERROR = "GameEvents_UNCAUGHT_ERROR";
		public const string BACK_BUTTON = "GameEvent_BACK_BUTTON";
		public const string APPLICATION_FOCUS_LOST = "GameEvent_APPLICATION_FOCUS_LOST";
		public const string APPLICATION_FOCUS_GAINED = "GameEvent_APPLICATION_FOCUS_GAINED";

		public GameEvents()
		{ // constructor.
		} // constructor.
	} // class.
}
