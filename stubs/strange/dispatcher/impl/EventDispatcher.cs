// Stand-in for StrangeIoC's EventDispatcher and its event object (TmEvent).
using System;
using System.Collections.Generic;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace strange.extensions.dispatcher.eventdispatcher.impl
{
	/// <summary>The event a dispatcher makes when the data dispatched is not an IEvent itself.</summary>
	public class TmEvent : IEvent
	{
		public TmEvent(object type, IEventDispatcher target, object data)
		{
			this.type = type;
			this.target = target;
			this.data = data;
		}

		public object type { get; set; }
		public IEventDispatcher target { get; set; }
		public object data { get; set; }
	}

	/// <summary>
	/// Dispatch first triggers the triggerables (the context's command binder), then calls the
	/// listeners of the key in the order they were added.
	/// </summary>
	public class EventDispatcher : IEventDispatcher, ITriggerProvider, ITriggerable
	{
		private readonly Dictionary<object, List<Delegate>> _listeners = new Dictionary<object, List<Delegate>>();
		private readonly List<ITriggerable> _triggerables = new List<ITriggerable>();

		public int Triggerables
		{
			get { return _triggerables.Count; }
		}

		public void AddTriggerable(ITriggerable target)
		{
			if (!_triggerables.Contains(target))
			{
				_triggerables.Add(target);
			}
		}

		public void RemoveTriggerable(ITriggerable target)
		{
			_triggerables.Remove(target);
		}

		public void Dispatch(object eventType)
		{
			Dispatch(eventType, null);
		}

		/// <summary>
		/// An IEvent given as the key is dispatched under its own type; an IEvent given as the data
		/// is passed on as the event.
		/// </summary>
		public void Dispatch(object eventType, object data)
		{
			IEvent evt = eventType as IEvent;
			if (evt != null)
			{
				eventType = evt.type;
			}
			else
			{
				evt = data as IEvent ?? new TmEvent(eventType, this, data);
			}

			foreach (ITriggerable triggerable in _triggerables.ToArray())
			{
				triggerable.Trigger(eventType, evt);
			}

			List<Delegate> list;
			if (!_listeners.TryGetValue(eventType, out list))
			{
				return;
			}
			foreach (Delegate callback in list.ToArray())
			{
				// One removed by an earlier listener of this dispatch is not called.
				if (!list.Contains(callback))
				{
					continue;
				}
				EventCallback withEvent = callback as EventCallback;
				if (withEvent != null)
				{
					withEvent(evt);
				}
				else
				{
					((EmptyCallback)callback)();
				}
			}
		}

		public bool Trigger<T>(object data)
		{
			return Trigger(typeof(T), data);
		}

		public bool Trigger(object key, object data)
		{
			Dispatch(key, data);
			return true;
		}

		public void AddListener(object evt, EventCallback callback)
		{
			add(evt, callback);
		}

		public void AddListener(object evt, EmptyCallback callback)
		{
			add(evt, callback);
		}

		public void RemoveListener(object evt, EventCallback callback)
		{
			remove(evt, callback);
		}

		public void RemoveListener(object evt, EmptyCallback callback)
		{
			remove(evt, callback);
		}

		public bool HasListener(object evt, EventCallback callback)
		{
			return has(evt, callback);
		}

		public bool HasListener(object evt, EmptyCallback callback)
		{
			return has(evt, callback);
		}

		private void add(object evt, Delegate callback)
		{
			List<Delegate> list;
			if (!_listeners.TryGetValue(evt, out list))
			{
				_listeners[evt] = list = new List<Delegate>();
			}
			if (!list.Contains(callback))
			{
				list.Add(callback);
			}
		}

		private void remove(object evt, Delegate callback)
		{
			List<Delegate> list;
			if (_listeners.TryGetValue(evt, out list))
			{
				list.Remove(callback);
			}
		}

		private bool has(object evt, Delegate callback)
		{
			List<Delegate> list;
			return _listeners.TryGetValue(evt, out list) && list.Contains(callback);
		}
	}
}
