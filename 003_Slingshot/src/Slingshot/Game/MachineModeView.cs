using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.injector.api;
using calvetra.cascade.proto;
using Lanmefen.Logging;
using Slingshot.Rest;
using Slingshot.Display;
using Slingshot.Assets;
using Slingshot.Game;
using Slingshot.Core;
using Torlador.Assets;
using Logger = Lanmefen.Logging.Logger;

namespace Slingshot.Game
{
	public class MachineModeView : MediatedScreenLayerView
	{
		private const float    TOOL_TIP_HIDE_DELAY_MS	= 5000f; // Duration signalling for how long the xp tip tool is visible after showing
		private const string   GRAPHIC_PREFIX		    = "screen_";
		private static string  AVATAR_NAME_IN_LIBRARY	= "MrDalvatia";
		private const string   DEFAULT				    = "default";

		public    static string SPIN_BUTTON_PRESS		= "spinButtonPress";
		public    static string SPIN_BUTTON_RELEASE		= "spinButtonRelease";
		public    static string STOP_BUTTON_HIT			= "stopButtonHit";
		public    static string SPIN_DONE				= "spinDone";
		public    static string REEL_DONE				= "reelDone";
		public    static string CANCEL_AUTO_SPIN        = "cancelAutoSpin";
		public    static string RESTART_PATTERNS        = "restartPattern";
		public    static string GAMBLE_BUTTON_PRESS		= "gambleButtonPress";

		// a common event that can be used by different slots to open the pay tables view. Decoupling the view from the model
		public    static string PAY_TABLES_BUTTON_HIT	= "payTablesButtonHit";
		public    static string AVATAR_IDLE_STATE		= "idle01";
		public    static string BOOSTER_BUTTON_HIT		= "boosterButtonHit";
		public    static string ON_XP_BAR_CLICK			= "MachineModeView_XP_BAR_CLICK";
		public    static string ON_COLLECTIBLES_FTUE_START = "MachineModeView_COLLECTIBLES_FTUE_START";
		public    static string ON_COLLECTIBLES_FTUE_COMPLETE = "MachineModeView_COLLECTIBLES_FTUE_COMPLETE";
		public	  static string ON_JACKPOT_TICKER_CLICK = "jackpotTickerclick";
		public	  static string SPIN_SEQUENCE_DONE		= "BasicSlotMode_spinSequenceDone";
		public	  static string JACKPOT_CELEBRATION_COMPLETED = "BasicSlotMode_postJackpotCelebration";
		public	  static string JACKPOT_HUD_VISIBILITY_CHANGED = "BasicSlotMode_jackpotVisibilityChanged";
		public 	  static string PLUS_BET_BUTTON_HIT = "plusBetButtonHit";
		public    static string MINUS_BET_BUTTON_HIT = "minusBetButtonHit";
		public    static string MAX_BET_BUTTON_HIT = "maxBetButtonHit";
		public    static string START_FREE_SPINS = "FreeSpinModeView_StartFreeSpins";
		public    static string SET_BET_BUTTONS = "SetBetButtons";
		/*
		 * there is a hard link between a free spin slotId and its parent. the game server
		 * always checks if the earned XP is to be consumed, and since there is no mechanism to send
		 * this set of info to the game server, a slot is treated as free spin
		 * based on its slotId suffixed with one of these constants.
		 * the ACHIEVEMENTS_FREE_SPINS_SUFFIX is because there is a specific AchievementEvaluator for handling free spins
		 */
		public    static string FREE_SPINS_SUFFIX = "_freespin";
		public    static string ACHIEVEMENTS_FREE_SPINS_SUFFIX = "_freeSpin";

		public    static string ENABLE_COLLECTIBLES_BTN = "BasicSlotMode_enableCollectiblesBtn";

		public string freeSpinsBonusPanelPack { get; set; }

		private uint _pendingReelClicks;
		private int _lastReelClickIndex = -1;
		private int _anticipationIndex = -1;

		public IAssetReference statusPanelRef;
		public AssetReference contentRef;
		public AssetReference betControlRef;
		public AssetReference gameResourcesRef;
		public AssetReference avatarAssetRef;
		public AssetReference gameForegroundRef;

		private Slingshot.Core.TimerPlus 	_countdownTimer;
		private strange.extensions.signal.impl.Signal _onHoldSignal = new strange.extensions.signal.impl.Signal();

		private IScreenNavigationPath _path;

		private SlotConfig _slotConfig;
		private SuiteConfig _suiteConfig;
		private uint _anticipationReelStart;
		private uint _anticipationReelEnd;
		private int _reelsStoppedCount;
		private ActionQueue 			_actionQueue;
		private uint 					_slamStopTimeout;
		private List<ReelView> 			_reelViews;
		private List<HighlightView> 	_highlights;
		private bool					_spinDisabled = false;
		private PatternsManager 		_patternManager;

		private string 					_loadingContext;

		private DisplayElement 			_symbolsDisplayContainer;

		// Tournament variables
		private float 	_tournamentReelShiftAmount;
		private bool 	_reelShifted;
		private bool 	_isInFreeSpinsMode;
		private CoinMultiplierFx		_currentMultiplierFx;
		private BoosterIconView 		_currentBoosterIconView;
		private Booster 				_nextBoosterToInstantiate;
		private uint 					_nextBoosterCount;
		private bool 					_isBoosterBeingDisabled;
		private bool 					_isCollectiblesFTUEBeingShown;
		private bool 					_isBoosterBeingReplaced;

		// XP Progress Bar - View
		[Asset(parent = "componentMeterXP", name = "Position_XPTooltip")]
		public View xpToolTipView;

		[Asset(parent = "componentMeterXP", name = "btn_XP")]
		public UIButton xpBarButton;

		public bool toolTipVisibility = false;

		public XPProgressMeter playerXPMeter;

		// Game Models
		[Inject]
		public MachineModeModel _machineModel { get; set; }

		[Inject]
		public CascadeConfigModel _cascadeModel { get; set; }

		[Inject]
		public PlayerStatsModel _playerStatsModel {get; set;}

		// Jackpot ticker
		public JackpotTicker _slotJackpotTicker;
		private	bool	_jackpotTickerEnable;

		[Asset(reference = "contentRef")]
		public override DisplayElement element
		{
			get
			{
				return _element;
			}
			set
			{
				_element = value;
			}
		}

		[Asset(reference = "betControlRef")]
		public View uiView { get; set; }

		[Asset(parent = "uiView", name = "panel_bet_controls")]
		public View slotControls { get; set; }

		[Asset(parent = "slotControls", name = "anchorTournaments")]
		public AnchorView anchorTournaments { get; set; }

		[Asset(parent = "slotControls", name = "componentSpin")]
		public IDisplayElement spinContainer { get; set; }

		[Asset(parent = "slotControls", name = "btn_spin")]
		public UIButton spinBtn { get; set; }

		[Asset(parent = "slotControls", name = "btn_stop")]
		public UIButton stopBtn	{ get; set; }

		[Asset(parent = "slotControls", name = "btnMaxBet")]
		public UIButton maxBetBtn { get; set; }

		[Asset(parent = "slotControls", name = "btnIncreaseBet")]
		public UIButton plusBtn { get; set; }

		[Asset(parent = "slotControls", name = "btnDecreaseBet")]
		public UIButton minusBtn { get; set; }

