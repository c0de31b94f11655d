/*
 * Builds the tournaments "More" panel: a close button, a tournaments button, a row of buttons for
 * switching to other participating slots, three top-player cards and a scrollable prize list with
 * a hand-made scroll indicator bar. Work starts when the MORE_VIEW_SHOWN event reaches
 * onTournamentsDataUpdate. That handler picks the tournament for the event's slot and feeds
 * populateSlotButtons, setPrizeList and updateTopPlayers in that order. The bar is created once
 * the prize list view has initialized, and from then on every scroll of the list resizes and moves
 * it. Slot buttons are built on the first populate call only.
 */
using System.Collections.Generic;
using UnityEngine;
using Slingshot.Display;
using Slingshot.Social;
using UnityEngine.UI;

namespace Slingshot.Game
{
	public class TournamentsMoreHUDView : UIView
	{
		/// <summary>
		/// Scroll indicator bar, created in initializePrizeSlider; it stays null until the prize
		/// list view has initialized.
		/// </summary>
		private IDisplayElement _slider;
		/// <summary>
		/// Full track length between the scrollTop and scrollBottom anchors; the bar's height is
		/// scaled from it.
		/// </summary>
		private float _sliderMaxHeight;
		private TournamentsScrollablePrizeListView _scrollablePrizeListView;
		private List<TournamentsMoreHUDTopPlayerView> _topPlayerViews;
		/// <summary>
		/// Set by the first populateSlotButtons call, so later calls leave the existing buttons
		/// untouched.
		/// </summary>
		private bool _slotButtonsSet;

		public TournamentsMoreHUDView()
		{
		}

		/// <summary>
		/// Ignores both arguments and always sets up as a non-interactive view named "More".
		/// </summary>
		public override void setup(string name = null, bool isInteractive = false)
		{
			base.setup("More", false);
		}

		[Inject]
		public TournamentsModel _model { get; set; }

		[Inject]
		public PlayerStatsModel _playerModel { get; set; }

		[Inject]
		public PlayerTournamentModel _playerTournamentModel { get; set; }

		[Inject]
		public LoginModel loginModel { get; set; }

		[Asset(manual = "true")]
		public override DisplayElement element { set { _element = value; } get { return _element; } }

		[Asset(parent = "element", name = "btnClose")]
		public UIButton btnClose { get; set; }
		[Asset(parent = "element", name = "btnTournaments")]
		public UIButton btnTournaments { get; set; }
		[Asset(parent = "element", name = "layoutSlotsSelection")]
		public UIListView slotsSelection { get; set; }
		[Asset(parent = "element", name = "winner1")]
		public TournamentsMoreHUDTopPlayerView winner1 { get; set; }
		[Asset(parent = "element", name = "winner2")]
		public TournamentsMoreHUDTopPlayerView winner2 { get; set; }
		[Asset(parent = "element", name = "winner3")]
		public TournamentsMoreHUDTopPlayerView winner3 { get; set; }
		[Asset(parent = "element", name = "txtSwitchGame")]
		public ITextDisplayElement switchGameText { get; set; }
		[Asset(parent = "element", name = "SwiperPrizes")]
		public IDisplayElement prizeListSwiperElement { get; set; }
		[Asset(parent = "element", name = "anchor_scrolltop")]
		public IDisplayElement scrollTop { get; set; }
		[Asset(parent = "element", name = "anchor_scrollbottom")]
		public IDisplayElement scrollBottom { get; set; }

