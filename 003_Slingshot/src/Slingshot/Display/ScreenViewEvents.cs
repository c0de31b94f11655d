/*
 * Event-name constants used to pause and resume a ScreenView.
 */
namespace Slingshot.Display
{
	public class ScreenViewEvents
	{
		public const string PAUSE = "ScreenView_pause";
		public const string RESUME = "ScreenView_resume";
	}
}