		[Asset(parent = "slotControls", name = "btnPaytables")]
		public UIButton paytablesBtn { get; set; }

		[Asset(parent = "slotControls", name = "txtLastWinAmt")]
		public CoinTextMeterView lastWinAmt	{ get; set; }

		[Asset(parent = "slotControls", name = "txtBetAmt")]
		public CoinTextMeterView betAmt	{ get; set; }

		[Asset(parent = "slotControls", name = "txtLine")]
		public TextView linesPlaying { get; set; }

		// XP Progress Bar - Player's level
		[Asset(parent = "slotControls", name = "txt_XPLevel")]
		public TextView playerXPText { get; set; }

		// XP Progress Bar - Player's Current XP Amount
		[Asset(parent = "slotControls", name = "txt_XPLevelAmt")]
		public TextView playerXPAmountText { get; set; }

		// XP Progress Bar - Player's XP Meter
		[Asset(parent = "slotControls", name = "meter")]
		public View xpMeter { get; set; }

		// XP Progress Bar -  Player's Next Level Amount
		[Asset(parent = "slotControls", name = "txtNextLevel")]
		public TextView playerNextLevelXPAmountText { get; set; }

		[Asset(parent = "slotControls", name = "componentGamble")]
		public UIButton gambleButton { get; set; }

		[Asset(parent = "slotControls", name = "containerBetControlsLeft")]
		public IDisplayElement betDisplayContainer { get; set; }

		[Asset(parent = "slotControls", name = "anchorMultipliersWin")]
		public AnchorView coinMultiplierFxAnchorView { get; set; }

		[Asset(parent = "slotControls", name = "winColorCycle")]
		public IAnimatedDisplayElement winColorCycle { get; set; }

		[Asset(parent="element", name = "winSymbolName")]
		public WinSymbolHolderView winSymbolContainer { get; set; }

		[Asset(reference = "gameResourcesRef")]
		public IDisplayElement background { get; set; }

		[Asset(parent = "slotControls", name="componentXPFloat")]
		public IDisplayElement xpAnim { get; set; }

		[Asset(parent = "slotControls", name="txtXPAmt")]
		public TextView xpAmount { get; set; }

		[Asset(parent = "slotControls", name="txtXPMlt")]
		public TextView xpMultiplier { get; set; }

		[Asset(parent = "slotControls", name="componentMeterXP")]
		public IDisplayElement componentMeterXP { get; set; }

		[Asset(parent="componentMeterXP", name = "meterAnim")]
		public IDisplayElement meterAnim { get; set; }

		// Avatar Graphic
		[Asset(parent = "slotControls", name="anchorMrDalvatiaBetControls")]
		public AnchorView avatarAnchor { get; set; }

		[Asset(reference = "avatarAssetRef", manualAddChild = "true")]
		public AvatarView avatar { get; set; }

		// Caption that goes with the avatar
		[Asset(parent = "slotControls", name = "caption")]
		public BasicSlotMrMCaptionView mrDalvatiaCaptionView { get; set; }

		[Asset(reference = "gameForegroundRef", optional = "true")]
		public IDisplayElement foreground { get; set; }

		[Asset(parent = "slotControls", name = "anchorMultipliers")]
		public AnchorView multipliersAnchor {get; set;}

		[Asset(parent="slotControls", name="btnPowerUps")]
		public UIButton boosterButton { get; set;}

		[Asset(parent = "slotControls", name = "anchorFreeSpinsCounter")]
		public AnchorView statusViewContainer { get; set; }

		[Asset(reference = "statusPanelRef", manualAddChild = "true")]
		public View statusView { get; set; }

		[Asset(parent = "statusView", name = "labelSubTitle")]
		public TextView labelSubTitle { get; set; }

		[Asset(parent = "statusView", name = "labelFreespinsLeftAmt")]
		public TextView labelFreespinsLeftAmt { get; set; }

		[Asset(parent = "spinBtn", name = "spinText")]
		public DisplayElement spinText { get; set; }

		[Asset(parent = "stopBtn", name = "stopText")]
		public DisplayElement stopText { get; set; }

		public TournamentsHUDView _tournamentsHUDView { get; set; }
		
		[Asset(parent="slotControls", name="Container_PJ_Ticker")]
		public IDisplayElement jackpotTickerHud { get; set; }
		
		[Asset(parent="slotControls", name="labelTickerAmt")]
		public CoinTextMeterView jackpotTickerLabel { get; set; }
		
		[Asset(parent="slotControls", name="componentPJFloat")]
		public IDisplayElement componentPJFloat { get; set; }
		
		[Asset(parent="slotControls", name="labelMinBet1")]
		public TextView labelMinBet { get; set;}
		
		[Asset(parent="jackpotTickerHud", name="PJ_TickerBg_Anim")]
		public DisplayElement tickerBGAnim { get; set; }

		[Asset(parent="tickerBGAnim", name="light_anim")]
		public IDisplayElement light_anim { get; set; }
		
		[Asset(parent="tickerBGAnim", name="PJ_lights")]
		public IDisplayElement pjLights { get; set; }
		
		[Asset(parent="jackpotTickerHud", name="hitArea")]
		public UIButton hitArea { get; set; }
		
		[Asset(parent="jackpotTickerHud", name="MinbetValue")]
		public IDisplayElement minBetValueAnim { get; set;}
		
		[Asset(parent="minBetValueAnim", name="animValueFloat")]
		public IDisplayElement animValueFloat { get; set;}

		[Asset(parent="animValueFloat", name="labelMinbetValue")]
		public TextView labelMinBetValue { get; set;}
		
		[Asset(parent="slotControls", name="_Components_tickerfont_line")]
		public DisplayElement tickerFont_Line { get; set; }

		public override void passInjectionBinder( IInjectionBinder injectionBinderInstance )
		{
			base.passInjectionBinder( injectionBinderInstance );
		}

		public strange.extensions.signal.impl.Signal onHoldSignal
		{
			get
			{
				return _onHoldSignal;
			}
		}
		public IScreenNavigationPath path
		{
			get
			{
				return _path;
			}
			set
			{
				_path = value;
			}
		}
		public override void setupScreen(IScreenNavigationPath path = null, string name = null, bool isInteractive = false)
		{
			_path 						= path;
			string slotId				= _path.destination;
			SlotModel playerSlot 		= _playerStatsModel.getSlot( slotId );
			string suiteId				= playerSlot.suiteId;
			_suiteConfig			    = _cascadeModel.getSuiteConfigById (suiteId);
			_slotConfig					= _cascadeModel.getSlotConfigById( slotId );
			// The asset references must be set before setup() runs, because the [Asset] fields are
			// resolved from them.
			contentRef					= new AssetReference(_slotConfig.layoutPack, GRAPHIC_PREFIX + _slotConfig.layoutPack, _slotConfig.layoutPack);
			betControlRef				= new AssetReference(_slotConfig.betcontrolsPack, "PanelBetControls", _slotConfig.betcontrolsPack);
			gameResourcesRef			= new AssetReference(_slotConfig.resourcesPack,  "background", _slotConfig.resourcesPack);
			//only use this if its non null (specifically for the free spin from prestige we wont have a avatar. so dont try and create one.)
			if(suiteConfig != null)
				avatarAssetRef = new AssetReference(suiteConfig.avatarPack, AVATAR_NAME_IN_LIBRARY, suiteConfig.avatarPack);
			gameForegroundRef 			= new AssetReference(_slotConfig.resourcesPack, "foreground", _slotConfig.resourcesPack);

			// keeping/hoping all bonus panels are in the same pack. if not, we will need to move the specific ones somewhere else
			SlotConfig newSlotConfig = _cascadeModel.getSlotConfigById( slotId + FREE_SPINS_SUFFIX);
			freeSpinsBonusPanelPack = newSlotConfig.bonusPanelsPack;

			statusPanelRef				= new AssetReference(freeSpinsBonusPanelPack, "PanelFreespinsCounter", freeSpinsBonusPanelPack);

			_reelViews 					= new List<ReelView>();
			_actionQueue				= new ActionQueue();
			_loadingContext 			= _path.direction;

			View symbolsView			= DisplayElementUtils.createView<View>( "symbolsDisplayContainer" );
			symbolsView.setup(null, false);
			_symbolsDisplayContainer	= symbolsView.element;
			_symbolsDisplayContainer.name	= "symbolsContainer";

			setup(slotId, isInteractive);

			// these come from the math model so assigning them now
			_slamStopTimeout            = _machineModel.reelConfigs.slamStopTimeout;
		}

