/*
 * Card for one active tournament on the tournaments page. It shows the tournament name, the prize
 * pool, the player's rank out of all participants, a countdown meter and an expandable selector of
 * participating slots. setupTournamentsPageItemView stores the model, player stats and ids that
 * onInitialize reads, so it must run first. refresh recomputes rank and prize pool and writes them
 * once the card is initialized, so it can be called before or after initialization. When the meter
 * completes, the card raises TOURNAMENT_ENDED_EVENT with the tournament in its data.
 */
using System.Collections.Generic;
using UnityEngine;
using Slingshot.Display;
using Slingshot.Assets;
using Torlador.Assets;

namespace Slingshot.Game
{
	public class TournamentsPageItemView : UILayoutEntry
	{

		public TournamentsPageItemView() : base()
		{
			
		}
		
		public static string TOURNAMENT_ENDED_EVENT = "TournamentsPageItemView_TournamentEndedEvent";
		public IAssetReference assetRef;
		
		private TournamentEntryModel _tourney;
		private PlayerStatsModel _playerStatsModel;
		private BigNumberFormatter _bigNumberFormatter;
		private string _slotId;
		private string _tournamentId;
		/// <summary>
		/// A rank of 0 switches the indicator to its inactive animation.
		/// </summary>
		private uint _playerRank;
		private string _prizePool;
		private bool _isValidEntry;
		
		[Asset(reference = "assetRef")]
		public override DisplayElement element { set { _element = value; } get { return _element; } }
		
		[Asset(parent = "element", name = "txtTournament")]
		public TextView txtTournament { get; set; }
		[Asset(parent = "element", name = "txt_prizePool")]
		public TextView txtPrizePool { get; set; }
		[Asset(parent = "element", name = "txt_players")]
		public TextMeterView txtPlayerRankAndCount { get; set; }
		[Asset(parent = "element", name = "componentTimer")]
		public TournamentTimerProgressMeter meter { get; set; }
		[Asset(parent = "element", name = "layoutSlotsSelection")]
		public TournamentsExpandableSlotSelector selector { get; set; }
		[Asset(parent = "element", name = "indicator")]
		public IAnimatedDisplayElement indicator { get; set; }

		public bool isValidEntry { get { return _isValidEntry; } set { _isValidEntry = value; } }
		public TournamentEntryModel tourney { get { return _tourney; } }

		public void setupTournamentsPageItemView(TournamentEntryModel entry, PlayerStatsModel playerStatsModel, string slotId, string tournamentId)
		{
			_isValidEntry = true;
			_playerStatsModel = playerStatsModel;
			_slotId = slotId;
			_tournamentId = tournamentId;
			assetRef = new AssetReference("tournaments", "_Components_ComponentTournament", "tournaments");
			_tourney = entry;
			base.setup("TournamentsPageItemView", false);
		}

		/// <summary>
		/// Marks the card invalid and hands the new slot and tournament ids to the selector; a
		/// later refresh marks it valid again.
		/// </summary>
		public void generalLaunchInit(string slotId, string tournamentId)
		{
			_isValidEntry = false;
			_slotId = slotId;
			_tournamentId = tournamentId;
			
			//the respective selectionButton would take care of the rest.
			selector.generalLaunchInit(slotId, tournamentId);
		}

		protected override void onInitialize()
		{
			base.onInitialize();

			txtTournament.text = _tourney.name;

			txtPrizePool.textLocalizationEnabled = false;

			meter.addListener(TournamentTimerProgressMeter.TIMER_PROGRESS_METER_COMPLETE, onTournamentEnded);

			refresh();
			meter.setTimeRange(_tourney.serverStartDate, _tourney.serverEndDate);
			selector.setEntriesPivot(new Vector2(0f, 0.5f));
			// Participating slots for which the player stats model returns no slot are left out of
			// the selector.
			foreach(string participatingSlotId in _tourney.participatingSlotIds)
			{
				SlotModel slotModel = _playerStatsModel.getSlot(participatingSlotId);
				if (slotModel != null)
				{
					selector.addSlot(slotModel, _slotId, _tourney.id, _tournamentId);
				}
			}
			selector.addSlotsToViewAndCallback(() => {
				//When populated in the scroll list, make sure that all the expandables are collapsed
				selector.expanded = false;
			});
		}

		private void onTournamentEnded(strange.extensions.dispatcher.eventdispatcher.api.IEvent e)
		{
			triggerEvent(TOURNAMENT_ENDED_EVENT, new Dictionary<string, object>(){{"tournament", _tourney}}, true, true);
		}

		/**
		 * Called when something in _tourney has changed and we want to update
		 */
		public void refresh()
		{
			// Created on the first refresh and reused afterwards.
			if (_bigNumberFormatter == null) _bigNumberFormatter = new BigNumberFormatter();

			_isValidEntry = true;
			// The rank is looked up by the player's id in the freshest leaderboard.
			_playerRank = _tourney.freshestLeaderboard.getPlayerRankByTntId(_playerStatsModel.id);
			// The prize total is divided by 100 before formatting, so a total of 150000 is
			// formatted from 1500.
			_prizePool = _bigNumberFormatter.format(_tourney.prizeTable.cumulativePrizeTotal / 100);

			callWhenInitialized(updateTextfieldValues);
		}

		private void updateTextfieldValues(params object[] args)
		{
			// Shown as rank/participants, so rank 3 of 120 gives "3/120".
			txtPlayerRankAndCount.text = _playerRank + "/" + _tourney.numParticipants;
			txtPrizePool.text = _prizePool;

			string animationName = _playerRank == 0 ? "inactive" : "active";
			indicator.startAnimation(animationName, 0, null, 1.0f);
		}
	}
}
