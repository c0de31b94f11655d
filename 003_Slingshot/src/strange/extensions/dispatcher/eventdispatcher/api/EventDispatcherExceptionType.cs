/*
 * Event dispatcher error kinds: null key, type mismatch, target invocation.
 */
namespace strange.extensions.dispatcher.eventdispatcher.api
{
	public enum EventDispatcherExceptionType
	{
		EVENT_KEY_NULL,
		EVENT_TYPE_MISMATCH,
		TARGET_INVOCATION
	}
}