		public string loadingContext
		{
			get
			{
				return _loadingContext;
			}
			set
			{
				_loadingContext = value;
			}
		}

		protected override void onInitialize()
		{
			statusView.element.visible = false;
			//setup the player xp progress bar
			playerXPMeter = DisplayElementUtils.createView<XPProgressMeter>("emptyView");
			playerXPMeter.setup(meterAnim);
			addChildView(playerXPMeter);

			initBackground();

			spinBtn.appendToNodeName("spin");
			spinBtn.onPressStart();

			lastWinAmt.rollingSpeed = 30;
			lastWinAmt.text = string.Empty;
			betAmt.text = string.Empty;

			plusBtn.setClickEvent(PLUS_BET_BUTTON_HIT);
			minusBtn.setClickEvent(MINUS_BET_BUTTON_HIT);

			//max bets always show up different
			maxBetBtn.appendToNodeName("max_bet");

			maxBetBtn.setClickEvent(MAX_BET_BUTTON_HIT);

			maxBetBtn.enabled = false;

			stopBtn.setPressEvent(STOP_BUTTON_HIT);
			spinBtn.setPressEvent(SPIN_BUTTON_PRESS);
			spinBtn.setReleaseEvent(SPIN_BUTTON_RELEASE);

			spinBtn.enabled = false;

			//for the label, need to put a Display State in the indicator that we use this
			statusViewContainer.setView(statusView);

			//Set the btns for the booster
			spinBtn.element.visible = true;
			stopBtn.element.visible = false;
			gambleButton.element.visible = false;

			gambleButton.setClickEvent(GAMBLE_BUTTON_PRESS);
			paytablesBtn.setClickEvent(PAY_TABLES_BUTTON_HIT);

			//turn off default localization
			xpAmount.textLocalizationEnabled = false;

			//set the xp amount to empty
			xpAmount.text = string.Empty;

			//turn off the multiplier
			xpMultiplier.element.visible = false;
			xpAnim.visible = false;

			boosterButton.setClickEvent(BOOSTER_BUTTON_HIT);

			spinText.SetInteractability(false);
			spinText.SetBlocksRaycast(false);

			stopText.SetInteractability(false);
			stopText.SetBlocksRaycast(false);

			if(_playerStatsModel.isEligibleForBoosters)
				boosterButton.show();
			else
				boosterButton.hide();

			_patternManager = new PatternsManager(this, contentRef.library, gameResourcesRef.library, _machineModel);

			betDisplayContainer.setUpDisplayState("win_small");
			betDisplayContainer.setUpDisplayState("win_medium");

			gambleButton.element.setUpDisplayState("intro");

			// When there is no suite config, the avatar gets a placeholder name, matching the
			// missing avatar reference in setupScreen.
			avatar.name = suiteConfig == null ? "noavatarpack" : suiteConfig.avatarPack;
			avatar.changePose(AVATAR_IDLE_STATE, "anim", -1, true);

			avatarAnchor.setView(avatar);
			// This CanvasGroup keeps the avatar from catching clicks meant for the controls under
			// it.
			CanvasGroup cnvGroup = avatarAnchor.element.addComponent<CanvasGroup>();
			cnvGroup.blocksRaycasts = false;
			cnvGroup.interactable = false;

			playerNextLevelXPAmountText.visible = false;
			playerXPAmountText.visible = false;

			xpToolTipView.element.setUpDisplayState("intro");
			xpToolTipView.element.setUpDisplayState("outro");
			xpToolTipView.element.visible = false;

			xpBarButton.setClickEvent(ON_XP_BAR_CLICK);

			// The evaluator is reset on each initialization so state from an earlier machine does
			// not carry over.
			_machineModel.evaluator.reset();

			jackpotTickerLabel.currentValue	= 0;
			jackpotTickerLabel.forceTrailingZeros(false);
			jackpotHudVisibility			= false;
			
			componentPJFloat.visible		= false;

			tickerFont_Line.SetBlocksRaycast(false);
			hitArea.setClickEvent(ON_JACKPOT_TICKER_CLICK);

			base.onInitialize();
		}

		public void showToolTip()
		{
			if (xpToolTipView != null && xpToolTipView.element != null)
			{
				xpToolTipView.element.visible = true;
				xpToolTipView.element.playDisplayState("intro", delegate (IDisplayElement element)
				{
					if (playerNextLevelXPAmountText != null)
					{
						playerNextLevelXPAmountText.visible = true;
					}
					if (playerXPAmountText != null)
					{
						playerXPAmountText.visible = true;
					}

					toolTipVisibility = true;

					// automatically hide within x seconds
					TimerPlus.startAlarm(TOOL_TIP_HIDE_DELAY_MS, hideToolTip);
				}, 1, 1f);
			}
		}

		public void hideToolTip()
		{
			// Check if the tip tool is NOT visible - we don't want to play outro anim if it's hidden
			if (!toolTipVisibility)
				return;

			if (playerNextLevelXPAmountText != null)
			{
				playerNextLevelXPAmountText.visible = false;
			}
			if (playerXPAmountText != null)
			{
				playerXPAmountText.visible = false;
			}

			if (xpToolTipView != null && xpToolTipView.element != null)
			{
				xpToolTipView.element.playDisplayState("outro", delegate (IDisplayElement element)
				{
					toolTipVisibility = false;
					if (xpToolTipView != null && xpToolTipView.element != null)
					{
						xpToolTipView.element.visible = false;
					}
				}, 1, 1f);
			}
		}
		public void startFreeSpins()
		{
			_isInFreeSpinsMode = true;

			spinBtn.hide();
			boosterButton.hide();
			disableBtns();
			paytablesBtn.hide();

			labelFreespinsLeftAmt.setFontScale(false);

			var freeSpinBgElement = background.getChildElementByName("freespinbg", true);
			if(freeSpinBgElement != null)
				freeSpinBgElement.visible = true;

			for(int i = 0; i < _reelViews.Count; i++)
			{
				_reelViews[i].setFreeSpin(true);
			}

			spinContainer.visible = false;

			maxBetBtn.hide();

			plusBtn.hide();
			minusBtn.hide();

			//hide the Tournament btns on free spins as they are not clickable in this mode
			if (_tournamentsHUDView != null && _tournamentsHUDView.isReady && _tournamentsHUDView.maxView.state == TournamentState.INACTIVE )
			{
				_tournamentsHUDView.maxView.btnTournaments.hide();
			}

			statusView.element.visible = true;

			// START_FREE_SPINS is raised from a short alarm, not right away. The timer is kept so
			// Dispose can stop it.
			_countdownTimer = TimerPlus.startAlarm(100, onCountdownDisplayComplete);
		}

