/*
 * Counts added against completed tasks. Each completion that brings the two counts level invokes
 * onComplete with a Core.DataEvent of type "CountBarrier", either immediately or queued through
 * Loom.QueueOnMainThread.
 */
using Lanmefen.Util;
using System;
using System.Collections.Generic;

namespace Slingshot.Game
{
	public class CountBarrier
	{
		public int remainingTaskCount 
		{ 
			get 
			{ 
				// This can go negative: with 2 added and 3 completed it is -1, and the third
				// completion does not fire.
				return _numPendingTasks - _numCompletedTasks;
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
	
		public void addPendingTask()
		{
			_numPendingTasks++;
		}
		
		public void completePendingTask(bool queueOnMainThread = true)
		{
			_numCompletedTasks++;
			// The counts are never reset, so adding and completing further tasks after a fire
			// fires again.
			if(remainingTaskCount == 0)
			{
				Action deferredHandler = () => 
				{
					Core.DataEvent onCompleteEvt = new Core.DataEvent("CountBarrier", false, _onCompleteParams);
					_onComplete(onCompleteEvt);
				};
				
				if (queueOnMainThread)
					Loom.QueueOnMainThread(deferredHandler);
				else
					deferredHandler();
			}
		}
		
		private int _numPendingTasks;
		private int _numCompletedTasks;
		private strange.extensions.dispatcher.eventdispatcher.api.EventCallback _onComplete;
		private List<object> _onCompleteParams;
	}
}
