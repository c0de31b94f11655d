/*
 * Saves one free-spin bonus spin. After the base command runs, it reads the awards list and the
 * retrigger count from the event, records them through the inherited save helper and then batches
 * the change.
 */
using System.Collections.Generic;
using calvetra.cascade.award;
using Slingshot.Audio;
using Slingshot.Audio.Config;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Save;
using UnityEngine;

namespace Slingshot.Game
{
    public class SendFreeSpinBonusSpinChangeCommand : BaseBonusModeChangeCommand
    {
        public static string EVENT = "SendFreeSpinBonusSpinChangeCommand";
        public static string AWARDS = "awards";
        public static string RETRIGGER = "retrigger";

        private List<Award> _awards;
        private uint _retriggerAmount;

        public override void Execute()
        {
            base.Execute();

			var data = evt.data as Dictionary<string, object>;
            // A missing "awards" key gives an empty list, which is still saved; a value that is
            // not a List<Award> becomes null, and the method returns without saving.
            _awards = data.ContainsKey(AWARDS) ? data[AWARDS] as List<Award> : new List<Award>();
            // The retrigger count is parsed from its string form, e.g. a boxed 2 becomes "2" and
            // then 2. An absent key means 0, and a non-numeric value makes uint.Parse throw.
            _retriggerAmount = data.ContainsKey(RETRIGGER) ? uint.Parse(data[RETRIGGER].ToString()) : 0;

            if (_awards == null)
            {
                return;
            }

			saveHelper.beginFreeSpinBonusSpinChange(parentMode, parentSuite, bonusModeId, _awards, _retriggerAmount);
			saveHelper.batchChange();
        }
    }
}
