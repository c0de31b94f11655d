/*
 * DataEvent subtype with an optional payload; the constant names the send-analytics event type.
 */
namespace Slingshot.Game 
{
    using Slingshot.Core;
	
    internal class AnalyticsEvent : DataEvent
    {
		public const string SEND_ANALYTICS_EVENT = "AnalyticsEvent_sendAnalyticsEvent";

		public AnalyticsEvent(string type, object data = null) : base(type, false, data)
        {

		}
    }
}
