/*
 * Pool overflow responses; EXCEPTION is first, so it is the zero default.
 */
namespace strange.extensions.pool.api
{
	public enum PoolOverflowBehavior
	{
		EXCEPTION,
        WARNING,
        IGNORE
	}
}
