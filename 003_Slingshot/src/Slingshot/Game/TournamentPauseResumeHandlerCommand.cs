/*
 * Handles game pause and resume for tournaments. A pause reports the time spent, and a resume
 * resets the timestamp and then requests an update of the active tournament slot. Nothing happens
 * while the TntId has no value, or for any other event type.
 */
using System;
using strange.extensions.command.impl;


namespace Slingshot.Game
{
    public class TournamentPauseResumeHandlerCommand : EventCommand
    {
        PlayerTournamentModel _playerTournamentModel;
        TntId _tntId;

        public TournamentPauseResumeHandlerCommand(PlayerTournamentModel playerTournamentModel, TntId tntId)
        {
            _playerTournamentModel = playerTournamentModel;
            _tntId = tntId;
        }

        /// <summary>
        /// Executes the TournamentPauseResumeHandlerCommand
        /// </summary>
        public override void Execute()
        {
            if(_tntId.value == null)
            {
                return;
            }

            String evtType = evt.type as String;
            
            if (evtType.Equals("GameEvents_PAUSED"))
            {
                _playerTournamentModel.sendTournamentTimeSpent();
            }
            else if(evtType.Equals("GameEvents_RESUMED"))
            {
                // The timestamp is reset before the update is requested, and the order is the same
                // on every resume.
                _playerTournamentModel.resetTimestamp();
                _playerTournamentModel.requestTournamentUpdate(_playerTournamentModel.activeTournamentSlot);
            }

        }
    }
}
