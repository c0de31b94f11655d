/*
 * Stands in for a view's event handler until the real one exists: it stores listeners per event
 * type and records triggered events instead of dispatching them. copyEventsToEventHandler then
 * registers every stored listener on the real handler, clears its own listeners, and replays the
 * recorded events in order before clearing the record. The proxy never invokes a callback itself.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Display
{
    public class ViewEventHandlerProxy : IViewEventHandler, IViewEventHandlerProxy
    {
        private Dictionary<string, List<EventCallback>> _callbacksByEventType;			// callback delegate list, keyed by event type
        private List<Slingshot.Core.DataEvent> _triggeredEvents;												// Helps us replicate dispatcher.Dispatch() in triggerEvent;

        public ViewEventHandlerProxy ()
        {
            _callbacksByEventType = new Dictionary<string, List<EventCallback>> ();
            _triggeredEvents = new List<Slingshot.Core.DataEvent> ();
        }

        public void copyEventsToEventHandler (IViewEventHandler handler)
        {
            // Copy listeners
            foreach (var key in _callbacksByEventType) {
                // Snapshot of this event type's callbacks, registered on the handler in their
                // stored order.
                var listenersToCopy = new List<EventCallback> ();
                foreach (var callback in _callbacksByEventType[key.Key]) {
                    listenersToCopy.Add (callback);
                }

                foreach (var listener in listenersToCopy) {
                    handler.addListener (key.Key, listener);
                }
            }

            // Copy triggered events
            unbindAllEvents ();
            // Replayed after the listeners were moved, so the handler's copies can receive them.
            // Each replay passes the recorded DataEvent itself as data, with bubbles false and
            // clearData true, whatever the original call used.
            for (var i = 0; i < _triggeredEvents.Count; i++)
                handler.triggerEvent (_triggeredEvents[i].type as string, _triggeredEvents[i], false, true);
            _triggeredEvents.Clear ();
        }

        #region IViewEventHandler implementation

        public void addListener (string eventType, EventCallback callback)
        {
            // Creates the list on first use; a callback already in the list is not added a second
            // time.
            if (!_callbacksByEventType.ContainsKey (eventType)) {
                var newListenersList = new List<EventCallback> ();
                _callbacksByEventType.Add (eventType, newListenersList);
            }
            var callbacks = _callbacksByEventType [eventType];
            if (callbacks.IndexOf (callback) == -1) {
                callbacks.Add (callback);
            }
        }

        public void removeListener (string eventType, EventCallback callback)
        {
            // An unknown event type falls through to an empty list, so removal does nothing; a
            // list emptied here stays in the dictionary.
            var callbacks = new List<EventCallback> ();
            if (_callbacksByEventType.ContainsKey (eventType)) {
                callbacks = _callbacksByEventType[eventType];
            };

            if (callbacks.Count > 0) {
                var index = callbacks.IndexOf (callback);
                if (index > -1) {
                    callbacks.RemoveAt (index);
                }
            }
        }

        public bool hasBoundEvent (string eventType)
        {
            // A type whose list was emptied by removeListener reports false, because only the
            // callback count is checked.
            var callbacks = new List<EventCallback> ();
            if (_callbacksByEventType.ContainsKey (eventType)) {
                foreach (var c in _callbacksByEventType[eventType])
                    callbacks.Add (c);
            };

            return (callbacks.Count > 0);
        }

        public void unbindAllEvents ()
        {
            _callbacksByEventType.Clear ();
        }

        public void triggerEvent (string eventType, object data = null, bool bubbles = false, bool clearData = true)
        {
            // Write down events that are triggered without a listener and call them once we copy the event handler
            _triggeredEvents.Add (new Slingshot.Core.DataEvent (eventType, bubbles, data));
        }

        #endregion

    }
}