		public void endFreeSpins()
		{
			_isInFreeSpinsMode = false;
			statusView.element.visible = false;
			spinBtn.show();

			if(_playerStatsModel.isEligibleForBoosters)
				boosterButton.show();
			else
				boosterButton.hide();

			enableBtns();
			paytablesBtn.show();

			var freeSpinBgElement = background.getChildElementByName("freespinbg", true);
			if(freeSpinBgElement != null)
				freeSpinBgElement.visible = false;

			for(int i = 0; i < _reelViews.Count; i++)
			{
				_reelViews[i].setFreeSpin(false);
			}

			spinContainer.visible = true;

			// The plus button is shown here but not enabled. enableBtns asks for the bet button
			// state through SET_BET_BUTTONS.
			maxBetBtn.show();
			minusBtn.enabled = true;
		    maxBetBtn.enabled = true;
			plusBtn.show();
			minusBtn.show();
			//show the Tournament btns again
			if (_tournamentsHUDView != null && _tournamentsHUDView.isReady && _tournamentsHUDView.maxView.state == TournamentState.INACTIVE)
			{
				_tournamentsHUDView.maxView.btnTournaments.show();
			}
		}

		private void onCountdownDisplayComplete()
		{
			triggerEvent(START_FREE_SPINS);
		}

		public void setupTournamentsView(string modeName)
		{
			_tournamentsHUDView = DisplayElementUtils.createView<TournamentsHUDView>("TournamentsHUDView");
			_tournamentsHUDView.setup("tournamentHUDView");
		}

		private void initBackground()
		{
			var freeSpinBgElement = background.getChildElementByName("freespinbg", true);
			if(freeSpinBgElement != null)
				freeSpinBgElement.visible = false;

			element.addChildAt(background, 0);

			if(foreground != null)
			{
				// The foreground goes right above the win-symbol container. The background goes at
				// index 0, behind everything.
				int winSymbolContainerIndex = getChildDisplayObjectIndex(winSymbolContainer);
				element.addChildAt(foreground, winSymbolContainerIndex + 1);
			}

		}

		private void onTimeout()
		{
			//I need these 2 lines to prevent a null pointer exception.
			if(isDisposed)
				return;

			stopBtn.element.visible = false;
			spinBtn.element.visible = true;

			spinBtn.enabled = true;

			// Max bet and pay tables are turned back on only if the last activateSpinButtonState
			// call allowed max bet.
			if(!maxBetBtn.enabled && _enableMaxBet)
			{
				maxBetBtn.enabled = true;
				paytablesBtn.enabled = true;
			}
		}
		bool _enableMaxBet = false;


		/// <summary>
		/// The spin button comes back only after the slam-stop timeout. This keeps a quick second
		/// tap from landing on spin right after stop.
		/// </summary>
		public void activateSpinButtonState(bool enableMaxBet = true)
		{
			_enableMaxBet = enableMaxBet;
			TimerPlus.startAlarm(_slamStopTimeout, onTimeout);
		}

		public void activateStopButtonState()
		{
			// Slot 1 Lady of Luck differs in that the stop and spin btns always remain visable. This differs from original slots.
			stopBtn.element.visible = true;
			spinBtn.element.visible = false;
		}

		private uint _playerLevel;
		public uint playerXpLevel
		{
		   set
			{
				_playerLevel = value;
				playerXPText.text = _playerLevel.ToString();
			}
		}

		public void setPlayerXpProgress(double currentValue, double xpToNextLevel, bool xpMaxed, bool levelMaxed)
		{
			if(isDisposed)
				return;

			//if the xp given to us by the server and the one being shown is the same, do nothing.... its just waste of cpu
			if (playerXPAmountText.text.CompareTo(TextLocalizer.current.getTextForNumber(currentValue)) == 0 && !xpMaxed && !levelMaxed)
				return;

			// Example: 300 of 1000 XP gives a fill of 0.3. 30 of 1000 gives 0.03, which is raised
			// to 0.06 so the bar never looks empty. Values of 1 or more are capped at 1 in the
			// scale below.
			double fillAmount = (currentValue / xpToNextLevel);
			double xFillAmount = (fillAmount <= 0.06f) ? 0.06f : (float)fillAmount;
			xpMeter.gameObject.transform.DOScale(new Vector3((xFillAmount >= 1.0f) ? 1.0f : (float)xFillAmount,1.0f), .5f);

			// This is the XP still needed, not the XP owned. It is clamped at 0 so an overshoot
			// never shows a negative number.
			double amountNeededForLvlUp = xpToNextLevel - currentValue;
			playerXPAmountText.text = TextLocalizer.current.getTextForNumber((amountNeededForLvlUp >= 0) ? amountNeededForLvlUp : 0);

			/** reset the xp progress back to 0 before setting a new one. The do tween tween back down from xp amount -> 0 and then go to the right amount */
			//improved the logic here to reduce code duplication. there is a bug in do tween which doesnt let you set the bar to 0 after the progress is set to 100%. so had to put this stupid logic here
			//so basically, if the level is maxed or we need to reset the progress bar (if we are not at 100% yet) reset it before setting a new value.

			System.Collections.Generic.Dictionary<string, string> xpLocParams = new System.Collections.Generic.Dictionary<string, string>();
			if(levelMaxed)
			{
				if(xpMaxed)
				{
					playerNextLevelXPAmountText.text = "max_xp";
				}
				else
				{
					playerNextLevelXPAmountText.text = "max_level";
					xpLocParams.Add("amount", string.Empty);
					playerNextLevelXPAmountText.replaceTextParameters(xpLocParams);
				}
			}
			else
			{
				playerNextLevelXPAmountText.text = "level_next";
			}
			double calculatedXpProgress = currentValue / xpToNextLevel;

			// A progress above 100%, or a drop below the shown value (a new level has started),
			// resets the meter to 0 first. The tween then runs up from 0 instead of back down.
			if(calculatedXpProgress > 1 || calculatedXpProgress < playerXPMeter.currentValue)//if xp > 100% (when player correcty gets next level shown in map view this will happen )
			{
				playerXPMeter.progress= 0;
			}

			// A progress above 1 is shown as an empty bar. The next level's values are expected on
			// a later call.
			playerXPMeter.setNextValue(calculatedXpProgress > 1 ? 0 : calculatedXpProgress, 1);
		}
		
