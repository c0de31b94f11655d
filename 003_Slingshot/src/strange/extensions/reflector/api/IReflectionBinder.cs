/*
 * Looks up reflected class data by Type or by type parameter.
 */
using System;
namespace strange.extensions.reflector.api
{
	public interface IReflectionBinder
	{
		IReflectedClass Get(Type type);
		IReflectedClass Get<T>();
	}
}
