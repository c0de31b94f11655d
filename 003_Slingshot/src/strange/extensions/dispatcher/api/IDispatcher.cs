/*
 * Dispatches an event type, with or without a data object.
 */
namespace strange.extensions.dispatcher.api
{
	public interface IDispatcher
	{
		void Dispatch (object eventType);
		void Dispatch (object eventType, object data);
	}
}
