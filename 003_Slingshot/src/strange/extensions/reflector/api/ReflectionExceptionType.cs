/*
 * Reflection error kinds: reflecting an interface, or injecting into a non-public setter.
 */
namespace strange.extensions.reflector.api
{
	public enum ReflectionExceptionType
	{
		CANNOT_REFLECT_INTERFACE,
		CANNOT_INJECT_INTO_NONPUBLIC_SETTER
	}


}
