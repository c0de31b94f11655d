/*
 * Injection binding kinds: default, singleton, or a fixed value.
 */
namespace strange.extensions.injector.api
{
	public enum InjectionBindingType
	{
		DEFAULT,
		SINGLETON,
		VALUE
	}
}
