/*
 * Waits for a set of named tasks and then invokes the onComplete callback with a Core.DataEvent
 * carrying the last completed name and onCompleteParams. The callback runs immediately or is
 * queued through Loom.QueueOnMainThread. waitForEventDispatch adds a task named after an event
 * type and completes it on the first dispatch. onComplete has to be assigned before the count
 * reaches zero.
 */
using Lanmefen.Util;
using System;
using System.Collections.Generic;
using Console = System.Console;

namespace Slingshot.Game
{
	public class Barrier
	{
		public Barrier()
		{
			_pendingTasks = new List<string>();
			_onCompleteParams = new List<object>();
		}

		public uint remainingTaskCount
		{
			get { return (uint)_pendingTasks.Count; }
		}
		
		public void addPendingTask(string task)
		{
			// Duplicate names are kept once, so adding "x" twice needs a single completion.
			if(_pendingTasks.IndexOf(task) < 0)
			{
				_pendingTasks.Add(task);
			}
		}

		public void waitForEventDispatch(string eventType, strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher eventDispatcher)
		{
			addPendingTask(eventType);
			eventDispatcher.AddListener(eventType, onEventDispatched);
		}

		void onEventDispatched(strange.extensions.dispatcher.eventdispatcher.api.IEvent event_)
		{
			// Removes itself, so a repeated dispatch of the same event does not complete the task
			// again.
			event_.target.RemoveListener(event_.type, onEventDispatched);
			completePendingTask(event_.type as string);
		}

		public void completePendingTask(string task, bool queueOnMainThread = true)
		{
			int i = _pendingTasks.IndexOf(task);
			// Unknown names are ignored, but the zero check still runs. Completing any name while
			// nothing is pending invokes onComplete again.
			if(i >= 0)
			{
				_pendingTasks.RemoveAt(i);
			}
			if(_pendingTasks.Count == 0)
			{
                Action deferredHandler = () => {
                        // _onCompleteParams is read when the handler runs, so a queued handler
                        // sees any later assignment.
                        Core.DataEvent onCompleteEvt = new Core.DataEvent(task, false, _onCompleteParams);
                        _onComplete(onCompleteEvt);
				};

                if (queueOnMainThread)
                    Loom.QueueOnMainThread(deferredHandler);
                else
                    deferredHandler();
			}
		}

		public strange.extensions.dispatcher.eventdispatcher.api.EventCallback onComplete
		{
			set { _onComplete = value; }
		}

		public List<object> onCompleteParams
		{
			set { _onCompleteParams = value; }
		}
		
		private List<string> _pendingTasks;
		private strange.extensions.dispatcher.eventdispatcher.api.EventCallback _onComplete;
		private List<object> _onCompleteParams;
	}
}
