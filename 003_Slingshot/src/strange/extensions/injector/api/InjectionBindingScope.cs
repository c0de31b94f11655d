/*
 * Binding scope: a single context, or shared across contexts.
 */
namespace strange.extensions.injector.api
{
	public enum InjectionBindingScope
	{
		SINGLE_CONTEXT,
		CROSS_CONTEXT
	}
}
