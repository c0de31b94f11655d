// Stand-in for StrangeIoC's non-generic IPool, which the tree's IPool<T> extends.
namespace strange.extensions.pool.api
{
	public interface IPool
	{
		/// <summary>Gives an instance back to the pool for a later GetInstance.</summary>
		void ReturnInstance(object value);
		int available { get; }
	}
}
