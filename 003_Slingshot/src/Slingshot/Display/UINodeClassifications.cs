/*
 * Holds string constants for UI node classifications. Several combine a base class and a modifier
 * separated by a space, such as the dialog and button variants.
 */
namespace Slingshot.Display
{
	public class UINodeClassifications
	{
		public const string BUTTON = "button";
		public const string BUTTON_TAB = "button tab";
        public const string BUTTON_TOGGLE = "button toggle";
		/// <summary>
		/// Unlike the others, this value contains a %state% token after the toggle classes.
		/// </summary>
		public const string BUTTON_TOGGLE_STATE = "button toggle %state%";
		public const string BUTTON_CLOSE = "button close";
		public const string ON = "on";
		public const string OFF = "off";
        public const string DIALOG = "dialog_window";
        public const string LEVEL_UP = "dialog_window level_up";
        public const string QUEST_COMPLETE = "dialog_window quest_complete";
		public const string TOOLTIP = "tooltip";
		public const string URLLINK = "urllink";
		public const string COLLECTIBLES_COMPLETE = "collectibles_complete";
        public const string COLLECTIBLES_TRADE = "collectibles_trade";
        
		public UINodeClassifications ()
		{
		}
	}
}
