/*
 * Saves a free-spin dice roll: it copies both die results and the diamond cost from the event into
 * a SendFreeSpinDiceRollData, passes them to the inherited save helper and then batches the
 * change.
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
    public class SendFreeSpinDiceRollChangeCommand : BaseBonusModeChangeCommand
    {
        public static string EVENT = "SendFreeSpinDiceRollChangeCommand";
        public static string DIE_RESULT_1 = "dieResult1";
        public static string DIE_RESULT_2 = "dieResult2";
        public static string DIAMOND_COST = "diamondCost";

        public override void Execute()
        {
            base.Execute();

			var data = evt.data as Dictionary<string, object>;
            SendFreeSpinDiceRollData diceRollData;
            diceRollData = new SendFreeSpinDiceRollData();

			// All three keys are required, and unboxing with (uint) needs each value boxed exactly
			// as a uint; a missing key or a boxed int throws.
			diceRollData.dieResult1 = (uint)data[DIE_RESULT_1];
			diceRollData.dieResult2 = (uint)data[DIE_RESULT_2];
			diceRollData.diamondCost = (uint)data[DIAMOND_COST];

            // The change is begun before batchChange is called, the same order the other save
            // commands here use.
            saveHelper.beginFreeSpinDiceRollChange(parentMode, parentSuite, bonusModeId, diceRollData.dieResult1, diceRollData.dieResult2, diceRollData.diamondCost);
            saveHelper.batchChange();
        }
    }
}
