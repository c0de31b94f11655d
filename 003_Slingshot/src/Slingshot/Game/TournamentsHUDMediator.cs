/*
 * Connects the tournaments HUD view to the tournament and player models. Once the view is
 * initialized, it hooks view and dispatcher events, starts the view's refresh timer and dispatches
 * tournamentHUDViewInit. A slot info request either replays model data already held, through
 * onTournamentsDataUpdate, or asks PlayerTournamentModel for a server update. The UPDATE_RECEIVED
 * event leads back into onTournamentsDataUpdate, which picks the tournament for the view's slot,
 * refreshes timer, prize and participants, and animates changed leaderboard rows.
 * _initialDataRecieved gates the first showing of the HUD and the request throttle. The _old*
 * fields keep the previous leaderboard so the next update can be compared with it.
 */
using System;
using Slingshot.Core;
using Slingshot.Display;
using System.Collections.Generic;
using Slingshot.Social;
using Slingshot.Rest;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.api;


namespace Slingshot.Game
{
	public class TournamentsHUDMediator : EventMediator
	{		
		[Inject]
		public TournamentsHUDView _view { get; set; }
		
		[Inject]
		public TournamentsModel _model { get; set; }

		[Inject]
		public PlayerStatsModel _playerModel { get; set; }

		[Inject]
		public PlayerTournamentModel _playerTournamentModel { get; set; }

		[Inject]
		public LoginModel loginModel { get; set; }

		[Inject]
		public MainViewManager mainViewManager { get; set; }

		/// <summary>
		/// Set on the first update that has a tournament model; it is never reset.
		/// </summary>
		private bool _initialDataRecieved;
		private ProfilePicLoaderCache _profilePicLoaderCache;


		private string _externalId;

		private static float LEADERBOARD_UPDATE_ANIMATION_DELAY = 0.5f;
		private static float LEADERBOARD_DELAY_BETWEEN_TWEENS = 1f;

		private List<TournamentPlayerEntryModel> _oldLeaderboardEntries;
		private TournamentPlayerEntryModel _oldPlayerLeaderboardEntry;   // We have this so we know what our coins were last time we updated this process
		private ulong _oldPlayerLeaderboardEntryScore;

		private void checkForExternalId()
		{
			// The Facebook account id, when logged in, is passed later so the leaderboard can find
			// the player's entry; the picture cache made here is shared by every leaderboard row
			// and disposed in OnRemove.
			ILoginEndpoint endpoint = loginModel.getEndpointByType(LoginEndpointType.FACEBOOK);
			if (endpoint.isLoggedIn)
			{
				_externalId = endpoint.accountId;
			}
			_profilePicLoaderCache = new ProfilePicLoaderCache();
		}
		
		public override void OnRegister()
		{
			base.OnRegister();
			// Hooks are deferred until the view is initialized, because the handlers use its child
			// views such as maxView.
			_view.callWhenInitialized( OnViewReady );
		}
		
		protected void OnViewReady(params object[] args)
		{
			checkForExternalId();
			
			_view.addListener(TournamentsHUDViewEventTypes.REQUEST_TOURNAMENT_INFO_FOR_SLOT_ID, onRequestInfoForSlotId);
			_view.addListener(TournamentsHUDViewEventTypes.BUTTON_TOURNAMENTS_CLICK,			 	onTournamentsButtonClicked);
			
			_view.addListener(TournamentsSlotButtonEntryView.EVENT_SLOT_BUTTON_CLICKED, 		onSlotButtonClicked);

			dispatcher.AddListener("TournamentsContextEvent_UPDATE_RECEIVED", 				onTournamentsDataUpdate);
			dispatcher.AddListener("TournamentsContextEvent_COLLAPSE_MORE_WINDOW", 			onCollapseMorePane);
			
			_view.maxView.timerMeterView.addListener(TournamentTimerProgressMeter.TIMER_PROGRESS_METER_COMPLETE, onTournamentTimerComplete);
			
			_view.setupTimer(_playerTournamentModel.minimumSlotAutoRefreshTime);

			// Dispatched last, once the listeners and the timer exist.
			_view.tournamentHUDViewInit.Dispatch();
		}

		private void onTournamentTimerComplete(IEvent evt)
		{
			// When the countdown ends, the HUD is first marked inactive and then the ended dialog
			// is requested.
			handleTournamentInactive();
			showTournamentEndedDialog (0.0f /* just show it immediately */,
			                           _playerTournamentModel.activeTournament);
		}

		private void showTournamentEndedDialog(float delayInSec, TournamentEntryModel activeTournament)
		{
			// Handlers can run after the view is gone, so nothing is dispatched for a disposed
			// view.
			if (_view.isDisposed)
				return;
			Dictionary<string, object> eventParams = new Dictionary<string, object>();
			eventParams.Add ("slotId", _view.slotId);
			eventParams.Add ("entryModel", activeTournament);
			
			dispatcher.Dispatch("TournamentsContextEvent_ShowTournamentEndedDialog", new TournamentsContextEvent ("TournamentsContextEvent_ShowTournamentEndedDialog", eventParams));
		}
		
