using Slingshot.Core;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
    /// <summary>
    /// Waits 50 seconds to trigger a refresh of the active tournament slot.  The refresh only happens
    /// if the player is still actively playing in a tournament and no slot update was requested recently.
    /// This spares a player who re-opens an active tournament after playing in it from waiting
    /// to see fresh results.
    /// </summary>
    public class PerformActiveTournamentRefreshOnSaveSuccessCommand : EventCommand
    {
        private PlayerTournamentModel _playerTournamentModel;
        private TimerPlus _delayTimer;

        public PerformActiveTournamentRefreshOnSaveSuccessCommand()
        {
        }

        public override void Execute()
        {
            _playerTournamentModel = injectionBinder.GetBinding<PlayerTournamentModel>().value as PlayerTournamentModel;
            // Without a bound model there is nothing to refresh, so no timer is started.
            if (_playerTournamentModel == null)
            {
                return;
            }
            // TimerPlus takes 50000 as milliseconds here, matching the 50 second delay in the
            // summary; the single repeat means the callback fires once.
            _delayTimer = new TimerPlus(50000, 1, updateIfInTournament);
        }

        public void updateIfInTournament()
        {
            if (_playerTournamentModel.isActivelyPlayingInTournament)
            {
                if (_playerTournamentModel.recentlyRequestedSlotUpdate() == false)
                {
                    _playerTournamentModel.requestTournamentUpdate(_playerTournamentModel.activeTournamentSlot);
                }
            }
            // Stops and drops the timer after the one firing so it cannot call back again and can
            // be collected.
            if (_delayTimer != null)
            {
                _delayTimer.stop();
                _delayTimer = null;
            }
        }
    }
}
