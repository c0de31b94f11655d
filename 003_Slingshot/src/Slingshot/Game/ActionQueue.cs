using System.Collections.Generic;
using Slingshot.Core;

namespace Slingshot.Game
{
	/// <summary>
	/// Only the head action is ticked. The rest wait in order, and each starts when the one before
	/// it is removed.
	/// </summary>
	public class ActionQueue : ITickHandler
	{
		public ActionQueue()
		{
		}
		
		/** Get the number of actions in the queue. */
		public int length
		{
			get { return _actions.Count; }
		}
		
		/** Get total duration of all actions in queue, in milliseconds. */
		public uint timeRemaining
		{
			get
			{
				uint total = 0;
				foreach (IAction anAction in _actions)
				{
					total += anAction.timeRemaining;
				}
				return total;
			}
		}
		
		/** Get the first action in the queue. */
		public IAction head
		{
			get
			{
				IAction head;
				if (_actions.Count > 0)
				{
					IAction anAction = _actions[0];
					head = anAction;
				}
				else
				{
					head = null;
				}
				return head;
			}
		}
		
		/** Add an action to the end of the queue. */
		public void enqueue(IAction action)
		{
			foreach (IAction anAction in _actions)
			{
				if (anAction.id == action.id)
				{
					return;
				}
			}
			
			action.queue = this;
			
			_actions.Add(action);
			
			if (_actions.Count == 1)
			{
				action.start();
			}
		}
		
		/** Ticks the first action and removes and disposes it once done. */
		public void onTick(uint deltaMs)
		{
			
			if (_actions.Count > 0)
			{
				IAction anAction = _actions[0];
				anAction.onTick(deltaMs);
				
				if (anAction.done)
				{
					dequeueIndex(0);
					anAction = null;
				}
			}
		}
		
		/** Removes and calls dispose on an action by index. */
		protected void dequeueIndex(int index)
		{
			_actions[index].Dispose();
			_actions.RemoveRange(index, 1);

			if (index == 0 && _actions.Count > 0)
			{
				_actions[0].start();
			}
		}
		
		/** Calls dispose on and removes all actions currently in the queue. */
		public void clearQueue()
		{
			int i;
			int n;
			n = _actions.Count;
			for (i = 0; i < n; i++)
			{
				_actions[i].Dispose();
			}
			_actions = new List<IAction>();
		}
		
		/// <summary>
		/// Returns the live list. Changing it bypasses the duplicate check and the start logic.
		/// </summary>
		public List<IAction> actions
		{
			get
			{
				return _actions;
			}
		}
		
		private List<IAction> _actions = new List<IAction>();
	}
}
