/*
 * Tournament list page that keeps one item view per tournament id, alongside the inherited
 * scrolling list. The mediator checks hasEntryModel and then calls updateEntryForModel or
 * addEntryForModel for each tournament. It then calls updateEntryModelAndViews to drop entries
 * whose item view is no longer valid. A TickingTimer advanced from Update, and generalLaunchInit,
 * both raise REQUEST_TOURNAMENTS_REFRESH. An item view raising TOURNAMENT_ENDED_EVENT has its
 * entry removed and the list refitted.
 */
using System.Collections.Generic;
using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Display;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;

namespace Slingshot.Game
{
	public class TournamentsPageListView : TournamentsPageScrollableListViewBase
	{
		public static string REQUEST_TOURNAMENTS_REFRESH = "TournamentsPageListView_RequestTournamentsRefresh";

		[Asset(parent = "element", name = "ComponentTrnNoEntry")]
		public IDisplayElement noEntriesDisplayElement;

		private TickingTimer _tickingTimer;
		/// <summary>
		/// Keyed by TournamentEntryModel.id. removeEntryForModel takes an entry out of both this
		/// map and tournamentList.
		/// </summary>
		private Dictionary<string, TournamentsPageItemView> _entryModelMap = new Dictionary<string, TournamentsPageItemView>();

		private string _slotId;
		private string _tournamentId;

		/// <summary>
		/// Stores the ids that each new item view receives in addEntryForModel, then loads the
		/// PanelTrnMenu asset from the tournaments library.
		/// </summary>
		public void setupTournamentsPageListView(string slotId, string tournamentId)
		{
			_slotId = slotId;
			_tournamentId = tournamentId;

			setupTournamentsScrollableListView("PanelTrnMenu", "tournaments");
		}

		/// <summary>
		/// Relaunch path: sends the new slot and tournament ids to every existing item view, then
		/// asks for a server refresh.
		/// </summary>
		public void generalLaunchInit(string slotId, string tournamentId)
		{
			_slotId = slotId;
			_tournamentId = tournamentId;

			foreach (KeyValuePair<string, TournamentsPageItemView> entry in _entryModelMap)
			{
				entry.Value.generalLaunchInit(slotId, tournamentId);
			}

			triggerEvent(REQUEST_TOURNAMENTS_REFRESH);
		}

		protected override void onInitialize()
		{
			base.onInitialize();

			noEntriesDisplayElement.visible = false;

			addListener(TournamentsPageItemView.TOURNAMENT_ENDED_EVENT, onRequestRemoveExpiredTournament);
		}

		protected override void AllEntriesAreLoaded()
		{
			callWhenInitialized((args) => noEntriesDisplayElement.visible = false);
		}

		public void showNoEntriesAvailable(bool noEntries)
		{
			noEntriesDisplayElement.visible = noEntries;
		}

		public void setupTimer(uint minimumAutoRefreshTime)
		{
			if (_tickingTimer == null)
			{
				// Converts seconds to milliseconds, so 30 gives 30000. Only the first call creates
				// a timer; later calls, with any value, change nothing.
				_tickingTimer = new TickingTimer(minimumAutoRefreshTime * 1000);
				_tickingTimer.timerCallback = dispatchRequestRefreshEvent;
				_tickingTimer.start();
			}
		}

		private void dispatchRequestRefreshEvent()
		{
			triggerEvent(REQUEST_TOURNAMENTS_REFRESH);
		}

		private void onRequestRemoveExpiredTournament(IEvent evt)
		{
			var data = evt.data as Dictionary<string, object>;
			// A missing "tournament" key passes null, which removeEntryForModel returns on.
			removeEntryForModel(data.ContainsKey("tournament") ? data["tournament"] as TournamentEntryModel : null);
			setupTournamentList();
		}

		public void updateEntryModelAndViews()
		{
			// List of tournament id queued for remove
			List<string> listQueuedForRemove = new List<string>();

			// Check if each current tournament is still active
			foreach (KeyValuePair<string, TournamentsPageItemView> entry in _entryModelMap)
			{
				TournamentsPageItemView itemView = entry.Value as TournamentsPageItemView;
				if(!itemView.isValidEntry)
				{
					listQueuedForRemove.Add(entry.Key);
				}
			}

			// Removal is a second pass because removeEntryForModel edits _entryModelMap, which
			// cannot change while it is being enumerated.
			foreach (string tournamentId in listQueuedForRemove)
			{
				removeEntryForModel(_entryModelMap[tournamentId].tourney);
			}

			listQueuedForRemove.Clear();
		}
		
		public void addEntryForModel(TournamentEntryModel entryModel, PlayerStatsModel playerStats)
		{
			var view = DisplayElementUtils.createView<TournamentsPageItemView>() as TournamentsPageItemView;
			view.setupTournamentsPageItemView(entryModel, playerStats, _slotId, _tournamentId);

			// An id that is already mapped gets its map entry pointed at the new view. The new
			// view is still added to the list below.
			if (_entryModelMap.ContainsKey(entryModel.id))
			{
				_entryModelMap[entryModel.id] = view;
			}
			else
			{
				_entryModelMap.Add(entryModel.id, view);
			}

			addEntry(view);
		}

		public void removeEntryForModel(TournamentEntryModel entryModel)
		{
			if (entryModel == null)
			{
				return;
			}

			// The indexer throws KeyNotFoundException for an unmapped id, so the model must be one
			// that hasEntryModel accepts.
			TournamentsPageItemView itemView = _entryModelMap[entryModel.id];
			_entryModelMap.Remove(entryModel.id);

			removeEntry(itemView);
			itemView.removeFromParentView(true);
			showNoEntriesAvailable(tournamentList.numEntries == 0);
		}

		public void updateEntryForModel(TournamentEntryModel entryModel)
		{
			if (hasEntryModel(entryModel))
			{
				var itemView = _entryModelMap[entryModel.id] as TournamentsPageItemView;
				itemView.refresh();
			}
		}

		public bool hasEntryModel(TournamentEntryModel entryModel)
		{
			return (entryModel != null && _entryModelMap != null && _entryModelMap.ContainsKey(entryModel.id));
		}

		public override void Update()
		{
			// Once setupTimer has run, onTick is called every frame.
			if (_tickingTimer != null)
			{
				_tickingTimer.onTick();
			}
		}
	}
}
