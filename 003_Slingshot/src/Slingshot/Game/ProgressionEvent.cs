/*
 * Event type carrying a data payload for level and XP progression; the constructor always passes
 * false as DataEvent's second argument, and the constants name the progression event types.
 */
using Slingshot.Core;

namespace Slingshot.Game
{
	public class ProgressionEvent : DataEvent
	{
		public const string LEVELED_UP = "ProgressionEvent_LeveledUp";
		public const string SHOW_LEVEL_UP_DIALOG = "ProgressionEvent_ShowLevelUpDialog";
		public const string XP_EARNED = "ProgressionEvent_XPEarned";
		public const string SEND_LEVEL_UP_CHANGE = "ProgressionEvent_SendLevelUpChange";
		public const string CHECK_NEW_SLOT = "ProgressionEvent_ShowNewSlotDialog";

		public ProgressionEvent(object type, object data = null) : base(type, false, data)
		{
		}
	}
}
