/*
 * Event-name strings the tournaments dialog raises; TAB_SELECTED's string reads TAB_CLICKED, so
 * listeners use the field.
 */
namespace Slingshot.Game
{
	public class TournamentsViewEvents
	{
		public static string GENERAL_INIT = "TournamentsViewEvents_GENERAL_INIT";

		public static string CLOSE = "TournamentsViewEvents_CLOSE";
		public static string TAB_SELECTED = "TournamentsViewEvents_TAB_CLICKED";
		public static string FB_SHARE = "TournamentsViewEvents_FB_SHARE";
	}
}
