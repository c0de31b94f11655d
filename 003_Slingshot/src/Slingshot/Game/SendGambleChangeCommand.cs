/*
 * Records a gamble result in the save deltas: it reads the bonus mode id and the GambleResult from
 * the event dictionary, hands them to the SaveDeltaHelper and batches the change. GambleMediator
 * dispatches an event of this name carrying a copy of the model's gameInfo plus "gamble_result",
 * so bonusModeId comes from gameInfo when it holds one.
 */
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Save;
using strange.extensions.command.impl;
using calvetra.cascade.proto;
using calvetra.cascade.award;

namespace Slingshot.Game
{
    public class SendGambleChangeCommand : EventCommand
    {
        public const string EVENT = "SendGambleChangeCommand";
        public const string GAMBLE_RESULT = "gamble_result";

        private GambleResult _gambleResult;
        private SaveDeltaHelper _saveHelper;
        private string _bonusModeId;

        public SendGambleChangeCommand(SaveDeltaHelper saveHelper)
        {
            _saveHelper = saveHelper;
        }

        public override void Execute()
        {
            var data = evt.data as Dictionary<string, object>;

            // Both keys are optional; an absent key leaves the field at its previous value, which
            // is null on a new instance.
            if (data.ContainsKey("bonusModeId"))
            {
                _bonusModeId = data["bonusModeId"].ToString();
            }

            if (data.ContainsKey(GAMBLE_RESULT))
            {
                // The stored value must be a GambleResult, or the cast throws.
                _gambleResult = (GambleResult)data[GAMBLE_RESULT];
            }

            _saveHelper.beginGambleChange(_bonusModeId, _gambleResult);
            _saveHelper.batchChange();
        }
    }
}
