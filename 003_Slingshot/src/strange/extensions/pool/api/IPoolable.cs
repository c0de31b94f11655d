/*
 * Pooled object hooks: restore, retain, release, and a retain flag.
 */
namespace strange.extensions.pool.api
{
	public interface IPoolable
	{
		void Restore();
		void Retain();
		void Release();
		bool retain{ get;}
	}
}
