/*
 * Drives one slot machine screen by wiring injected models and services to the machine view. Once
 * the view reports it is ready, onViewReady binds the buttons and dispatcher events, picks a
 * starting bet, and resumes any pending daily free spins or bonus state. A spin starts with a tap
 * or hold on the spin button and goes through doSpins, which computes the result, charges the spin
 * and starts the reels. After that, the flow is driven by view events: each reel stop fires a
 * resolve trigger, spin done settles balances and saves, and sequence done picks a bonus
 * transition or the next auto spin. Free spins mode swaps the result actions and machine
 * description, and an active booster sets multipliers on the evaluator. OnRemove unregisters most
 * of what onViewReady registered.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using System;
using System.Collections;
using System.Collections.Generic;
using Slingshot.Audio;
using Slingshot.Core;
using Slingshot.Display;
using Lanmefen.Util;
using UnityEngine;
using calvetra.cascade.proto;
using Slingshot.Rest;
using Slingshot.Save;
using Lanmefen.Logging;
using Slingshot.GoogleServices;
using Slingshot.Social;
using calvetra.cascade.award;
using System.Xml.Serialization;

namespace Slingshot.Game
{
	/// <summary>
	/// One instance mediates one machine view; the static signal and empty collections below are
	/// shared by every instance.
	/// </summary>
	public class BasicSlotModeMediator : EventMediator
	{

		[Inject]
		public CascadeConfigModel cascadeConfigModel { get; set; }

		[Inject]
		public KillSwitchService killswitchService { get; set; }

		[Inject]
		public ClassMap classMap { get; set; }

		[Inject]
		public QuestsConditionsModel questsConditionsModel { get; set; }

		[Inject]
		public DevicePlatformService devicePlatformService {get;set;}

		[Inject]
		public IGoogleGamesService gpgs {get;set;}

		[Inject]
		public IFacebookService facebookService {get;set;}


		[Inject]
		public BoostersModel boostersModel { get; set; }
		

		public const int ALL_WINS_INDEX = -1;

		[Inject]
		public MachineModeView _view { get; set; }

		[Inject]
		public MachineModeModel _model { get; set; }

		[Inject]
		public BasePlayerModel _playerModel { get; set; }

		[Inject]
		public PlayerStatsModel _playerStatsModel { get; set; }

		[Inject]
		public SaveDeltaHelper _saveHelper { get; set; }

		[Inject]
		public MainViewManager _mainViewManager { get; set; }

		[Inject]
		public IGame _game { get; set; }

		[Inject]
		public FirstTimeConfigModel _firstTimeConfigModel { get; set; }

		[Inject]
		public AnalyticsService _analyticsService {get; set;}

		[Inject]
		public PlayhavenModel _playhavenModel { get; set; }

		[Inject]
		public TournamentsModel tournamentModel { get; set; }

		[Inject]
		public PlayerTournamentModel _playerTournamentModel { get; set; }

		[Inject]
		public MTXService _mtxService { get; set; }

		[Inject]
		public MSafeService _mSafeService { get; set; }


		[Inject]
		public NetworkCheckManager _networkCheckManager { get; set; }

		/// <summary>
		/// Per-slot player stats fetched in onViewReady; most handlers dereference it, so none of
		/// them may run before the view is ready.
		/// </summary>
		protected SlotModel _slotModel;

		/// <summary>
		/// Slot id from the view config. It is the key for player stats, analytics and saves; with
		/// MachineModeView.FREE_SPINS_SUFFIX appended, it becomes the free spin bonus mode id.
		/// </summary>
		protected string _modeName = string.Empty;
		/// <summary>
		/// Threshold that _currentMs must exceed in onHold before one hold step is counted into
		/// _holdCounter.
		/// </summary>
		protected uint SPIN_HOLD_TIMER = 50;

		private const string SHOW_PLACEMENT_EVENT = "event_playhaven_show_placement";

		/// <summary>
		/// Booster that was active when free spins began; it is disabled for the bonus and
		/// re-enabled from this id in removeFreeSpins.
		/// </summary>
		private string _freespinBoosterId;


		// initialized in view. used to manage actions
		protected ResultActions _actions;

		/// <summary>
		/// Free spin state built in setupFreespins from the saved bonus state and handed to the
		/// evaluator, which is where later code reads it.
		/// </summary>
		protected FreeSpinStateLogic _freeSpinStateLogic;

		/// <summary>
		/// Highest bet index the player's level unlocks, set by updatePlayerXpMeter; it stays 0
		/// until that runs, so bets clamp to the lowest level.
		/// </summary>
		private int _maxBetLevel;

		// Signals
		public static Signal stopWinCycle = new Signal();

		/// <summary>
		/// Trigger names are matched exactly against TriggerActions.trigger. The "resolve_" prefix
		/// plus a reel index fires once per stopped reel, and "resolve" fires once all reels are
		/// done.
		/// </summary>
		public static string TRIGGER_ACTION_STOP = "stop";
		public static string TRIGGER_ACTION_IDLE = "idle";
		public static string TRIGGER_ACTION_ANTICIPATION = "anticipation";
		public static string TRIGGER_ACTION_RESOLVE_PREFIX = "resolve_";
		public static string TRIGGER_ACTION_RESOLVE_ALL = "resolve";
		/// <summary>
		/// Shared placeholders given to win cycler actions when there is no last result; they are
		/// never filled here, so the actions see empty data.
		/// </summary>
		protected static BetterList<WinningCombination> EMPTY_WINS = new BetterList<WinningCombination>();
		protected static Dictionary<string, WindowValue> EMPTY_WINDOWS = new Dictionary<string, WindowValue>();
		protected static BetterList<uint> EMPTY_REEL_POSITIONS = new BetterList<uint>();
		/// <summary>
		/// Seconds; onRestartPattern multiplies by 1000 for the action duration, so 2f becomes
		/// 2000.
		/// </summary>
		protected static float PATTERN_SHOW_TIME = 2f;
		protected static float PATTERN_IDLE_TIME = 0.25f;
		protected static string LINE = "line";
		protected static string SCATTER = "scatter";

		/// <summary>
		/// Replaced from the model on every computed spin. Requirements checks, spin saves and free
		/// spin bookkeeping all read this summary of the last spin.
		/// </summary>
		protected AwardSummary _awardSummary;
		
		// Lets us do semi-manual autospin counting.
		protected float _holdTimeAutoTrigger;
		protected bool onHoldTimerStarted = false;
		protected int _holdCounter = 0;
		protected uint _currentMs;
		protected float BUTTON_ENABLE_DELAY = 0.5f;
		protected float TIMEOUT_DELAY = 0.5f;
		
		/// <summary>
		/// Set by setupFreespins and cleared by removeFreeSpins; it switches spin cost, saving,
		/// button enabling and auto spin cancelling to their free spin behaviour.
		/// </summary>
		protected bool _isInFreeSpinsMode = false;
		protected bool _autoSpinOn = false;

		/// <summary>
		/// Set by the stop button and reset on the next press or max bet; while set, per-reel
		/// resolve triggers are skipped and holding cannot start auto spin.
		/// </summary>
		protected bool _stopPressed = false;

		protected float _autoSpinIntervalIdle;

		protected bool _shouldCheckForTutorials = true;

		/// <summary>
		/// Divisor that sets the largest bet a player is steered to on entry, so that the balance
		/// covers at least this many spins.
		/// </summary>
		private static uint MIN_NUMBER_OF_SPINS = 20; 

		private PatternsManager _patternsManager;


		/// <summary>
		/// Cleared when a failed spin opens the store and restored by onSpinDebounce, so a second
		/// failed spin right after does not open it again.
		/// </summary>
		private bool _storeButtonClickable=true;

		private bool onSpinDebounceTimerStarted = false;
		/// <summary>
		/// Number of debounce timer firings needed before the store may be opened again.
		/// </summary>
		private int SPIN_DEBOUNCE_COUNTER_LIMIT = 10;
		private int _spinDebounceCounter = 0;

		/// <summary>
		/// Armed in doSpins when quests are enabled and consumed by whichever fires first, the stop
		/// button or sequence done, so quest progress is evaluated once per spin.
		/// </summary>
		protected bool _shouldEvaluateQuestMilestones = false;
		
		//Booster Section
		private bool _winSymbolHolderClickAutoSpinStop;
		

		public BasicSlotModeMediator()
		{
		}
		
		/// <summary>
		/// The view may not be built yet, so all binding waits for the view's initialized callback.
		/// The sign-in timestamp store is created here because onAnimationDone and
		/// saveTimeStampAndSignin read it.
		/// </summary>
		public override void OnRegister()
		{
			base.OnRegister();

			_shouldCheckForTutorials = true;
			_awardSummary = new AwardSummary();
			_view.callWhenInitialized(onViewReady);

			lastGPlusSigninTime = new PersistentKeyStringValue(LAST_GPLUS_SIGNIN_TIME);
		}

		/// <summary>
		/// The order matters. _slotModel must be set before anything reads it, and the XP meter
		/// must set _maxBetLevel before the bet is chosen, or setBetLevel would clamp every bet to
		/// 0.
		/// </summary>
		public virtual void onViewReady(params object[] args)
		{	
			_modeName = _view.slotConfig.id;

			_actions = _model.resultActions;
			_view.createReelViews(onReelDone, onWinSymbolHolderClicked);
			_view.updatePaylinesText(_model.evaluator.payLines);
			_holdTimeAutoTrigger = _model.reelConfigs.holdTimeAutoTrigger;
			_autoSpinIntervalIdle = _model.reelConfigs.autoSpinIntervalIdle;
			_slotModel = _playerStatsModel.getSlot(_modeName);

			// Starts from neutral evaluator multipliers; a booster, if any, is applied again near
			// the end of this method.
			resetBoosterMultiplierInEvaluator();

			if(killswitchService.questsEnabled) {
				_shouldEvaluateQuestMilestones = false;
				questsConditionsModel.enterSlot(_modeName);
				questsConditionsModel.enterMinigame(string.Empty);
			}

			_playerStatsModel.currentSlot = _modeName;

			_playerStatsModel.xp.pointsUpdated.AddListener(onPlayerXpPointsUpdated);
			_playerStatsModel.xp.levelUpdated.AddListener(onPlayerLeveledUp);

			// If stats are not ready yet, the XP listeners added above perform these updates
			// later.
			if (_playerStatsModel.isInitialized)
			{
				onPlayerXpPointsUpdated(_playerStatsModel.xp.points, _playerStatsModel.xp.points);
				updatePlayerXpMeter(_playerStatsModel.xp.level);
			}

            // binds
			_view.spinBtn.addListener(MachineModeView.SPIN_BUTTON_PRESS, onSpinBtnPress);
            _view.spinBtn.addListener(MachineModeView.SPIN_BUTTON_RELEASE, onSpinBtnRelease);
            _view.stopBtn.addListener(MachineModeView.STOP_BUTTON_HIT, onStopBtnHit);
			_view.plusBtn.addListener(MachineModeView.PLUS_BET_BUTTON_HIT, onPlusBetBtnHit);
            _view.minusBtn.addListener(MachineModeView.MINUS_BET_BUTTON_HIT, onMinusBetBtnHit);
			_view.maxBetBtn.addListener(MachineModeView.MAX_BET_BUTTON_HIT, onMaxBetBtnHit);
            _view.gambleButton.addListener(MachineModeView.GAMBLE_BUTTON_PRESS, onGambleBtnHit);
            _view.paytablesBtn.addListener(MachineModeView.PAY_TABLES_BUTTON_HIT, onPayTablesButtonHit);
            _view.boosterButton.addListener(MachineModeView.BOOSTER_BUTTON_HIT, onBoosterButtonHit);

			dispatcher.AddListener("TournamentsContextEvent_TOURNAMENT_POPUP_TOUCH_ENABLE", enableBtns);
			dispatcher.AddListener("TournamentsContextEvent_TOURNAMENT_POPUP_TOUCH_DISABLE", disableBtns);
			dispatcher.AddListener("TournamentsContextEvent_UPDATE_RECEIVED", onTournamentsSetUpAndDataUpdate);
			dispatcher.AddListener("TopHUDView_collectiblesButtonHitEvent", disableBtns);
			dispatcher.AddListener("CollectiblesView_closeButtonHitEvent", enableBtns);
			dispatcher.AddListener(MachineModeView.ON_COLLECTIBLES_FTUE_START,OnCollectiblesFTUEBeingShown);
			dispatcher.AddListener(MachineModeView.ON_COLLECTIBLES_FTUE_COMPLETE,OnCollectiblesFTUEComplete);

			_view.addListener(MachineModeView.REEL_DONE, onReelDone);
            _view.addListener(MachineModeView.SPIN_DONE, onSpinDone);
            _view.addListener(MachineModeView.CANCEL_AUTO_SPIN, cancelAutoSpin);
            _view.addListener(MachineModeView.RESTART_PATTERNS, onRestartPattern);
            _view.addListener(MachineModeView.SPIN_SEQUENCE_DONE, onSpinSequenceDone);

			_view.addListener("UpdateXPBalanceAction_UpdateXPBalance", onUpdateXpBalance);
			_view.addListener("FreeSpinAwardAction_Event", onFreeSpinsAwarded);
			_view.winSymbolContainer.addListener(WinSymbolHolderView.CLICKED, onWinSymbolHolderClicked);
			_view.addListener(MachineModeView.SET_BET_BUTTONS, onSetBetButtons);

			_view.addListener (MachineModeView.ENABLE_COLLECTIBLES_BTN, enableCollectiblesBtn);

			// Signal, Dispatz, et all
			dispatcher.AddListener("SendGambleChangeCommand", onGambleBalanceUpdate);
			dispatcher.AddListener("CancelAutoSpinEvent_cancel_redispatch", cancelAutoSpin);
			dispatcher.AddListener("LevelUpNewSlotDialogEvents_PLAY_PRESSED", disableBtns);

			UIDialogView._dialogClosed.AddListener(onDialogClosing);

			dispatcher.AddListener(RideConfigEvents.RIDE_START_EVENT, startRide);
            
			dispatcher.AddListener("GameEvents_PAUSED", onGamePausedEvent);
			dispatcher.AddListener("GameEvents_RESUMED", onGameResumedEvent);

            dispatcher.AddListener("BoosterEvents_ENABLE", onEnableBooster);
            dispatcher.AddListener("BoosterEvents_DISABLE", onDisableBooster);

			// Dispatcher
			_mainViewManager.dialogManager.rootView.addListener("FreeSpinAwardAction_Ready", setupFreespins);
			_mainViewManager.dialogManager.rootView.addListener("FreeSpinAwardAction_Done", removeFreeSpins);
			_mainViewManager.screenRootEventHandler.addListener("TournamentsContextEvent_TOURNAMENT_POPUP_TOUCH_ENABLE", enableBtns);

			callSlotGameAnalyticEndpoint("slot_game_start");
			
			// A ride is requested only on a normal entry with a ride id; when resuming a bonus
			// mode, the bonus transition takes priority.
			if (_slotModel.bonusModeState == null && _playerStatsModel.rideStatus != null && !string.IsNullOrEmpty(_playerStatsModel.rideStatus.rideId))
			{
				RequestRideConfigData rideRequestEvent = new RequestRideConfigData(_playerStatsModel.rideStatus.rideId, _modeName,
					startRide, onRideConfigFail);
				dispatcher.Dispatch(RideConfigEvents.REQUEST_RIDE_CONFIG, new DataEvent(RideConfigEvents.REQUEST_RIDE_CONFIG, false, rideRequestEvent));
			}
			
			dispatcher.AddListener("LevelUpDialogView_CloseButtonPressed", onLevelUpDialogClosed);

			_view.patternManager.mainViewManager = _mainViewManager;
			_patternsManager = _view.patternManager;


			
			TopHUDView topHud = _mainViewManager.topHUDView;
			if (null != topHud) {
				topHud.setBtnStatesInSlot ();
				topHud.setButtonState (true, true, true, true);
			}

			// Daily free spin entries skip tutorials, ride mode, the context-based bet choice and
			// tournament setup; they use the global daily free spin bet instead.
			if (!_slotModel.isDailyFreeSpin)
			{
				if(_slotModel.bonusModeState == null)
				{
					if(_shouldCheckForTutorials)
					{
						checkForTutorials();
					}
					_model.rideModel.currentMode = _modeName;
				}

				// Should we forcibly bump the bet amount
				if (shouldUseMaxBetLevel())
				{
					// Max bet is used only if it costs no more than the balance split over
					// MIN_NUMBER_OF_SPINS. Otherwise the level is taken from that affordable
					// amount and forced past the clamp.
					if(canUseThisBetLevel(_maxBetLevel))
					{
						setBetLevel(_maxBetLevel);
						enableBetButtons(true);
					}
					else
					{
						// Example: with 10000 coins and a divisor of 20, the affordable amount is
						// 500, and getBetLevelFromAmount maps 500 to a level.
						setBetLevel(getAppropriateBetLevel(_model.description), true);
						enableBetButtons(true);
					}

					// Only this branch and the daily free spin branch queue the resume of a saved
					// bonus state.
					onViewInitialize();

					//set default disable timer state so buttons don't become prematurely available
					if (_slotModel.bonusModeState != null)
					{
						_view.disableBtns();
					}
				}

				//otherwise, recover last bet
				else
				{
					setBetLevel(_model.betLevel);
					enableBetButtons(true);
				}

				setupTournamentsAndBooster();

			}
			else
			{
				onViewInitialize();

				//set default disable timer state so buttons don't become prematurely available
				if (_slotModel.bonusModeState != null)
				{
					_view.disableBtns();
				}

				if (null != _view._tournamentsHUDView && _view._tournamentsHUDView.isReady ) {
					_view._tournamentsHUDView.hide ();
				}

				// In daily free spin mode, setBetLevel stores this value as the evaluator's global
				// multiplier instead of treating it as a bet index.
				setBetLevel((int)_playerStatsModel.globalBetMultiplierDailyFreeSpin);
			}

			// The saved active booster is re-applied only for eligible players; with no boosters
			// model, every booster visual and multiplier is cleared.
			if (null != boostersModel && _playerStatsModel.isEligibleForBoosters && null != _playerStatsModel.activeBoosterId) {
				enableBooster(_playerStatsModel.activeBoosterId);
			} else if (null == boostersModel) {
				resetBoosterMultiplierInEvaluator();
				_currentlyEnabledBooster = null;
				_view.removeCurrentBoosterGraphic(false);
				_view.onBoosterBeingDisabled();
				_view.removeCurrentCoinMultiplierFx();
			}

            GameAudioManager.Instance.stopMusic();

			_view.xpBarButton.addListener (MachineModeView.ON_XP_BAR_CLICK, onXPBarClicked);

			if(BuildGlobalProperties.isDevelopment) {
				if(isReturningFromBonusMode()) {
					CheatManager.addEndTransitionTime("Loading_Minigame_To_Slot");
				}
				else {
					CheatManager.addEndTransitionTime("Loading_Lobby_To_Slot");
				}
			}
			
		}
		private void OnCollectiblesFTUEComplete(IEvent payload){
			_view.enableBtns();
			_view.isCollectiblesFTUEBeingShown = false;
		}

		private void OnCollectiblesFTUEBeingShown(IEvent payload){
			_view.disableBtns();
			_view.isCollectiblesFTUEBeingShown = true;
		}
		/// <summary>
		/// Asks the tutorial system for a popup keyed by the view element's name; whether one is
		/// shown is decided by the listener.
		/// </summary>
		public void checkForTutorials()
		{
			Dictionary<string, object> tutorialData = new Dictionary<string, object>();
			tutorialData.Add("type", _view.element.name);
			dispatcher.Dispatch("TutorialPopupEvents_GenericTutorial", new DataEvent("TutorialPopupEvents_GenericTutorial", false, tutorialData));
		}

		private void onXPBarClicked(IEvent payload){
			if (_view.toolTipVisibility) {
				_view.hideToolTip();
			} else {
				_view.showToolTip();
			}
		}
		
		/// <summary>
		/// The loading context is a string set by whoever opened the screen; setupFreespins and
		/// removeFreeSpins also overwrite it.
		/// </summary>
		protected bool cameFromLobby()
		{
			return _view.loadingContext == "from_lobby_to_base_mode";
		}

		private bool cameFromDialog()
		{
			return _view.loadingContext == "from_dialog_to_base_mode";
		}

		private bool cameFromTournamentsHud()
		{
			return _view.loadingContext == "from_tournaments_hud_to_base_mode";
		}

		private bool cameFromDFS()
		{
			return _view.loadingContext == "from_DFS_to_base_mode";
		}

		/// <summary>
		/// True for any of the four entry contexts; returning from a bonus mode or any other
		/// context keeps the saved bet.
		/// </summary>
		private bool shouldUseMaxBetLevel()
		{
			return cameFromLobby() || cameFromDialog() || cameFromTournamentsHud() || cameFromDFS();
		}

		/// <summary>
		/// Only one path runs, in this priority: daily free spins, then a saved bonus mode, then
		/// unopened booster packs. The first two are deferred by an alarm rather than run at once.
		/// </summary>
		private void onViewInitialize(params object[] parameters)
		{
			BonusModeStateData bonusData = _slotModel.bonusModeState;

			if (_slotModel.isDailyFreeSpin)
			{
				TimerPlus.startAlarm(200f, transitionToDailyFreeSpins, _playerStatsModel.numDailyFreeSpins);
			}
			else if (bonusData != null)
			{
				TimerPlus.startAlarm(200f, transitionToBonusStateFromServerData, bonusData);
			}
			else if (_playerStatsModel.hasUnclaimedBoosterPacks()) {
				dispatcher.Dispatch("UNPACK_GATCHA_PACKS");
			}
		}

		private void onTournamentInActive()
		{
			if ( _view._tournamentsHUDView != null && _view._tournamentsHUDView.isReady && _isInFreeSpinsMode)
			{
				_view._tournamentsHUDView.maxView.btnTournaments.hide();
			}
		}

		/// <summary>
		/// Runs both directly from setupTournamentsAndBooster and as the update listener. Once the
		/// slot has an active tournament entry, it builds the HUD, stops the refresh timer and
		/// unsubscribes. Without an entry it arms a timer that requests another update.
		/// </summary>
		private void onTournamentsSetUpAndDataUpdate()
		{
			if (tournamentModel.getActiveTournamentEntryModelBySlotId(_slotModel.id) != null)
			{
				if (_loadTournamantTimer != null)
				{
					_loadTournamantTimer.stop();
					_loadTournamantTimer = null;
				}
				
				_view.setupTournamentsView(_modeName);
				_view._tournamentsHUDView.addListener(TournamentsHUDViewEventTypes.MAX_VIEW_SHOWN, onHandleReelShifting);
				System.Action onTournamentsHUDViewInit = () =>
				{
					_view.anchorTournaments.setView(_view._tournamentsHUDView,true);
					_view._tournamentsHUDView.maxView.onHandleTournamantInActive.AddListener(onTournamentInActive);
					_view._tournamentsHUDView.slotId = _modeName;
				};
				_view._tournamentsHUDView.tournamentHUDViewInit.AddListener(onTournamentsHUDViewInit);
				// With its packs already loaded the HUD is built and initialised inside setupTournamentsView,
				// before the listener above exists.
				if (_view._tournamentsHUDView.isReady)
					onTournamentsHUDViewInit();

				dispatcher.RemoveListener("TournamentsContextEvent_UPDATE_RECEIVED", onTournamentsSetUpAndDataUpdate);
			}
			else
			{
				// The model's refresh time is in seconds; setupTimerForTournamentUpdate converts
				// it.
				setupTimerForTournamentUpdate(_playerTournamentModel.minimumSlotAutoRefreshTime);
			}
		}
		TimerPlus _loadTournamantTimer;
		/// <summary>
		/// Creates at most one timer: while _loadTournamantTimer is non-null, further calls are
		/// ignored. The seconds value is multiplied by 1000, so 30 becomes 30000. The timer is
		/// stopped only when a tournament entry appears or the mediator is removed.
		/// </summary>
		private void setupTimerForTournamentUpdate(uint minimumAutoRefreshTime)
		{
			if (_loadTournamantTimer == null)
			{
				_loadTournamantTimer = TimerPlus.startTimer(minimumAutoRefreshTime * 1000, ()=>
				{
					_playerTournamentModel.requestTournamentUpdate(_modeName);
				});
			}
		}

		protected void setupTournamentsAndBooster(params object[] parameters)
		{
			if (killswitchService.tournamentsEnabled)
			{
				onTournamentsSetUpAndDataUpdate();
				// Checks for unclaimed tournament wins after a one second coroutine delay on the
				// view's element.
				_view.element.StartCoroutine(checkUnclaimedWinsUponDelay(1.0f));
			}

			// The booster button is shown only outside a pending bonus mode; onPlayerLeveledUp
			// repeats this check when the player becomes eligible mid-session.
			if (_playerStatsModel.isEligibleForBoosters && _slotModel.bonusModeState == null)
			{
				_view.boosterButton.show();
				dispatchBoostersFTUEPH();
			}
		}

		private IEnumerator checkUnclaimedWinsUponDelay(float delayInSec) {
			yield return new WaitForSeconds(delayInSec);
			dispatcher.Dispatch("TournamentsContextEvent_CheckUnclaimedWins");
		}

		private void dispatchBoostersFTUEPH() {
			dispatcher.Dispatch(SHOW_PLACEMENT_EVENT, new PlacementPayload(13, false));
		}

		/// <summary>
		/// The flag is read through its string form; if the key is missing it parses "false", and
		/// an unparsable value also yields false.
		/// </summary>
		private void onHandleReelShifting(IEvent event_)
		{
			Dictionary<string, object> eventData = event_.data as Dictionary<string, object>;
			bool isMaxViewShowing;
			bool.TryParse((eventData.ContainsKey("maxViewShown") ? eventData["maxViewShown"] : "false").ToString(), out isMaxViewShowing);
			_view.handleReelShifting(isMaxViewShowing);
		}

		/// <summary>
		/// The award count is parsed from the alarm argument; if parsing fails the count is 0. The
		/// evaluator computes a result first, then the view raises the same free spin award event
		/// that onFreeSpinsAwarded handles.
		/// </summary>
		private void transitionToDailyFreeSpins(object o)
		{
			uint numberOfFreeSpinsAwarded;
			uint.TryParse(o.ToString(), out numberOfFreeSpinsAwarded);
			
			string freeSpinSlotId = _modeName;
			
			Dictionary<string, object> callbackParam = new Dictionary<string, object>();
			callbackParam.Add("freeSpinMode", freeSpinSlotId + MachineModeView.FREE_SPINS_SUFFIX);
			callbackParam.Add("freeSpinAwardCount", numberOfFreeSpinsAwarded);
			callbackParam.Add("freeSpinPopupMode", string.Empty);
			
			_model.evaluator.compute(true);
			
			_view.triggerEvent("FreeSpinAwardAction_Event", callbackParam, false, true);
		}

		/// <summary>
		/// long.Parse throws if "visualWin" is missing or not an integer; the value only updates
		/// the last win display.
		/// </summary>
		private void onGambleBalanceUpdate(IEvent event_)
		{
			
			Dictionary<string, object> data = event_.data as Dictionary<string, object>;
			long gambleAmount = long.Parse(data["visualWin"].ToString());
			
			_view.updateLastWinAmount(gambleAmount);
		}

		private void startRide(IEvent event_)
		{	
			_model.rideModel.beginSpins(_modeName);
		}

		/// <summary>
		/// A failed ride config still starts ride spins, but with a null mode.
		/// </summary>
		private void onRideConfigFail(IEvent event_)
		{
			_model.rideModel.beginSpins(null);
		}
		
		/// <summary>
		/// Mirrors onViewReady's registrations so a later screen's events do not reach this
		/// disposed mediator. The quest spin is ended and the keep-awake flag is cleared because
		/// this screen is leaving.
		/// </summary>
		public override void OnRemove()
		{
			dispatcher.RemoveListener("TournamentsContextEvent_UPDATE_RECEIVED", onTournamentsSetUpAndDataUpdate);	
			dispatcher.RemoveListener("TournamentsContextEvent_TOURNAMENT_POPUP_TOUCH_ENABLE", enableBtns);
			dispatcher.RemoveListener("TournamentsContextEvent_TOURNAMENT_POPUP_TOUCH_DISABLE", disableBtns);
			dispatcher.RemoveListener("TopHUDView_collectiblesButtonHitEvent", disableBtns);
			dispatcher.RemoveListener("CollectiblesView_closeButtonHitEvent", enableBtns);
			
			if (killswitchService.questsEnabled) {
				questsConditionsModel.endSpin();
			}
			
			_actions = null;
			
			_playerStatsModel.xp.pointsUpdated.RemoveListener(onPlayerXpPointsUpdated);
			_playerStatsModel.xp.levelUpdated.RemoveListener(onPlayerLeveledUp);
			
			_playerStatsModel.currentSlot = null;
			
			onHoldTimerStarted = false;
			onSpinDebounceTimerStarted = false;
			
			dispatcher.RemoveListener ("CancelAutoSpinEvent_cancel_redispatch", cancelAutoSpin);
			dispatcher.RemoveListener("SendGambleChangeCommand", onGambleBalanceUpdate);
			dispatcher.RemoveListener("LevelUpNewSlotDialogEvents_PLAY_PRESSED", disableBtns);
			dispatcher.RemoveListener(RideConfigEvents.RIDE_START_EVENT, startRide);
            dispatcher.RemoveListener("BoosterEvents_ENABLE", onEnableBooster);
            dispatcher.RemoveListener("BoosterEvents_DISABLE", onDisableBooster);

			dispatcher.RemoveListener ("GameEvents_PAUSED", onGamePausedEvent);
			dispatcher.RemoveListener ("GameEvents_RESUMED", onGameResumedEvent);
			
			callSlotGameAnalyticEndpoint("slot_game_end");

			dispatcher.RemoveListener (MachineModeView.ON_COLLECTIBLES_FTUE_START, OnCollectiblesFTUEBeingShown);

			dispatcher.RemoveListener (MachineModeView.ON_COLLECTIBLES_FTUE_COMPLETE, OnCollectiblesFTUEComplete);
			
			//remove old dialog event listeners
			_mainViewManager.dialogManager.rootView.removeListener("FreeSpinAwardAction_Ready", setupFreespins);
			_mainViewManager.dialogManager.rootView.removeListener("FreeSpinAwardAction_Done", removeFreeSpins);
			_mainViewManager.screenRootEventHandler.removeListener("TournamentsContextEvent_TOURNAMENT_POPUP_TOUCH_ENABLE", enableBtns);
			_view.xpBarButton.removeListener (MachineModeView.ON_XP_BAR_CLICK, onXPBarClicked);

			if(_view._tournamentsHUDView != null) {
				_view._tournamentsHUDView.tournamentHUDViewInit.RemoveAllListeners();
				_view._tournamentsHUDView.maxView.onHandleTournamantInActive.RemoveAllListeners();
			}
			
			UIDialogView._dialogClosed.RemoveListener(onDialogClosing);
			
			CascadeUtils.turnOffScreenKeepAwake();
			dispatcher.RemoveListener("LevelUpDialogView_CloseButtonPressed", onLevelUpDialogClosed);
			
			if (_loadTournamantTimer != null)
			{
				_loadTournamantTimer.stop();
				_loadTournamantTimer = null;
			}
		}

		/// <summary>
		/// Sends the slot id and the session's net coin change together with the standard auto
		/// parameters; pause and resume reuse the same end and start ids.
		/// </summary>
		private void callSlotGameAnalyticEndpoint(string eventId)
		{			
			AnalyticsData gameIDData = new AnalyticsData(_modeName, "machine");
			AnalyticsData currencyData = new AnalyticsData(_model.sessionCurrencySummary.ToString(), "sessionCurrency");
			_analyticsService.submitEventWithAutoParameters(eventId, new List<string>{"level", "timestamp","coins","diamonds"}, new List<AnalyticsData>{gameIDData, currencyData});
		}

		/// <summary>
		/// Returns false when the spin cannot be paid for; doSpins then drops the computed result.
		/// </summary>
		protected virtual bool applySpinCost(IEvent event_)
		{
			if(!_isInFreeSpinsMode)
			{
				return applySpinCostInNormalMode();
			}
			else
			{
				return applySpinCostInFreeSpinMode();
			}
			
		}

		/// <summary>
		/// A failed charge returns before XP is granted, so no XP is given for an unpaid spin.
		/// </summary>
		private bool applySpinCostInNormalMode()
		{
			if(!deductSpinCost())
			{
				return false;
			}
			
			if(!rewardXPForSpin())
			{
				return false;
			}
			
			updateBetAmtTxt();
			
			return true;
		}

		/// <summary>
		/// If the model, description, cost or player model is missing, this returns true and
		/// nothing is charged. Only a "coins" cost is checked and deducted; for coin costs, a
		/// balance below the bet fails without changing anything. When the safe feature is on, the
		/// safe amount is updated with the bet whatever the cost's award id.
		/// </summary>
		private bool deductSpinCost()
		{
			if (_model != null && _model.description != null && _model.description.costToCover != null && _playerModel != null)
			{
				if (_model.description.costToCover.awardId == "coins")
				{
					if (_playerModel.coins < _model.bet)
					{
						return false;
					}
					
					_playerModel.coins -= _model.bet;
					// The session summary falls by each bet and rises by coin wins in
					// doSpinsCompute, so it holds the net coin change reported to analytics.
					_model.sessionCurrencySummary -= (int)_model.bet;
				}

				if(killswitchService.mSafeEnabled)
				{
					_mSafeService.updateSafeAmount(_model.bet);
				}
			}
			return true;
		}

		/// <summary>
		/// This always returns true. XP is added only when the spin yields a positive amount and
		/// stats are loaded; the quest model still records the amount when stats are not loaded.
		/// </summary>
		private bool rewardXPForSpin()
		{
			int xpReceived = _model.xpFromSpin;
			if (xpReceived > 0)
			{
				// _playerStatsModel xp isn't initialized
				if ((_playerStatsModel != null) && (_playerStatsModel.xp != null))
				{
					_playerStatsModel.xp.points += (ulong)xpReceived;
					_view.playXpAnim(xpReceived);
				}

				if(killswitchService.questsEnabled) {
					questsConditionsModel.earnXp = xpReceived;
				}
			}
				return true;
		}

		/// <summary>
		/// With zero spins left this refuses the spin; otherwise it decrements the remaining spins
		/// and shows the new count.
		/// </summary>
		private bool applySpinCostInFreeSpinMode()
		{
			if (_model.evaluator.freeSpinStateLogic.remainingSpins == 0)
			{
				return false; //we are out of spins
			}
			
			_model.evaluator.freeSpinStateLogic.onSpin();
			_view.labelFreespinsLeftAmt.text = _model.evaluator.freeSpinStateLogic.remainingSpins.ToString();
			
			return true;
		}

		// Finds the categories matching the specified trigger and processes them
		protected void startTriggerActions(string trigger)
		{
			foreach (TriggerActions trigger_actions in _actions.triggerActions)
			{
				if (trigger_actions.trigger == trigger)
				{
					startCategoryActions(trigger_actions.categories);
					break;
				}
			}
		}

		// Processes the actions in the highest priority category that meets the requirements.
		protected virtual void startCategoryActions(List<CategorizedResultActions> categories)
		{
			CategorizedResultActions selectedCategory = null;
			foreach (CategorizedResultActions category in categories)
			{
				if (selectedCategory == null || selectedCategory.priority < category.priority)
				{
					if (requirementsMet(category))
					{
						selectedCategory = category;
					}
				}
			}
			enqueueWinActions(selectedCategory);
		}

		// Reads a CategorizedResultActions instance and enqueue its actions.
		public void enqueueWinActions(CategorizedResultActions currentCategory)
		{
			if (currentCategory != null)
			{
				if (currentCategory.prePatternActions != null)
				{
					foreach (ResultAction resultAction in currentCategory.prePatternActions)
					{
						// Noting this action lets disableBooster keep the coin multiplier effect
						// on screen for this spin.
						if (resultAction.name == "TriggerBetControlsNotificationAction")
						{
							_triggerBetControlActionFound = true;
						}

						enqueueWinAction(resultAction);
					}
				}
				
				if (currentCategory.patternActions != null)
				{
					for (int i = 0, count = _model.evaluator.lastResult.wins.size; i < count; i++)
					{
						WinningCombination winningCombination = _model.evaluator.lastResult.wins[i];
						// A win is included unless its combination explicitly sets winCycler to
						// false.
						if (!winningCombination.symbolCombination.winCyclerSpecified || winningCombination.symbolCombination.winCycler)
						{
							foreach (ResultAction resultAction in currentCategory.patternActions)
							{
								enqueueWinAction(resultAction, i);
							}
						}
					}
				}
				
				if (currentCategory.postPatternActions != null)
				{
					foreach (ResultAction resultAction in currentCategory.postPatternActions)
					{
						enqueueWinAction(resultAction);
					}
				}
			}
		}
		
		/// <summary>
		/// Each coin award adds delta times multiplier, truncated to int per award; delta 100 with
		/// multiplier 1.5 adds 150. The total is also handed to the quest model as the coins earned
		/// on this spin.
		/// </summary>
		private int calculateTotalCoinsWin(BetterList<WinningCombination> wins)
		{
			int totalCoinsWin = 0;
			foreach (WinningCombination win in wins)
			{
				foreach (ActualAward actualAward in win.actualAward)
				{
					if (actualAward.awardId == "coins")
					{
						totalCoinsWin += (int)(actualAward.delta * actualAward.multiplier);
					}
				}
			}

			
			if (killswitchService.questsEnabled)
			{
				questsConditionsModel.coinsEarned = totalCoinsWin;
			}
			
			return totalCoinsWin;
		}

		/// <summary>
		/// Steps the bet down one level at a time until the balance covers it or level 0 is
		/// reached. Example: 300 coins with bets 100, 200 and 500 at levels 0 to 2, starting at 2,
		/// ends at level 1. Free spins keep their fixed bet.
		/// </summary>
		protected virtual void forceAcceptableBetLevel()
		{
			if (_isInFreeSpinsMode)
			{
				return;
			}
			while (_playerModel.coins < _model.bet && _model.betLevel > 0)
			{
				setBetLevel(_model.betLevel - 1);
			}
		}


        /// <summary>
        /// The view's buttons stay disabled from here until spin done, sequence done or a failed
        /// charge turns them back on.
        /// </summary>
        protected virtual void doSpins(IEvent event_ = null)
        {
			// When offline, the whole spin is deferred and retried with the same event once the
			// network check reports a connection; nothing else runs now.
			if(!NetworkCheckManager.isConnected)
			{
				_networkCheckManager.onNetworkAvailableCall(() =>{
				    doSpins(event_);
				});
				return;
			}

			_winSymbolHolderClickAutoSpinStop = false;
			
			_triggerBetControlActionFound = false;
			
			forceAcceptableBetLevel();
			
            _view.disableBtns();
			
			if (null != killswitchService && killswitchService.questsEnabled)
			{
				_shouldEvaluateQuestMilestones = true;
			}
			
			// If the stored daily free spin count differs from the live remaining count, the count
			// from the previous spin is saved before this spin is computed. _awardSummary still
			// holds the previous spin's awards at this point.
			if (null != _slotModel && _slotModel.isDailyFreeSpin && null != _playerStatsModel && null != _model.evaluator.freeSpinStateLogic && _playerStatsModel.numDailyFreeSpins != _model.evaluator.freeSpinStateLogic.remainingSpins)
			{
				doSpinsDailyFreeSpin();
			}

			// The result is computed before the cost is charged; if the charge fails, that
			// computed result is never shown or paid, and is dropped.
			if (_model != null && _model.evaluator != null && _model.evaluator.compute(false))
			{
				_awardSummary = _model.getAwardSummary();
				stopWinCycle.Dispatch();
				
				if (!applySpinCost(event_))
				{

					_model.evaluator.reset();
					doInsufficientBalanceActions();

					//re-enable spin button
					_view.enableBtns();
					return;
				}
				
				doSpinsCompute();
			}
			else
			{
				Lanmefen.Logging.Logger.LogError(LogGroups.Gameplay, "onSpinBtnHit: evaluator failed to generate a result.");
			}

			if(_isInFreeSpinsMode)
			{
				_shouldEvaluateQuestMilestones = false;
			}
        }

		/// <summary>
		/// Writes the stored count from the free spin logic, then saves it with the awards, the
		/// parent slot and suite, the server time and the evaluator's net multiplier. The batch is
		/// flushed at once instead of waiting for a later flush.
		/// </summary>
		private void doSpinsDailyFreeSpin()
		{
			_playerStatsModel.numDailyFreeSpins = _model.evaluator.freeSpinStateLogic.remainingSpins;
			
			List<ActualAward> currentAwards = _awardSummary.awardSums;
			List<Award> awards = BonusStateHelper.generateProtoAwardsFromActualAwards(currentAwards);
			
			string parentSlot = cascadeConfigModel.getParentSlotIdForBonusMode(_modeName + MachineModeView.FREE_SPINS_SUFFIX);
			string suiteId = cascadeConfigModel.getSuiteForSlot(_modeName).id;
			
			_saveHelper.beginDailyFreeSpinChange(parentSlot, suiteId, _playerStatsModel.numDailyFreeSpins, Convert.ToUInt64(ServerTime.Instance.GetServerEpochTime()), awards, (float)_model.evaluator.dfsNetMultiplier);
			
			_saveHelper.batchChange();
			_saveHelper.flush();
		}

		/// <summary>
		/// Auto spin is cancelled and _autoSpinCancelled is set so the pending spin-button release
		/// does not start another spin. The store, mini store or safe popup opens only when
		/// _storeButtonClickable allows it, which also starts the debounce timer.
		/// </summary>
		private void doInsufficientBalanceActions()
		{
			//cancel auto spin
			
			if(_autoSpinOn)
			{
				cancelAutoSpin(null);
				_autoSpinCancelled = true;
			}
			//delay before allowing the Store to be shown again (to avoid showing store twice accidentally)

			if (_storeButtonClickable)
			{
				_storeButtonClickable = false;
				_spinDebounceCounter = 0;
				if(!onSpinDebounceTimerStarted)
				{
					onSpinDebounceTimerStarted = true;
					_onSpinDebounceTimer = TimerPlus.startTimer(100, onSpinDebounce);
				}
				
				// The safe popup takes priority over the stores when it is enabled, should be
				// shown and is unlocked.
				if(killswitchService.mSafeEnabled && _mtxService.shouldShowMSafe && _mSafeService.isSafeUnlocked)
				{
					dispatcher.Dispatch("MSafeEvents_ShowSafePopup", new DataEvent("MSafeEvents_ShowSafePopup", false, new Dictionary<string, object>(){
							{"shouldShowVideoAdOnDismiss", _mtxService.canShowVideoAds},
							{"triggeredFrom", "slot"},
							{"autoSurface", true}
					}));
				}
				else
				{
					// The mini store is used only when it is enabled and has products; otherwise
					// the full store opens on its coins tab.
					if(killswitchService.miniStoreEnabled &&_mtxService.getMiniStoreProductCatalog().Count > 0) {
						dispatcher.Dispatch("StoreEvents_showMiniStore", new DataEvent("StoreEvents_showMiniStore", false, null));
					} else {
						dispatcher.Dispatch("StoreEvents_showStore", new DataEvent("StoreEvents_showStore", false,  new Dictionary<string, object>(){{"tab", StoreModel.storeCategories.coins}}));
					} 
				}
				
				_view.disableGambleButton();
			}
		}

		/// <summary>
		/// Runs only after a successful charge, so it sees this spin's computed result and award
		/// summary.
		/// </summary>
		private void doSpinsCompute()
		{
			if(_autoSpinOn)
			{
				CascadeUtils.turnOnScreenKeepAwake();
			}
			
			// -1 means no anticipation award; otherwise the largest anticipation award's delta,
			// truncated to int, goes to the view with the result.
			int anticipatedReward = -1;
			if (_awardSummary != null)
			{
				ActualAward anticipatedAward = _awardSummary.getAwardMax(TRIGGER_ACTION_ANTICIPATION);
				if (anticipatedAward != null)
				{
					anticipatedReward = (int)anticipatedAward.delta;
				}
			}
			
			
			_model.sessionCurrencySummary += calculateTotalCoinsWin(_model.evaluator.lastResult.wins);

			_view.startSpin(_model.evaluator.lastResult, anticipatedReward);
			
			if (_patternsManager != null)
			{
				_patternsManager.addWinAnimations();
			}

			if (killswitchService != null && questsConditionsModel != null && killswitchService.questsEnabled) {
				questsConditionsModel.paylineWinCount((uint)_model.evaluator.lastResult.wins.size);
				questsConditionsModel.updateWinStreak((_model.evaluator.lastResult.wins.size > 0));
			}

			if (BuildGlobalProperties.isDebug)
			{
				debugLogResults();
			}
		}

		/// <summary>
		/// Builds one text row per window index, with one column per reel, marking overlaid symbols
		/// with angle brackets, then one row of reel positions; it assumes every reel has as many
		/// windows as reel 0.
		/// </summary>
		private void debugLogResults()
		{
			Result result = _model.evaluator.lastResult;
			string logLine = string.Empty;
			int numSymbols = _model.description.reels[0].windowIds.Count;
			int numReels = _model.description.reels.Count;

			for (int y = 0; y < numSymbols; y++)
			{
				logLine = string.Empty;
				for (int x = 0; x < numReels; x++)
				{
					ReelDescription reelDescription = _model.description.reels[x];
					WindowValue windowValue = result.windows[reelDescription.windowIds[y]];
					if (windowValue.overlayApplied)
					{
						logLine += "<" + windowValue.symbol.id + ">\t";
					}
					else
					{
						logLine += " " + windowValue.symbol.id + " \t";
					}
				}
			}

			logLine = string.Empty;
			for (int x = 0; x < numReels; x++)
			{
				logLine += result.reelPositions[x] + " \t";
			}
		}

        /// <summary>
        /// A press only starts hold tracking; the spin itself comes from the release or from onHold
        /// reaching the auto spin threshold. The guard stops a repeated press from subscribing
        /// onHold twice.
        /// </summary>
        protected void onSpinBtnPress(IEvent event_)
        {
			if (killswitchService.questsEnabled) {
				questsConditionsModel.startSpin();
			}

        	_holdCounter = 0;
            if (!onHoldTimerStarted)
            {
				onHoldTimerStarted = true;
				_view.onHoldSignal.AddListener(onHold);
				_currentMs = 0;
			}

			_stopPressed = false;
        }

		/// <summary>
		/// Each call adds the current tick to _currentMs until it exceeds SPIN_HOLD_TIMER; that
		/// call then resets it and counts one step without adding time. The count is divided by 10
		/// with integer division. Example: with a trigger of 2, 20 steps are needed, because 19 /
		/// 10 is 1. When auto spin is already on, the same test against the idle interval fires the
		/// next spin; otherwise it turns auto spin on and spins.
		/// </summary>
		protected void onHold()
        {
        	uint time = (uint)ServerTime.Instance.getTick();

            if (onHoldTimerStarted)
            {
				if (_currentMs > SPIN_HOLD_TIMER)
				{
                    _currentMs = 0;
                    _holdCounter++;
                    
                    if (_autoSpinOn && !_stopPressed)
					{
                        if (_holdCounter / 10 >= _autoSpinIntervalIdle)
						{
                            _holdCounter = 0;
                            _view.onHoldSignal.RemoveListener(onHold);
							onHoldTimerStarted = false;
                            CascadeUtils.turnOnScreenKeepAwake();
                            doSpins();
						}
					}
					
					else if (_holdCounter / 10 >= _holdTimeAutoTrigger && !_stopPressed)
					{
						// This is because we can't use iTween built in callbacks such as iTween.Hash("time", distance, "oncomplete", "autoSpinOn"));
                    	// They are not reliable, since they are run off Unity's frame rate not using delta time, and would more than likely skip the 2 second limit
                    	// Making some users think that they are holding for more than (or less than) 2 seconds.
                    	
                        _holdCounter = 0;
                        _view.onHoldSignal.RemoveListener(onHold);
						onHoldTimerStarted = false;
						CascadeUtils.turnOnScreenKeepAwake();
						dispatcher.Dispatch("TournamentsContextEvent_COLLAPSE_MORE_WINDOW");
						autoSpinOn();
						doSpins();
					}
				}
                else
                {
                    _currentMs += time;
				}
			}
		}

		/// <summary>
		/// A plain tap spins here. Holding long enough has already unsubscribed onHold and turned
		/// auto spin on, and since _autoSpinOn is then true, the release does not spin a second
		/// time. A release that follows an auto spin cancelled for lack of coins only clears that
		/// flag.
		/// </summary>
		protected virtual void onSpinBtnRelease(IEvent event_)
		{
			if(_view._tournamentsHUDView != null && _view._tournamentsHUDView.isReady)
			{
				dispatcher.Dispatch("TournamentsContextEvent_COLLAPSE_MORE_WINDOW");
			}
			_holdCounter = 0;
			_view.onHoldSignal.RemoveListener(onHold);
			onHoldTimerStarted = false;
			
			if (!_autoSpinOn && !_stopPressed && !_autoSpinCancelled)
			{
				doSpins();
			}
			if(_autoSpinCancelled)
			{
				_autoSpinCancelled = false;
			}
		}
		
		/// <summary>
		/// The flag and the reels' auto spin state are set together; cancelAutoSpinBase clears
		/// both.
		/// </summary>
		protected virtual void autoSpinOn()
		{
			_autoSpinOn = true;
			_view.setAutoSpinOnReels(_autoSpinOn);
		}

		/// <summary>
		/// A dialog closing while a bonus award is pending keeps the buttons disabled so the player
		/// cannot spin before the transition. A return from a bonus mode is exempt.
		/// </summary>
		protected void onDialogClosing(UIDialogView view)
		{
			if (isTransitioningToBonusMode() && !isReturningFromBonusMode())
			{
				disableBtns(null);
			}

		}

		protected void onSetBetButtons(IEvent event_)
		{
			_view.enableBetBtns(_model.betLevel == 0, isPlusBtnEnable());
		}

		/// <summary>
		/// Ignored while already in free spins, so retriggers do not start a new transition. A
		/// missing or unparsable count becomes 0 and a missing mode becomes empty. Reel positions
		/// fall back to an empty list when there is no last result. The daily free spin flag is
		/// added to the event data only when it is true.
		/// </summary>
		protected virtual void onFreeSpinsAwarded(IEvent event_)
		{		
			if (_isInFreeSpinsMode == true)
			{
				return;
			}
			
			Dictionary<string, object> data = event_.data as Dictionary<string, object>;
			uint freeSpinsAwarded;
			uint.TryParse((data.ContainsKey("freeSpinAwardCount") ? data["freeSpinAwardCount"] : "0".ToString()).ToString(), out freeSpinsAwarded);

			string freeSpinSlotId = data.ContainsKey("freeSpinMode") ? data["freeSpinMode"].ToString() : string.Empty;

			string sourceSlot = _modeName;
			string suiteId = cascadeConfigModel.getSuiteForSlot(_modeName).id;
			uint betLevel;
			uint.TryParse(_model.betLevel.ToString(), out betLevel);

			BetterList<uint> reelPositions = new BetterList<uint>();
			if (_model.evaluator.lastResult != null && _model.evaluator.lastResult.reelPositions != null)
			{
				reelPositions = _model.evaluator.lastResult.reelPositions;
			}

			string freeSpinPopupMode = data.ContainsKey("freeSpinPopupMode") ? data["freeSpinPopupMode"].ToString() : string.Empty;

			BonusModeTransitionEvent transitionEvent = BonusModeTransitionEvent.generateFreeSpinTransition(freeSpinsAwarded, freeSpinSlotId, sourceSlot, suiteId, betLevel, reelPositions, freeSpinPopupMode, 0, 0);
			Dictionary<string, object> eventData = transitionEvent.data as Dictionary<string, object>;
			if (_slotModel.isDailyFreeSpin) {
				eventData.Add("isDailyFreeSpin", _slotModel.isDailyFreeSpin);
			}
			transitionEvent.data = eventData;
			dispatcher.Dispatch(transitionEvent.type, transitionEvent);
		}

		/// <summary>
		/// The saved bonus state must exist here, because the free spin logic is built from its
		/// data. The order matters: the active booster is stashed and disabled before the bet is
		/// set, and the bet comes from the global daily multiplier or the bet level saved with the
		/// bonus state.
		/// </summary>
		protected virtual void setupFreespins(IEvent event_)
		{
			_isInFreeSpinsMode = true;
			_actions = _model.resultActionsFreeSpin;
			_model.description = _model.descriptionFreeSpin;

			_model.isFreeSpinActive = true;
			_freespinBoosterId = _playerStatsModel.activeBoosterId;
			if (!string.IsNullOrEmpty(_freespinBoosterId))
			{
				disableBoosterManually();
			}

			if (_freeSpinStateLogic != null)
			{
				_freeSpinStateLogic = null;
			}
			FreeSpinModeTypeData freeSpinsBonus = _slotModel.bonusModeState.data as FreeSpinModeTypeData;
			_freeSpinStateLogic = new FreeSpinStateLogic(freeSpinsBonus, _model, _slotModel.isDailyFreeSpin);
			_model.evaluator.freeSpinStateLogic = _freeSpinStateLogic;

			_view.loadingContext = "from_base_mode_to_bonus_mode";

			_view.startFreeSpins();
			questsConditionsModel.enterMinigame("freespins");

			if(!_slotModel.isDailyFreeSpin) {
				dispatcher.Dispatch(SHOW_PLACEMENT_EVENT, new PlacementPayload(10, true));
			}
			

			if (_slotModel.isDailyFreeSpin)
			{
				setBetLevel((int)_playerStatsModel.globalBetMultiplierDailyFreeSpin);
			}
			else
			{
				setBetLevel((int)_slotModel.bonusModeState.betLevel);
			}

			// The view's START_FREE_SPINS event begins free spin auto play through
			// onStartAutoSpin.
			_view.addListener(MachineModeView.START_FREE_SPINS, onStartAutoSpin);
			GameAudioManager.Instance.playMusic("Music_freespinloop");
			disableBtns(null);

			if(killswitchService.tournamentsEnabled) {
				// In daily free spins the tournament HUD is hidden and its min and more buttons
				// are disabled.
				if(_slotModel.isDailyFreeSpin && _view._tournamentsHUDView != null && _view._tournamentsHUDView.isReady)  {
					_view._tournamentsHUDView.hide();
					_view._tournamentsHUDView.moreView.hide();
					_view._tournamentsHUDView.maxView.btnMin.enabled = false;
					_view._tournamentsHUDView.maxView.btnMore.enabled = false;
				}
			}
		}

		/// <summary>
		/// Restores the base actions and description, stops auto spin, re-enables the stashed
		/// booster and shows the placements for the mode that ended. Only a normal free spin bonus
		/// restores the player's bet and bet buttons.
		/// </summary>
		protected virtual void removeFreeSpins(IEvent event_)
		{
			_actions = _model.resultActions;
			_model.description = _model.descriptionNormal;

			_model.isFreeSpinActive = false;
			_isInFreeSpinsMode = false;
			cancelAutoSpin(null);

			_view.loadingContext = "from_bonus_mode_to_base_mode";
			_view.endFreeSpins();
			if (!string.IsNullOrEmpty(_freespinBoosterId)) {
				enableBooster(_freespinBoosterId);
				_freespinBoosterId = null;
			}
			if(_slotModel.isDailyFreeSpin) {
				dispatcher.Dispatch(SHOW_PLACEMENT_EVENT, new PlacementPayload(12, false));
				dispatcher.Dispatch(SHOW_PLACEMENT_EVENT, new PlacementPayload(1, false));
			} else {
				dispatcher.Dispatch(SHOW_PLACEMENT_EVENT, new PlacementPayload(10, false));
				setBetLevel(_model.betLevel);
				enableBetButtons();
			}
		}
		protected bool isReturningFromBonusMode()
		{
			if (!string.IsNullOrEmpty(_view.loadingContext) && _view.loadingContext.Equals("from_bonus_mode_to_base_mode"))
			{
				return true;
			}

			return false;
		}

        /// <summary>
        /// The start is queued for the main thread so the view label and spin start run there even
        /// if the event arrives on another thread.
        /// </summary>
        private void onStartAutoSpin(IEvent _event = null)
        {
			Loom.QueueOnMainThread(internalStartAutoSpin);
        }

        private void internalStartAutoSpin()
        {
            _view.labelFreespinsLeftAmt.text = _model.evaluator.freeSpinStateLogic.remainingSpins.ToString();
            autoSpinOn();
            doSpins();
        }

		/// <summary>
		/// Outside free spins, clicking a win symbol during auto spin forces one stop, as the stop
		/// button does, without cancelling auto spin. Without auto spin it is passed to the view as
		/// a reel click. In both cases the patterns are cleared and all symbols are re-enabled.
		/// </summary>
		protected void onWinSymbolHolderClicked(IEvent event_)
		{			
			if(!_isInFreeSpinsMode) {
				if (_autoSpinOn)
				{
					if (!_winSymbolHolderClickAutoSpinStop)
					{
						_winSymbolHolderClickAutoSpinStop = true;
						
						_view.forceStop();
						
						stopWinCycle.Dispatch();
         	
						startTriggerActions(TRIGGER_ACTION_STOP);
					}
				}
				else
				{
					_view.OnReelClicked();
				}
				
				_view.clearPatternsIfNotSpinning();
				_view.forceEnableAllSymbolsOnReels();
			}
		}

		/// <summary>
		/// Both transitions send the configured bonus id, the source slot, its suite, the bet level
		/// and the last result's reel positions; they need a last result to exist.
		/// </summary>
		protected void transitionToRainingMoney()
		{
			if (killswitchService.questsEnabled) {
				questsConditionsModel.enterMinigame("irmb");
			}
			DataEvent rainingMoneyTransitionEvent = BonusModeTransitionEvent.generateRainMoneyTransition(_view.slotConfig.rainingMoneyConfig.id, _modeName, cascadeConfigModel.getSuiteForSlot(_modeName).id, (uint)_model.betLevel, _model.evaluator.lastResult.reelPositions);
			dispatcher.Dispatch("BonusModeTransitionEvent_TriggerRainMoney", rainingMoneyTransitionEvent);
		}

		protected void transitionToATWPicker()
		{
			if (killswitchService.questsEnabled) {
				questsConditionsModel.enterMinigame("picker");
			}
			DataEvent atwPickerTransitionEvent = BonusModeTransitionEvent.generateATWPickerTransition(_view.slotConfig.atwPickerConfig.id, _modeName, cascadeConfigModel.getSuiteForSlot(_modeName).id, (uint)_model.betLevel, _model.evaluator.lastResult.reelPositions);
			dispatcher.Dispatch("BonusModeTransitionEvent_TriggerATWPicker", atwPickerTransitionEvent);
		}

		/// <summary>
		/// Rebuilds the transition for a bonus mode saved on the server. A free spin state with 0
		/// spins left is closed and cleared instead of entered. Variable popup slots also pass the
		/// saved dice. A picker mode id is matched against the slot's raining money and picker
		/// configs; if neither matches, nothing is dispatched.
		/// </summary>
		private void transitionToBonusStateFromServerData(object o)
		{
			BonusModeStateData bonusState = o as BonusModeStateData;
			
			string sourceSlot = _modeName;
			string modeId = bonusState.modeId;
			string suiteId = cascadeConfigModel.getSuiteForSlot(sourceSlot).id;
			uint betLevel = bonusState.betLevel;
			BetterList<uint> reelPositions = new BetterList<uint>();
			foreach (uint reelPos in bonusState.reelPositions)
			{
				reelPositions.Add(reelPos);
			}
			
			DataEvent transitionEvent = null;

			SlotConfig sourceSlotConfig = cascadeConfigModel.getSlotConfigById(sourceSlot);

			switch (bonusState.data.mode)
			{
				case BonusMode.Mode.FREE_SPIN:
					FreeSpinModeTypeData freeSpinBonusData = bonusState.data as FreeSpinModeTypeData;
					
					if (freeSpinBonusData.remainingSpins == 0)
					{
						handleZeroFreeSpinsRemainingCase(modeId);
					}
					else if (sourceSlotConfig.freespinSlotConfig.freeSpinType == "VariableFreeSpinPopupMode")
					{
						transitionEvent = BonusModeTransitionEvent.generateFreeSpinTransition(freeSpinBonusData.remainingSpins, modeId, sourceSlot, suiteId, betLevel, reelPositions, "VariableFreeSpinPopupMode", freeSpinBonusData.die1Result, freeSpinBonusData.die2Result);
					}
					else
					{
						transitionEvent = BonusModeTransitionEvent.generateFreeSpinTransition(freeSpinBonusData.remainingSpins, modeId, sourceSlot, suiteId, betLevel, reelPositions, string.Empty, 0, 0);
					}
					break;
				
				case BonusMode.Mode.PICKER:
					if (sourceSlotConfig.rainingMoneyConfig != null && sourceSlotConfig.rainingMoneyConfig.id == modeId)
					{
						transitionEvent = BonusModeTransitionEvent.generateRainMoneyTransition(modeId, sourceSlot, suiteId, betLevel, reelPositions);
						questsConditionsModel.enterMinigame("irmb");
					}
					else if(sourceSlotConfig.atwPickerConfig != null && sourceSlotConfig.atwPickerConfig.id == modeId)
					{
						transitionEvent = BonusModeTransitionEvent.generateATWPickerTransition(modeId, sourceSlot, suiteId, betLevel, reelPositions);
						questsConditionsModel.enterMinigame("picker");
					}
					break;
			}
			if (transitionEvent != null)
			{
				dispatcher.Dispatch(transitionEvent.type, transitionEvent);
			}

		}

		/// <summary>
		/// Exits the bonus mode with an empty award list and then clears its saved state, so
		/// nothing is paid for a session with no spins left.
		/// </summary>
		private void handleZeroFreeSpinsRemainingCase(string bonusModeId)
		{
			Dictionary <string, object> eventParams = new Dictionary<string, object> ();
			eventParams.Add ("bonusModeId", bonusModeId);
			eventParams.Add ("awards", BonusStateHelper.generateProtoAwardsFromActualAwards (new List<ActualAward> ()));
			dispatcher.Dispatch ("SendExitBonusModeChangeCommand", eventParams);

			Dictionary <string, object> clearEventParams = new Dictionary<string, object> ();
			clearEventParams.Add ("bonusModeId", bonusModeId);
			dispatcher.Dispatch ("ClearBonusModeStateCommand", clearEventParams);
		}

		/// <summary>
		/// The reset always happens, but buttons are re-enabled only in base mode with no pending
		/// bonus, a live view and no collectibles tutorial on screen.
		/// </summary>
		protected virtual void cancelAutoSpin(IEvent event_)
		{
			cancelAutoSpinBase();
			if (!_isInFreeSpinsMode && !isTransitioningToBonusMode() && !_view.isDisposed && !_view.isCollectiblesFTUEBeingShown)
			{
				_view.activateSpinButtonState(true);
				_view.enableHUDBtns();
				_view.enableBetBtns(_model.betLevel == 0, isPlusBtnEnable());
				_view.enableTournamentButtons();
				_view.boosterButton.enabled = true;
			}
		}

		protected void cancelAutoSpinBase()
		{
			_holdCounter = 0;
			onHoldTimerStarted = false;
			_autoSpinOn = false;
			_view.setAutoSpinOnReels(_autoSpinOn);
		}
		
		/// <summary>
		/// Both toggles are skipped on a disposed view; enableBtns is also skipped during free
		/// spins, where buttons stay locked.
		/// </summary>
		protected void disableBtns(IEvent event_)
		{
			//This is a workaround for issue of disabling the button when the view is disposed. Some players were reporting
			//that they were not able to press the spin where enabled button call failed and then coin pack dialog was disappearing once they 
			//decide to collect it
			if (!_view.isDisposed)
			{
				_view.disableBtns();			
			}
		}
		
		protected void enableBtns(IEvent event_)
		{
			//This is a workaround for issue of disabling the button when the view is disposed. Some players were reporting
			//that they were not able to press the spin where enabled button call failed and then coin pack dialog was disappearing once they 
			//decide to collect it
			if (!_view.isDisposed && !_isInFreeSpinsMode)
			{
				_view.enableBtns();
			}
		}

		/// <summary>
		/// The second flag passed to enableBetBtns; it is true when the bet is already at the
		/// highest unlocked level.
		/// </summary>
		protected virtual bool isPlusBtnEnable()
		{
			return _model.betLevel == _maxBetLevel;
		}
		
		/// <summary>
		/// Guarded so repeated taps act once per spin. It stops the reels, ends the win display and
		/// fires the "stop" trigger. Auto spin is cancelled except in free spins, and a pending
		/// quest evaluation fires here instead of at sequence done.
		/// </summary>
		protected virtual void onStopBtnHit(IEvent event_)
		{
			if (!_stopPressed)
			{
				
				_stopPressed = true;
				_view.forceStop ();
                stopWinCycle.Dispatch();
                
				startTriggerActions(TRIGGER_ACTION_STOP);
                              
				//if autospin, cancel
				if (_autoSpinOn && !_isInFreeSpinsMode)
				{
					cancelAutoSpin(null);
				}
				
				CascadeUtils.turnOffScreenKeepAwake();
				
				if (killswitchService.questsEnabled && _shouldEvaluateQuestMilestones)
				{
					_shouldEvaluateQuestMilestones = false;
					dispatcher.Dispatch("QuestEvent_EVALUATE_QUEST_PROGRESS");
				}
			}
		}

		/// <summary>
		/// Forwards the earned XP with flags telling progression whether a bonus is pending and
		/// whether the player is in free spins or daily free spins.
		/// </summary>
		private void onUpdateXpBalance(IEvent event_)
		{
			Dictionary<string, object> data = new Dictionary<string, object>();
			Dictionary<string, object> updateXpBalanceData = event_.data as Dictionary<string, object>;
			data.Add("points", updateXpBalanceData.ContainsKey("points") ? updateXpBalanceData["points"] : null);
			data.Add("bonusPending", isTransitioningToBonusMode());
			data.Add("isFromDailyFreeSpin", _slotModel.isDailyFreeSpin);
			data.Add("slotId", _modeName);
			data.Add("isInFreeSpinMode",_isInFreeSpinsMode);
			dispatcher.Dispatch("ProgressionEvent_XPEarned", new ProgressionEvent("ProgressionEvent_XPEarned", data));
		}

		/// <summary>
		/// Updates the XP bar only when a config exists for the current level; the first argument
		/// is unused here, and the new points are shown against that level's threshold.
		/// </summary>
		private void onPlayerXpPointsUpdated(ulong ov, ulong value)
		{
			XPLevelConfig cur = cascadeConfigModel.getXPLevelConfig((int)_playerStatsModel.xp.level);
			if (cur != null)
			{
				bool xpMaxedOut = _playerStatsModel.xp.xpMaxedOut();
				bool levelMaxedOut = _playerStatsModel.xp.levelMaxedOut();
				_view.setPlayerXpProgress(value, cur.xpToNextLevel, xpMaxedOut, levelMaxedOut);
			}
		}

		/// <summary>
		/// Finds the first bet multiplier whose required level exceeds the player's level, then
		/// steps back one. Example: requirements 1, 5 and 10 at level 7 give index 1. Below the
		/// first requirement the result stays 0, and with all bets unlocked it is the last index.
		/// </summary>
		private void updatePlayerXpMeter(uint value)
		{
			_view.playerXpLevel = value;

			_model.xpLevel = value;
			// Only unlocked bets are selectable
			_maxBetLevel = 0;
			if (_model != null && _model.description != null && _model.description.betMultipliers != null)
			{
				_maxBetLevel = 0;
				while (_maxBetLevel < _model.description.betMultipliers.Count)
				{
					if (value < _model.description.betMultipliers[_maxBetLevel].level)
					{
						break;
					}
					_maxBetLevel++;
				}
				_maxBetLevel = Math.Max(_maxBetLevel - 1, 0);
			}
		}

		/// <summary>
		/// The bet is recomputed so newly unlocked bets apply. It is not reclamped during free
		/// spins, because their bet is fixed.
		/// </summary>
		private void onPlayerLeveledUp(uint ov, uint value)
		{
			updatePlayerXpMeter(value);
			
			if (_slotModel.isDailyFreeSpin)
			{
				setBetLevel((int)_playerStatsModel.globalBetMultiplierDailyFreeSpin);
			}
			else if (!_isInFreeSpinsMode)
			{
				setBetLevel(_model.betLevel);

				if (_playerStatsModel.isEligibleForBoosters && _slotModel.bonusModeState == null && !_isInFreeSpinsMode)
				{
					_view.boosterButton.show();
					dispatchBoostersFTUEPH();
				}
			}

			onLeveledUp();
		}

		/// <summary>
		/// Refreshes the XP bar for the new level's threshold and stops base-mode auto spin, so the
		/// level-up flow interrupts play.
		/// </summary>
		protected virtual void onLeveledUp()
		{
			onPlayerXpPointsUpdated(_playerStatsModel.xp.points, _playerStatsModel.xp.points);
			if (!_isInFreeSpinsMode)
			{
				cancelAutoSpin(null);
			}
		}

		/// <summary>
		/// Reset at every spin and set when a queued pre-pattern action is the bet control
		/// notification.
		/// </summary>
		bool _triggerBetControlActionFound;

		/// <summary>
		/// There are three cases. In daily free spins, the value becomes the evaluator's global
		/// multiplier, and the bet level is lowered only when the value exceeds the max index. When
		/// forced, the value is used as the level unclamped. Otherwise it is clamped to 0 through
		/// _maxBetLevel: for example 5 with a max of 3 gives 3, and -1 gives 0. The last bet amount
		/// is stored except in daily free spins.
		/// </summary>
		protected virtual void setBetLevel(int value, bool forceUseBetLevel = false)
		{
			if (_slotModel.isDailyFreeSpin)
			{
				_model.evaluator.dfsGlobalBetMultiplier = (uint)value;

				if (value > _maxBetLevel)
				{
					_model.betLevel = _maxBetLevel;
				}
			}
			else if(forceUseBetLevel)
			{
				_model.betLevel = value;
				_model.evaluator.dfsGlobalBetMultiplier = 0;
			}
			else
			{
				_model.betLevel = value > 0 ? (value < _maxBetLevel ? value : _maxBetLevel) : 0;
				_model.evaluator.dfsGlobalBetMultiplier = 0;
			}

			updateBetAmtTxt();

			if (!_slotModel.isDailyFreeSpin)
			{
				_playerStatsModel.lastBetAmount = (ulong)_model.bet;
			}

		}

		/// <summary>
		/// The delayed form waits BUTTON_ENABLE_DELAY seconds in a coroutine on the view element so
		/// buttons do not come on while the screen is still settling.
		/// </summary>
		protected virtual void enableBetButtons(bool delayEnable = false)
		{
			if (delayEnable)
			{
				_view.element.StartCoroutine(onTimerEnableButtonsAfter(BUTTON_ENABLE_DELAY));
			}
			else
			{
				_view.enableBetBtns(_model.betLevel == 0, _model.betLevel == _maxBetLevel);
			}
		}

		private IEnumerator onTimerEnableButtonsAfter(float delay)
		{
			yield return new WaitForSeconds(delay);
			onTimerEnableButtons();
        }

        /// <summary>
        /// This null check is needed because the coroutine may finish after the mediator has lost
        /// its view or model.
        /// </summary>
        protected void onTimerEnableButtons()
        {
            if (_view != null && _model != null)
            {
			    _view.enableBetBtns(_model.betLevel == 0, _model.betLevel == _maxBetLevel);
            }
		}

		protected int maxBetLevel
		{
			get {
				return _maxBetLevel;
			}
		}
		
		protected void updateBetAmtTxt()
		{
			_view.betAmt.currentValue = _model.bet;
        }

		
		/// <summary>
		/// No range check here; setBetLevel clamps, so pressing plus at max or minus at 0 leaves
		/// the level unchanged.
		/// </summary>
		protected virtual void onPlusBetBtnHit(IEvent event_)
		{
			setBetLevel (_model.betLevel + 1);
			enableBetButtons();
			stopWinCycle.Dispatch();
		}

		/// <summary>
		/// Max bet also acts as a spin button: it spins at once, or, if auto spin is on, cancels it
		/// instead of spinning.
		/// </summary>
		protected virtual void onMaxBetBtnHit(IEvent event_)
		{
			_stopPressed = false;
			setBetLevel(maxBetLevel);
			enableBetButtons();
			stopWinCycle.Dispatch();
			
			// Spin?
			if (!_autoSpinOn)
			{
				CascadeUtils.turnOnScreenKeepAwake();
				dispatcher.Dispatch("TournamentsContextEvent_COLLAPSE_MORE_WINDOW");
				doSpins();
			}
			else
			{
				cancelAutoSpin(null);
			}
		}

		protected virtual void onMinusBetBtnHit(IEvent event_)
		{
			setBetLevel (_model.betLevel - 1);
			enableBetButtons();
			stopWinCycle.Dispatch();
		}
		
		/// <summary>
		/// The gamble needs a last result for its reel positions and total coin award.
		/// </summary>
		private void onGambleBtnHit(IEvent event_)
		{
			cancelAutoSpin(null);
			
			DataEvent gambleTransitionEvent = BonusModeTransitionEvent.generateGambleTransition(_modeName, cascadeConfigModel.getSuiteForSlot(_modeName).id, (uint)_model.betLevel, _model.evaluator.lastResult.reelPositions, _model.evaluator.getTotalAward("coins"));
			dispatcher.Dispatch("BonusModeTransitionEvent_TriggerGamble", gambleTransitionEvent);
			
			//Need to hide gamble button since original asset will persist across scenes
			_view.gambleButton.element.visible = false;		
		}
		
		protected virtual void onPayTablesButtonHit(IEvent event_)
		{
			Dictionary<string, object> data = new Dictionary<string, object>();
			data.Add("model", _model);
			data.Add("name", _view.slotConfig.id);
			dispatcher.Dispatch(PayTableContextEvents.SHOW_PAY_TABLE, new DataEvent(PayTableContextEvents.SHOW_PAY_TABLE, false, data));

			//hide buttons
			_view.disableHUDBtns();
			
		}

        /// <summary>
        /// Opens the store's inventory tab, where the player manages boosters; auto spin stops
        /// first.
        /// </summary>
        private void onBoosterButtonHit(IEvent evt)
        {
            cancelAutoSpin(null);
			
			dispatcher.Dispatch("StoreEvents_showStore", new Dictionary<string, object>() { {"tab", StoreModel.storeCategories.inventory }});
		}
		#region Booster
        /// <summary>
        /// Booster whose multiplier is set on the evaluator; null means none is active.
        /// </summary>
        private Booster _currentlyEnabledBooster = null;

        /// <summary>
        /// Clears the old booster visuals before drawing the new one with the player's remaining
        /// count, then records it as the active booster. An id the boosters model does not know
        /// makes the count lookup fail on a null booster.
        /// </summary>
        private void enableBooster(string boosterId, bool replaceBooster = false)
        {
            _currentlyEnabledBooster = boostersModel.getBoosterById (boosterId);
            setBoosterMultiplierInEvaluator ();
            _view.removeCurrentBoosterGraphic (replaceBooster);
            _view.onBoosterBeingDisabled ();
            _view.removeCurrentCoinMultiplierFx ();
            _view.enableBoosterGraphic (_currentlyEnabledBooster, _playerModel.getBoosterCount(_currentlyEnabledBooster.id));
            _playerStatsModel.activeBoosterId = boosterId;
        }

        /// <summary>
        /// Used when the booster runs out after a spin. If this spin queued the bet control
        /// notification, the coin multiplier effect is left on screen.
        /// </summary>
        private void disableBooster()
        {
            resetBoosterMultiplierInEvaluator ();
            _currentlyEnabledBooster = null;
            _view.removeCurrentBoosterGraphic (false);
			if(_triggerBetControlActionFound)
			{
				_view.onBoosterBeingDisabled ();
			}
			else
			{
				_view.onBoosterBeingDisabled ();
				_view.removeCurrentCoinMultiplierFx ();
			}
           
            _playerStatsModel.activeBoosterId = null;
        }

		/// <summary>
		/// Always removes every booster visual and effect; used by the disable event and on
		/// entering free spins.
		/// </summary>
		private void disableBoosterManually()
		{
			resetBoosterMultiplierInEvaluator ();
			_currentlyEnabledBooster = null;
			_view.removeCurrentBoosterGraphic (false);
			_view.onBoosterBeingDisabled ();
			_view.removeCurrentCoinMultiplierFx ();

			_playerStatsModel.activeBoosterId = null;
		}

        /// <summary>
        /// Ignored without a boosters model or a "boosterId". "replace" must be present and
        /// boolean, or the cast throws. The deployment is batched for saving but not flushed here.
        /// </summary>
        private void onEnableBooster(IEvent evt)
        {
            if (null != boostersModel)
            {
                Dictionary<string, object> eventData = evt.data as Dictionary<string, object>;
                if (eventData.ContainsKey("boosterId"))
                {
                    string boosterId = eventData["boosterId"] as string;
                    bool replaceBooster = (bool)eventData["replace"];
                    enableBooster(boosterId, replaceBooster);
                    _saveHelper.beginBoosterDeployChange(true, boosterId);
                    _saveHelper.batchChange();
                }
            }
        }

        /// <summary>
        /// A null event means the booster ran out after a spin, so the softer disableBooster is
        /// used; a real event disables it fully. Either way, the saved deployment is cleared.
        /// </summary>
        private void onDisableBooster(IEvent evt)
        {
            if (null != evt)
            {
                disableBoosterManually();
            }
            else
            {
                disableBooster();
            }
            _saveHelper.beginBoosterDeployChange(false, null);
            _saveHelper.batchChange();
        }

        /// <summary>
        /// Resets both multipliers to 1 first, so switching boosters never leaves the other type's
        /// multiplier applied.
        /// </summary>
        private void setBoosterMultiplierInEvaluator()
        {
            resetBoosterMultiplierInEvaluator();
            if (null != _currentlyEnabledBooster)
            {
                switch (_currentlyEnabledBooster.type)
                {
                    case BoosterType.COINS:
                        _model.evaluator.boosterCoinMultiplier = _currentlyEnabledBooster.multiplier;
                        break;
                    case BoosterType.XP:
                        _model.evaluator.boosterXPMultiplier = _currentlyEnabledBooster.multiplier;
                        break;
                    default:
                        break;
                }
            }
        }

        private void resetBoosterMultiplierInEvaluator()
        {
            _model.evaluator.boosterCoinMultiplier = 1;
            _model.evaluator.boosterXPMultiplier = 1;
        }

        /// <summary>
        /// A coin booster is charged one only on spins that paid coins; an XP booster is charged
        /// one on every spin. At zero count it disables itself, which is why the count display is
        /// guarded on the booster still being set.
        /// </summary>
        private void updateBoosters()
        {
            if (null != _currentlyEnabledBooster)
            {
                switch (_currentlyEnabledBooster.type)
                {
                    case BoosterType.COINS:
                        if (_model.evaluator.hadCoinAward())
                        {
                            _playerModel.debitBoosters(_currentlyEnabledBooster.id, 1);
                            if (0 == _playerModel.getBoosterCount(_currentlyEnabledBooster.id))
                            {
                                onDisableBooster(null);
                            }
                        }
                        break;
                    case BoosterType.XP:
                        _playerModel.debitBoosters(_currentlyEnabledBooster.id, 1);
                        if (0 == _playerModel.getBoosterCount(_currentlyEnabledBooster.id))
                        {
                            onDisableBooster(null);
                        }
                        break;
                    default:
                        break;
                }
                if (null != _currentlyEnabledBooster)
                {
                    _view.boosterCount(_playerModel.getBoosterCount(_currentlyEnabledBooster.id));
                }
            }
        }
		#endregion
		
		

		/// <summary>
		/// The action type is found by name through the class map and built with the minimum
		/// duration in milliseconds (1.5 seconds becomes 1500) and 100, so every mapped class needs
		/// a constructor taking two uints. An unknown name is logged and skipped.
		/// </summary>
		protected void enqueueWinAction(ResultAction resultAction, int winIndex = -1)
		{
			Type actionClass = classMap.getClassByName(resultAction.name);
			if (actionClass == null)
			{
				Lanmefen.Logging.Logger.LogError(LogGroups.Gameplay, "enqueueWinAction: action class " + resultAction.name + " not found.");
				return;
			}

			uint actionMinDuration = (uint)(1000.0 * resultAction.duration);
			object winActionData = resultAction;
 
			IAction action = Activator.CreateInstance(actionClass, actionMinDuration, 100u) as IAction;

			WinCyclerActionBase winCyclerAction = action as WinCyclerActionBase;
			if (winCyclerAction != null)
			{
				winCyclerAction.view = _view;
				winCyclerAction.data = winActionData;
				if (_model.evaluator.lastResult == null)
				{
					winCyclerAction.wins = EMPTY_WINS;
					winCyclerAction.winIndex = -1;
					winCyclerAction.windowsByWindowId = EMPTY_WINDOWS;
					winCyclerAction.reelPositions = EMPTY_REEL_POSITIONS;
				}
				else
				{
					// The bet level is copied only when there is a result.
					winCyclerAction.betLevel = _model.betLevel;
					winCyclerAction.wins = _model.evaluator.lastResult.wins;
					winCyclerAction.winIndex = winIndex;
					winCyclerAction.windowsByWindowId = _model.evaluator.lastResult.windows;
					winCyclerAction.reelPositions = _model.evaluator.lastResult.reelPositions;
				}
			}

			ShowCelebrationPopUpAction celebrationPopUpAction = action as ShowCelebrationPopUpAction;
			if (celebrationPopUpAction != null)
			{
				celebrationPopUpAction.setupDependencies(_mainViewManager, onAnimationDone, _currentlyEnabledBooster, this.devicePlatformService.isAndroid(), this.gpgs, this.facebookService, this._playerStatsModel, this.killswitchService);
			}

			ShowWinCyclerPopUpAction showWinCyclerPopUpAction = action as ShowWinCyclerPopUpAction;
			if (showWinCyclerPopUpAction != null)
			{
				showWinCyclerPopUpAction.setupDependencies(_mainViewManager);
			}

			if (action != null)
			{
				addActionToQueue(action);
			}
		}

		//Used to get proper Google+ Sign-in Pop-up when coming back from big win/mini-game
		//the actions dont seem to indicate end of a win, so it was firing up prematurely. 
		public void onAnimationDone()
		{
			if (_slotModel.bonusModeState != null)
			{
				return;
			}

			if (cascadeConfigModel.minGpgsSignInLevel <= _playerStatsModel.xp.level)
			{	
				long timeStamp = ServerTime.Instance.GetServerEpochTime();	
				
				if (string.IsNullOrEmpty(lastGPlusSigninTime.value))
				{	
					saveTimeStampAndSignin(timeStamp);
				}
				else if (timeStamp - long.Parse(lastGPlusSigninTime.value) > (long)cascadeConfigModel.gpgsNextAttemptGap)
				{
					saveTimeStampAndSignin(timeStamp);
				}
			}
		}

		/// <summary>
		/// The timestamp is stored before the platform check, so the gap applies on every platform
		/// even though only Android dispatches the login.
		/// </summary>
		private void saveTimeStampAndSignin(long currServerTimeStamp)
		{
			lastGPlusSigninTime.value = currServerTimeStamp.ToString();
			if(devicePlatformService.isAndroid())
			{
				// Sign user in
				dispatcher.Dispatch ("LoginEvent_StartLoginFlow", new LoginEvent ("LoginEvent_StartLoginFlow", LoginEndpointType.GOOGLE));
			}
		}

		// Enqueues the specified WinAction in the main loop.
		protected virtual void addActionToQueue(IAction action)
		{
			if (_isInFreeSpinsMode && action is ShowFreeSpinsRetriggerAction &&
				(_model.evaluator.freeSpinStateLogic.die1Result != 0 && _model.evaluator.freeSpinStateLogic.die2Result != 0))
			{
				(action as ShowFreeSpinsRetriggerAction).freespinsOverride = _model.evaluator.freeSpinStateLogic.die1Result + _model.evaluator.freeSpinStateLogic.die2Result;
			}

			_view.actionQueue.enqueue(action);
		}
		
		/// <summary>
		/// During free spins, a category named "max_retrigger" additionally requires that the
		/// retrigger cap was hit.
		/// </summary>
		protected virtual bool requirementsMet(CategorizedResultActions category)
		{
			bool requirementsMet = internalRequirementsMet(category);

			if (_isInFreeSpinsMode)
			{
				if (category.category == "max_retrigger")
				{
					requirementsMet = requirementsMet && _model.evaluator.freeSpinStateLogic.hitMaxRetriggers;
				}
			}

			return requirementsMet;
		}

		/// <summary>
		/// A null category fails. Each requirement needs a summed award with its id, otherwise it
		/// fails. Optional fields add more tests: the player level; the summed delta against
		/// totalDelta times the bet (10 at a bet of 200 needs 2000); and at least one single win
		/// paying patternDelta times the bet. A category with no requirements passes.
		/// </summary>
		protected virtual bool internalRequirementsMet(CategorizedResultActions category)
		{
			bool requirementsMet = false;
			if (category != null)
			{
				uint playerLevel = _playerStatsModel.xp.level;
				long bet = _model.bet;
				requirementsMet = true;
				int winCount;
				WinningCombination win;
				bool found;

				foreach (CategoryRequirement requirement in category.requirements)
				{
					ActualAward actualAward = _awardSummary.getAwardSum(requirement.awardId);
					if (actualAward == null)
					{
						return false;
					}

					if (requirement.levelSpecified && playerLevel < requirement.level)
					{
						return false;
					}
					
					if (requirement.totalDeltaSpecified && actualAward.delta < (long)requirement.totalDelta * bet)
					{
						return false;
					}
					
					if (requirement.patternDeltaSpecified)
					{
						winCount = _model.evaluator.lastResult.wins.size;
						found = false;
						
						for (int i = 0; (i < winCount) && !found; i++)
						{
							win = _model.evaluator.lastResult.wins[i];
							
							foreach (ActualAward awardInWin in win.actualAward)
							{
								if (awardInWin.awardId == requirement.awardId && (long)requirement.patternDelta * bet <= awardInWin.delta)
								{
									found = true;
									break;
								}
							}
						}
						
						if (!found)
						{
							requirementsMet = false;
							break;
						}
					}
				}
			}
			return requirementsMet;
		}

		/// <summary>
		/// Uses the reel index from the event when present, otherwise a running count reset in
		/// onSpinDone; for example reel 2 fires "resolve_2". A stopped spin skips these per-reel
		/// triggers.
		/// </summary>
		protected void onReelDone(IEvent event_)
		{
			Dictionary<string, object> data = event_.data as Dictionary<string, object>;
			int index = reelDoneCount++;
			if (data.ContainsKey("index"))
			{
				index = (int)data["index"];
			}
			
			if(!_stopPressed)
			{
				startTriggerActions(TRIGGER_ACTION_RESOLVE_PREFIX + index);
			}
		}
		
		// All reels have stopped spinning
		public virtual void onSpinDone(IEvent evt)
		{
			reelDoneCount = 0;

			onCoinAward();
			updateBalances();
			sendSpinChange();

			AchievementsContextEvent achievementEvent = AchievementsContextEvent.triggerAchievementByCategoryEvent("spin", 1);
			dispatcher.Dispatch (achievementEvent.type, achievementEvent);
			
			if (!isTransitioningToBonusMode())
			{
				if (!_autoSpinOn)
				{
					_view.enableNonSpinButtons(_model.betLevel == 0, isPlusBtnEnable());
					_view.enableHUDBtns();
					_view.enableTournamentButtons();
					_view.activateSpinButtonState(!_autoSpinOn);
				}
				else
				{
					// During auto spin the buttons stay off, and the tournaments context decides
					// whether auto spin must stop.
					checkCancelAutoSpinForTournaments();
				}
			}
			else
			{
				// With a bonus pending, the spin button is shown but locked so the player waits
				// for the transition.
				_view.disableBtns();
				_view.stopBtn.element.visible = false;
				_view.spinBtn.element.visible = true;
				_view.spinBtn.enabled = false;
			}

			handleTournamentsPostSpinEvents();
				
			//whenever all reels have completed their resolve action start, we finally start winningcyclers since they cannot overlapp with win cyler actions
			startTriggerActions(TRIGGER_ACTION_RESOLVE_ALL);
			
			if(_stopPressed)
			{
				_view.playSFX("resolve", "reel", 0);
			}

			updateBoosters ();

			if (_isInFreeSpinsMode)
			{
				// Free spins mode must leave the spin disabled to prevent negative spins, etc.
				_view.disableBtns();
			}
		}

		/// <summary>
		/// In base mode, any free spins, raining money or picker award in the last result means a
		/// bonus transition is coming.
		/// </summary>
		protected virtual bool isTransitioningToBonusMode()
		{
			//We dont need to trigger another ride if we are already in the bonus mode
			if (_isInFreeSpinsMode)
			{
				return false;
			}
			
			bool freeSpinsAwarded = _model.evaluator.getTotalAward("free_spins") > 0;
			bool rainMoneyAwarded = _model.evaluator.getTotalAward("raining_money") > 0;
			bool atwPickerAwarded = _model.evaluator.getTotalAward("atw_picker") > 0;
			bool isTransitioningToBonusMode = freeSpinsAwarded || rainMoneyAwarded || atwPickerAwarded;

			return isTransitioningToBonusMode;
		}

		/// <summary>
		/// Shows the gamble button with its intro state after the delay; onCoinAward starts it
		/// after a base-mode coin win with no bonus pending.
		/// </summary>
		protected IEnumerator timeoutEVT (float delayInSec)
		{
			yield return new WaitForSeconds (delayInSec);
			_view.gambleButton.element.visible = true;
			_view.gambleButton.element.playDisplayState ("intro");
		}

		protected virtual void onCoinAward()
		{
			if (_isInFreeSpinsMode)
			{
				return;
			}
			
			if (_model.evaluator.hadCoinAward())
			{
				if(!isTransitioningToBonusMode())
				{
					dispatcher.Dispatch ("AchievementContextEvent_TRIGGER_ACHIEVEMENT", AchievementsContextEvent.triggerAchievementByCategoryEvent ("spinAndWin", 1));
					_view.element.StartCoroutine(timeoutEVT(TIMEOUT_DELAY));
				}
			}
		}

		// Should be done sometime close to the spin tally reel-in for freespin mode, since that is pseudo-realtime (eg, when spun_DONE happens)
		protected virtual void updateBalances()
		{
			if (_model.evaluator.hadCoinAward())
			{
				updateCoinBalance();
			}
			updateCollectiblePackBalance();

			if(_isInFreeSpinsMode)
			{
				ActualAward actualAward = _awardSummary.getAwardSum("coins");
				if (actualAward != null)
				{
					_model.evaluator.freeSpinStateLogic.onEarnedCoins(actualAward.delta);
				}

				uint calcdFSAmount = (uint)_model.evaluator.getTotalAward("free_spins");

				if (calcdFSAmount > 0 && _model.evaluator.freeSpinStateLogic.die1Result != 0 && _model.evaluator.freeSpinStateLogic.die2Result != 0)
				{
					calcdFSAmount = _model.evaluator.freeSpinStateLogic.die1Result + _model.evaluator.freeSpinStateLogic.die2Result;
				}

				if (_model.evaluator.freeSpinStateLogic.retriggersRemaining > 0  && calcdFSAmount > 0)
				{

					_model.evaluator.freeSpinStateLogic.onEarnedFreeSpins(calcdFSAmount);
					if (_slotModel.isDailyFreeSpin)
					{
						_playerStatsModel.onFreeSpinsEarnedDuringDailyFreeSpin(calcdFSAmount);
					}
				}
				
				uint remaining = _model.evaluator.freeSpinStateLogic.remainingSpins;

				
				_view.labelFreespinsLeftAmt.text = remaining.ToString();
			}
		}

		/// <summary>
		/// When free spins run out, the mode ends here. Otherwise unclaimed tournament and quest
		/// rewards are checked, and then raining money takes priority over the picker, which takes
		/// priority over the next auto spin.
		/// </summary>
		protected virtual void onSpinSequenceDone(IEvent event_)
		{
			if(_isInFreeSpinsMode && _model.evaluator.freeSpinStateLogic.remainingSpins == 0)
			{
				cancelAutoSpin(null);

				//Freespins are out, end the mode
				onOutOfSpins();
				return;
			}
			checkForUnclaimedTournamentWins();
			checkForUnclaimedQuestRewards();
			
			if(_model.evaluator.getTotalAward("raining_money") > 0)
			{
				if(BuildGlobalProperties.isDevelopment) {
					CheatManager.addStartTransitionTime("Loading_Raining_Money", true);
				}
				transitionToRainingMoney();
			}
			else if(_model.evaluator.getTotalAward("atw_picker") > 0)
			{
				if(BuildGlobalProperties.isDevelopment) {
					CheatManager.addStartTransitionTime("Loading_ATW_Picker", true);
				}
				transitionToATWPicker();
			}
            else if (_autoSpinOn)
            {
                doSpins();
            }

			if (killswitchService.questsEnabled && _shouldEvaluateQuestMilestones)
			{
				_shouldEvaluateQuestMilestones = false;
				dispatcher.Dispatch("QuestEvent_EVALUATE_QUEST_PROGRESS");
			}
			
		}

		/// <summary>
		/// The quest model receives the whole session's free spin coins before the evaluation is
		/// dispatched.
		/// </summary>
		protected void onOutOfSpins()
		{
			questsConditionsModel.coinsEarned = _model.evaluator.freeSpinStateLogic.earnedCoins;
			dispatcher.Dispatch("QuestEvent_EVALUATE_QUEST_PROGRESS");

			if (_slotModel.isDailyFreeSpin)
			{
				returnToLobby();
			}
			else
			{
				returnToBaseGame();
			}
		}
		
		/// <summary>
		/// Reads every free spin result before resetting the free spin logic and detaching it from
		/// the evaluator, so it must be the last reader. Returning to a suite targets the highest
		/// unlocked suite for daily free spins and the slot's own suite otherwise. Returning to the
		/// slot clears its daily free spin flag.
		/// </summary>
		private Dictionary<string, object> buildFreeSpinTransistionBackEvent(bool dailyFreeSpin = false, bool backToSuite = false)
		{
			Dictionary<string, object> eventParams = new Dictionary<string, object>();
			eventParams["source"] = _modeName + MachineModeView.FREE_SPINS_SUFFIX;
			eventParams["FREESPIN_AWARDED"] = _model.evaluator.freeSpinStateLogic.freeSpinsAwarded;
			eventParams["FREESPIN_COINS"] = _model.evaluator.freeSpinStateLogic.earnedCoins;
			eventParams["DAILY_FREESPIN"] = dailyFreeSpin;
			eventParams["FREESPIN_PACK"] = _view.freeSpinsBonusPanelPack;
			eventParams["destination_suite"] = backToSuite;
			eventParams["WAS_DFS_RIDE_INJECTED"] = _model.evaluator.freeSpinStateLogic.wasDFSRideInjected;
			eventParams["INJECTED_SPIN_NUMBER"] = _model.evaluator.freeSpinStateLogic.injectedSpinNumber;
			
			if (backToSuite)
			{
				if(dailyFreeSpin)
				{
					eventParams["destination"] = CascadeUtils.getSuiteForHighestUnlockedSlot(_playerStatsModel);
					eventParams["FREESPIN_PACK"] = "DailyFreeSpin";
				}
				else
				{
					eventParams["destination"] = _playerStatsModel.getSuiteForSlot(_playerStatsModel.getSlot(_modeName).id).id;
				}
			}
			else
			{
				// We are not going back to the suite, so make sure to force the slot that we're going to (reset bonusModeState)
				_playerStatsModel.getSlot(_modeName).isDailyFreeSpin = false;
				eventParams["destination"] = _playerStatsModel.getSlot(_modeName).id;
			}

			if(!dailyFreeSpin)
			{
				dispatcher.Dispatch(SHOW_PLACEMENT_EVENT, new PlacementPayload(10, false));
			}
			
			_model.evaluator.freeSpinStateLogic.resetFreeSpinData();
			_model.evaluator.freeSpinStateLogic = null;
			
			return eventParams;
		}

		private void returnToLobby()
		{

            GameAudioManager.Instance.stopMusic();
			
			_view.enableHUDBtns();
			
			dispatcher.Dispatch("ScreenTransitionWithDialogCommand", buildFreeSpinTransistionBackEvent(_slotModel.isDailyFreeSpin, true));
		}

		/// <summary>
		/// The exit events read the earned coins before building the transition event, which resets
		/// the free spin logic.
		/// </summary>
		private void returnToBaseGame()
		{
            GameAudioManager.Instance.stopMusic();

			dispatchOnExitBonusModeEvents();
			dispatcher.Dispatch("ScreenTransitionWithDialogCommand", buildFreeSpinTransistionBackEvent(_slotModel.isDailyFreeSpin));
		}
		
		/// <summary>
		/// Reports the free spin coins on exit with "commitAward" set to false, then clears the
		/// saved bonus state for the free spin mode.
		/// </summary>
		protected void dispatchOnExitBonusModeEvents()
		{
			ActualAward earnedCoins = new ActualAward();
			earnedCoins.awardId = "coins";
			earnedCoins.delta = _model.evaluator.freeSpinStateLogic.earnedCoins;
			List<ActualAward> coinsList = new List<ActualAward> ();
			coinsList.Add (earnedCoins);
			Dictionary <string, object> eventParams = new Dictionary<string, object> ();
			eventParams["bonusModeId"] = _modeName + MachineModeView.FREE_SPINS_SUFFIX;
			eventParams["commitAward"] = false;
			eventParams["awards"] = BonusStateHelper.generateProtoAwardsFromActualAwards (coinsList);
			
			dispatcher.Dispatch("SendExitBonusModeChangeCommand", new DataEvent("SendExitBonusModeChangeCommand", false, eventParams));
	
			Dictionary <string, object> clearEventParams = new Dictionary<string, object> ();
			clearEventParams["bonusModeId"] = _modeName + MachineModeView.FREE_SPINS_SUFFIX;
			dispatcher.Dispatch("ClearBonusModeStateCommand", clearEventParams);
			
		}

		
		/// <summary>
		/// The total is 0 when the spin paid no coins; the spin is reported to tournaments only
		/// when the HUD is ready, using the HUD's slot id and the bet.
		/// </summary>
		private void handleTournamentsPostSpinEvents()
		{
			stopWinCycle.RemoveListener(handleTournamentsPostSpinEvents);

			double currentAwardTotal = _model.evaluator.hadCoinAward() ? _model.evaluator.getTotalAward("coins") : 0;
			if(_view._tournamentsHUDView != null && _view._tournamentsHUDView.isReady)
			{
				dispatcher.Dispatch("TournamentsContextEvent_HANDLE_SLOT_SPIN_DONE", TournamentsContextEvent.handleSlotSpinDone(_view._tournamentsHUDView.slotId,currentAwardTotal,(uint)_model.bet));
			}
			
		}

		protected virtual void checkCancelAutoSpinForTournaments()
		{
            if (!_isInFreeSpinsMode)
            {
				dispatcher.Dispatch("TournamentsContextEvent_CHECK_CANCEL_AUTOSPIN");
            }
		}

		protected virtual void checkForUnclaimedTournamentWins()
		{
			if(!_isInFreeSpinsMode)
			{
				dispatcher.Dispatch("TournamentsContextEvent_CheckUnclaimedWins");
			}
		}
		protected void checkForUnclaimedQuestRewards()
		{
			dispatcher.Dispatch("QuestEvent_APPLY_QUEST_REWARD");
		}

		/// <summary>
		/// Base spins send the award summary for saving. Free spin spins add the awards to the
		/// session first. Daily free spins then save and flush at once. Other free spins send their
		/// awards with a retrigger count, which is 0 once the retrigger cap is reached.
		/// </summary>
		protected virtual void sendSpinChange()
		{
			if (!_isInFreeSpinsMode)
			{
				Dictionary<string, object> spinChangeEventParams = new Dictionary<string, object>();
				spinChangeEventParams.Add("modeId", _modeName);
				spinChangeEventParams.Add("awardSums", _awardSummary);
				dispatcher.Dispatch("SlotEvents_SendSpinChange", spinChangeEventParams);
			}
			else
			{
				List<ActualAward> currentAwards = _awardSummary.awardSums;
				_model.evaluator.freeSpinStateLogic.earnedAwards(currentAwards);
				

				if (_slotModel.isDailyFreeSpin)
				{
					List<Award> awards = BonusStateHelper.generateProtoAwardsFromActualAwards(currentAwards);
					_playerStatsModel.onDoneWithOneDailyFreeSpin();

					string parentSlot = cascadeConfigModel.getParentSlotIdForBonusMode(_modeName + MachineModeView.FREE_SPINS_SUFFIX);
					string suiteId = cascadeConfigModel.getSuiteForSlot(_modeName).id;
					
					_saveHelper.beginDailyFreeSpinChange(parentSlot, suiteId, _playerStatsModel.numDailyFreeSpins, Convert.ToUInt64(ServerTime.Instance.GetServerEpochTime()), awards, (float)_model.evaluator.dfsNetMultiplier);
					_saveHelper.batchChange();
					_saveHelper.flush();
				}
				else
				{
					Dictionary<string, object> eventData = new Dictionary<string, object>
					{
						{"bonusModeId", _modeName + MachineModeView.FREE_SPINS_SUFFIX},
						{SendFreeSpinBonusSpinChangeCommand.AWARDS, BonusStateHelper.generateProtoAwardsFromActualAwards(currentAwards)}
					};
					
					uint retrigger = 0;
					// If we hit the max retriggers, don't redispatch the retrigger value.
					ActualAward freeSpinsAward = _awardSummary.getAwardSum("free_spins");
					if (!_model.evaluator.freeSpinStateLogic.hitMaxRetriggers && freeSpinsAward != null)
					{
						retrigger = (uint)freeSpinsAward.delta;
					}
					eventData[SendFreeSpinBonusSpinChangeCommand.RETRIGGER] = retrigger;
					dispatcher.Dispatch(SendFreeSpinBonusSpinChangeCommand.EVENT, new DataEvent(SendFreeSpinBonusSpinChangeCommand.EVENT, false, eventData));

				}
			}
		}



        /// <summary>
        /// Outside auto spin it loops over the win cycler wins whose pattern id contains "line" or
        /// "scatter". Each gets a show step of 2000 and a hide step of 250, and a final restart
        /// action closes the queue so the cycle can repeat.
        /// </summary>
        protected void onRestartPattern(IEvent event_)
        {
        	if(!_autoSpinOn) {
				for (int i = 0, count = _model.evaluator.lastResult.wins.size; i < count; i++)
				{
					WinningCombination winningCombination = _model.evaluator.lastResult.wins[i];
					if (winningCombination.symbolCombination.winCycler)
					{
						
						if (winningCombination.pattern.id.IndexOf(LINE) != -1 || winningCombination.pattern.id.IndexOf(SCATTER) != -1)
						{
							SimpleShowHidePatternAction showAction = new SimpleShowHidePatternAction(_view, "SimpleShowHidePatternAction_show",winningCombination, PATTERN_SHOW_TIME * 1000, 100);
							_view.actionQueue.enqueue(showAction);
							
							SimpleShowHidePatternAction hideAction = new SimpleShowHidePatternAction(_view, "SimpleShowHidePatternAction_hide", winningCombination, PATTERN_IDLE_TIME * 1000, 100);
							_view.actionQueue.enqueue(hideAction);
						}
					}
				}
				
				SimpleShowHidePatternAction restartAction = new SimpleShowHidePatternAction(_view, "SimpleShowHidePatternAction_restart", null, 0, 100);
				_view.actionQueue.enqueue(restartAction);
			}
		}

		/// <summary>
		/// The evaluator's total coin award is added to the balance; a zero total changes neither
		/// balance nor display.
		/// </summary>
		protected virtual void updateCoinBalance()
		{
			double coinsAward = _model.evaluator.getTotalAward("coins");
			if (coinsAward != 0)
			{
				_playerModel.coins += coinsAward;

				_view.updateLastWinAmount(coinsAward);
			}
		}

		/// <summary>
		/// Packs are credited locally and sent for saving. The first pack a player ever wins stops
		/// auto spin and raises the collectibles tutorial.
		/// </summary>
		private void updateCollectiblePackBalance()
		{
			uint totalPackWin = (uint)_model.evaluator.getTotalAward("collectible");
			if (totalPackWin != 0)
			{
				CollectiblesProgressModel model = _playerStatsModel.collectiblesProgress;
				model.addChancePacks(_modeName, totalPackWin);
				persistCollectibleChange((int)totalPackWin);

				if(!_playerStatsModel.firstTimeFlagModel.hasSeenById("collectibles"))
				{
					cancelAutoSpin(null);
					
					Dictionary<string, object> callbackParam = new Dictionary<string, object>();
					callbackParam.Add("type", "collectibles");
					dispatcher.Dispatch("TutorialPopupEvents_GenericTutorial", new DataEvent("TutorialPopupEvents_GenericTutorial", false, callbackParam));
				}
			}
		}

		private void persistCollectibleChange(int totalPackWin)
		{
			System.Object collectibleData = CollectiblesEvents.generateSpunCollectibleData(_modeName, totalPackWin);
			dispatcher.Dispatch("CollectiblesEvents_SendCollectibleChange",collectibleData);
		}

		void onGamePausedEvent(IEvent event_)
		{
			callSlotGameAnalyticEndpoint("slot_game_end");
		}
		
		void onGameResumedEvent(IEvent event_)
		{
			callSlotGameAnalyticEndpoint("slot_game_start");
		}

		/// <summary>
		/// Counts firings of the 100-unit timer; after SPIN_DEBOUNCE_COUNTER_LIMIT of them, the
		/// store may open again.
		/// </summary>
		private void onSpinDebounce()
		{
			if(onSpinDebounceTimerStarted)
			{
				_spinDebounceCounter++;
				if(_spinDebounceCounter >= SPIN_DEBOUNCE_COUNTER_LIMIT)
				{
					_storeButtonClickable = true;
					onSpinDebounceTimerStarted = false;
					_onSpinDebounceTimer = null;
				}
			}
		}

        protected int getBetLevelFromAmount(int value)
        {
            return MachineModeMathUtils.getBetLevelFromAmount(_model.description, value);
        }
		private long getBetAmountFromLevel(int value)
		{
			return MachineModeMathUtils.getBetAmountAtLevel(_model.description,value);
		}


        bool _autoSpinCancelled;
        private int reelDoneCount = 0;


        /// <summary>
        /// Example: with 10000 coins the limit is 500, so a level costing 600 is rejected.
        /// </summary>
        private bool canUseThisBetLevel(int value)
		{
			long cost = getBetAmountFromLevel(value);
			int appropriateCost = getAppropriateBetAmountForThisSlot(_model.description);
			return  cost <= appropriateCost ? true : false;
		}

		/// <summary>
		/// Truncates the balance divided by MIN_NUMBER_OF_SPINS. If the quotient exceeds
		/// int.MaxValue, the comparison fails and int.MaxValue is returned instead of overflowing
		/// the cast.
		/// </summary>
		private int getAppropriateBetAmountForThisSlot(MachineModeDescription desc)
		{
			double playerCoinCount = _playerModel.coins;
			int maxBetAmountForSlot = int.MaxValue;
			
			double minAmtOfSpins = System.Math.Truncate(playerCoinCount/MIN_NUMBER_OF_SPINS);
			if(maxBetAmountForSlot > minAmtOfSpins)
			{
				maxBetAmountForSlot = (int)minAmtOfSpins;
			}
			return maxBetAmountForSlot;
		}

		private int getAppropriateBetLevel(MachineModeDescription desc)
		{
			return getBetLevelFromAmount(getAppropriateBetAmountForThisSlot(desc));
		}

		private void enableCollectiblesBtn (IEvent evt)
		{
			dispatcher.Dispatch ("TopHUDView_collectiblesButtonEnable");
		}

		#region Google login
		/// <summary>
		/// Preference key under which the last sign-in attempt's server epoch time is stored as
		/// text.
		/// </summary>
		public const string LAST_GPLUS_SIGNIN_TIME = "lastGPlusSignInEpoch";
		private PersistentKeyStringValue lastGPlusSigninTime;
		private TimerPlus _onSpinDebounceTimer;

		//hacky way for the gplus dialog to popup if you quit out in the middle of big win or mini game. don't want to mess with ultra sensitive wincycler
		private void onLevelUpDialogClosed(IEvent event_)
		{
			if(!BuildGlobalProperties.isKindle) //kindle get their own google signin from under settings fb preference
			{
				if(facebookService == null || !facebookService.isLoggedIn)
				{
					uint firstTimeFlagIndex =_firstTimeConfigModel.getConfigMapping("google_signin_popup");
					if(!_playerStatsModel.firstTimeFlagModel.hasSeen(firstTimeFlagIndex))
					{
						_playerStatsModel.firstTimeFlagModel.setSeenFlag(firstTimeFlagIndex, true);
						_saveHelper.beginFirstTimeSeenChange(new uint[]{firstTimeFlagIndex});
						_saveHelper.batchChange();
						if (cascadeConfigModel.minGpgsSignInLevel <= _playerStatsModel.xp.level && !gpgs.isLoggedIn)
						{	
							dispatcher.RemoveListener("LevelUpDialogView_CloseButtonPressed", onLevelUpDialogClosed);
							saveTimeStampAndSignin(ServerTime.Instance.GetServerEpochTime());
						}
					}
				}
				
			}	
		}
		#endregion
	}
}
