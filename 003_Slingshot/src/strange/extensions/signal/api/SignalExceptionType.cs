/*
 * Signal command error kinds: value conflict, value not found, null injection.
 */
namespace strange.extensions.signal.api
{
	public enum SignalExceptionType
	{
		COMMAND_VALUE_CONFLICT,
		COMMAND_VALUE_NOT_FOUND,
		COMMAND_NULL_INJECTION
	}

}
