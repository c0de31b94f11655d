/*
 * Toggles command pooling and returns the Pool for a given type.
 */
using strange.extensions.pool.impl;

namespace strange.extensions.command.api
{
	public interface IPooledCommandBinder
	{
		bool usePooling {get;set;}
		Pool<T> GetPool<T>();
	}
}
