/*
 * Keeps an ordered, bounded list of dispatched action entries and finds them by action id.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Slingshot.Game
{
	public class ActionsQueueDataSequence 
	{
		List<ActionQueueData> _actionData = new List<ActionQueueData>(20);

		public void add(ActionQueueData data)
		{
			// Capacity is 20 from construction, so the list never grows. The 21st add drops the
			// oldest entry before appending.
			if(_actionData.Count != _actionData.Capacity)
			{
				_actionData.Add(data);
			}
			else
			{
				_actionData.RemoveAt(0);
				_actionData.Add(data);
			}
		}

		public bool containsAction(string action)
		{
			foreach(ActionQueueData data in _actionData)
			{
				if(data.actionId == action)
				{
					return true;
				}
			}
			return false;
		}
	
		/// <summary>
		/// Returns the oldest entry with this id, or null. Later entries with the same id are never
		/// returned.
		/// </summary>
		public ActionQueueData getDataFromAction(string action)
		{
			foreach(ActionQueueData data in _actionData)
			{
				if(data.actionId == action)
				{
					return data;
				}
			}
			return null;
		}

		public void removeAllActions()
		{
			_actionData.Clear();
		}
	}
}
