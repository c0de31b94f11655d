using System;
using System.Collections.Generic;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
    /// <summary>
    /// Hands the spin result to the player tournament model when the TournamentsContextEvent_HANDLE_SLOT_SPIN_DONE
    /// event type is caught.
    /// </summary>
    public class TournamentPostSlotSpinCommand : EventCommand
    {
        private PlayerTournamentModel _playerTournamentModel;

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="playerTournamentModel"></param>
        public TournamentPostSlotSpinCommand(PlayerTournamentModel playerTournamentModel)
        {
            _playerTournamentModel = playerTournamentModel;
        }

        /// <summary>
        /// Executes the TournamentPostSlotSpinCommand
        /// </summary>
        public override void Execute()
        {
            TournamentsContextEvent evt = this.evt as TournamentsContextEvent;
            Dictionary<string, object> evtParams = evt.data as Dictionary<string, object>;
            String slotId;
            double coinsWon;
            uint betAmount;

            // This was being raised by other events
            if(evtParams.ContainsKey("slotId") && evtParams.ContainsKey("coinsWon") && evtParams.ContainsKey("betAmount"))
            {
                slotId = evtParams["slotId"] as String;
                // Unboxing casts: coinsWon must be a boxed double and betAmount a boxed uint, or
                // the cast throws.
                coinsWon = (double)evtParams["coinsWon"];
                betAmount = (uint)evtParams["betAmount"];

                _playerTournamentModel.handleSpin(slotId, coinsWon, betAmount);
            }
        }
    }
}
