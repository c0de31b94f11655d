/*
 * Records dispatched actions with optional data, and calls back listeners once all the action ids
 * they wait for have been dispatched. dispatchAction appends to one shared, bounded sequence and
 * then checks only the listeners whose id list includes the new id. When a listener's ids are all
 * present, its callback gets the matching entries and the whole recorded sequence is cleared. A
 * listener stays registered after firing until removeListener drops it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

namespace Slingshot.Game
{
	public class ActionQueueData
	{
		public string actionId;
		public System.Object data;
	}

	public class ActionsQueue 
	{
		ActionsQueueDataSequence _listOfActions = new ActionsQueueDataSequence();
		List<ActionListener> _listOfListeners = new List<ActionListener>(100);

		private struct ActionListener
		{
			public ActionsQueueListenerSequence actions;
			public Action<ActionsQueueDataSequence> callback;
			public bool inSequence; // not yet used
		}

		public void dispatchAction(string actionId, object data = null)
		{
			ActionQueueData aqdata = new ActionQueueData();
			aqdata.actionId = actionId;
			aqdata.data = data;
			_listOfActions.add(aqdata);

		    checkActionCompleteFromDispatch(aqdata);
		}

		void checkActionCompleteFromDispatch(ActionQueueData data)
		{
			// Iterates a snapshot, so a callback may add or remove listeners without breaking the
			// loop.
			foreach(ActionListener actionListener in _listOfListeners.ToArray())
			{
				if(actionListener.actions.containsAction(data.actionId))
				{
					bool allFound = false;

					allFound =  actionListener.actions.hasActionQueueData(_listOfActions);
					if(allFound)
					{
						dispatchCallback(actionListener);                        
						// After one listener fires, the sequence is empty, so no later listener in
						// this loop can fire for the same dispatch.
						_listOfActions.removeAllActions();
					}
				}
			}
		}

		/// <summary>
		/// Returns false, so addListener always takes the registering branch.
		/// </summary>
		bool checkActionCompleteFromActions(ActionListener actionListener)
		{
			return false;
		}

		/// <summary>
		/// The callback receives a new sequence holding the first recorded entry for each id the
		/// listener waits for.
		/// </summary>
		void dispatchCallback(ActionListener listener)
		{
			if (listener.callback == null)
				return;

			listener.callback(
			                  listener.actions.getDataSequenceCompleted(_listOfActions)
			                 );
		}

		public void addListener(ActionsQueueListenerSequence actions, Action<ActionsQueueDataSequence> callback=null, bool inSequence=false)
		{
			ActionListener al;
			al.actions = actions;
			al.callback = callback;
			al.inSequence = inSequence;

			if(checkActionCompleteFromActions(al))
			{
				dispatchCallback(al);
			}
			else
			{
				_listOfListeners.Add(al);
			}
		}

		/// <summary>
		/// Matching uses ActionsQueueListenerSequence.Equals (same ids in the same order), and only
		/// the first match is removed.
		/// </summary>
		public void removeListener(ActionsQueueListenerSequence actions)
		{
			foreach(ActionListener actionListener in _listOfListeners.ToArray())
			{
				if(actions.Equals(actionListener.actions))
				{
					_listOfListeners.Remove(actionListener);
					break;
				}
			}
		}
	}
}