		public void createReelViews(EventCallback reelDoneCallback, EventCallback reelClickedCallback)
		{
			MachineModeDescription 	modelDescription 				= _machineModel.description;
			MachineModeDescription 	modelFreeSpinDescription		= _machineModel.descriptionFreeSpin;
			IMachineModeRules 		modelRules 						= _machineModel.rules;

			ReelConfigs	reelConfigs		= _machineModel.reelConfigs;
			ReelConfigs	reelFSConfigs	= _machineModel.reelConfigsFreeSpin;

			_anticipationReelStart		= reelConfigs.anticipationReelStart;
			_anticipationReelEnd		= reelConfigs.anticipationReelEnd;

			//create the reels
			int reelCount 				= modelDescription.reels.Count;
			foreach(ReelView reelView in element.getChildViews<ReelView>(false))
			{
				_reelViews.Add(reelView as ReelView);
				reelView.addListener(REEL_DONE, reelDoneCallback);
			}

			// add highlight views
			_highlights = new List<HighlightView>();
			foreach(HighlightView highlight in element.getChildViews<HighlightView>(false))
			{
				_highlights.Add(highlight as HighlightView);
			}

			//too few or too many
			if(_reelViews.Count != reelCount)
			{
				Logger.LogError(LogGroups.Gameplay, string.Format("layout has {0} reels defined and math model has {1} reels", _reelViews.Count, reelCount));

				reelCount = Mathf.Min(reelCount, _reelViews.Count);
			}

			// cache out the default configs
			ReelConfig defaultReelConfig 			= null;
			int normalReelConfigCount 				= reelConfigs.reelConfig.Count;
			// If several entries have the "default" id, the last one wins.
			for(int i = 0; i < normalReelConfigCount; i++)
			{
				if(reelConfigs.reelConfig[i].id == DEFAULT)
				{
					defaultReelConfig = reelConfigs.reelConfig[i];
				}
			}

			ReelConfig defaultReelFSConfig 			= null;
			int freeSpinReelConfigCount 			= reelFSConfigs.reelConfig.Count;
			for(int i = 0; i < freeSpinReelConfigCount; i++)
			{
				if(reelFSConfigs.reelConfig[i].id == DEFAULT)
				{
					defaultReelFSConfig = reelFSConfigs.reelConfig[i];
				}
			}

			for(int i=0; i < reelCount; i++)
			{
				ReelConfig reelConfig = generateReelConfig(reelConfigs, defaultReelConfig, modelDescription.reels[i].id);
				ReelConfig reelFSConfig = generateReelConfig(reelFSConfigs, defaultReelFSConfig, modelFreeSpinDescription.reels[i].id);

				// Reel numbers passed to the reel are 1-based (i + 1), while list indices are
				// 0-based.
				_reelViews[i].setupReel(modelDescription.reels[i], modelFreeSpinDescription.reels[i], reelConfig, reelFSConfig, defaultReelConfig, modelRules, gameResourcesRef.library, contentRef.library, i + 1, _symbolsDisplayContainer);
				_reelViews[i].spinDoneSignal.AddListener(onReelSpinDone);
				_reelViews[i].addListener(ReelView.CLICKED, reelClickedCallback);
			}
		}

		//tournament calculations
		private void calculateReelShiftAmount()
		{
			float tournamentsHUDControlWidth = _tournamentsHUDView.maxView.allotedMachineWidth;
			ReelView firstReelView = _reelViews[0];
			ReelView lastReelView = _reelViews[_reelViews.Count - 1];

			// Figures out the widest symbol width it can be (including the negative scale since symbols are 60% the size)
			float maxSymbolWidth = Mathf.Max(lastReelView.maxSymbolWidth, firstReelView.maxSymbolWidth);

			// Get the x locations of the left-most and right-most edges of the symbols
			Vector2 leftSymbolScale = new Vector2(-maxSymbolWidth, 0.0f) * 0.6f;
			Vector2 rightSymbolScale = new Vector2(maxSymbolWidth, 0.0f) * 0.6f;

			// if the left reel would go off the screen, shift it over
			if (leftSymbolScale.x >= tournamentsHUDControlWidth)
			{
				_tournamentReelShiftAmount = 0.0f;
			}
			else
			{
				_tournamentReelShiftAmount = tournamentsHUDControlWidth / 2.0f;
			}

			// if the right reel off the screen, try to shift the whole machine left
			float screenEdgeDist = _tournamentReelShiftAmount + rightSymbolScale.x - element.width;
			// If the right-most symbol would pass the screen edge, the shift is replaced by the
			// gap between the element width and the symbol edge.
			if(screenEdgeDist > 0)
			{
				_tournamentReelShiftAmount = Mathf.Abs(element.width - rightSymbolScale.x);
			}
		}

		public void handleReelShifting(bool shift)
		{
			// The shift amount is recalculated on every call, even when the state does not change.
			// It needs _tournamentsHUDView and at least one reel.
			calculateReelShiftAmount();

			if (_reelShifted == shift)
				return;

			float shiftAmount = shift ? _tournamentReelShiftAmount : -_tournamentReelShiftAmount;

			// The reels move by the shift and the bet controls move back by the same amount, so
			// only the reels move on screen.
			element.x += shiftAmount;
			uiView.element.x -= shiftAmount;

			Vector2 tournamentsHUDViewPosition = Vector2.zero;
			_tournamentsHUDView.maxView.element.x = tournamentsHUDViewPosition.x;
			_tournamentsHUDView.minView.element.x = tournamentsHUDViewPosition.x;
			_tournamentsHUDView.moreView.element.x = tournamentsHUDViewPosition.x;
			
			// This keeps repeated calls with the same value from shifting twice.
			_reelShifted = shift;
		}
		
		/**
		 * @method startSpin
		 * @param result An object containing spin result data
		 * @param anticipationIndex The index of a reel that is anticupated to hit
		 */
		public void startSpin(Result result, int anticipationIndex)
		{
			clearForNextSpin();

			activateStopButtonState();
			
			_anticipationIndex = anticipationIndex;
			_reelsStoppedCount = 0;
			_pendingReelClicks = 0;
			_lastReelClickIndex = -1;

			// start the reels
			ReelView reelView;
			ReelDescription reelDescription; 
			int windowCount = 0;

			//populate the windows array with the correct reel model
			for(int i = 0; i < _reelViews.Count; i ++)
			{
				reelView = _reelViews[i];
				//_activeModeDescription is setup with values parse from layout file and machine config
				reelDescription = _machineModel.description.reels[i];
				windowCount = reelDescription.windowIds.Count;
				
				// start this reel
				reelView.startSpin(result.reelPositions[i], anticipationIndex);
				
				//populate windows array
				for(int j = 0; j < windowCount; j ++)
				{
					result.windows[reelDescription.windowIds[j]].reelView = reelView;
				}
			}

			//start the on spin animations for boosters
			if(_currentBoosterIconView != null)
			{
				_currentBoosterIconView.callWhenInitialized((args)=>{
					_currentBoosterIconView.startOnSpinAnimation();
				});
			}
		}

		/**
		 * @method clearForNextSpin
		 */
		private void clearForNextSpin(bool isDisposing = false)
		{
			// reset the queue
			if(_actionQueue != null)
				_actionQueue.clearQueue();
			
			// remove victory patterns
			if(!isDisposing && _patternManager != null)
				_patternManager.clear();
			
			// clear anticipation
			clearAnticipationHighlight();

			if(gambleButton != null && gambleButton.element != null)
			{
				gambleButton.element.visible = false;
			}

			//avatar back to idle
			if(!isDisposing && avatar != null && !string.IsNullOrEmpty(avatar.currentPoseName) && avatar.currentPoseName != "triggerStart")
			{
				avatar.changePose(AVATAR_IDLE_STATE, null, -1, true);
			}
		}

