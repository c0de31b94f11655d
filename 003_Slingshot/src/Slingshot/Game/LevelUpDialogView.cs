/*
 * Level-up popup that plays a chain of animations and then reveals the level, the next unlock and
 * the reward entries. Callers set the level, the next-unlock text and the rewards, and
 * onPlacedInFront then starts the intro. When the intro completes, the star intro starts, and only
 * when that finishes are the labels shown and the reward meters animated. Each reward entry is
 * created asynchronously and added hidden to the unlocked-items list, which sets _awardSet so the
 * subtitle appears. playOutro disables every button, plays the outro and closes the dialog once it
 * ends.
 */
using UnityEngine;
using System;
using Slingshot.Display;
using Slingshot.Core;
using System.Collections.Generic;
using Slingshot.Social;

namespace Slingshot.Game
{
	public class LevelUpDialogView : UIDialogView, IPauseableDialogView, IViewBlocksAndroidBackButton
	{
		public const string CLOSE_BUTTON_PRESSED = "LevelUpDialogView_CloseButtonPressed";
		public const string SHARE_BUTTON_PRESSED = "LevelUpDialogView_ShareButtonPressed";
		public const string LEVEL_UP_VIEW_NAME = "popupsLevelUp";
		public const string LEVEL_UP_DIALOG_CLOSED = "levelUpDialogViewClosed";
		
		[Inject]
		public IFacebookService _facebookService { get; set; }
		[Inject]
		public MainViewManager _mainViewManager { get; set;}
		
		[Asset(parent = "element", name = "panel")]	public IDisplayElement panel;
		[Asset(parent = "element", name = "btnClose")] public UIButton closeBtn;
		[Asset(parent = "element", name = "labelXp")] public TextMeterView levelText;
		[Asset(parent = "element", name = "labelLevel")] public TextMeterView levelTitleText;
		[Asset(parent = "element", name = "labelNextslot")] public TextView nextLevelText;
		[Asset(parent = "element", name = "labelSubtitle")] public TextView subtitleText;
		[Asset(parent = "element", name = "btnShare")] public UIButton shareBtn;
		[Asset(parent = "element", name = "animXPStar")] public IDisplayElement animXPStar;
		[Asset(parent = "element", name = "anim_radial")] public IDisplayElement animLightRadial;
		[Asset(parent = "element", name = "itemsUnlockedList")] public UIListView itemsUnlockedListView;
		
		/// <summary>
		/// Set by either reward entry once it has been added to the list, and later used to decide
		/// whether the subtitle is shown.
		/// </summary>
		private bool _awardSet;
		private uint _level;
		private bool _bonusPending = false;
		private int _nextUnlockLevel;
		private uint _coinsAwarded = 0;
		private long _maxBet = 0;
		private bool _isFromDailyFreeSpin = false;
		private string _currentSlotId;
		private bool _isInFreeSpinMode = false;
		
		private LevelUpMaxBetUnlockedEntryView _maxBetEntry;
		private LevelUpCurrencyAwardEntryView _currencyEntry;
		/// <summary>
		/// Base meter duration in seconds: the max bet counts up in 0.25 s and the coin amount in 4
		/// × 0.25 = 1 s.
		/// </summary>
		private float COIN_METER_ANIM_DURATION = 0.25f;
		
		[Asset(library = LEVEL_UP_VIEW_NAME, name = "PositionLevelUp", pack = LEVEL_UP_VIEW_NAME)] 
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
		
		public override void setup(string name = null, bool isFullscreen = false)
		{
			// The name argument is ignored, so this dialog always sets up under the level-up view
			// name.
			base.setup(LEVEL_UP_VIEW_NAME, isFullscreen);
		}
		
		protected override void onInitialize()
		{
			base.onInitialize();
			shareBtn.setClickEvent(SHARE_BUTTON_PRESSED);
			closeBtn.setClickEvent(CLOSE_BUTTON_PRESSED);
			closeBtn.labelVAlign = TextAnchor.MiddleCenter;
			shareBtn.labelVAlign = TextAnchor.MiddleCenter;
			
			// The text labels start hidden and are revealed only in onAnimXPStarIntroComplete,
			// after the intro animations have played.
			subtitleText.visible = false;
			subtitleText.hide ();
			nextLevelText.hide ();
			levelTitleText.hide ();
			levelText.hide ();
			// Both states are prepared here so that onPlacedInFront and playOutro can play them
			// later.
			element.setUpDisplayState("intro");
			element.setUpDisplayState("outro");
		}
		
		public override void onPlacedInFront ()
		{
			base.onPlacedInFront();
			_mainViewManager.topHUDView.setButtonState(false, false, false, false); // disable all TopHUD buttons
			nextLevelText.hide();

			playSFX("level_up_celebration", "view");
			
			element.playDisplayState("intro", onIntroComplete);

			// The share button is disabled only when its label is the connect key and the Facebook
			// user is already logged in or the session is incomplete. Any other label leaves it
			// enabled.
			if (shareBtn.labelText.Equals("facebook_button_connect")) {
				if (_facebookService.isLoggedIn ||(_facebookService as FacebookService).isSessionIncomplete()) {
					shareBtn.enabled = false;
				} else {
					shareBtn.enabled = true;
				}
			} else {
				shareBtn.enabled = true;
			}
		}
		
		private void onIntroComplete(IDisplayElement element)
		{
			playIdleState();
			
			subtitleText.visible = false;
			nextLevelText.hide();
			
			// these can go async, so call them after first state completes
			animXPStar.playDisplayState("intro", onAnimXPStarIntroComplete);
			
			animLightRadial.playDisplayState("spin",null,-1);
			//disable touch blocker on this display element
			DisplayElement de = (DisplayElement)animLightRadial;
			de.SetInteractability(false);
			de.SetBlocksRaycast(false);
		}