		private void onRequestInfoForSlotId(IEvent evt)
		{
			Dictionary<string, object> eventParams = evt.data as Dictionary<string, object>;
			string slotId = eventParams["slotId"] as string;
			
			bool hasTournament = _playerTournamentModel.isActivelyPlayingInTournamentForSlot(slotId);
			// Before the first data arrives, if the models already know a tournament for this
			// slot, that data is used locally instead of asking the server. The end date is turned
			// from ticks into milliseconds to compare with ServerTime.
			if (_initialDataRecieved == false && (hasTournament || _model.getActiveTournamentEntryModelBySlotId(slotId) != null))
			{
				if (hasTournament && _playerTournamentModel.activeTournament.serverEndDate.Ticks / TimeSpan.TicksPerMillisecond <= Singleton<ServerTime>.Instance.getTime())
				{
					showTournamentEndedDialog (1.0f, _playerTournamentModel.activeTournament);
				}
				onTournamentsDataUpdate(null);
			}
			else
			{
				// All other requests go to the server, subject to the throttle in
				// requestTournamentsData.
				requestTournamentsData(slotId);
			}
		}
		
		private void onTournamentsButtonClicked(IEvent evt)
		{
			// The global HUD is disabled before the dialog opens. Tab 0 is requested, and
			// tournamentId is null when there is no active tournament.
			mainViewManager.screenRootEventHandler.triggerEvent ("globalHudDisable");
			
			Dictionary<string, object> eventParams = new Dictionary<string, object>();
			
			eventParams.Add ("slotId", 	 _view.slotId);

			eventParams.Add("tab", 0);
			eventParams.Add ("tournamentId", _playerTournamentModel.activeTournament != null ? _playerTournamentModel.activeTournament.id : null);

			dispatcher.Dispatch("TournamentsContextEvent_OpenTournamentsDialog", new TournamentsContextEvent ("TournamentsContextEvent_OpenTournamentsDialog", eventParams));
		}
		
		private void onSlotButtonClicked(IEvent evt)
		{
			var data 		= evt.data as Dictionary<string, object>;
			string slotToPlay 	= data["slotId"] as string;
			
			Dictionary<string, object> eventData = new Dictionary<string, object>();
			eventData.Add("destination", slotToPlay);
			// player alertgenerator event injector needs to know that it is coming from tournaments so that it doesn't trigger play slot event
			eventData.Add("context", "from_tournaments_hud_to_base_mode");
			
			dispatcher.Dispatch("LobbyEvents_SelectedSlot", new DataEvent("LobbyEvents_SelectedSlot", false, eventData));
		}
		
		private void requestTournamentsData(string slotId)
		{
			// A request is always allowed before the first data arrives; after that it is skipped
			// while the model reports a recent request.
			bool allowServerRequest = !_playerTournamentModel.recentlyRequestedSlotUpdate() || _initialDataRecieved == false;
			if (allowServerRequest)
			{
				_playerTournamentModel.requestTournamentUpdate(slotId);
			}
		}

		public override void OnRemove()
		{
			dispatcher.RemoveListener("TournamentsContextEvent_UPDATE_RECEIVED", onTournamentsDataUpdate);
			dispatcher.RemoveListener("TournamentsContextEvent_COLLAPSE_MORE_WINDOW", onCollapseMorePane);
			
			base.OnRemove();

			// The cache is null if the view never finished initializing.
			if (_profilePicLoaderCache != null)
			{
				_profilePicLoaderCache.Dispose();
			}
		}