		public override void Dispose(bool calledFromOnDestroy = false)
		{
			_reelViews.Clear();
			_reelViews = null;

			_actionQueue = null;
			
			// Passing true skips pattern clearing and the avatar pose change, because those
			// objects are being torn down. _actionQueue is already null at this point, so the
			// queue clear is skipped.
			clearForNextSpin( true );

			if(_patternManager != null)
			{
				_patternManager.Dispose();
				_patternManager = null;
			}

			if (_tournamentsHUDView != null)
			{
				_tournamentsHUDView.Dispose( calledFromOnDestroy );
			}

			// _symbolsDisplayContainer is created in setupScreen, so Dispose expects setupScreen
			// to have run.
			_symbolsDisplayContainer.Dispose(calledFromOnDestroy);
			_symbolsDisplayContainer = null;

			if(_countdownTimer != null)
			{
				_countdownTimer.stop();
				_countdownTimer = null;
			}

			if(_currentBoosterIconView != null)
			{
				_currentBoosterIconView.Dispose(false);
			}

			if( _slotJackpotTicker != null )
			{
				// This removes the ticker listener so label updates stop reaching a disposed view.
				_slotJackpotTicker.UpdateLabel.RemoveListener( UpdateTickerLabel );
				_slotJackpotTicker = null;
			}
			
			base.Dispose( calledFromOnDestroy );
		}
		
		public void disableGambleButton()
		{
			gambleButton.element.visible = false;
		}
		
		/**
		 * @method disableBtns
		 */
		public void disableBtns()
		{
			spinBtn.enabled 		= false;
			maxBetBtn.enabled 		= false;
			minusBtn.enabled 		= false;
			plusBtn.enabled 		= false;
			paytablesBtn.enabled	= false;
			gambleButton.enabled	= false;
			boosterButton.enabled	= false;

			disableHUDBtns();
			disableTournamentButtons();
		}
		
		
		public void hideBetButtons()
		{
			plusBtn.hide();
			minusBtn.hide();
		}
		
		/**
		 * @method enableBtns
		 */
		public void enableBtns()
		{
			// Bet buttons are not enabled directly. A listener of SET_BET_BUTTONS decides which of
			// them may be used.
			triggerEvent(SET_BET_BUTTONS);
			enableHUDBtns();
			enableTournamentButtons();
		}

		public void enableBetBtns( bool disableMinusBtn = false, bool disablePlusBtn = false )
		{
			spinBtn.element.visible	= true;
			spinBtn.enabled			= true;
			plusBtn.enabled			= !disablePlusBtn;
			minusBtn.enabled		= !disableMinusBtn;
			gambleButton.enabled	= true;
			maxBetBtn.enabled 		= true;
			paytablesBtn.enabled 	= true;
			//do not enable the boosters if the user is not eligible
			boosterButton.enabled 	= _playerStatsModel.isEligibleForBoosters;

		}

		public void enableNonSpinButtons( bool disableMinusBtn = false, bool disablePlusBtn = false )
		{
			plusBtn.enabled			= !disablePlusBtn;
			minusBtn.enabled		= !disableMinusBtn;
			gambleButton.enabled	= true;
			paytablesBtn.enabled 	= true;
			//do not enable the boosters if the user is not eligible
			boosterButton.enabled 	= _playerStatsModel.isEligibleForBoosters;

		}
		public void enableHUDBtns()
		{
			Dictionary<string, object> dispatchParams = new Dictionary<string, object>();
			dispatchParams.Add("withBuyButton", true);
			triggerEvent("globalHudEnable", dispatchParams, true);
		}

		public void disableHUDBtns()
		{
			Dictionary<string, object> dispatchParams = new Dictionary<string, object>();
			dispatchParams.Add("withBuyButton", true);
			triggerEvent("globalHudDisable", dispatchParams, true);
		}

		public void disableTournamentButtons()
		{
			if (_tournamentsHUDView != null && _tournamentsHUDView.isReady)
			{
				_tournamentsHUDView.maxView.btnMin.enabled = false;
				_tournamentsHUDView.maxView.btnMore.enabled = false;
				_tournamentsHUDView.minView.btnMax.enabled = false;
			}
		}

		public void enableTournamentButtons()
		{
			if (_tournamentsHUDView != null && _tournamentsHUDView.isReady)
			{
				_tournamentsHUDView.maxView.btnMin.enabled = true;
				_tournamentsHUDView.maxView.btnMore.enabled = true;
				_tournamentsHUDView.minView.btnMax.enabled = true;
			}

		}
		
		/**
		 * @method forceStop
		 */
		public void forceStop()
		{
			// process each reel
			for(int i = 0; i < _reelViews.Count; i ++)
			{
				_reelViews[i].stopSpin(true);
			}
			
			// any other actions queued should be cancelled since the spin has been forced to stop
			_spinDisabled = true;
		}
		
		/**
		 * @method onReelSpinDone
		 * @param index The index of the reel that just stopped
		 */
		private void onReelSpinDone(int index)
		{
			playSFX("resolve", "reel");
			
			// check for spin done
			if(++_reelsStoppedCount >= _reelViews.Count)
			{
				triggerEvent(SPIN_DONE);
				}
			
			// anticipation
			if(_anticipationIndex != -1 && index == _anticipationReelStart)
			{
				showAnticipationHighlight();
			}
			
			// end anticipation
			if(_anticipationIndex != -1 && index == _anticipationReelEnd)
			{
				hideAnticipationHighlight();
			}
			
			// automatically re-enable spinning for the next automatic spin
			// but the prevents an accidental force stop at this stage of the spin
			if(_spinDisabled)
			{
				_spinDisabled = false;
			}
			
			// a click was missed, stop the reel
			if(_pendingReelClicks > 0)
			{
				_pendingReelClicks --;
				OnReelClicked();
			}
			
			// Landing Symbol FX for pattern symbols on a landed reel
			if(_patternManager != null)
			{
				_patternManager.animateSymbolsOnReelLanding(index);
			}			
		}

		/// <summary>
		/// This coroutine raises SPIN_DONE after a delay, as an alternative to the reel counter.
		/// </summary>
		private IEnumerator TriggerSpinDone( float delayInSec )
		{
			yield return new WaitForSeconds( delayInSec );
			triggerEvent(SPIN_DONE);
		}
		
		/**
		 * @method onReelClicked
		 */
		public void OnReelClicked()
		{
			// process the click
			// in this order 0, 1, 2, 3, 4			
			if(_reelsStoppedCount < _reelViews.Count)
			{
				// Reels are stopped strictly left to right. The reel to stop is always the next
				// one after those already stopped, whatever reel was clicked. _lastReelClickIndex
				// makes sure one reel is stopped only once, even if clicks come before it lands.
				if(_lastReelClickIndex < _reelsStoppedCount)
				{
					_lastReelClickIndex = _reelsStoppedCount;
					_reelViews[_reelsStoppedCount].stopSpin(false);//slam stop not forced on click
					triggerEvent(REEL_DONE);
				}
				// a stray click in an anticipation would cause an extra stop
				// so we track it so it can be used later
				else
				{
					// This click arrived while the reel it targets is still landing. It is counted
					// and replayed from onReelSpinDone, so repeated taps stop one reel each.
					_pendingReelClicks ++;
				}
			}
		}
		
