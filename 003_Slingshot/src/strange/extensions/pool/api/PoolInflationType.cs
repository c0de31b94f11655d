/*
 * Pool growth modes: by increment or by doubling.
 */
namespace strange.extensions.pool.api
{
	public enum PoolInflationType
	{
		INCREMENT,
		DOUBLE
	}
}
