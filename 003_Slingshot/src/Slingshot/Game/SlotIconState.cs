/*
 * Holds six on/off flags for a slot icon, keyed by the SlotState constants and all starting false.
 * Unknown names read as false and are ignored on write. The callback fires only when a known flag
 * actually changes value, and it receives that flag's name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Assets;

namespace Slingshot.Game
{
	public class SlotIconState
	{
		private Dictionary<string, bool> _states = new Dictionary<string, bool>()
		{
			{SlotState.IS_LOCKED, false},
			{SlotState.IS_DOWNLOADABLE, false},
			{SlotState.IS_DOWNLOADING, false},
			{SlotState.IS_TOURNAMENT_RUNNING, false},
			{SlotState.IS_LIMITED_TIME, false},
			{SlotState.IS_JACKPOT_RUNNING, false}
		};

		public Action<string> onStateChanged;

		public SlotIconState (Action<string> stateChangeCallback = null) 
		{
			onStateChanged = stateChangeCallback;
		}

		public bool getState(string stateName)
		{
			if(_states.ContainsKey(stateName))
				return _states[stateName];

			return false;
		}

		public void setState(string stateName, bool value) 
		{
			if(_states.ContainsKey(stateName))
			{
				if(_states[stateName] != value)
				{
					_states[stateName] = value;
					if(onStateChanged != null)
						onStateChanged(stateName);
				}
			}
		}
	}
}
