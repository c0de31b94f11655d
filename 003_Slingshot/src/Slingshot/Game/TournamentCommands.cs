using Slingshot.Display;
using Slingshot.Save;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
	public class CheckCancelAutoSpinForTournamentWinsCommand : EventCommand
	{
		PlayerTournamentHistoryModel _historyModel;
		public CheckCancelAutoSpinForTournamentWinsCommand(PlayerTournamentHistoryModel historyModel)
		{
			_historyModel = historyModel;
		}

		/// <summary>
		/// Dispatches the cancel at most once, on the first unclaimed win found.
		/// </summary>
		public override void Execute()
		{
			foreach (FinishedTournamentModel model in _historyModel.finishedTournaments)
			{
				if (!model.isClaimed)
				{
					dispatcher.Dispatch(new CancelAutoSpinEvent("CancelAutoSpinEvent_cancel", false, null));
					return;
				}
			}
		}
	}

	public class CheckUnclaimedTournamentWinsCommand : EventCommand
	{
		PlayerTournamentHistoryModel _historyModel;
		MainViewManager _mainViewManager;
		public CheckUnclaimedTournamentWinsCommand(PlayerTournamentHistoryModel historyModel,
			MainViewManager mainViewManager)
		{
			_historyModel = historyModel;
			_mainViewManager = mainViewManager;
		}

		/// <summary>
		/// Opens a dialog for only the first unclaimed win; later ones wait for another run of this
		/// command.
		/// </summary>
		public override void Execute()
		{
			if (_historyModel == null)
			{
				return;
			}

			foreach (FinishedTournamentModel model in _historyModel.finishedTournaments)
			{
				if (!model.isClaimed)
				{
					TournamentWinDialogView view = DisplayElementUtils.createView<TournamentWinDialogView>("emptyView");
					view.setupTournamentWinDialogView(model);
					_mainViewManager.currentScreenDialogManager.openDialogInBack(view);
					dispatcher.Dispatch("TournamentsContextEvent_TOURNAMENT_POPUP_TOUCH_DISABLE");
					return;
				}
			}
		}
	}

	public class ClaimTournamentWinCommand : EventCommand
    {
		FinishedTournamentModel _finishedTournament;
		SaveDeltaHelper _saveHelper;
		BasePlayerModel _player;
		PlayerTournamentModel _playerTournamentModel;

		public ClaimTournamentWinCommand(SaveDeltaHelper saveHelper, BasePlayerModel player, PlayerTournamentModel playerTournamentModel)
        {
			_player = player;
			_playerTournamentModel = playerTournamentModel;
			_saveHelper = saveHelper;
        }

        /// <summary>
        /// Expects evt.data to be a FinishedTournamentModel; any other payload leaves the field
        /// null and the next call throws. The save delta is opened before the balance changes so
        /// the award is recorded in the same batch.
        /// </summary>
        public override void Execute()
        {
			_finishedTournament = evt.data as FinishedTournamentModel;

			_saveHelper.beginClaimTournamentAward(_finishedTournament);
			_saveHelper.batchChange();
            
            // Only "coins" and "diamonds" credit the player; any other award name still marks the
            // tournament claimed without paying out.
            if (_finishedTournament.awardName == "coins")
            {
                _player.coins += _finishedTournament.awardAmount;
            }
            else if (_finishedTournament.awardName == "diamonds")
            {
                _player.diamonds += _finishedTournament.awardAmount;
            }

			_playerTournamentModel.claimedLeftTournament(_finishedTournament.id);
			// Set last, after the payout, so the unclaimed-win checks stop reporting this
			// tournament.
			_finishedTournament.isClaimed = true;
        }
    }

	public class ClearTournamentHistoryCommand : EventCommand
	{
		PlayerTournamentModel _playerTournamentModel;
		PlayerTournamentHistoryModel _historyModel;
		public ClearTournamentHistoryCommand(PlayerTournamentModel playerTournamentModel,
			PlayerTournamentHistoryModel historyModel)
		{
			_playerTournamentModel = playerTournamentModel;
			_historyModel = historyModel;
		}

		public override void Execute()
		{
			_playerTournamentModel.reset();
			_historyModel.clear();
		}
	}

	public class LeaveActiveTournamentCommand : EventCommand
	{
		PlayerTournamentModel _playerTournamentModel;
		public LeaveActiveTournamentCommand(PlayerTournamentModel playerTournamentModel)
		{
			_playerTournamentModel = playerTournamentModel;
		}

		public override void Execute()
		{
			_playerTournamentModel.leftTournament();
		}
	}
}
