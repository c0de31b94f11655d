/*
 * Event type holding the two cancel-auto-spin type strings; both clone methods build a new event
 * with the same type, bubbling flag and data.
 */
using Slingshot.Core;


namespace Slingshot.Game
{
	public class CancelAutoSpinEvent : DataEvent
	{
		public const string CANCEL_AUTO_SPIN = "CancelAutoSpinEvent_cancel";
		/// <summary>
		/// This is the type CancelAutoSpinCommand dispatches when it re-sends the cancel.
		/// </summary>
		public const string CANCEL_AUTO_SPIN_REDISPATCH = "CancelAutoSpinEvent_cancel_redispatch";
		

		public CancelAutoSpinEvent(string type, bool bubbles = false, object data = null) : base(type, bubbles, data)
		{
		}
		
		
		public override IDataEvent cloneAsDataEvent()
		{
			return new CancelAutoSpinEvent(type.ToString(), bubbles, data);
		}

		public override DataEvent clone()
		{
			return new CancelAutoSpinEvent(type.ToString(), bubbles, data);
		}
	}
}
