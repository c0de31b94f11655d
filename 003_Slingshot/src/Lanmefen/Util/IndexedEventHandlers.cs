/*
 * Keeps a list of callbacks for each key. Register appends a callback, and Dispatch calls a key's
 * callbacks in the order they were registered, passing the given value. Deregister removes one
 * occurrence and drops the key once its list is empty. A callback registered twice runs twice.
 */
using System;
using System.Collections.Generic;

namespace Lanmefen.Util
{
	public class IndexedEventHandlers<TIndexKey, TEventHandler>
	{
		private readonly
			Dictionary<TIndexKey, List<Action<TEventHandler>>>
				m_dictionaryOfEvents = new
			           Dictionary<TIndexKey, List<Action<TEventHandler>>>();

		public void Register(TIndexKey key, Action<TEventHandler> callback)
		{
			if (callback == null)
				throw new ArgumentNullException("callback");
			if (!m_dictionaryOfEvents.ContainsKey(key) ||
			    m_dictionaryOfEvents[key] == null)
				m_dictionaryOfEvents[key] = new List<Action<TEventHandler>>();
			m_dictionaryOfEvents[key].Add(callback);
		}

		public void Dispatch(TIndexKey key, TEventHandler value)
		{
			if (m_dictionaryOfEvents.ContainsKey(key))
			{
				List<Action<TEventHandler>> callbacks =
					m_dictionaryOfEvents[key];
				if (callbacks != null)
				{
					// Callbacks must not register or deregister under the key being dispatched,
					// because changing a List while foreach walks it throws.
					foreach (var callback in callbacks)
						callback(value);
				}
			}
		}
		
		public void Deregister(TIndexKey key, Action<TEventHandler> callback)
		{
			if (callback == null)
				throw new ArgumentNullException("callback");
			if (!m_dictionaryOfEvents.ContainsKey(key))
				return;
			if (m_dictionaryOfEvents[key] != null)
				m_dictionaryOfEvents[key].Remove(callback);

			if ((m_dictionaryOfEvents[key] == null) ||
			    (m_dictionaryOfEvents[key].Count == 0))
				m_dictionaryOfEvents.Remove(key);
		}
	}
}
