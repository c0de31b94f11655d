/*
 * Sets PlayerTournamentModel.suppressUpdates from the shouldSuppress flag in the event data; an
 * event without that key leaves the flag as it was.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
    public class SetTournamentUpdateSuppressionCommand : EventCommand
    {
        private PlayerTournamentModel _playerTournamentModel;

        public SetTournamentUpdateSuppressionCommand(PlayerTournamentModel playerTournamentModel)
        {
            _playerTournamentModel = playerTournamentModel;
        }

        public override void Execute()
        {
            TournamentsContextEvent evt = this.evt as TournamentsContextEvent;
            Dictionary<string,object> suppressionData = evt.data as Dictionary<string,object>;

            if (suppressionData.ContainsKey("shouldSuppress"))
            {
                // The unboxing cast needs a boxed bool; a value of any other type throws
                // InvalidCastException.
                _playerTournamentModel.suppressUpdates = (bool)suppressionData["shouldSuppress"];
            }

        }
    }
}
