/*
 * Delegates for callbacks with no argument or one IEvent, and a callback kind enum that includes
 * NOT_FOUND.
 */
namespace strange.extensions.dispatcher.eventdispatcher.api
{
    public delegate void EmptyCallback();
    public delegate void EventCallback(IEvent payload);

	public enum EventCallbackType
	{
		NO_ARGUMENTS,
		ONE_ARGUMENT,
		NOT_FOUND
	}
}
