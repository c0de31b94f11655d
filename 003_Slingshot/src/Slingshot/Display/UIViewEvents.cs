/*
 * String names for tooltip, anchor-load and dialog events shared by views and their listeners.
 */
namespace Slingshot.Display {
	public class UIViewEvents {
		public const string TOOLTIP_HIDE = "Tooltip_Hide";
		public const string TOOLTIP_SHOW = "Tooltip_Show";
		public const string ANCHOR_LOAD_COMPLETE = "Anchor_Load_Complete";
		public const string ANCHOR_LOAD_FAILED = "Anchor_Load_Failed";
		public const string DIALOG_CLOSED = "Dialog_Closed";
		public const string DIALOG_CLOSING = "Dialog_Closing";
		public const string DIALOG_OPENED_IN_FRONT = "Dialog_OpenedInFront";
		/// <summary>
		/// Pausing dialogs report opening and closing separately from the general dialog events.
		/// </summary>
		public const string PAUSING_DIALOG_OPENED = "Pausing_Dialog_Opened";
		public const string PAUSING_DIALOG_CLOSED = "Pausing_Dialog_Closed";	

		public UIViewEvents() {
		}
		
	}
}
