/*
 * Typed pool that hands out instances of T and also acts as a managed list.
 */
using strange.framework.api;

namespace strange.extensions.pool.api
{
	public interface IPool<T> : IPool, IManagedList
	{
		T GetInstance();
	}
}