		/**
		 * @method clearPatternsIfNotSpinning
		 * @discussion Called from Machine after spin complete
		 */
		public void clearPatternsIfNotSpinning()
		{
			// remove vcitory patterns if the player did not stop reels manually
			if(_patternManager != null && _reelViews.Count <= _reelsStoppedCount && !_spinDisabled)
			{
				_patternManager.clear();//if pattern has wild, use winner line for better visual
			}
		}

		public void forceEnableAllSymbolsOnReels() {
			if(_patternManager != null && _reelViews.Count <= _reelsStoppedCount && !_spinDisabled)
			{
				_patternManager.forceEnableAllSymbolsOnSlot();
			}
		}

		/**
		 * @method update
		 * @override
		 * @discussion needed to update the action queue
		 */
		public override void Update()
		{
			if (!paused)
			{
				if(_actionQueue != null)
				{
					// The action queue is advanced with the server tick, not frame time.
					_actionQueue.onTick((uint)ServerTime.Instance.getTick());
				}
				if(_onHoldSignal != null) 
				{
					// Hold listeners are dispatched on every frame while the view is not paused.
					_onHoldSignal.Dispatch();
				}

				// Any click on the screen hides an open tooltip. hideToolTip returns early when it
				// is not showing.
				if (Input.GetMouseButtonDown(0) && toolTipVisibility == true)
				{
					hideToolTip();
				}

				if( _slotJackpotTicker != null )
				{
					_slotJackpotTicker.Update();
				}
			}
			
		}
		
		public ActionQueue actionQueue
		{
			get
			{
				return _actionQueue;
			}
		}
		
		/**
		 * @method showPattern
		 */
		public void showPattern(WinningCombination win, SymbolState symbolState, bool showWinSymbolFrame)
		{
			if (_patternManager != null)
			{
				_patternManager.showPattern(win.pattern.id, symbolState, showWinSymbolFrame);
			}
		}
		
		public void hidePattern(WinningCombination win)
		{
			if (_patternManager != null)
			{
				_patternManager.hidePattern(win.pattern.id);
			}		
		}
		
		//helper function to create a reel config with defaults in case some config values were not set
		protected ReelConfig generateReelConfig(ReelConfigs config, ReelConfig defaultReelConfig, string id)
		{
			ReelConfig reelConfig = null;
			int questReelConfigCount = config.reelConfig.Count;
			for(int i = 0; i < questReelConfigCount; i ++)
			{
				if(config.reelConfig[i].id == id)
				{
					reelConfig = config.reelConfig[i];
					break;
				}
			}

			// An id with no own entry uses the shared default object, so later copies into it act
			// on that default.
			if(reelConfig == null)
				reelConfig = defaultReelConfig;

			if(reelConfig == null)
				Logger.LogError(LogGroups.Gameplay, "Reel config is null and no default pattern config was found");

			//replace hidden values with default values
			int configKeyCount = ReelConfigPropertyKeys.ALL.Count;
			for (int i = 0; i < configKeyCount; i++)
			{   ReelConfigPropertyKeys pair = ReelConfigPropertyKeys.ALL[i];
				
				System.Reflection.PropertyInfo prop = reelConfig.GetType().GetProperty(pair.has);
				System.Reflection.PropertyInfo defaultProp = reelConfig.GetType().GetProperty(pair.has);

				bool currentValue = false;
				bool defaultValue = false;

				if(prop != null && defaultProp != null)
				{
					var reelConfigPropValue = prop.GetValue(reelConfig, null);
						if(reelConfigPropValue != null)
							bool.TryParse(reelConfigPropValue.ToString(), out currentValue);

					var defaultConfigPropValue = defaultProp.GetValue(defaultReelConfig, null);
						if(defaultConfigPropValue != null)
							bool.TryParse(defaultConfigPropValue.ToString(), out defaultValue);
				}

				// A value is only taken from the default when the "has" flag reads false here and
				// true there. A value set explicitly in the config is never overwritten.
				if(!currentValue && defaultValue)
				{
					reelConfig.GetType().GetProperty(pair.value).SetValue(reelConfig, defaultReelConfig.GetType().GetProperty(pair.value).GetValue(defaultReelConfig, null), null);
				}
			}
			
			return reelConfig;
		}
		
		public int anticipationIndex
			{
				get
				{
					return _anticipationIndex;
				}
			}

		//set the auto spin indicator on the reels
		public void setAutoSpinOnReels( bool isAutoOn )
		{
			if( _machineModel != null && _machineModel.description != null && _machineModel.description.reels != null )
			{
				int numReels = _machineModel.description.reels.Count;
				for( int i = 0; i < numReels; i++ )
				{
					// This loop goes by the model's reel count, which must not exceed the number
					// of reel views.
					if( _reelViews[i] != null )
					{
						_reelViews[i].isAutoSpinOn = isAutoOn;
					}
				}
			}
		}

		public void showAnticipationHighlight()
		{
			if(_highlights != null)
			{
				foreach(HighlightView highlight in _highlights)
				{
					highlight.showHighlight();
				}
			}
		}
		
		public void hideAnticipationHighlight()
		{
			if(_highlights != null)
			{
				foreach(HighlightView highlight in _highlights)
				{
					highlight.hideHighlight();
				}
			}
		}
		
		public void clearAnticipationHighlight()
		{
			if(_highlights != null)
			{
				foreach(HighlightView highlight in _highlights)
				{
					highlight.clearHighlight();
				}
			}
		}
		
		public void restartPatterns()
		{
			triggerEvent(RESTART_PATTERNS);
		}

		public virtual void playBetControlsAnimation(string animation)
		{
			winColorCycle.startAnimation("anim", 0, null);
            // The hit-area image is turned off while the bet animation plays and turned back on
            // when it completes. This keeps ticker clicks off during the animation.
            DestroyHitAreaImage();
			betDisplayContainer.playDisplayState(animation, onBetControlAnimationComplete);
			if (_currentMultiplierFx != null)
			{
				_currentMultiplierFx.playMultiplierDisplayStates();
			}

			if (_isInFreeSpinsMode)
			{
				paytablesBtn.hide();
				hideBetButtons();
			}
			// Ticker visibility is set again after the bet animation, since the animation may
			// change the container that holds it.
			jackpotHudVisibility			= _jackpotTickerEnable;

        }

		/// <summary>
		/// After any bet animation, the container goes back to idle. In free spins the pay tables
		/// and bet buttons are hidden again.
		/// </summary>
		protected void onBetControlAnimationComplete(IDisplayElement target)
		{
			betDisplayContainer.playDisplayState("idle");
			
			if (_isInFreeSpinsMode)
			{
				paytablesBtn.hide();
				hideBetButtons();
			}
			jackpotHudVisibility			= _jackpotTickerEnable;
            CreateHitAreaImage();

        }

		public void cancelAutospin()
		{
			if (isCollectiblesFTUEBeingShown)
			{
				triggerEvent(ENABLE_COLLECTIBLES_BTN);
			}

			triggerEvent(CANCEL_AUTO_SPIN);
		}

		public virtual void onSpinSequenceDone()
		{
			triggerEvent(SPIN_SEQUENCE_DONE);

			// The avatar is not forced to idle while it is in the "triggerStart" pose.
			if(!isDisposed && !string.IsNullOrEmpty(avatar.currentPoseName) && avatar.currentPoseName != "triggerStart")
			{
				avatar.changePose(AVATAR_IDLE_STATE, null, -1, true);
			}
		}

		public PatternsManager patternManager
		{
			get
			{
				return _patternManager;
			}
		}
		
