using System.Collections.Generic;
using calvetra.cascade.tournaments.entity;
using Slingshot.Display;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
    /// <summary>
    /// Parses the tournament history protobuf data and normalizes it in our internal FinishedTournamentModel format via a
    /// PlayerTournamentHistoryModel.
    /// </summary>
    public class ProcessTournamentHistoryCommand : EventCommand
    {
        private List<FinishedTournament> _serverHistory;
        private PlayerTournamentHistoryModel _historyModel;


        public ProcessTournamentHistoryCommand(PlayerTournamentHistoryModel historyModel)
        {
            _historyModel = historyModel;
        }

        /// <summary>
        /// Executes the ProcessTournamentHistoryCommand
        /// </summary>
        public override void Execute()
        {
            // Expects a TournamentsContextEvent carrying the List of FinishedTournament under
            // "tournamentHistory" (TournamentsContextEvent.updateTournamentHistory).
            TournamentsContextEvent evt = this.evt as TournamentsContextEvent;
            _serverHistory = (evt.data as Dictionary<string, object>)["tournamentHistory"] as List<FinishedTournament>;
            _historyModel.readFromServerHistory(_serverHistory);
        }
    }
}