		private void onTournamentsDataUpdate(IEvent evt)
		{
			if (_view.isDisposed) 
			{
				return;
			}

			// Each changed row gets 1 s more delay than the one before, starting from 0.5 s: the
			// first changed row animates at 1.5 s and the second at 2.5 s.
			float currentDelay = LEADERBOARD_UPDATE_ANIMATION_DELAY;
			
			// The tournament the player is actively in for this slot is preferred; otherwise the
			// model's active tournament for the slot is used.
			TournamentEntryModel tournamentModel = _playerTournamentModel.isActivelyPlayingInTournamentForSlot(_view.slotId) ? _playerTournamentModel.activeTournament : _model.getActiveTournamentEntryModelBySlotId(_view.slotId);
			TournamentLeaderboardModel latestLeaderboard = tournamentModel != null ? tournamentModel.freshestLeaderboard : null;

			if (tournamentModel != null)
			{   
				long currentTime = Singleton<ServerTime>.Instance.getTime();
				long tournamentEndTime = tournamentModel.serverEndDate.Ticks / TimeSpan.TicksPerMillisecond;
				// Only on the first data: show the HUD, mark it ACTIVE if the tournament has not
				// ended, and report that the max view is shown.
				if (_initialDataRecieved == false) //If this is the first tournament model we have received data for
				{
					_initialDataRecieved = true;
					_view.show();
					if (tournamentEndTime > currentTime)
					{
						_view.maxView.state = TournamentState.ACTIVE;
					}
					Dictionary<string, object> eventData = new Dictionary<string, object>();
					eventData.Add("maxViewShown", true);
					_view.triggerEvent(TournamentsHUDViewEventTypes.MAX_VIEW_SHOWN,  eventData);
				}

				if (tournamentModel != _playerTournamentModel.activeTournament) // if this is a different tournamentModel than before
				{
					if (_playerTournamentModel.isActivelyPlayingInTournamentForSlot(_view.slotId))
					{
					}
					if (tournamentEndTime > currentTime)
					{
						_view.maxView.state = TournamentState.ACTIVE;
					}
				}

				_playerTournamentModel.startedPlayingTournamentInSlot(tournamentModel, _view.slotId);

				// A tournament that has not ended gets its countdown refreshed; an ended one takes
				// the inactive path.
				if (tournamentEndTime > currentTime)
				{
					_view.maxView.updateTimer(tournamentModel.serverStartDate, tournamentModel.serverEndDate);
				}
				else
				{
					handleTournamentInactive();
				}
				
				_view.maxView.update(tournamentModel.prizeTable.cumulativePrizeTotal, tournamentModel.numParticipants);
				
				if (latestLeaderboard != null)
				{
					// Entries around the player, matched by player id or by the external id.
					var entries = latestLeaderboard.getPlayerEntriesAroundTntId(_playerModel.id, _externalId);
					_view.maxView.updateLeaderBoard(_playerModel.id, entries, _profilePicLoaderCache, tournamentModel.minimumScoreToWin);
					
					int i = 0;
					TournamentPlayerEntryModel playerCurrentEntry = null;
					int indexInList = -1;
					for (i = 0; i < entries.Count; i++)
					{
						if (entries[i].id == _playerModel.id)
						{
							playerCurrentEntry = entries[i];
							indexInList = i;
							
							// Coins roll up only when there was a previous entry and the score has
							// gone up since then.
							if (_oldPlayerLeaderboardEntry != null && _oldPlayerLeaderboardEntryScore < playerCurrentEntry.score )
							{
								_view.maxView.coinRollupOnEntry(i, _oldPlayerLeaderboardEntryScore, playerCurrentEntry.score);
							}
						}
						
						// A row animates when there is no previous list, when the previous list
						// was shorter, or when the rank or id at that index changed.
						if (_oldLeaderboardEntries == null || _oldLeaderboardEntries.Count <= i || entries[i].rank != _oldLeaderboardEntries[i].rank || entries[i].id != _oldLeaderboardEntries[i].id) //If they are the same, don't animate the leaderboard
						{
							currentDelay += LEADERBOARD_DELAY_BETWEEN_TWEENS;
							_view.maxView.animateLeaderboardEntry(i, currentDelay);
						}
					}
					
					// The spinner goes on row 0 only when the player heads the list but is not
					// ranked 1; otherwise -1 turns it off.
					_view.maxView.setSpinnerOn(indexInList == 0 && playerCurrentEntry != null && playerCurrentEntry.rank > 1 ? indexInList : -1);

					// Saved for the next comparison; the score becomes 0 when the player is not in
					// the list.
					_oldPlayerLeaderboardEntry = playerCurrentEntry;
					_oldPlayerLeaderboardEntryScore = _oldPlayerLeaderboardEntry != null ? _oldPlayerLeaderboardEntry.score : 0;
					_oldLeaderboardEntries = entries;
				}
				else
				{
					// With no leaderboard the rows get an empty list, and the _old* fields keep
					// their previous values.
					List<TournamentPlayerEntryModel> emptyEntries = new List<TournamentPlayerEntryModel>();
					_view.maxView.updateLeaderBoard(_playerModel.id, emptyEntries, _profilePicLoaderCache, tournamentModel.minimumScoreToWin);
				}
			}
			else		    
			{
				handleTournamentInactive();
			}
		}
		
		private void handleTournamentInactive()
		{
			if (_playerTournamentModel.isActivelyPlayingInTournamentForSlot(_view.slotId))
			{
			}
			
			// The shared inactive path: max view set to INACTIVE, More pane and its button hidden,
			// the model told the player left, and the top player views reset.
			_view.maxView.state = TournamentState.INACTIVE;
			_view.moreView.hide();
			_view.maxView.btnMore.hide();
			_playerTournamentModel.leftTournament();
			
			_view.moreView.resetTopPlayerViews();
		}
		
		private void onCollapseMorePane(IEvent evt)
		{
			_view.showMoreView(false);
			
			// After the More pane collapses, the HUD falls back to the min view only when the
			// player is not in a tournament for this slot.
			if (!_playerTournamentModel.isActivelyPlayingInTournamentForSlot(_view.slotId))
			{
				_view.showMinView();
			}
		}
	}
}
