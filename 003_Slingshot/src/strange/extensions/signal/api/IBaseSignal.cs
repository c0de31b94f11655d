/*
 * Untyped signal contract: dispatch an argument array to listeners added permanently or once,
 * remove them, and report parameter types.
 */
using System;
using System.Collections.Generic;

namespace strange.extensions.signal.api
{
	public interface IBaseSignal
    {
        void Dispatch(object[] args);
		void AddListener(Action<IBaseSignal, object[]> callback);
		void AddOnce(Action<IBaseSignal, object[]> callback);
		void RemoveListener(Action<IBaseSignal, object[]> callback);
		void RemoveAllListeners ();
        List<Type> GetTypes();
    }
}
