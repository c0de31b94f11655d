// Stand-in for StrangeIoC's IEventDispatcher: a dispatcher whose listeners take no argument or the IEvent.
using strange.extensions.dispatcher.api;

namespace strange.extensions.dispatcher.eventdispatcher.api
{
	public interface IEventDispatcher : IDispatcher
	{
		void AddListener(object evt, EventCallback callback);
		void AddListener(object evt, EmptyCallback callback);
		void RemoveListener(object evt, EventCallback callback);
		void RemoveListener(object evt, EmptyCallback callback);
		bool HasListener(object evt, EventCallback callback);
		bool HasListener(object evt, EmptyCallback callback);
	}
}
