/*
 * Produces an object for an injection binding, optionally with an argument array.
 */
using strange.extensions.injector.api;

namespace strange.extensions.injector.api
{
	public interface IInjectorFactory
	{
		object Get(IInjectionBinding binding);
		object Get(IInjectionBinding binding, object[] args);
	}
}
