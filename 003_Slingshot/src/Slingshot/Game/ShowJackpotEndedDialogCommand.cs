/*
 * Opens the jackpot ended dialog from a dictionary payload. It looks up the slot by "slotId",
 * takes the jackpot from "jackpotDetails", and parses the optional "amIWinner" flag and
 * "coinBoosterMultiplier". The view is created, set up with the slot's unlock state and those
 * values, and handed to the dialog manager's openDialogInBack.
 */
using strange.extensions.command.impl;
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Display;

namespace Slingshot.Game
{
    public class ShowJackpotEndedDialogCommand : EventCommand
    {
        private calvetra.cascade.jackpot.Jackpots.Jackpot jackpot;
        private SlotModel _slotModel;

        public ShowJackpotEndedDialogCommand()
        {
           
        }

        [Inject]
        public MainViewManager  _mainViewManager { get; set; }

        [Inject]
        public PlayerStatsModel _playerModel { get; set; }

        public override void Execute()
        {
            var results = evt.data as Dictionary<string, object>;
            if (results.ContainsKey("slotId"))
            {
                var slotId = results["slotId"].ToString();
                _slotModel = _playerModel.getSlot(slotId);
            }
            if (results.ContainsKey("jackpotDetails"))
            {
                jackpot = (calvetra.cascade.jackpot.Jackpots.Jackpot)results["jackpotDetails"];
            }

            var amIWinner = false;
            if (results.ContainsKey("amIWinner"))
            {
                // Parsed from the value's string form, so a bool true or the text "true" both give
                // true. An unparsable value leaves false.
                bool.TryParse(results["amIWinner"].ToString(), out amIWinner);
            }

    	    uint coinBoosterMultiplier = 0;
            if(results.ContainsKey("coinBoosterMultiplier"))
            {
                // A missing or unparsable value leaves 0; for example "3" gives 3, but "-1" fails
                // to parse as uint and gives 0.
                uint.TryParse(results["coinBoosterMultiplier"].ToString(), out coinBoosterMultiplier);
            }


            var jackpotEndedDialogView = DisplayElementUtils.createView<JackpotEndedDialogView>("emptyView");
            // Reads isUnlocked from the slot found by "slotId", so that key must be present and
            // resolvable.
            jackpotEndedDialogView.setupJackpotEndedView(
                    _slotModel.isUnlocked, jackpot, amIWinner, coinBoosterMultiplier
                    );

            _mainViewManager.dialogManager.openDialogInBack(jackpotEndedDialogView);
        }
    }
}
