/*
 * Adds progressive-jackpot play to a slot machine mode on top of the basic slot mediator. When the
 * view is ready, it registers listeners, requests the jackpot list and looks up the active jackpot
 * for this slot. If there is one, it sets up the ticker and intro popup; if not, it marks the
 * jackpot as not running. A 45-second timer and the update events keep checking whether the
 * running jackpot has a winner. When the local player is the winner, the next qualifying spin
 * forces the jackpot result, credits the pool and ends with the end screen. Bet buttons are
 * overridden so bet levels can step across the gap up to the minimum jackpot level, which switches
 * the ticker between active and inactive. Static fields on JackpotManager hold which jackpot was
 * last shown on the intro and end screens, and whether a popup is open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Slingshot.Core;
using Slingshot.Rest;
using Slingshot.Display;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Social;
using calvetra.cascade.jackpot;
using Jackpot = calvetra.cascade.jackpot.Jackpots.Jackpot;

namespace Slingshot.Game
{
    public class JackpotSlotModeMediator : BasicSlotModeMediator
    {
        #region Members
        /// <summary>
        /// Matched as a substring of a result category's name in shouldForceJackpotActions. It is a
        /// mutable static rather than a const.
        /// </summary>
        public static string JACKPOT_WIN_ACTION_ID = "jackpot";
        public const double JACKPOT_MIN_START_RATIO                  = 0.5;
        /// <summary>
        /// Milliseconds given to each TimerPlus alarm in the inactive label cycle: the ticker label
        /// shows for 3000 ms, then the minimum-bet label for 3000 ms, then the value animation
        /// plays.
        /// </summary>
        public const int    JACKPOT_LABELS_CYCLING_DELAY             = 3000;
        /// <summary>
        /// resetJackpotTimer uses this as its interval, and every spin release restarts it, so a
        /// fetch happens only after 45 seconds with no spin release.
        /// </summary>
        public const int    JACKPOT_TIMER_FETCH_DATA_INACTIVE_PLAYER = 45000;        // For inactive player we are fetching the jackpot details every 45 sec.

        private const string JACKPOT_INTRO_SCREEN_SFX               = "medium_win";
        private const string JACKPOT_END_SCREEN_SFX                 = "freespin_bonus_summary";
        private const string JACKPOT_TICKER_CLICKED_SFX             = "medium_win_short";

        /// <summary>
        /// Built in OnRegister and used to format minQualifyingBet for the minimum-bet label and
        /// the floating ticker prompt.
        /// </summary>
        private CoinNumberConverterFormatter   _formatter;
        private Jackpot                        _jackpot                   = null;
        /// <summary>
        /// Set in checkIfJackpotEndedAndStartEndSequence. The acknowledgement, the winner-name
        /// update and the end screen all dereference it, so they must run only after a winner has
        /// been found.
        /// </summary>
        private Jackpot                        _cachedJackpotDetails      = null;                                                        // Holds the jackpot details temporary.
        private bool                           _isForcingJackpotCombination;
        /// <summary>
        /// Set when the acknowledgement is sent. After that, any later winner update puts the local
        /// player's name back into the cached details.
        /// </summary>
        private bool                           _overrideJackpotWinnerDetails;                                                            // When the user wins the jackpot, then we are overriding the existing details with the local details of the user
        /// <summary>
        /// Both jackpot bet levels are computed in OnJackpotBetValueChanged and stay at the int
        /// default of 0 until that handler runs with a jackpot present.
        /// </summary>
        private int                            _maxJackpotBetLevel;
        private int                            _minJackpotBetLevel;
        private TimerPlus                      _jackpotTimer;                                                                            // For inactive player we are fetching the jackpot details every 45 sec.
        /// <summary>
        /// Sent to the end dialog as "amIWinner". initJackpot resets it.
        /// </summary>
        private bool                           _amIJackpotWinner;
        /// <summary>
        /// Holds the current alarm of the label cycle so that the next phase or stopAnimation can
        /// stop it.
        /// </summary>
        private TimerPlus                      _animationTimer;
        /// <summary>
        /// Set when a forced jackpot spin starts and cleared the first time updateCoinBalance runs,
        /// so the pool payout is credited only once.
        /// </summary>
        private bool                           _jackpotAwardPending;
        #endregion

        [Inject] public JackpotsModel          _jackpotsModel { get; set; }
        [Inject] public JackpotManager         _jackpotManager { get; set; }
        [Inject] public AuthService            _authService { get; set; }
        [Inject] public IFacebookService       _facebookService { get; set; }
        [Inject] public GraphApiCache          _facebookCache { get; set; }

        /// <summary>
        /// Runs the base registration first, then creates the coin formatter used for jackpot
        /// labels.
        /// </summary>
        public override void OnRegister()
        {
		    base.OnRegister();
            _formatter = new CoinNumberConverterFormatter(false);
        }

		/// <summary>
		/// The tutorial flag is cleared before base setup. In this mode, tutorials are checked only
		/// once the jackpot is found not running or the intro popup is dismissed.
		/// </summary>
		public override void onViewReady(params object[] args) 
		{
            _shouldCheckForTutorials = false;
            _isForcingJackpotCombination = false;
            base.onViewReady(args);        
            // A ticker click opens the floating minimum-bet prompt. When the celebration animation
            // completes, the end screen opens.
            _view.hitArea.addListener(MachineModeView.ON_JACKPOT_TICKER_CLICK,          new EventCallback( onJackpotTickerHit ));
            _view.addListener        (MachineModeView.JACKPOT_CELEBRATION_COMPLETED,    new EventCallback( showJackpotEndScreen ));
            dispatcher.AddListener   (JackpotsContextEvent.SHOW_JACKPOT_ENDED_DIALOG,    new EventCallback( OnJackpotEndedDialog ));
            dispatcher.AddListener   (JackpotsContextEvent.JACKPOT_BET_VALUE_UPDATE,     new EventCallback( OnJackpotBetValueChanged ));
            dispatcher.AddListener   (JackpotsContextEvent.JACKPOT_ENDED_DIALOG_CONTINUE_PRESSED, new EventCallback( onJackpotEndContinuePressed ));
            dispatcher.AddListener   (JackpotsContextEvent.UPDATE_RECEIVED,              new EventCallback( onJackpotsUpdateReceived ));
            dispatcher.AddListener   (JackpotsContextEvent.JACKPOT_INTRO_POPUP_DISMISSED, new EventCallback( onJackpotIntroPopupDismissed ));
            dispatcher.AddListener   (JackpotsContextEvent.SPECIFIC_JACKPOT_UPDATE_RECEIVED, new EventCallback( onSpecificJackpotUpdateReceived )); 
            // Asks for the full jackpot list. The reply comes back as UPDATE_RECEIVED and is
            // handled by onJackpotsUpdateReceived.
            dispatcher.Dispatch      ("RestServiceCommandEvent_Jackpots_all", new RestServiceCommandEvent("RestServiceCommandEvent_Jackpots_all", null, null, null, null));

            // Setup Jackpot flags
            refreshActiveJackpotDetails();
            // Background polling fetches data only when entering from a bonus mode or from the
            // lobby. Bonus transitions in onSpinSequenceDone clear it again.
            _jackpotsModel.shouldFetchJackpotInfo = isReturningFromBonusMode() || cameFromLobby();
            _jackpotManager.setMachineModeModel(_model);
            _view.jackpotHudVisibility = false;

            resetJackpotTimer();
            // Must follow refreshActiveJackpotDetails, because the choice between "not running"
            // and initJackpot depends on the _jackpot it just loaded.
            setAppropriateJackpotState();
        }

        /// <summary>
        /// Does nothing during daily free spins or while a bonus mode is in progress.
        /// removeFreeSpins re-enters the jackpot flow when the bonus ends.
        /// </summary>
        private void setAppropriateJackpotState()
        {
            if (!_slotModel.isDailyFreeSpin && _slotModel.bonusModeState == null)
            {
                _model.rideModel.currentMode = _modeName;

                if (_jackpot == null)
                {
                    _jackpotManager.setCurrentJackpotState(JackpotStates.JACKPOT_NOT_RUNNING);
                    checkForTutorials();
                }
                else
                {
                    // Show Jackpot as active
                    initJackpot();
                }
            }
        }

        /// <summary>
        /// Resets the winner and forcing flags and the final prize pool, and moves the state to
        /// IGNORING_JACKPOT_COMBINATION, which isJackpotRunning treats as running. Requires a
        /// non-null _jackpot. It runs on entry, after a bonus ends and when a new jackpot id
        /// appears.
        /// </summary>
        private void initJackpot()
        {
            _amIJackpotWinner = false;
            _isForcingJackpotCombination = false;
            _overrideJackpotWinnerDetails = false;
            _jackpotManager.FinalJackpotPrizePool = 0;
            _jackpotManager.setCurrentJackpotState(JackpotStates.IGNORING_JACKPOT_COMBINATION);

            // Init the ticker
            _view._slotJackpotTicker = _jackpotManager.CreateJackpotTicker(_jackpot.id);
            _view._slotJackpotTicker.UpdateLabel.AddListener(_view.UpdateTickerLabel);
            // The label starts at the ticker's current value. The rate and the actual pool size
            // are set next so the ticker counts toward the pool.
            _view.jackpotTickerLabel.currentValue = _view._slotJackpotTicker.CurrentPrizePoolValue;
            _view._slotJackpotTicker.RateOfIncrement = _jackpot.minTickerIncrementRate;
            _view._slotJackpotTicker.ActualPrizePoolValue = _jackpot.poolSize;

            // Show the Jackpot Intro Popup.
            if (!isReturningFromBonusMode() && _slotModel.bonusModeResumeType != BonusModeResumeType.INCOMPLETE)
            {                
                showJackpotIntroPopup();
            }
            else if (_slotModel.bonusModeResumeType == BonusModeResumeType.INCOMPLETE && _slotModel.bonusModeProgressionState == BonusModeProgressionState.ENDED)
            {
                showJackpotIntroPopup();
                _slotModel.bonusModeProgressionState = BonusModeProgressionState.ENDED_AND_PROCESSED;
                _slotModel.bonusModeResumeType = BonusModeResumeType.REGULAR;
            }
            else if (isJackpotRunning())
            {
                // A false flag makes OnJackpotBetValueChanged keep the current bet level instead
                // of jumping to the minimum jackpot level. Both jackpot bet levels are still
                // recomputed.
                Dictionary<string, bool> eventdata = new Dictionary<string, bool> { { "JackpotIntroPopup_MinimumBetSelected", false } };
                dispatcher.Dispatch(JackpotsContextEvent.JACKPOT_BET_VALUE_UPDATE, eventdata);  // To set the bet value.

                _view.jackpotHudVisibility = true;
            }
            _view.labelMinBet.text       = "min_bet";
            _view.labelMinBetValue.text  = _formatter.format( _jackpot.minQualifyingBet );
        }

        /// <summary>
        /// Stops the polling timer and removes the six dispatcher listeners added in onViewReady.
        /// Removal with a new EventCallback works because C# delegates to the same method and
        /// target compare equal.
        /// </summary>
        public override void OnRemove ()
        {
            base.OnRemove();
            if (_jackpotTimer != null)
            {
                _jackpotTimer.stop();
                _jackpotTimer = null;
            }
            dispatcher.RemoveListener(JackpotsContextEvent.SHOW_JACKPOT_ENDED_DIALOG,    new EventCallback(OnJackpotEndedDialog));
            dispatcher.RemoveListener(JackpotsContextEvent.JACKPOT_BET_VALUE_UPDATE,     new EventCallback(OnJackpotBetValueChanged));
            dispatcher.RemoveListener(JackpotsContextEvent.JACKPOT_ENDED_DIALOG_CONTINUE_PRESSED, new EventCallback(onJackpotEndContinuePressed));
            dispatcher.RemoveListener(JackpotsContextEvent.UPDATE_RECEIVED,              new EventCallback( onJackpotsUpdateReceived ));
            dispatcher.RemoveListener(JackpotsContextEvent.JACKPOT_INTRO_POPUP_DISMISSED, new EventCallback( onJackpotIntroPopupDismissed ));
            dispatcher.RemoveListener(JackpotsContextEvent.SPECIFIC_JACKPOT_UPDATE_RECEIVED, new EventCallback(onSpecificJackpotUpdateReceived));
        }

        /// <summary>
        /// True only while a jackpot exists, the state is FORCED_JACKPOT_COMBINATION and the
        /// category name contains "jackpot".
        /// </summary>
        private bool shouldForceJackpotActions(calvetra.cascade.proto.CategorizedResultActions category)
        {
            return (_jackpot != null && _jackpotManager.CurrentJackpotState == JackpotStates.FORCED_JACKPOT_COMBINATION && category.category.Contains(JACKPOT_WIN_ACTION_ID));
        }

        /// <summary>
        /// Picks the highest-priority category that passes requirementsMet. Example: priorities 2
        /// then 5 with both met gives 5; on equal priorities the first one stays. A forced jackpot
        /// category overrides this, hides the HUD, enters the celebration state, cancels auto spin
        /// and ends the scan. If nothing qualifies, null is queued.
        /// </summary>
        protected override void startCategoryActions(List<calvetra.cascade.proto.CategorizedResultActions> categories)
        {
            calvetra.cascade.proto.CategorizedResultActions selectedCategory = null;

            foreach( calvetra.cascade.proto.CategorizedResultActions category in categories )  
            {
                if (shouldForceJackpotActions(category))
                {
                    _view.jackpotHudVisibility = false;                   

                    selectedCategory = category;
                    _jackpotManager.setCurrentJackpotState(JackpotStates.SHOWED_JACKPOT_CELEBRATION);
                    cancelAutoSpin(null);
                    break;
                }

                if (selectedCategory == null || selectedCategory.priority < category.priority)
                {
                    if (requirementsMet(category))
                        selectedCategory = category;
                }
            }

            enqueueWinActions(selectedCategory);
        }

        /// <summary>
        /// When the local player is owed the jackpot and the bet qualifies, the state moves to
        /// FORCE_JACKPOT_COMBINATION. The award is marked pending and the acknowledgement is saved
        /// before the base spin starts. The check is skipped once the state has reached FORCED or
        /// the celebration.
        /// </summary>
        protected override void doSpins(IEvent event_ = null)
        {
            // Check if the player will win a jackpot

            if (_slotModel != null
                    && _slotModel.isDailyFreeSpin == false
                    && _slotModel.bonusModeState == null
                    && isCurrentBetLevelQualifyingForJackpot()
                    && _isForcingJackpotCombination
                    && _jackpotManager.CurrentJackpotState != JackpotStates.FORCED_JACKPOT_COMBINATION
                    && _jackpotManager.CurrentJackpotState != JackpotStates.SHOWED_JACKPOT_CELEBRATION)
            {
                _jackpotManager.setCurrentJackpotState(JackpotStates.FORCE_JACKPOT_COMBINATION);
                _jackpotAwardPending = true;

                sendJackpotAcknowledgementToGameServer();
            }

            base.doSpins(event_);
        }

        protected override void sendSpinChange()
        {
            if (_isForcingJackpotCombination && isCurrentBetLevelQualifyingForJackpot())
            {
                // Applies the coin booster to the first award sum before it is sent. Example:
                // delta 1000 with multiplier 2 becomes 2000. Expects at least one award sum.
                _awardSummary.awardSums[0].delta *= _awardSummary.awardSums[0].multiplier;        // Coin Boosters
            }

            base.sendSpinChange();
        }

        /// <summary>
        /// Restarting the timer on every spin release means an active player is never polled.
        /// </summary>
        protected override void onSpinBtnRelease(IEvent event_)
        {
            base.onSpinBtnRelease(event_);
            resetJackpotTimer();
        }

		protected override void autoSpinOn()
        {
		    base.autoSpinOn();
        }

        /// <summary>
        /// The jackpot HUD is hidden while free spins are set up. removeFreeSpins decides whether
        /// to show it again.
        /// </summary>
        protected override void setupFreespins(IEvent event_)
        {
            _view.jackpotHudVisibility = false;
            base.setupFreespins(event_);
        }

        /// <summary>
        /// On leaving the bonus with a jackpot still running, initJackpot resets the flags and the
        /// ticker. When another bonus state is still present, only the HUD is shown again.
        /// </summary>
        protected override void removeFreeSpins(IEvent event_)
        {
            base.removeFreeSpins(event_);

            if (isJackpotRunning())
            {
                if (_slotModel.bonusModeState == null)
                {
                    // After completing player gets returned from bonus mode. Reset all Jackpot flags and actions.
                    initJackpot();
                }
                else
                {
                    // We have a situation where a bonus is triggered in the base game. The jackpot ticker should be visible in the bonus game.
                    _view.jackpotHudVisibility = true;
                }
            }
        }

        /// <summary>
        /// Both conditions must hold. Example: 500 coins against a 1000 bet fails however high the
        /// bet level is.
        /// </summary>
        private bool isCurrentBetLevelQualifyingForJackpot()
        {
            return _playerModel.coins >= _model.bet && _model.betLevel >= _minJackpotBetLevel;
        }

        #region Eventlisteners
        protected void onJackpotIntroPopupDismissed(IEvent event_)
        {
            checkForTutorials();
        }

        /// <summary>
        /// Bet levels above maxBetLevel are reachable only during a jackpot, so after the end
        /// dialog the level is clamped. Example: level 12 with max 9 becomes 9.
        /// </summary>
        protected void onJackpotEndContinuePressed(IEvent event_)
        {
            int value = (_model.betLevel > maxBetLevel) ? maxBetLevel : _model.betLevel;
            setBetLevel(value, false);
            enableBetButtons();
        }

        /// <summary>
        /// The end dialog replaces the HUD, so the HUD is hidden while it is shown.
        /// </summary>
        protected void OnJackpotEndedDialog(IEvent event_)
        {
            _view.jackpotHudVisibility = false;
        }

        /// <summary>
        /// The order matters. First a by-id request is sent for the last introduced jackpot, whose
        /// answer arrives later as SPECIFIC_JACKPOT_UPDATE_RECEIVED. Then _jackpot is reloaded, and
        /// initJackpot runs if a different jackpot id is now active.
        /// </summary>
        protected void onJackpotsUpdateReceived(IEvent event_)
        {
            if (JackpotManager.IsAJackpotPopupShowing || _slotModel.bonusModeState != null)
            {
                // A jackpot ended and we are waiting for the user to dismiss the end popup. So wait until it is dismissed and then check for new jackpot OR
                // We are in bonus mode waiting for bonus mode to complete. Then on return from bonus modefetch jackpot details and reset or show jackpot UI
                return;
            }

            checkIfCurrentlyRunningJackpotEnded();
            refreshActiveJackpotDetails();
            checkIfANewJackpotStarted();
        }

        /// <summary>
        /// Expects a Dictionary payload. It acts only on details for the jackpot last shown on the
        /// intro screen that has not already been shown on the end screen, so each jackpot's end
        /// sequence starts at most once.
        /// </summary>
        protected void onSpecificJackpotUpdateReceived(IEvent event_)
        {
            Dictionary<string, object> eventdata = event_.data as Dictionary<string, object>;
			if (!eventdata.ContainsKey("jackpotDetails"))
			{
				return;
			}
            Jackpot jackpotDetails = eventdata["jackpotDetails"] as Jackpot;

            if (jackpotDetails != null && JackpotManager.LastBetSelectionScreenJackpotId.Equals(jackpotDetails.id) && !JackpotManager.LastEndScreenJackpotId.Equals(jackpotDetails.id))
            {
                // This is the currently running jackpot. So check if currently running jackpot got an winner or not.
                checkIfJackpotEndedAndStartEndSequence(jackpotDetails);
            }
        }
        #endregion

        /// <summary>
        /// Uses the static id recorded by showJackpotIntroPopup, not _jackpot, so it still asks
        /// about the old jackpot after the active one has changed.
        /// </summary>
        private void checkIfCurrentlyRunningJackpotEnded()
        {
            // Request the individual jackpot info to know if the currently running jackpot already got an winner or not.
            dispatcher.Dispatch("RestServiceCommandEvent_Jackpot_by_ID", new RestServiceCommandEvent("RestServiceCommandEvent_Jackpot_by_ID", new Dictionary<string, object> { { "jackpotId", JackpotManager.LastBetSelectionScreenJackpotId } }, null, null, null));
        }

        /// <summary>
        /// A differing id means the intro for the current jackpot has not been shown, so
        /// initJackpot sets it up and, on normal entry, shows the popup.
        /// </summary>
        private void checkIfANewJackpotStarted()
        {
            if (_jackpot != null && (!JackpotManager.LastBetSelectionScreenJackpotId.Equals(_jackpot.id)))
            {
                initJackpot();
            }
        }

        /// <summary>
        /// _jackpot becomes null when the model holds no active jackpot for this slot. The static
        /// combo name is updated only when one exists.
        /// </summary>
        private void refreshActiveJackpotDetails()
        {
            _jackpot = _jackpotsModel.getActiveJackpotModelBySlotId(_slotModel.id);

            // For Jackpots_active update the jackpot name.
            if (_jackpot != null && _jackpotManager != null)
            {
                JackpotManager.JACKPOT_COMBO_NAME = _jackpot.name;
            }           
        }

        /// <summary>
        /// A forced jackpot spin pays the final pool times the booster multiplier, once. Example:
        /// pool 100000 with multiplier 2 credits 200000. Other spins pay the evaluator's coin
        /// total. A total of zero changes neither the balance nor the last-win display.
        /// </summary>
        protected override void updateCoinBalance()
        {
            double totalCoins = 0.0;

            if (_isForcingJackpotCombination && _jackpotAwardPending)
            {
                _jackpotAwardPending = false;
                totalCoins = Convert.ToDouble(_jackpotManager.FinalJackpotPrizePool * _model.evaluator.boosterCoinMultiplier);
            }
            else
            {
                totalCoins = _model.evaluator.getTotalAward( "coins" );
            }

            if (totalCoins != 0.0)
            {
                _playerModel.coins     += totalCoins;
                _view.updateLastWinAmount( totalCoins );
            }
        }

        /// <summary>
        /// Converts the Unix expiry time to a DateTime and subtracts the current server time in
        /// milliseconds. When the alarm fires, forcing is cleared, so the forced jackpot spin can
        /// no longer start.
        /// </summary>
        private void setTimerToExpireNotification(ulong notificationExpirationTime)
        {
			DateTime date_time = ServerTime.Instance.UnixTimeStampToDateTime(Convert.ToInt64(notificationExpirationTime));
			float time = (float)date_time.Subtract(ServerTime.Instance.getDateTime ()).TotalMilliseconds;
            TimerPlus.startAlarm(time, delegate {
                _isForcingJackpotCombination = false;
            });
        }

        /// <summary>
        /// Runs only for a jackpot with a winner, while not in the not-running state, and not
        /// already forcing. If the local player won, forcing starts and the end screen waits for
        /// the celebration. If someone else won with a name, the end screen opens now. If neither
        /// holds, nothing is shown and a later update can run this again.
        /// </summary>
        private void checkIfJackpotEndedAndStartEndSequence(Jackpot jackpot)
        {   
            // The jackpot is over. Switch to jackpot end sequence.
            if (jackpot.jackpotWinner != null && _jackpotManager.CurrentJackpotState != JackpotStates.JACKPOT_NOT_RUNNING && !_isForcingJackpotCombination)
            { 
                _jackpotManager.clearTickerByJackpotId(jackpot.id);

                _cachedJackpotDetails = jackpot;

                _jackpotManager.FinalJackpotPrizePool = _cachedJackpotDetails.poolSize;

                if (string.Equals(jackpot.jackpotWinner.tntId, _authService.tntId))
                {                    
                    _amIJackpotWinner = true;
                    _isForcingJackpotCombination = true;         
                    setTimerToExpireNotification(jackpot.jackpotWinner.notificationExpirationTime);                                    
                }
                else if (jackpot.jackpotWinner.winnerNameSpecified)
                {
                    _amIJackpotWinner = false;                    
                    showJackpotEndScreen(null);
                }

                // Once the acknowledgement has been sent, the server's winner details are replaced
                // again with the local player's name.
                if (_overrideJackpotWinnerDetails == true)
                {
                    updateJackpotPlayerName();
                }
            }            
        }

        /// <summary>
        /// Sends the jackpot id, booster id, multiplier, boosted pool (pool times multiplier),
        /// Facebook name and bet as one batched change, flushed right away. It then writes the
        /// local name into the cached details and tells the manager that the acknowledgement has
        /// gone out.
        /// </summary>
        private void sendJackpotAcknowledgementToGameServer()
        {
            _overrideJackpotWinnerDetails = true;

            string winnerName = getMyFacebookName();

            _saveHelper.beginJackpotAcknowledgementChange(_cachedJackpotDetails.id, _playerStatsModel.activeBoosterId, _model.evaluator.boosterCoinMultiplier, _cachedJackpotDetails.poolSize * _model.evaluator.boosterCoinMultiplier, winnerName, (ulong)_model.bet);
            _saveHelper.batchChange();
            _saveHelper.flush();

            updateJackpotPlayerName();
            _jackpotManager.jackpotEndAckSentToServer = true;
        }

        /// <summary>
        /// Requires a winner object on the cached details, which
        /// checkIfJackpotEndedAndStartEndSequence guarantees. Logged-in players get their Facebook
        /// id and name; everyone else gets the localized "Jackpot_Winner_You" text.
        /// </summary>
        private void updateJackpotPlayerName()
        {
            if (_facebookService.isLoggedIn)
            {
                _cachedJackpotDetails.jackpotWinner.facebookId = _facebookService.accountId;
                _cachedJackpotDetails.jackpotWinner.winnerName = getMyFacebookName();
            }
            else
            {
                _cachedJackpotDetails.jackpotWinner.winnerName = TextLocalizer.current.getText("Jackpot_Winner_You");
            }
        }

        #region Jackpot End Screen
        /// <summary>
        /// Called directly with null or from the celebration-completed event. It marks a popup as
        /// showing, which makes onJackpotsUpdateReceived ignore updates. It records this jackpot as
        /// already ended, sets the state to not running and clears forcing, then dispatches the
        /// dialog with the winner data.
        /// </summary>
        private void showJackpotEndScreen(IEvent event_)
        {
            _view.playSFX(JACKPOT_END_SCREEN_SFX, "reel", 0);
            
            JackpotManager.IsAJackpotPopupShowing = true;
            JackpotManager.LastEndScreenJackpotId = _cachedJackpotDetails.id;

            _jackpotManager.setCurrentJackpotState(JackpotStates.JACKPOT_NOT_RUNNING);

            _isForcingJackpotCombination = false;

            Dictionary<string, object> eventdata = new Dictionary<string, object>
            {
                { "slotId",               _slotModel.id },
                { "jackpotDetails",       _cachedJackpotDetails },
                { "amIWinner",            _amIJackpotWinner },
                { "coinBoosterMultiplier",_model.evaluator.boosterCoinMultiplier },
            };

            JackpotsContextEvent jackpotEvent = new JackpotsContextEvent(JackpotsContextEvent.SHOW_JACKPOT_ENDED_DIALOG, eventdata);
            dispatcher.Dispatch(JackpotsContextEvent.SHOW_JACKPOT_ENDED_DIALOG, jackpotEvent);
        }
        #endregion 

        #region Refresh jackpot
        /// <summary>
        /// Stops any earlier timer before starting a new one, so there is at most one polling timer
        /// at a time.
        /// </summary>
        private void resetJackpotTimer()
	    {
            if (_jackpotTimer != null)
            {
                _jackpotTimer.stop();
                _jackpotTimer = null;
            }

	        _jackpotTimer = TimerPlus.startTimer (JACKPOT_TIMER_FETCH_DATA_INACTIVE_PLAYER, fetchRefreshedJackpotsList);
	    }

        /// <summary>
        /// Re-arms itself after each tick. The list is requested only while shouldFetchJackpotInfo
        /// is set.
        /// </summary>
        private void fetchRefreshedJackpotsList()
        {            
            if (_jackpotsModel.shouldFetchJackpotInfo)
            {
                dispatcher.Dispatch("RestServiceCommandEvent_Jackpots_all", new RestServiceCommandEvent("RestServiceCommandEvent_Jackpots_all", null, null, null, null));
            }

            resetJackpotTimer();
        }
        #endregion

        #region Jackpot Intro Screen
        /// <summary>
        /// Derives the minimum jackpot level from minQualifyingBet, and the maximum as the last
        /// multiplier index (10 multipliers give 9). Expects the
        /// "JackpotIntroPopup_MinimumBetSelected" key, which both dispatchers in this class set.
        /// True forces the minimum jackpot level; false re-applies the current level. The ticker
        /// mode then follows the level.
        /// </summary>
        protected void OnJackpotBetValueChanged( IEvent event_ )
        {
            if (_jackpot != null)
            {
                Dictionary<string, bool> eventdata = event_.data as Dictionary<string, bool>;

                _minJackpotBetLevel = getBetLevelFromAmount((int)_jackpot.minQualifyingBet);
                _maxJackpotBetLevel = _model.description.betMultipliers.Count - 1;

                // Update the bet button values accordingly.
                if (eventdata["JackpotIntroPopup_MinimumBetSelected"])
                {
                    setBetLevel(_minJackpotBetLevel, true);
                    enableBetButtons();
                }
                else
                {
                    setBetLevel(_model.betLevel, true);
                    enableBetButtons();                
                }

                _view.jackpotHudVisibility = true;

                if (canShowJackpotTickerActive())
                {
                    makeJackpotTickerActive();
                }
                else
                {
                    makeJackpotTickerInActive();
                }
            }
        }

        /// <summary>
        /// Every state other than JACKPOT_NOT_RUNNING counts as running, including IGNORING and
        /// FORCE, provided a jackpot is loaded.
        /// </summary>
        private bool isJackpotRunning()
        {
            return (_jackpot != null && _jackpotManager.CurrentJackpotState != JackpotStates.JACKPOT_NOT_RUNNING);
        }

        /// <summary>
        /// True when the level sits at the top of its range. That is maxBetLevel when no jackpot
        /// runs, for example level 9 of 9, and _maxJackpotBetLevel while one runs. The value is
        /// passed to the view as the plus-button flag.
        /// </summary>
        protected override bool isPlusBtnEnable()
        {
            return (!isJackpotRunning() && _model.betLevel == maxBetLevel) || (isJackpotRunning() && _model.betLevel == _maxJackpotBetLevel);
        }

        /// <summary>
        /// Daily free spins store the value as the global multiplier and leave the bet level alone.
        /// A forced call uses the value as given. Otherwise the value is clamped: 0 or below gives
        /// 0, values up to maxBetLevel pass through, and higher values pass only while a jackpot
        /// runs and they reach the minimum jackpot level. Example with max 9 and minimum 12: 10
        /// gives 9, 12 gives 12, and 12 without a running jackpot gives 9.
        /// </summary>
        protected override void setBetLevel(int value, bool forceUseBetLevel = false)
        {
            if (_slotModel.isDailyFreeSpin)
            {
                _model.evaluator.dfsGlobalBetMultiplier = (uint)value;
            }
            else if (forceUseBetLevel)
            {
                _model.betLevel = value;
                _model.evaluator.dfsGlobalBetMultiplier = 0;
            }
            else
            {
                // this bet level depends on the jackpot state
                // if the state is not running the max value is max possible bet level
                // if the state is running the max values vary if the value provided is the max bet - it becomes max jackpot bet level
                int betLevelValue = 0;
                if (value > 0)
                {
                    if (value <= maxBetLevel)
                    {
                        betLevelValue = value;
                    }
                    else if (isJackpotRunning())
                    {
                        if (value < _minJackpotBetLevel)
                        {
                            betLevelValue = maxBetLevel;
                        }
                        else
                        {
                            betLevelValue = value;
                        }
                    }
                    else
                    {
                        betLevelValue = maxBetLevel;
                    }
                }
                _model.betLevel = betLevelValue;
                _model.evaluator.dfsGlobalBetMultiplier = 0;
            }

            updateBetAmtTxt();

            // Daily free spins do not change the remembered last bet amount.
            if (!_slotModel.isDailyFreeSpin)
            {
                _playerStatsModel.lastBetAmount = (ulong)_model.bet;
            }
        }

        /// <summary>
        /// A delayed enable goes through a coroutine. Otherwise minus is flagged at level 0, and
        /// plus uses isPlusBtnEnable. Button sounds are reset on every call and jackpot cues are
        /// added back only while a jackpot runs.
        /// </summary>
        protected override void enableBetButtons(bool delayEnable = false)
        {
            if (delayEnable)
            {
                _view.element.StartCoroutine(onTimerEnableButtonsAfter(BUTTON_ENABLE_DELAY));
            }
            else
            {
                _view.enableBetBtns((_model.betLevel == 0), isPlusBtnEnable());
            }

            resetBetBtnSounds();
            
            if (isJackpotRunning())
            {
                enableJackpotSpecificSFXOnBetBtns();
            }

        }

        /// <summary>
        /// After the base adjusts the bet level, the ticker mode is recomputed so it matches the
        /// new level.
        /// </summary>
        protected override void forceAcceptableBetLevel()
        {
            base.forceAcceptableBetLevel();
            if (canShowJackpotTickerActive())
            {
                makeJackpotTickerActive();
            }
            else
            {
                makeJackpotTickerInActive();
            }
        }

        /// <summary>
        /// WaitForSeconds takes seconds, so BUTTON_ENABLE_DELAY is a delay in seconds.
        /// </summary>
        private IEnumerator onTimerEnableButtonsAfter(float delay)
        { 
            yield return new WaitForSeconds(delay);
            onTimerEnableButtons();
        }

        /// <summary>
        /// Adds the jackpot cue to whichever button would cross the jackpot threshold. Example:
        /// minimum 12 with level 11 cues plus. With max 9 below minimum 12 at level 9, plus is
        /// cued, since plus jumps to 12. At level 12, minus is cued.
        /// </summary>
        private void enableJackpotSpecificSFXOnBetBtns()
        {
            if (maxBetLevel>=_minJackpotBetLevel && _model.betLevel + 1 == _minJackpotBetLevel)
            {
                // If the max bet level reaches the min jackpot bet level and the bet level is exactly one step below the min jackpot bet level
                // Then while clicking plus button a sound relevant to reaching jackpot should be played.
                _view.plusBtn.appendToNodeName("collectibles_complete");
            }
            else if (maxBetLevel<_minJackpotBetLevel && _model.betLevel == maxBetLevel)
            {
                // If the max bet is less then min jackpot qualifying bet then while clicking plus button a sound relevant to reaching jackpot should be played.
                _view.plusBtn.appendToNodeName("collectibles_complete");
            }
            else if (_model.betLevel == _minJackpotBetLevel)
            {
                // If the bet level is min jackpot bet level then while clicking minus button a sound relevant to reaching jackpot should be played.
                _view.minusBtn.appendToNodeName("collectibles_trade");
            }
        }

        /// <summary>
        /// Puts both buttons back to the plain node name so a cue from the previous level does not
        /// stay on.
        /// </summary>
        private void resetBetBtnSounds()
        {
            _view.minusBtn.nodeName = "button";
            _view.plusBtn.nodeName  = "button";
        }

        /// <summary>
        /// While a jackpot runs and the normal maximum is below the jackpot minimum, the step past
        /// the maximum jumps to the minimum. Example: max 9, minimum 12, level 9 gives 10, then 12,
        /// and the ticker becomes active. setBetLevel keeps 12 because it reaches the minimum.
        /// </summary>
        protected override void onPlusBetBtnHit(IEvent event_)
        {
            int value = _model.betLevel + 1;

            if (isJackpotRunning())
            {
                if (value == (maxBetLevel+1) && maxBetLevel < _minJackpotBetLevel)  // value exceeds the max bet level, which is below the min jackpot bet level
                {
                    value = _minJackpotBetLevel;
                }

                if (value == _minJackpotBetLevel)
                {
                    makeJackpotTickerActive();
                }
            }

            setBetLevel(value);
            enableBetButtons();

            stopWinCycle.Dispatch();
        }

        /// <summary>
        /// Selects the top level of the current range, then either starts a spin or, if auto spin
        /// is on, cancels it.
        /// </summary>
        protected override void onMaxBetBtnHit(IEvent event_)
        {
            _stopPressed = false;
            int value = isJackpotRunning() ? _maxJackpotBetLevel : maxBetLevel;

            setBetLevel(value);
            enableBetButtons();

            stopWinCycle.Dispatch();

            if (!_autoSpinOn)
            {
                CascadeUtils.turnOnScreenKeepAwake();

                dispatcher.Dispatch(TournamentsContextEvent.COLLAPSE_MORE_PANE);
                doSpins(null);
            }
            else
            {
                cancelAutoSpin(null);
            }
        }
        /// <summary>
        /// While a jackpot runs, stepping just below the minimum makes the ticker inactive. If the
        /// normal maximum is lower, the step falls back to it. Example: max 9, minimum 12, level 12
        /// gives 11, then 9. At level 0 the value -1 is clamped to 0 by setBetLevel.
        /// </summary>
        protected override void onMinusBetBtnHit(IEvent event_)
        {
            int value = _model.betLevel - 1;

            if (isJackpotRunning() && value == (_minJackpotBetLevel - 1))
            {                
                if (maxBetLevel < _minJackpotBetLevel)
                {
                    value = maxBetLevel;
                }

                makeJackpotTickerInActive();
            }

            setBetLevel(value);
            enableBetButtons();

            stopWinCycle.Dispatch();
        }

        /// <summary>
        /// The pay table is told whether a jackpot is running, and HUD buttons are disabled while
        /// it is open.
        /// </summary>
        protected override void onPayTablesButtonHit(IEvent event_)
        {
            var data           = new Dictionary<string, object>();
            data.Add("model",  _model);
            data.Add("name",   _view.slotConfig.id);
            data.Add("JackpotRunning",   isJackpotRunning());
            dispatcher.Dispatch(PayTableContextEvents.SHOW_PAY_TABLE, 
                new DataEvent(PayTableContextEvents.SHOW_PAY_TABLE, false, data));
            _view.disableHUDBtns();
        }

        /// <summary>
        /// In the FORCED state, the timeout coroutine is not started after a coin win.
        /// </summary>
        protected override void onCoinAward()
        {
            // If we are in free spins mode then we don't want to show the regular coin award being show... in lieu of already hidden win meter
            if (_isInFreeSpinsMode) 
                return;

            if (_model.evaluator.hadCoinAward() && !isTransitioningToBonusMode())
            {
                dispatcher.Dispatch("AchievementContextEvent_TRIGGER_ACHIEVEMENT", 
                    AchievementsContextEvent.triggerAchievementByCategoryEvent("spinAndWin", 1));

                if (_jackpotManager.CurrentJackpotState != JackpotStates.FORCED_JACKPOT_COMBINATION)
                {
                    _view.element.StartCoroutine(timeoutEVT(TIMEOUT_DELAY));
                }
            }
        }

        public override void onSpinDone(IEvent evt)
        {
            base.onSpinDone(evt);
        }

        /// <summary>
        /// Raining-money and ATW bonus transitions also stop background polling. Otherwise, if auto
        /// spin is on, the next spin starts. Quest milestones are evaluated after any of these
        /// paths.
        /// </summary>
        protected override void onSpinSequenceDone(IEvent event_)
        {
            // If we're in free spins and we've run out, then go to the free spins out screen
            if ( _isInFreeSpinsMode && _model.evaluator.freeSpinStateLogic.remainingSpins == 0 )  
            {
                cancelAutoSpin(null);
                onOutOfSpins();
                return;
            }
           
            // make sure to check for tournament wins
            checkForUnclaimedTournamentWins();
            // ditto check for any quest rewards we need to pop over to them to award them
            checkForUnclaimedQuestRewards();

            if ( _model.evaluator.getTotalAward ( "raining_money" ) > 0 )
            {
                if (BuildGlobalProperties.isDevelopment)
                {
                    CheatManager.addStartTransitionTime("Loading_Raining_Money", true);
                }
                _jackpotsModel.shouldFetchJackpotInfo = false;
                transitionToRainingMoney();
            }
            else if( _model.evaluator.getTotalAward( "atw_picker" ) > 0 )
            {
                if (BuildGlobalProperties.isDevelopment)
                {
                    CheatManager.addStartTransitionTime("Loading_ATW_Picker", true);
                }
                _jackpotsModel.shouldFetchJackpotInfo = false;
                transitionToATWPicker();
            }
            else if( _autoSpinOn )
            {
                doSpins();
            }

            // when complete we either evaluate the quest milestones (unless a bonus was won)
            // or by marking a flag then doing so when a bonus ends, in this manner the user is
            // guaranteed to see any bonus payouts while not missing out on quest milestone updates
            if( killswitchService.questsEnabled && _shouldEvaluateQuestMilestones ) 
            {
                _shouldEvaluateQuestMilestones = false;
                dispatcher.Dispatch(QuestEvent.EVALUATE_QUEST_PROGRESS);
            }
        }

        /// <summary>
        /// Stops the label cycle and shows only the ticker label. The "active" state is followed
        /// once by "idleactive" when it completes.
        /// </summary>
        private void makeJackpotTickerActive()
        {
            stopAnimation();

            _view.labelMinBet.visible        = false;
            _view.minBetValueAnim.visible    = false;
            _view.jackpotTickerLabel.visible = true;

            _view.tickerBGAnim.playDisplayState("active", onJackpotTickerActiveCompleted);
            _view.pjLights.playDisplayState("anim", null, -1);
        }

        private void onJackpotTickerActiveCompleted(IDisplayElement element)
        {
            _view.tickerBGAnim.playDisplayState("idleactive", null, 1);
        }

        /// <summary>
        /// Removes the hit-area image during the "inactive" transition.
        /// onJackpotTickerInActiveCompleted restores it, so the ticker cannot be clicked until the
        /// transition ends.
        /// </summary>
        private void makeJackpotTickerInActive()
        {
            _view.DestroyHitAreaImage();

            _view.minBetValueAnim.visible    = false;
            _view.labelMinBet.visible        = false;
            _view.jackpotTickerLabel.visible = true;

            _view.tickerBGAnim.playDisplayState("inactive", onJackpotTickerInActiveCompleted);
            _view.light_anim.playDisplayState("idle", null, -1);
        }

        private void onJackpotTickerInActiveCompleted(IDisplayElement element)
        {
            _view.tickerBGAnim.playDisplayState("idleinactive", null, 1);
            startCycling();
            _view.CreateHitAreaImage();
        }

        /// <summary>
        /// The cycle goes: ticker label for 3000 ms, then ShowMinBetLabel, minimum-bet label for
        /// 3000 ms, then playAnim, then the value animation, then AnimDone, then back here. It
        /// repeats until stopAnimation stops it.
        /// </summary>
        private void startCycling()
        {
            _view.minBetValueAnim.visible    = false;
            _view.labelMinBet.visible        = false;
            _view.jackpotTickerLabel.visible = true;

            _animationTimer = TimerPlus.startAlarm(JACKPOT_LABELS_CYCLING_DELAY, ShowMinBetLabel);
        }

        /// <summary>
        /// Stops the previous alarm before starting the next phase, so only one alarm drives the
        /// cycle.
        /// </summary>
        private void ShowMinBetLabel()
        {
            if (_animationTimer != null)
            {
                _animationTimer.stop();
            }

            _view.jackpotTickerLabel.visible = false;
            _view.minBetValueAnim.visible    = false;
            _view.labelMinBet.visible        = true;

            _animationTimer = TimerPlus.startAlarm(JACKPOT_LABELS_CYCLING_DELAY, playAnim);
        }

        private void playAnim()
        {
            if (_animationTimer != null)
            {
                _animationTimer.stop();
            }

            _view.jackpotTickerLabel.visible = false;
            _view.labelMinBet.visible        = false;
            _view.minBetValueAnim.visible    = true;

            _view.minBetValueAnim.playDisplayState("anim", AnimDone);
        }

        private void AnimDone(IDisplayElement element)
        {
            startCycling();
        }

        /// <summary>
        /// Stops the pending alarm and any running value animation, so the cycle ends when the
        /// ticker becomes active.
        /// </summary>
        private void stopAnimation()
        {
            if (_animationTimer != null)
            {
                _animationTimer.stop();
            }

            if (_view.minBetValueAnim != null)
            {
                _view.minBetValueAnim.stopCurrentDisplayState();
            }
        }

        /// <summary>
        /// Reads the name from the cached Facebook player data. It returns an empty string when the
        /// player is not logged in, no data is cached, or the data has no "name" key.
        /// </summary>
        private string getMyFacebookName()
        {
            if (_facebookService.isLoggedIn)
            {
                Dictionary<string, object> user = _facebookCache.get("FacebookEvents_GetPlayerDataRequest");
                
                string name = user != null ? (user.ContainsKey("name") ? user["name"].ToString() : string.Empty) : string.Empty;
                return(name);
            }
            
            return string.Empty;
        }

        // jackpot is active only beyond certain chosen minimum bet
        private bool canShowJackpotTickerActive()
        {
            // Example: minimum jackpot level 12 gives true at level 12 and false at level 11.
            bool showJackpotActive = false;
            showJackpotActive =  (_model.betLevel >= _minJackpotBetLevel) ? true : false;
            return showJackpotActive;
        }

        /// <summary>
        /// Ignored while the spin button is disabled. It writes the formatted minimum bet into the
        /// float's "txtPJBetAmt" text and plays the float. selectMinimumBet runs when the float
        /// finishes.
        /// </summary>
        private void onJackpotTickerHit(IEvent evt)
        {
            if (!_view.spinBtn.enabled) return;

            _view.light_anim.playDisplayState("selected");
            var pjBetAmtElement = _view.componentPJFloat.getChildElementByName("txtPJBetAmt", true);
            if (pjBetAmtElement != null)
            {
                var pjBetAmtView = ((pjBetAmtElement as DisplayElement).view as TextView);
                if (pjBetAmtView != null)
                {
                    pjBetAmtView.text = _formatter.format( _jackpot.minQualifyingBet );
                }
            }
            _view.componentPJFloat.visible = true;
            _view.componentPJFloat.playDisplayState("anim", selectMinimumBet);
            _view.playSFX(JACKPOT_TICKER_CLICKED_SFX, "reel", 0);
        }

        /// <summary>
        /// Dispatches the bet update with true, so OnJackpotBetValueChanged forces the minimum
        /// jackpot level.
        /// </summary>
        public void selectMinimumBet(IDisplayElement element)
        {
            _view.light_anim.playDisplayState("idle");
            _view.componentPJFloat.visible = false;

            Dictionary<string, bool> eventdata = new Dictionary<string, bool>{{"JackpotIntroPopup_MinimumBetSelected", true}};
            dispatcher.Dispatch(JackpotsContextEvent.JACKPOT_BET_VALUE_UPDATE, eventdata);
        }

        /// <summary>
        /// Records this jackpot's id as the last one introduced. The update handlers compare
        /// against that id to tell the current jackpot from a new one. The popup-showing flag also
        /// pauses update handling while the popup is open.
        /// </summary>
        public void showJackpotIntroPopup()
        {
            _isForcingJackpotCombination = false;
            _view.playSFX(JACKPOT_INTRO_SCREEN_SFX, "reel", 0);
            JackpotManager.IsAJackpotPopupShowing = true;
            JackpotManager.LastBetSelectionScreenJackpotId = _jackpot.id;

            var data = new Dictionary<string, object>();
            data.Add("jackpotid", _jackpot.id);
            data.Add("minbetvalue", _jackpot.minQualifyingBet);
            data.Add("symbolId", _view.patternManager.GetJackpotSymbolId());
            data.Add("resourcePack", _view.slotConfig.resourcesPack);
            dispatcher.Dispatch("showJackpotIntroPopupView",
            new DataEvent("showJackpotIntroPopupView", false, data));
        }
        #endregion
    }
}