		protected override void onInitialize()
		{
			base.onInitialize();

			// The close button's event data carries this view's name, so the toggle event
			// identifies this panel.
			btnClose.setClickEvent(TournamentsHUDViewEventTypes.BUTTON_TOGGLE_MORE_CLICK, new Dictionary<string, object>() { { "name", name } });
			btnTournaments.setClickEvent(TournamentsHUDViewEventTypes.BUTTON_TOURNAMENTS_CLICK);

			_topPlayerViews = new List<TournamentsMoreHUDTopPlayerView>();
			_topPlayerViews.Add(winner1);
			_topPlayerViews.Add(winner2);
			_topPlayerViews.Add(winner3);
			// Each card starts with the indicator for its position; updateTopPlayers may replace
			// it with the player's actual rank.
			winner1.rankIndicator.setAsset("tournamentsHud", "_RankIndicators_RankIndicator_1", "tournamentsHud");
			winner2.rankIndicator.setAsset("tournamentsHud", "_RankIndicators_RankIndicator_2", "tournamentsHud");
			winner3.rankIndicator.setAsset("tournamentsHud", "_RankIndicators_RankIndicator_3", "tournamentsHud");

			slotsSelection.setEntriesPivot(new Vector2(0f, 0.5f));

			// The prize list wraps the SwiperPrizes element. Building the scroll bar needs the
			// list's scroll events, so it waits until the list reports that it is initialized.
			_scrollablePrizeListView = DisplayElementUtils.createViewFromElement<TournamentsScrollablePrizeListView>(prizeListSwiperElement);
			_scrollablePrizeListView.setup();
			_scrollablePrizeListView.callWhenInitialized(initializePrizeSlider);

			// All data is loaded on each MORE_VIEW_SHOWN event rather than here.
			addListener(TournamentsHUDViewEventTypes.MORE_VIEW_SHOWN, onTournamentsDataUpdate);
		}

		private void initializePrizeSlider(params object[] args)
		{
			Color sliderColor = new Color(163f, 87f, 0f);
			// The bar is 2 units wide and at first spans the whole distance between the two
			// anchors. The top-centre pivot set next makes it hang down from scrollTop.
			_slider = DisplayGlobalContext.createFilledDisplayElement(sliderColor, 2f, System.Math.Abs(scrollTop.y - scrollBottom.y));
			(_slider as DisplayElement).pivot = new Vector2(0.5f, 1f);
			_slider.x = scrollTop.x;
			_slider.y = scrollTop.y;
			_sliderMaxHeight = System.Math.Abs(scrollBottom.y - scrollTop.y);
			_slider.height = _sliderMaxHeight;
			View sliderContainer = DisplayElementUtils.createViewFromElement<View>(_slider);
			sliderContainer.setup();
			addChildView(sliderContainer);
			
			// Every scroll event reaches onPrizeListScrolled.
			_scrollablePrizeListView.onScrolled.AddListener(onPrizeListScrolled);
		}

		/// <summary>
		/// Maps the list's scroll state onto the bar: percentVisible scales its length and
		/// relativePosition shifts it along the track. With a 200-unit track, percentVisible 0.25
		/// and relativePosition 0.5 give a 50-unit bar placed 100 units from scrollTop.y. The bar
		/// is hidden once the whole list fits (percentVisible 1 or more).
		/// </summary>
		private void onPrizeListScrolled(float relativePosition, float percentVisible)
		{
			_slider.visible = percentVisible < 1.0d;
			//update height
			_slider.height = _sliderMaxHeight * percentVisible;
			//update y position
			_slider.y = scrollTop.y + (_sliderMaxHeight * relativePosition);
		}

		/// <summary>
		/// Only toggles the close button; the rest of the panel is unaffected.
		/// </summary>
		public bool enabled { set { btnClose.enabled = value; } }

