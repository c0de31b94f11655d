using System;
using System.Collections.Generic;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
    /// <summary>
    /// Hands the gamble result to the player tournament model when the TournamentsContextEvent_HANDLE_GAMBLE_DONE
    /// event type is caught and carries a slotId and a balanceChange.
    /// </summary>
    public class TournamentPostGambleGameCommand : EventCommand
    {
        private PlayerTournamentModel _playerTournamentModel;

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="playerTournamentModel"></param>
        public TournamentPostGambleGameCommand(PlayerTournamentModel playerTournamentModel)
        {
            _playerTournamentModel = playerTournamentModel;
        }

        /// <summary>
        /// Executes the TournamentPostGambleGameCommand
        /// </summary>
        public override void Execute()
        {
            Dictionary<string, object> evtParams = evt.data as Dictionary<string, object>;
            String slotId = String.Empty;
            float balanceChange = 0;

            // Both keys are required; the gamble is ignored otherwise.
            if (evtParams.ContainsKey("slotId") && evtParams.ContainsKey("balanceChange"))
            {
                slotId = evtParams["slotId"] as String;
                // The balance change arrives as a string; float.Parse uses the current culture and
                // throws on malformed or missing text.
                balanceChange = float.Parse(evtParams["balanceChange"] as String);

                _playerTournamentModel.handleGamble(slotId, balanceChange);
            }
        }
    }
}
