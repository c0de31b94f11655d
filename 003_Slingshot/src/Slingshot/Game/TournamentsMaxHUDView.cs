/*
 * Builds the expanded tournament HUD: a prize counter, a player-count meter, a countdown timer and
 * a three-row leaderboard drawn into a list view. onInitialize must run first, because it creates
 * the formatter, the inactive signal and the three reusable rows that the later row updates index
 * into. The state property switches between the ACTIVE and INACTIVE display states and raises
 * onHandleTournamantInActive on entering INACTIVE. A shared point effect is moved over a row,
 * played and hidden again, and Dispose tears the rows down before the base view.
 */
namespace Slingshot.Game
{
    using System;
    using System.Collections.Generic;
    using Lanmefen.Util;
    using Slingshot.Core;
    using Slingshot.Display;
    using Slingshot.Social;
    using UnityEngine;
    using strange.extensions.signal.impl;

    public class TournamentsMaxHUDView : UIView
    {
        [Asset(manual = "true")]
        override public DisplayElement element
        {
            get { return _element; }
            set { _element = value; }
        }

        [Asset(parent = "element", name = "backer")]
        public IDisplayElement backer { get; set; }

        [Asset(parent = "element", name = "btnMin")]
        public UIButton btnMin { get; set; }

        [Asset(parent = "element", name = "btnMore")]
        public UIButton btnMore { get; set; }

        [Asset(parent = "element", name = "btnTournaments")]
        public UIButton btnTournaments { get; set; }

        [Asset(parent = "element", name = "txt_playersAmount")]
        public TextMeterView txtPlayersAmountMeter { get; set; }

        [Asset(parent = "element", name = "txt_prizeAmount")]
        public ITextDisplayElement txtPrizeAmount { get; set; }

        [Asset(parent = "element", name = "list")]
        public UIListView listGridView { get; set; }

        [Asset(parent = "element", name = "componentTimer")]
        public TournamentTimerProgressMeter timerMeterView { get; set; }

        [Asset(library = "tournamentsHud", name = "_Anims_anim_PointEffect", pack = "tournamentsHud", manualAddChild = "true")]
        public View pointFxView { get; set; }

        private TournamentState _state;

        private List<TournamentsHUDPlayerInfoView> _playerEntryViews;
        private BigNumberFormatter _bigNumberFormatter;

        private Signal _handleTournamentInactive;

        public override void setup(string name = null, bool isInteractive = false)
        {
            // Ignores the arguments passed in and always binds to the Min… rather, to the Max_HUD
            // element, non-interactive.
            base.setup("Max_HUD", false);
        }

        override protected void onInitialize()
        {
            base.onInitialize();

            _bigNumberFormatter = new BigNumberFormatter();

            _handleTournamentInactive = new Signal();

            // Both toggle buttons carry the view's name as "name" in their payload; the
            // tournaments button sends no payload.
            btnMin.setClickEvent(TournamentsHUDViewEventTypes.BUTTON_TOGGLE_CLICK, new Dictionary<string, object> { { "name", name } });
            btnMore.setClickEvent(TournamentsHUDViewEventTypes.BUTTON_TOGGLE_MORE_CLICK, new Dictionary<string, object> { { "name", name } });
            btnTournaments.setClickEvent(TournamentsHUDViewEventTypes.BUTTON_TOURNAMENTS_CLICK);

            // initializes input fileds with some values, initially.
            txtPrizeAmount.textLocalizationEnabled = false;
            txtPrizeAmount.text = "0";
            txtPrizeAmount.fontScale = false;
            txtPlayersAmountMeter.currentValue = 0;

            // Exactly three rows are built once and reused, and updateLeaderBoard writes
            // leaderboard entry i into row i.
            _playerEntryViews = new List<TournamentsHUDPlayerInfoView>(3);
            for (int i = 0; i < 3; i++)
            {
                TournamentsHUDPlayerInfoView playerEntryView = DisplayElementUtils.createView<TournamentsHUDPlayerInfoView>();
                playerEntryView.setupTournamentsHUDPlayerInfoView("tournamentsHUDPlayerInfo_" + i);

                _playerEntryViews.Add(playerEntryView);
            }

            // Once the first row exists, the list is pinned centred and top-aligned, then on the
            // main thread its y grows by half a row height; a 60-unit row moves it by 30.
            _playerEntryViews[0].callWhenInitialized((args) =>
            {
                listGridView.setEntriesPivot(new Vector2(0.5f, 1));

                Loom.QueueOnMainThread(() =>
                {                    
                    listGridView.element.y += _playerEntryViews[0].element.height / 2.0f;
                });
            });


            timerMeterView.hide();

            pointFxView.element.visible = false;

            // Both state names are registered up front so either can be played later.
            element.setUpDisplayState(TournamentState.INACTIVE.name);
            element.setUpDisplayState(TournamentState.ACTIVE.name);

            state = TournamentState.INACTIVE;
        }

        /// <summary>
        /// Write-only, and it affects btnMin alone.
        /// </summary>
        public bool enabled
        {
            set { btnMin.enabled = value; }
        }

        public void update(ulong prizeAmount, uint playersAmount)
        {            
            // Whole-number division by 100 happens before formatting, so 12345 is shown as the
            // formatted value of 123.
            txtPrizeAmount.text = _bigNumberFormatter.format(prizeAmount / (ulong)(100.0f));
            txtPrizeAmount.fontScale = false;
            txtPlayersAmountMeter.setNextValue(playersAmount);
        }