		/**
		 * @method showSplat
		 * @discussion Called from Machine for common splat code. Mostly used by bonus and other screens that show a black
		 * screen over everything.
		 */
		public void showSplat()
		{
			if(_patternManager != null)
			{
				_patternManager.showSplat();
			}
		}
		
		/**
		 * @method hideSplat
		 * @discussion Called from Machine for common splat code. Mostly used by bonus and other screens that show a black
		 * screen over everything.
		 */
		public void hideSplat()
		{
			if(_patternManager != null)
			{
				_patternManager.hideSplat();
			}
		}

		public SlotConfig slotConfig
			{
				get {return _slotConfig;}
			}

		public void updateLastWinAmount(double amount)
		{
			// Resetting to 0 first makes the meter roll up from zero, not from the previous win.
			lastWinAmt.currentValue = 0.0f;
			lastWinAmt.setNextValue(amount); 
		}
		
		public void updatePaylinesText(uint value)
		{
			var locParams = new System.Collections.Generic.Dictionary<string, string>();
			locParams.Add( "paylines", value.ToString() );
			linesPlaying.replaceTextParameters( locParams );
		}

		public void playXpAnim(int amount)
		{
			xpAmount.text = "+" + TextLocalizer.current.getTextForNumber(amount);
			xpAnim.visible = true;
			xpAnim.playDisplayState("anim", null);
		}

		public SuiteConfig suiteConfig
		{
			get {return _suiteConfig;}
		}

		private void initCoinMultiplierFX(Booster booster)
		{
			//init booster
			_currentMultiplierFx = DisplayElementUtils.createView<CoinMultiplierFx>();
			_currentMultiplierFx.setupCoinMultiplierFx(booster);
			_currentMultiplierFx.onAnimationDone = removeCurrentCoinMultiplierFx;
			_currentMultiplierFx.hide();
			coinMultiplierFxAnchorView.setView(_currentMultiplierFx);
		}

		public void removeCurrentCoinMultiplierFx()
		{
			// The effect is removed only after onBoosterBeingDisabled has marked the booster.
			// Calls at other times, such as from the effect's own animation end, keep it.
			if(_isBoosterBeingDisabled)
			{
				if(_currentMultiplierFx != null)
				{
					coinMultiplierFxAnchorView.removeAllChildViews();
					_currentMultiplierFx.onAnimationDone = null;
					_currentMultiplierFx = null;
				}
				_isBoosterBeingDisabled = false;
			}
		}

		private void createAndSetBoosterGraphic(Booster booster, uint count)
		{
			//init booster
			_currentBoosterIconView = DisplayElementUtils.createView<BoosterIconView>("emptyView");
			_currentBoosterIconView.setupBoosterIcon( booster );
			multipliersAnchor.setView(_currentBoosterIconView);

			_currentBoosterIconView.callWhenInitialized((args)=>{
				_currentBoosterIconView.count = count;
				_currentBoosterIconView.startActivateAnimation();
			});

			if(booster.type == BoosterType.XP)
			{
				xpMultiplier.show();
				xpMultiplier.textLocalizationEnabled = false;
				xpMultiplier.text = booster.multiplier.ToString()+ "X";
			}
			else
			{
				xpMultiplier.hide();
			}
		}

		/// <summary>
		/// The anchor is cleared only when no replacement is marked. The flag is then reset for the
		/// next removal.
		/// </summary>
		public void onDeactivateAnimationFinished(System.Object o)
		{
			//make sure to do this only if the booster is not being replaced by another one
			if(!_isBoosterBeingReplaced)
			{
				multipliersAnchor.removeAllChildViews();
			}
			_isBoosterBeingReplaced = false;

			//check if we have a new booster to create and set pending
			if(_nextBoosterToInstantiate != null)
			{
				createAndSetBoosterGraphic(_nextBoosterToInstantiate, _nextBoosterCount);
				_nextBoosterToInstantiate = null;
			}
		}

		/// <summary>
		/// When a booster is already shown, the new one is stored and the old icon plays its
		/// deactivate animation. The new icon is then created in onDeactivateAnimationFinished.
		/// </summary>
		public void enableBoosterGraphic(Booster booster, uint count)
		{
			//check if we are switching boosters
			if(_currentBoosterIconView != null)
			{
				//delete pending booster
				_nextBoosterToInstantiate = booster;
				_nextBoosterCount = count;

				removeCurrentBoosterGraphic(false);

				onBoosterBeingDisabled();
				removeCurrentCoinMultiplierFx();
			}
			else
			{
				createAndSetBoosterGraphic(booster, count);
			}

			// The coin multiplier effect is created at once, even while the booster icon swap is
			// still waiting.
			if(booster.type == BoosterType.COINS)
			{
				initCoinMultiplierFX(booster);
			}
		}

		public void removeCurrentBoosterGraphic(bool replaceBooster = false)
		{
			_isBoosterBeingReplaced = replaceBooster;

			if(_currentBoosterIconView != null)
			{
				_currentBoosterIconView.startDeactivateAnimation(onDeactivateAnimationFinished);
				xpMultiplier.hide();
				// The reference is cleared right away. The deactivate animation keeps running on
				// the old icon and ends in onDeactivateAnimationFinished.
				_currentBoosterIconView = null;
			}
		}

		public void boosterCount(uint n)
		{
			if(_currentBoosterIconView != null)
			{
				_currentBoosterIconView.count = n;
			}
		}
		public void onBoosterBeingDisabled()
		{
			_isBoosterBeingDisabled = true;
		}

		public bool isCollectiblesFTUEBeingShown
		{
			get { return _isCollectiblesFTUEBeingShown; }
			set { _isCollectiblesFTUEBeingShown = value; }
		}

		public void UpdateTickerLabel( ulong poolValue )
		{
			jackpotTickerLabel.setNextValue( poolValue, 1);
		}
		public bool jackpotHudVisibility
		{
			get
			{
				return jackpotTickerHud.visible;
			}
			set
			{
				// JACKPOT_HUD_VISIBILITY_CHANGED fires only on a real change. The HUD visibility
				// itself is always applied.
				if( _jackpotTickerEnable != value )
				{
					Dictionary<string, object> dispatchParams = new Dictionary<string, object>();
					dispatchParams.Add( "jackpotHudVisibility", value );
					
					triggerEvent( JACKPOT_HUD_VISIBILITY_CHANGED, dispatchParams );
				
				}
				_jackpotTickerEnable = value;
				jackpotTickerHud.visible = value;
			}
		}
        /// <summary>
        /// A fully transparent Image gives the ticker hit area something to catch raycasts with,
        /// without drawing anything. It is added only once and reused.
        /// </summary>
        public void CreateHitAreaImage()
        {
            if (hitArea.element.displayObject.GetComponent<Image>() == null)
            {
                hitArea.element.displayObject.AddComponent<Image>();
            }
            hitArea.element.displayObject.GetComponent<Image>().color = new Color(0, 0, 0, 0);
            Image parentImg = hitArea.element.displayObject.GetComponent<Image>();
            if (parentImg != null)
            {
                parentImg.enabled = true;
            }
        }

        public void DestroyHitAreaImage()
        {
            Image parentImg = hitArea.element.displayObject.GetComponent<Image>();
            if (parentImg != null)
            {
                parentImg.enabled = false;
            }
        }
    }
}
