/*
 * Reads a bonus-mode change event's data dictionary into fields and exposes them as read-only
 * properties. It also uses the injected config model to find the bonus mode's parent slot and that
 * slot's suite. Subclasses call this Execute first, then read the properties to build their own
 * save change.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.command.impl;
using Slingshot.Game;
using Slingshot.Save;

namespace Slingshot.Game
{
	public class BaseBonusModeChangeCommand : EventCommand
	{
		public const string DATA_BONUS_MODE_ID    = "bonusModeId";
		public const string DATA_BONUS_MODE_SUBTYPE    = "bonusModeSubtype";
		public const string COMMIT_AWARD    = "commitAward";

		private string _bonusModeId;
		private string _modeSubType;
		private bool _commitAward;
		private string _parentMode;
		private string _parentSuite;
		
		public BaseBonusModeChangeCommand()
		{
		}

		[Inject]
		public CascadeConfigModel cascadeConfigModel { get; set; }

		[Inject]
		public SaveDeltaHelper saveHelper { get; set; }
		
		public override void Execute()
		{
	        // evt.data must be a Dictionary<string, object>, because the as cast gives null for
	        // any other type. A missing id or subtype key becomes an empty string.
	        Dictionary<string, object> data = evt.data as Dictionary<string, object>;

	        _bonusModeId = data.ContainsKey(DATA_BONUS_MODE_ID) ? data[DATA_BONUS_MODE_ID].ToString() : string.Empty;
	        _modeSubType = data.ContainsKey(DATA_BONUS_MODE_SUBTYPE) ? data[DATA_BONUS_MODE_SUBTYPE].ToString() : string.Empty;

	        // The parent slot is looked up from the bonus id, and the suite is then looked up from
	        // that slot, so the two lookups must stay in this order.
	        _parentMode = cascadeConfigModel.getParentSlotIdForBonusMode(_bonusModeId);
	        _parentSuite = cascadeConfigModel.getSuiteForSlot(_parentMode).id;

	        bool outVal;
	        // The value is turned into a string and parsed case-insensitively. For example, "True"
	        // gives true, while "1", an unrecognised string or a missing key leaves commitAward
	        // false.
	        Boolean.TryParse(data.ContainsKey(COMMIT_AWARD) ? data[COMMIT_AWARD].ToString() : "false", out outVal);
	        _commitAward = outVal;
	    }
		
		public string bonusModeId
		{
			get{return _bonusModeId;}
		}

		public string parentMode
		{
			get {return _parentMode;}
		}

		public string parentSuite
		{
			get {return _parentSuite;}
		}
		
		public bool commitAward{
			get {
				return _commitAward;
			}
		}
		
		public string modeSubType{
			get {
				return _modeSubType;
			}
		}
	}
}
