using System;
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Rest;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace Slingshot.Game
{
	/// <summary>
	/// Mediator for the tournament list page: keeps the view's entries in step with the tournaments
	/// model whenever an update event arrives.
	/// </summary>
	public class TournamentsPageListMediator : EventMediator
	{
		[Inject]
		public TournamentsPageListView _view { get; set; }

		[Inject]
		public TournamentsModel _model { get; set; }

		[Inject]
		public PlayerStatsModel _playerStats { get; set; }

		[Inject]
		public PlayerTournamentModel _playerTournamentModel { get; set; }

		public override void OnRegister()
		{
			base.OnRegister();

			// Requests and listeners wait for the view to finish initializing, since the handlers
			// touch its list and timer.
			_view.callWhenInitialized(OnViewReady);

			dispatcher.AddListener(TournamentsContextEvent.UPDATE_RECEIVED, onTournamentsUpdated);
		}

		protected void OnViewReady(params object[] args)
		{
			requestTournamentsUpdate();

			// Add listeners on view signals
			_view.addListener(TournamentsPageListView.REQUEST_TOURNAMENTS_REFRESH, onRequestTournamentsRefresh);

			//Time to refresh timer
			_view.setupTimer(_playerTournamentModel.minimumFullAutoRefreshTime);
		}

		private void requestTournamentsUpdate()
		{
			// Request tournament updates from server if needed
			if (!_playerTournamentModel.recentlyRequestedFullUpdate() ||
				_view.tournamentList.numEntries == 0)
			{
				// Send refresh request to the server
				_playerTournamentModel.requestTournamentUpdate(null);
			}
		}

		private void onRequestTournamentsRefresh(IEvent e)
		{
			// Someone is asking us to update the tournaments list from the server.
			requestTournamentsUpdate();
		}

		public override void OnRemove()
		{
			// Without this removal the dispatcher would keep calling into a mediator whose view is
			// gone.
			dispatcher.RemoveListener(TournamentsContextEvent.UPDATE_RECEIVED, onTournamentsUpdated);
		}

		private void onTournamentsUpdated(IEvent e)
		{
			// Updates can arrive after the view is torn down; touching its elements then would
			// fail.
			if (_view.isDisposed)
			{
				return;
			}

			// This event callback is just a notification that something changed in the model
			// and one or more tournaments are either new, old, or we no longer care about
			// if they're done or not.
			List<TournamentEntryModel> tournaments = _model.getTournaments();
			// Sorting before adding means new entries go into the list in display order.
			tournaments.Sort(sortFunc);

			long now = Singleton<ServerTime>.Instance.getTime();
			int numTournaments = tournaments.Count;
			// The total is set before adding so the base view can tell when the last entry has
			// finished loading.
			_view.setTotalTournamentsCount(numTournaments);

			for (var i = 0; i < numTournaments; i++)
			{
				TournamentEntryModel entryModel = tournaments[i];

				// End dates are compared in milliseconds, e.g. 1,000,000 ticks is 100 ms. Ended
				// tournaments are never added, but existing ones are only removed through the
				// validity check below.
				if (entryModel.serverEndDate.Ticks / TimeSpan.TicksPerMillisecond > now)
				{
					// The view knows how to find entries already in the view
					if (_view.hasEntryModel(entryModel))
					{
						_view.updateEntryForModel(entryModel);
					}
					else
					{
						_view.addEntryForModel(entryModel, _playerStats);
					}
				}
			}

			//REMOVE ENTRY ONLY ON TOURNAMENT FINISHED
			//Check if each current tournament is still active
			_view.updateEntryModelAndViews();
			_view.showNoEntriesAvailable(_view.tournamentList.numEntries == 0);
			_view.setupTournamentList();
		}

		/// <summary>
		/// Comparer: higher weight first, then larger cumulative prize total, then earlier end
		/// date; ties return 0.
		/// </summary>
		private int sortFunc(TournamentEntryModel a, TournamentEntryModel b)
		{
			// Sort by descending weight, then for same weight,
			// descending prize table total. Then ascending
			// server end time.
			if (a.weight > b.weight)
			{
				return -1;
			}

			if (a.weight < b.weight)
			{
				return 1;
			}

			if (a.prizeTable.cumulativePrizeTotal > b.prizeTable.cumulativePrizeTotal)
			{
				return -1;
			}

			if (a.prizeTable.cumulativePrizeTotal < b.prizeTable.cumulativePrizeTotal)
			{
				return 1;
			}

			if (a.serverEndDate < b.serverEndDate)
			{
				return -1;
			}
			
			if (a.serverEndDate > b.serverEndDate)
			{
				return 1;
			}

			return 0;
		}
	}
}
