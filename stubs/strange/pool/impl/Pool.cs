// Stand-in for StrangeIoC's Pool<T>, which the tree's IPooledCommandBinder returns.
using System;
using System.Collections.Generic;
using strange.extensions.pool.api;
using strange.framework.api;

namespace strange.extensions.pool.impl
{
	/// <summary>Hands out returned instances first, else a new one from the instance provider.</summary>
	public class Pool<T> : IPool<T>
	{
		private readonly Stack<T> _available = new Stack<T>();

		public IInstanceProvider instanceProvider { get; set; }

		public int available
		{
			get { return _available.Count; }
		}

		public T GetInstance()
		{
			if (_available.Count > 0)
			{
				return _available.Pop();
			}
			if (instanceProvider == null)
			{
				throw new InvalidOperationException("Pool of " + typeof(T) + " has no instance provider");
			}
			return instanceProvider.GetInstance<T>();
		}

		public void ReturnInstance(object value)
		{
			_available.Push((T)value);
		}
	}
}