		private void playIdleState()
		{
			panel.playDisplayState("idle"); //once
		}
		
		private void onAnimXPStarIntroComplete(IDisplayElement element)
		{
			levelTitleText.show();
			levelText.show();
			
			// A next-unlock level of zero or less keeps this line hidden; zero is the default when
			// setNextUnlockLevel was never called.
			if (_nextUnlockLevel > 0)
			{
				nextLevelText.show();
			}
			
			// The meters animate only for entries that showCoinsAwarded or showMaxBetUnlock
			// created. Without either, both calls do nothing and the subtitle stays hidden.
			animateCoinsAwarded();
			animateMaxBetUnlock();
			subtitleText.visible = _awardSet;
			
			animXPStar.playDisplayState("loop", null, -1);
		}
		
		public void playOutro()
		{
			// Every child button, not only close and share, is disabled so that no press lands
			// while the outro plays.
			List<UIButton> allViewButtons = this.findAllChildViews<UIButton>(false);
			if (allViewButtons != null)
			{
				foreach (UIButton button in allViewButtons)
				{
					(button as UIButton).enabled = false;
				}
			}
			element.playDisplayState ("outro", onOutroPlayed);
		}

		private void onOutroPlayed(IDisplayElement element)
		{
			animXPStar.stopCurrentDisplayState ();
			animLightRadial.stopCurrentDisplayState ();
			close ();
		}

		public uint level
		{
			set
			{
				_level = value;
				// Setting the level also rewrites the label, so a level of 12 shows as "12".
				levelText.text = _level.ToString();
			}
			get
			{
				return _level;
			}
		}

		/// <summary>
		/// Fills the parameters of the next-unlock label. Int minus uint evaluates as long, so a
		/// current level of 10 and an unlock level of 15 give levels_left "5". An unlock level
		/// below the current level yields a negative number rather than wrapping.
		/// </summary>
		public void setNextUnlockLevel(uint currentLevel, int nextSlotUnlockLevel, string nextSlotNameLocalized)
		{
			_nextUnlockLevel = nextSlotUnlockLevel;

			Dictionary<string, string> tempTextDict = new Dictionary<string, string>();
			tempTextDict.Add("levels_left", (nextSlotUnlockLevel-currentLevel).ToString());
			tempTextDict.Add("level", nextSlotUnlockLevel.ToString());
			tempTextDict.Add("slot_name", nextSlotNameLocalized);

			nextLevelText.replaceTextParameters(tempTextDict); 
		}

		public void showMaxBetUnlock (long maxBetUnlock)
		{
			_maxBet = maxBetUnlock;
			// The entry is created and set up now, but it is added to the list only in
			// showMaxBetUnlockInternal, once its initialization completes.
			_maxBetEntry = DisplayElementUtils.createView<LevelUpMaxBetUnlockedEntryView>();

			_maxBetEntry.setup("LevelUpMaxBetUnlockedEntryView", true);
			_maxBetEntry.callWhenInitialized(showMaxBetUnlockInternal);

		}

		private void showMaxBetUnlockInternal(params object[] args)
		{
			// Added hidden. animateMaxBetUnlock shows it and runs its meter after the star intro.
			itemsUnlockedListView.addEntry(_maxBetEntry, -1, null);
			_maxBetEntry.hide();

			_awardSet = true;
		}

		public void showCoinsAwarded (uint coinsAwarded)
		{
			_coinsAwarded = coinsAwarded;
			_currencyEntry = DisplayElementUtils.createView<LevelUpCurrencyAwardEntryView>();
			_currencyEntry.setup("LevelUpCurrencyRewardEntryView", true);
			_currencyEntry.callWhenInitialized(showCoinsAwardedInternal);
		}

		public void showCoinsAwardedInternal(params object[] args)
		{
			_currencyEntry.awardsIcon.startAnimation("coins", 0, null, 1.0f);
			
			// The meter is reset to 0 so that animateCoinsAwarded counts up from zero to
			// _coinsAwarded.
			_currencyEntry.labelAmount.currentValue = 0;
			itemsUnlockedListView.addEntry(_currencyEntry, -1, null);
			_currencyEntry.hide();
			
			_awardSet = true;
		}

		public void animateCoinsAwarded()
		{			
			if (_currencyEntry != null) {
				_currencyEntry.labelAmount.setNextValue(_coinsAwarded, COIN_METER_ANIM_DURATION * 4);
				_currencyEntry.show();
			}
		}

		public void animateMaxBetUnlock()
		{
			if (_maxBetEntry != null) {
				_maxBetEntry.labelAmount.setNextValue(_maxBet, COIN_METER_ANIM_DURATION);
				_maxBetEntry.show();
			}
		}
		/// <summary>
		/// currentSlotId, bonusPending, isFromDailyFreeSpin and isInFreeSpinMode are plain stored
		/// values; nothing in this class reads them.
		/// </summary>
		public string currentSlotId
		{
			set
			{
				_currentSlotId = value;
			}
			get
			{
				return _currentSlotId;
			}
		}
		
		public bool bonusPending
		{
			set
			{
				_bonusPending = value;
			}
			get
			{
				return _bonusPending;
			}
		}
		
		public bool isFromDailyFreeSpin
		{
			set
			{
				_isFromDailyFreeSpin = value;
			}
			get
			{
				return _isFromDailyFreeSpin;
			}
		}
		
		public bool isInFreeSpinMode
		{
			set
			{
				_isInFreeSpinMode = value;
			}
			get
			{
				return _isInFreeSpinMode;
			}			
		}
	}
}
