/*
 * Event payload with a settable type, dispatching target, and data.
 */
using strange.extensions.dispatcher.api;

namespace strange.extensions.dispatcher.eventdispatcher.api
{
    public interface IEvent
	{
		object type { get; set; }
		IEventDispatcher target { get; set; }
		object data { get; set; }
	}
}
