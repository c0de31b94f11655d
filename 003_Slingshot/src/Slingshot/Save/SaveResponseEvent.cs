using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Core;

namespace Slingshot.Save
{
	/// <summary>
	/// Save results are dispatched as this event; data holds a status code, a timestamp or an inner
	/// event, depending on the constructor.
	/// </summary>
	public class SaveResponseEvent : DataEvent
	{
		public const string SAVE_SUCCESSFUL = "SaveResponseEvent_SAVE_RESPONSE_SAVE_SUCCESSFUL";
		public const string SAVE_FAILED = "SaveResponseEvent_SAVE_RESPONSE_SAVE_FAILED";
		public const string SAVE_PENDING_REAUTH = "SaveResponseEvent_SAVE_PENDING_REAUTH";
		
		public SaveResponseEvent(object type, int httpStatusCode) : base(type, false, httpStatusCode)
		{
		}
		
		//Timestamp will be set only for SAVE_PENDING_REAUTH event
		public SaveResponseEvent(object type, System.DateTime saveTimeStamp) : base(type, false, saveTimeStamp)
		{		
		}

		public SaveResponseEvent(object type, IEvent results) : base(type, false, results)
		{
		}
		
		public int httpStatus
		{
			get
			{
				if(data is int)
				{
					return (int)System.Convert.ChangeType(data, typeof(int));
				}
				// -1 means no status code was given (the timestamp or IEvent constructors).
				return -1;
			}
		}
	}
}
