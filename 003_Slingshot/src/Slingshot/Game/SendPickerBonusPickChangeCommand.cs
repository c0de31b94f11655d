/*
 * Records one picker-bonus pick as a save change. The base Execute fills in the bonus mode, parent
 * mode and suite. This Execute parses the level, index, choice, advance flag and award list from
 * the same event data. It passes them to the save helper and then batches the change.
 */
using System.Collections.Generic;
using Slingshot.Game;
using Slingshot.Save;
using UnityEngine;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
    public class SendPickerBonusPickChangeCommand : BaseBonusModeChangeCommand
	{
		public const string EVENT   = "SendPickerBonusPickChangeCommand";
		public const string PICKER_LEVEL   = "level";
		public const string PICKER_INDEX   = "index";
		public const string PLAYER_CHOICE   = "choice";
		public const string IS_ADVANCE = "advance";
		public const string AWARDS    = "awards";
				
		private uint _pickerLevel;
        private uint _pickerIndex;
        private uint _playerChoice;
        private bool _advance;
		
		private SaveDeltaHelper _saveHelper;
		private List<PickerAward> _awards;

		/// <summary>
		/// Only the helper is stored, and Execute uses this _saveHelper field rather than the
		/// injected base property.
		/// </summary>
		public SendPickerBonusPickChangeCommand(SaveDeltaHelper saveHelper, CascadeConfigModel cascadeConfigModel)
		{
			_saveHelper = saveHelper;
		}

        public override void Execute()
		{
			// Must run first, because parentMode, parentSuite and bonusModeId below are set by it.
			base.Execute();
			
			Dictionary<string, object> data = evt.data as  Dictionary<string, object>;
			
            uint outVal;
            // uint.TryParse sets outVal to 0 when parsing fails. A missing key, a negative value
            // such as "-1" or a non-numeric string therefore gives 0.
            uint.TryParse(data.ContainsKey(PICKER_LEVEL) ? data[PICKER_LEVEL].ToString() : "0",out outVal);
            _pickerLevel = outVal;
            
            uint.TryParse(data.ContainsKey(PICKER_INDEX) ? data[PICKER_INDEX].ToString() : "0",out outVal);
            _pickerIndex = outVal;
            
            uint.TryParse(data.ContainsKey(PLAYER_CHOICE) ? data[PLAYER_CHOICE].ToString() : "0",out outVal);
            _playerChoice = outVal;

            bool outBool;
            bool.TryParse(data.ContainsKey(IS_ADVANCE) ? data[IS_ADVANCE].ToString() : "false", out outBool);
			_advance = outBool;
            
            _awards = new List<PickerAward>();
            // The value must be a List<PickerAward>. Any other type, or a missing key, leaves
            // _awards null.
            _awards = data.ContainsKey(AWARDS) ? data[AWARDS] as List<PickerAward> : null;
            
			_saveHelper.beginPickerBonusPickChange(parentMode, parentSuite, bonusModeId, _pickerLevel, _pickerIndex, _playerChoice, _advance, _awards);
			// batchChange is called after the pick change has begun, so the two calls must stay in
			// this order.
			_saveHelper.batchChange();
        }
    }
}
