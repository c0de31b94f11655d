/*
 * Holds the ordered action ids a listener waits for. Equals compares ids by position.
 * hasActionQueueData only checks that each id is present, in any order. getDataSequenceCompleted
 * collects the first recorded entry for each of its ids.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Slingshot.Game
{
	public class ActionsQueueListenerSequence 
	{
		List<string> _actions = new List<string>();

		public List<string> actions
		{
			get { return _actions; }
		}

		public void add(string action)
		{
			_actions.Add(action);
		}

		public override bool Equals(object obj)
		{
			List<string> actions = (obj as ActionsQueueListenerSequence).actions;

			if(_actions == null || actions == null || actions.Count != _actions.Count)
			{
				return false;
			}
			// Order matters here: [a,b] does not equal [b,a].
			for(int i = 0; i < _actions.Count; ++i)
			{
				if( !actions[i].Equals(_actions[i]))
				{
					return false;
				}
			}
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public bool containsAction(string action)
		{
			return _actions.Contains(action);
		}

		/// <summary>
		/// Ignores order and repeats. An empty id list returns true.
		/// </summary>
		public bool hasActionQueueData(ActionsQueueDataSequence dataSeq)
		{
			for(int i = 0; i < _actions.Count; ++i)
			{
				if(!dataSeq.containsAction(_actions[i]))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Returns true for any input.
		/// </summary>
		public bool hasActionQueueDataInSequence(ActionsQueueDataSequence dataSeq){
			return true;
		}

		public ActionsQueueDataSequence getDataSequenceCompleted(ActionsQueueDataSequence dataSeq)
		{
			ActionsQueueDataSequence actionDataSeq = new ActionsQueueDataSequence();
			// Walks its own ids in order, so an id listed twice adds its entry twice.
			foreach(string action in _actions)
			{
				if(dataSeq.containsAction(action))
				{
					actionDataSeq.add(dataSeq.getDataFromAction(action));
				}
			}
			return actionDataSeq;
		}
	}
}