		public void populateSlotButtons(List<SlotModel> slots, string activeSlotId, string tournamentId, string currentTournamentId)
		{
			if (_slotButtonsSet) return;

			// With a single participating slot there is nothing to switch to, so the switch-game
			// label stays hidden and no buttons are added. The tournaments button is made
			// interactive either way.
			bool hasMoreThanOneSlot = slots.Count > 1;
			switchGameText.visible = hasMoreThanOneSlot;

			if (hasMoreThanOneSlot)
			{
				foreach (SlotModel slotModel in slots)
				{
					// don't load the active slot - add a new button for all other slots
					if (slotModel != null && slotModel.id != activeSlotId)
					{
						//Add a button for each slot
						TournamentsSlotButtonEntryView entry = DisplayElementUtils.createView<TournamentsSlotButtonEntryView>("emptyView");
						// Each button also gets the active slot and both tournament ids. The
						// current id is null when the player is in no active tournament (see
						// onTournamentsDataUpdate).
						entry.setupTournamentsSlotButtonEntryView("tournamentsHud", slotModel, activeSlotId, tournamentId, currentTournamentId);

						slotsSelection.addEntry(entry);
					}
				}
			}

			btnTournaments.setInteractive(true);

			_slotButtonsSet = true;
		}

		/// <summary>
		/// Fills at most as many cards as exist, three, pairing player i with prize i of the prize
		/// table; cards past the end of the list are left as they were. A prize value that fails
		/// float parsing is shown as 0. Players with an external id get a Facebook-backed card and
		/// picture loader, and the others get an anonymous picture chosen by player id.
		/// </summary>
		public void updateTopPlayers(List<TournamentPlayerEntryModel> topPlayers, TournamentPrizeTableModel prizeTable, ProfilePicLoaderCache profilePicLoaderCache)
		{
			for (int i = 0; i < topPlayers.Count && i < _topPlayerViews.Count; ++i)
			{
				_topPlayerViews[i].score = topPlayers[i].score;
				// only set the rank indictor for properly ranked players, otherwise leave it blank
				if (topPlayers[i].rank > 0) _topPlayerViews[i].rankIndicator.setAsset("tournamentsHud", "_RankIndicators_RankIndicator_" + topPlayers[i].rank, "tournamentsHud"); 
				if (prizeTable.prizes.Count > i)
				{
					float prizeAmountParsed;
					float.TryParse(prizeTable.prizes[i].award.value, out prizeAmountParsed);
					_topPlayerViews[i].prize = prizeAmountParsed;
				}
				string facebookId = topPlayers[i].externalId;
				if (!string.IsNullOrEmpty(facebookId))
				{
					_topPlayerViews[i].setSocialPlayer(new FacebookDataFetcher(facebookId), profilePicLoaderCache.getLoaderForFacebookId(facebookId));
				}
				else
				{
					_topPlayerViews[i].setAnonymousPlayer(profilePicLoaderCache.getAnonAssetName(topPlayers[i].id));
				}
				_topPlayerViews[i].show();
			}
		}

		/// <summary>
		/// Clears any prize entries from an earlier show, then defers building the new ones until
		/// the list view is initialized. The prize list reaches setPrizeListListeners as args[0].
		/// </summary>
		public void setPrizeList(TournamentPrizeTableModel prizeTable)
		{
			if (_scrollablePrizeListView.isElementAssigned())
				_scrollablePrizeListView._listView.removeAllEntries();

			List<TournamentPrizeModel> prizeArrayCopy = prizeTable.prizes;
			_scrollablePrizeListView.callWhenInitialized(setPrizeListListeners, prizeArrayCopy);
		}

		/// <summary>
		/// Adds one entry per prize, then sizes the list and makes sure it has a RectMask2D so
		/// entries outside its bounds are clipped. The bottom padding is 2.5 times the last entry's
		/// height; 40-unit entries give 100 units.
		/// </summary>
		private void setPrizeListListeners(params object[] args)
		{
			List<TournamentPrizeModel> prizeList = args[0] as List<TournamentPrizeModel>;

			for (int i = 0; i < prizeList.Count; i++)
			{
				// create and setup entry
				TournamentsPrizeTableEntryView entry = DisplayElementUtils.createView<TournamentsPrizeTableEntryView>("emptyView");
				entry.setup(prizeList[i]);

				_scrollablePrizeListView.addEntry(entry);

				//If last entry, add padding to the end of the list
				if (i == prizeList.Count - 1) _scrollablePrizeListView._listView.setPadding(new RectOffset(0, 0, 0, (int)(entry.element.height * 2.5f)));
			}

			_scrollablePrizeListView._listView.setDimensions();
			// The list element takes the width of its entries root after setDimensions has
			// measured it.
			_scrollablePrizeListView._listView.element.width = _scrollablePrizeListView._listView.entriesRoot.width;

			RectMask2D mask2D = _scrollablePrizeListView._listView.element.displayObject.GetComponent<RectMask2D>();
			// The mask is added only if it is absent, so repeated shows do not stack masks.
			if (mask2D==null) mask2D = _scrollablePrizeListView._listView.element.addComponent<RectMask2D>();
		}

