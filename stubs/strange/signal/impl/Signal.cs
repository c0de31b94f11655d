// Stand-in for StrangeIoC's signals: Signal, Signal<T>, Signal<T,U>.
using System;
using System.Collections.Generic;

namespace strange.extensions.signal.impl
{
	/// <summary>
	/// Listeners in the order added, then the once-listeners, which are dropped as they are called.
	/// A listener removed during a dispatch is not called by it.
	/// </summary>
	public abstract class BaseSignal<TCallback> where TCallback : Delegate
	{
		private readonly List<TCallback> _listeners = new List<TCallback>();
		private readonly List<TCallback> _onceListeners = new List<TCallback>();

		public void AddListener(TCallback callback)
		{
			if (!_listeners.Contains(callback))
			{
				_listeners.Add(callback);
			}
		}

		public void AddOnce(TCallback callback)
		{
			if (!_onceListeners.Contains(callback))
			{
				_onceListeners.Add(callback);
			}
		}

		public void RemoveListener(TCallback callback)
		{
			_listeners.Remove(callback);
			_onceListeners.Remove(callback);
		}

		public void RemoveAllListeners()
		{
			_listeners.Clear();
			_onceListeners.Clear();
		}

		protected void dispatch(Action<TCallback> call)
		{
			foreach (TCallback callback in _listeners.ToArray())
			{
				if (_listeners.Contains(callback))
				{
					call(callback);
				}
			}
			foreach (TCallback callback in _onceListeners.ToArray())
			{
				if (_onceListeners.Remove(callback))
				{
					call(callback);
				}
			}
		}
	}

	public class Signal : BaseSignal<Action>
	{
		public void Dispatch()
		{
			dispatch(callback => callback());
		}
	}

	public class Signal<T> : BaseSignal<Action<T>>
	{
		public void Dispatch(T t)
		{
			dispatch(callback => callback(t));
		}
	}

	public class Signal<T, U> : BaseSignal<Action<T, U>>
	{
		public void Dispatch(T t, U u)
		{
			dispatch(callback => callback(t, u));
		}
	}
}