        public TournamentState state
        {
            get { return _state; }
            set
            {
                // Ignored when the value is unchanged or no element is attached, so the display
                // state and signal fire only on a real change.
                if (_state != value && element != null)
                {
                    _state = value;

                    element.setUpDisplayState(_state.name);
                    element.playDisplayState(_state.name);

                    if (_state == TournamentState.INACTIVE)
                    {
                        _handleTournamentInactive.Dispatch();
                    }
                }
            }
        }     

        public bool hasTournamentEnded()
        {
            // True for every state except ACTIVE, including INACTIVE.
            return _state != TournamentState.ACTIVE;
        }

        public void updateTimer(DateTime start, DateTime end)
        {
            timerMeterView.setTimeRange(start, end);
            timerMeterView.show();
        }

        public void updateLeaderBoard(string myPlayerId, List<TournamentPlayerEntryModel> leaderBoardEntries, ProfilePicLoaderCache profileLoaderCache, ulong minToRank )
        {
            // Hides the current rows; each entry below is shown again through showEntry, so rows
            // not reached stay hidden.
            if (listGridView != null && listGridView.numEntries > 0)
            {
                listGridView.showAllEntries(false);
            }

            for (int i = 0; i < leaderBoardEntries.Count; i++)
            {
                TournamentPlayerEntryModel playerEntry = leaderBoardEntries[i];
                // At or above minToRank the real rank shows; the local player below it sees the
                // missing points, e.g. minToRank 500 and score 320 gives 180, which cannot
                // underflow here; anyone else below it shows rank 0.
                if( playerEntry.score >= minToRank )
                {
                    _playerEntryViews[i].update(playerEntry.rank, playerEntry.score);
                }
                else if( playerEntry.id == myPlayerId )
                {
                    _playerEntryViews[i].setUnranked(true, minToRank - playerEntry.score );
                }
                else
                {
                    _playerEntryViews[i].update( 0, playerEntry.score );
                }
                
                _playerEntryViews[i].setIsPlayer(playerEntry.id == myPlayerId);

                string externalId = playerEntry.externalId;
                // we use this if the player leaveboard externalId is not loaded properly on the backend
                if (playerEntry.id == myPlayerId && FB.IsLoggedIn)
                {
                    externalId = FB.UserId;
                }

                // A non-empty id gets a Facebook picture loader from the cache; otherwise the
                // cache supplies an anonymous asset name keyed by player id.
                if (!string.IsNullOrEmpty(externalId))
                {
                    _playerEntryViews[i].setSocialPlayer(profileLoaderCache.getLoaderForFacebookId(externalId));
                }
                else
                {
                    _playerEntryViews[i].setAnonymousPlayer(profileLoaderCache.getAnonAssetName(playerEntry.id));
                }

                listGridView.showEntry(_playerEntryViews[i]);
            }

        }

        public float allotedMachineWidth
        {
            // 65% of the timer's layout width; a 200-unit timer gives 130.
            get { return timerMeterView.layoutWidth * (0.65f); }
        }

        public void animateLeaderboardEntry(int i, float delay)
        {
            if (_playerEntryViews.Count > i && _playerEntryViews[i] != null)
            {
                _playerEntryViews[i].playAnimation(delay);
            }
        }

        public void coinRollupOnEntry(int i, ulong oldScore, ulong latestScore)
        {
            if (_playerEntryViews.Count > i && _playerEntryViews[i] != null)
            {
                // Places the effect at the row's left edge plus its anchor: list x 100, row x 50,
                // width 40 and anchor x 10 give 100 + 50 - 20 + 10 = 140. The y position adds
                // list, row and anchor y without an edge offset.
                pointFxView.element.x = listGridView.element.x + _playerEntryViews[i].element.x - _playerEntryViews[i].element.width / 2.0f + _playerEntryViews[i].anchorPointEffect.x;
                pointFxView.element.y = listGridView.element.y + _playerEntryViews[i].element.y + _playerEntryViews[i].anchorPointEffect.y;

                _playerEntryViews[i].coinUpdateAnimation(oldScore, latestScore);

                pointFxView.element.visible = true;
                pointFxView.element.setUpDisplayState("anim");
                pointFxView.element.playDisplayState("anim", onPointFxViewAnimationComplete);
            }
        }

        /// <summary>
        /// Runs when "anim" finishes and hides the effect until the next roll-up.
        /// </summary>
        private void onPointFxViewAnimationComplete(IDisplayElement element)
        {
            pointFxView.element.visible = false;
        }


        /// <summary>
        /// Only the row at index spins and the rest hide theirs; an index outside the row list,
        /// such as -1, hides every spinner.
        /// </summary>
        public void setSpinnerOn(int index)
        {
            for (int i = 0; i < _playerEntryViews.Count; i++)
            {
                if (i == index)
                {
                    _playerEntryViews[i].playSpinner();
                }
                else
                {
                    _playerEntryViews[i].hideSpinner();
                }
            }
        }

        /// <summary>
        /// Dispatched by the state setter each time the view enters INACTIVE.
        /// </summary>
        public Signal onHandleTournamantInActive
        {
            get { return _handleTournamentInactive; }
        }

        override public void Dispose(bool calledFromOnDestroy = false)
        {
            // This view created the rows, so it disposes them and drops the list before the base
            // teardown.
            if( _playerEntryViews != null )
            {
                for( int i = 0; i < _playerEntryViews.Count; ++i )
                {
                    _playerEntryViews[i].Dispose(false);
                }
                _playerEntryViews.Clear();
                _playerEntryViews = null;
            }

            base.Dispose(calledFromOnDestroy);
        }

    }
}