		public void resetTopPlayerViews()
		{
			for (int i = 0; i < _topPlayerViews.Count; i++)
			{
				_topPlayerViews[i].resetView();
			}
		}

		public override void Dispose(bool calledFromOnDestroy = false)
		{
			// The data handler is unhooked first, before the prize list and top-player cards it
			// writes to are disposed.
			removeListener(TournamentsHUDViewEventTypes.MORE_VIEW_SHOWN, onTournamentsDataUpdate);

			_scrollablePrizeListView.Dispose(calledFromOnDestroy);
			_scrollablePrizeListView = null;

			if (_topPlayerViews != null)
			{
				for (int i = 0; i < _topPlayerViews.Count; ++i)
				{
					_topPlayerViews[i].Dispose(calledFromOnDestroy);
				}
				_topPlayerViews.Clear();
				_topPlayerViews = null;
			}

			base.Dispose(calledFromOnDestroy);
		}

		/// <summary>
		/// Reads the slot id from the event data and falls back to a single space when it is
		/// missing. The player's own active tournament is used if they are playing one on this
		/// slot; otherwise the tournament model's active entry for the slot is used. With no
		/// tournament nothing is updated, and with no leaderboard the top-player cards are skipped.
		/// </summary>
		private void onTournamentsDataUpdate(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
		{
			Dictionary<string, object> eventDataDict = evt.data as Dictionary<string, object>;
			string activeSlotId = eventDataDict != null && eventDataDict.ContainsKey("slotId") ? eventDataDict["slotId"] as string : " ";
			ProfilePicLoaderCache myProfilePicLoaderCache = new ProfilePicLoaderCache();

			TournamentEntryModel tournamentEntry = _playerTournamentModel.isActivelyPlayingInTournamentForSlot(activeSlotId) ? _playerTournamentModel.activeTournament : _model.getActiveTournamentEntryModelBySlotId(activeSlotId);
			TournamentLeaderboardModel leaderboardModel = tournamentEntry != null ? tournamentEntry.freshestLeaderboard : null;

			if (tournamentEntry != null)
			{
				List<SlotModel> participatingSlotModels = new List<SlotModel>();
				// getSlot results are added as they are; populateSlotButtons skips null models.
				foreach (string participatingSlotId in tournamentEntry.participatingSlotIds)
				{
					participatingSlotModels.Add(_playerModel.getSlot(participatingSlotId));
				}

				populateSlotButtons(participatingSlotModels, activeSlotId, tournamentEntry.id, _playerTournamentModel.activeTournament != null ? _playerTournamentModel.activeTournament.id : null); // this is conceptually the wrong place to populate the slot button

				setPrizeList(tournamentEntry.prizeTable);
				if (leaderboardModel != null)
				{
					ILoginEndpoint facebookEndpoint = loginModel.getEndpointByType(LoginEndpointType.FACEBOOK);
					List<TournamentPlayerEntryModel> topThreePlayers = leaderboardModel.getTopThreePlayers();

					updateTopPlayers(topThreePlayers, tournamentEntry.prizeTable, myProfilePicLoaderCache);
				}
			}
		}
	}
}
