/*
 * Scans the given namespaces for annotated classes to bind implicitly.
 */
using strange.extensions.injector.api;

namespace strange.extensions.implicitBind.api
{
	public interface IImplicitBinder
	{
		void ScanForAnnotatedClasses(string[] usingNamespaces);
	}
}
