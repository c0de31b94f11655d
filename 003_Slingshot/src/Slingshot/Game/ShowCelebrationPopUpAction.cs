using UnityEngine;
using UnityEngine.UI;
using System;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Game;
using Slingshot.Social;
using Slingshot.Assets;
using Lanmefen.Logging;
using calvetra.cascade.proto;
using Slingshot.GoogleServices;
using Torlador.Assets;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	/// <summary>
	/// Action for showing WinCycler popups
	/// </summary>
	public class ShowCelebrationPopUpAction : WinCyclerActionBase
	{
		public const string PROPERTY_LIBRARY = "library";
		public const string PROPERTY_NAME = "name";
		public const string PROPERTY_DYNAMIC_TEXT_FIELD = "dynamicTextField";
		public const string PROPERTY_AWARD_ID = "dynamicAwardId";
		public const string PROPERTY_FLIPBOOK_NAME = "flipbook";
		/// <summary>
		/// Suffix appended to Big and Mega popup names when a booster is active, selecting the
		/// multiplier variant.
		/// </summary>
		const string BOOSTER_COOMPONENT_TAG = "_Mlt";
		public const string POPUP_CELEBRATIONS_PACK_NAME = "popupsCelebrations";

		private MainViewManager _mainViewManager;
		
		protected WinCyclerPopup _winCyclerView;
		protected string _awardAmountTextFieldName;
		protected double _awardAmount;
		
		private Booster _currentlyEnabledBooster;

		private System.Action _callBackOnAnimationDone;
		IGoogleGamesService _gpgs;
		IFacebookService _facebookService;
		PlayerStatsModel _playerStatsModel;
		KillSwitchService _killSwitchService;
		bool _isAndroid;
		bool _isBigOrMegaWin;

		public ShowCelebrationPopUpAction(uint duration = 0, uint priority = 100):base(duration, priority)
		{
		}

		/// <summary>
		/// Must be called before start; every dependency defaults to null, and the big-or-mega flag
		/// is reset on each call.
		/// </summary>
		public void setupDependencies(
			MainViewManager mainViewManager = null, 
			System.Action callBack=null, 
			Booster currEnabledBooster= null, 
			bool isAndroid=false, 
			IGoogleGamesService googleGameService = null,
			IFacebookService facebookService = null, 
			PlayerStatsModel playerStats=null,
			KillSwitchService killSwitchService=null)
		{
			this._mainViewManager = mainViewManager;
			this._callBackOnAnimationDone=callBack;
			this._currentlyEnabledBooster = currEnabledBooster;
			this._gpgs = googleGameService;
			this._facebookService = facebookService;
			this._playerStatsModel = playerStats;
			this._killSwitchService = killSwitchService;
			this._isAndroid = isAndroid;
			// Reset here so a reused action does not keep the previous win's flag.
			this._isBigOrMegaWin = false;
		}
		

		public override void Dispose()
		{
			// The splat is hidden on dispose even when start returned early, matching the
			// showSplat that runs before the stop check.
			view.hideSplat();
			
			if (_winCyclerView != null)
			{
				// The popup is closed and dropped so a later dispose does not close it twice.
				_winCyclerView.close();
				_winCyclerView = null;
			}
			base.Dispose();
		}
		
		public override void start()
		{
			// The splat is shown before the stop check, so a stopped cycle still relies on dispose
			// to hide it.
			view.showSplat();
			base.start();

			if (stopCycle) {
				return;
			}
			
			//get dynamic award text (optional)
			_awardAmountTextFieldName = getDataProperty(PROPERTY_DYNAMIC_TEXT_FIELD, string.Empty).ToString();
			string awardId = getDataProperty(PROPERTY_AWARD_ID, string.Empty).ToString();			
			
			//if we have a dynamic field defined
			if (!string.IsNullOrEmpty(_awardAmountTextFieldName) && !string.IsNullOrEmpty(awardId)) 
			{		
				//total the award for it
				_awardAmount = getTotalAward(awardId);
				
				//if there's nothing to show, skip the winCycler wait
				if (_awardAmount==0)
				{
					// A zero total means no popup at all, and zero duration keeps the cycler from
					// waiting on it.
					duration=0;
					return;
				}
			}

			//get view library info
			string library = getDataProperty(PROPERTY_LIBRARY, string.Empty).ToString();
			string name = getDataProperty(PROPERTY_NAME, string.Empty).ToString();
			// The pack name is the library name itself, not POPUP_CELEBRATIONS_PACK_NAME.
			string pack = library; //get celebrations popups house from new house of jack images package.

			//If name has Big or Mega, we should add the the BOOSTER_COOMPONENT_TAG (_Mlt) on name for the multiplier animation network flipbook
			//also the winCycler text is set into this animations accoring to the multiplier: multiplier * awardlAmount and the value is setted
			//into popup win text
			if(name.Contains("Big") || name.Contains("Mega")) 
			{
				_isBigOrMegaWin = true;
				// The name test is case-sensitive; without an active booster the plain name is
				// kept, for example "BigWin" stays "BigWin" but becomes "BigWin_Mlt" with one.
				name = _currentlyEnabledBooster == null? name : name + BOOSTER_COOMPONENT_TAG;
			}
			
			//create our popup
			uint multiplier = _currentlyEnabledBooster == null? 0 : (uint) _currentlyEnabledBooster.multiplier;
			_winCyclerView = makeWinCyclerPopup(library, name, pack, multiplier);
			// The click listener is added once the popup initializes, since it cannot be added
			// earlier.
			_winCyclerView.callWhenInitialized( delegate(System.Object[] args)
			{
				if (_winCyclerView != null) _winCyclerView.addListener("WinCyclerPopup_CLICKED", onWinCyclerClicked);
			});
			
			//set animation speed
			_winCyclerView.animSpeed = 1;
			
			// The as cast gives null if the property is not a string.
			_winCyclerView.flipbookName = getDataProperty(PROPERTY_FLIPBOOK_NAME, string.Empty) as string;
			
			//wait for it to init so we can set the dynamic award amount (if any)
			if(_winCyclerView.isReady)
			{
				onChildViewInitialized(null);
			}
			else
			{
				_winCyclerView.callWhenInitialized( onChildViewInitialized );
			}
			
			// Without a view manager the popup is built but never opened; only an error is logged.
			if(_mainViewManager != null)
			{
				//add to open dialog
				_mainViewManager.dialogManager.openDialog(_winCyclerView, false, 0.85f);
			}
			else
			{
				Logger.LogError(LogGroups.Core, "MainViewManager is missing. Please check Mediator for the view manager to be injected");
			}
		}
		
		/**
		* makes our popup, can be overridden in subclasses
		*/
		protected WinCyclerPopup makeWinCyclerPopup( string library, string name, string pack, uint multiplier )
		{
			//create our popup
			WinCyclerPopup winCyclerPopup = null;
			// Only names containing "PJ" get the jackpot popup, and only there is the award
			// scaled, for example 500 with a 3x booster shows 1500.
			if(name.Contains("PJ")) //jackpot popups apply the boost multiplier to the award
			{
				if(multiplier != 0) _awardAmount = _awardAmount * multiplier;
				winCyclerPopup = DisplayElementUtils.createView<JackpotCelebrationPopup>();
			}
			else
			{
				winCyclerPopup = DisplayElementUtils.createView<WinCyclerPopup>();
			}
			winCyclerPopup.setup(new AssetReference(library, name, pack), queue, true, multiplier, typeof(ShowCelebrationPopUpAction).Name, false);

			return winCyclerPopup;
		}
		
		private void onWinCyclerClicked(IEvent evt)
		{
			// Both the popup and this action are finished so the cycler advances right away on a
			// click.
			_winCyclerView.forceFinish();
			forceFinish();
		}
		
		public override bool done 
		{
				get 
				{
					if(_winCyclerView == null || _winCyclerView.isDone == true)
					{
						//If this is a Big or Mega win, trigger the callback event to get back de focus to slot machine and comeback to the Gameplay state
						if(_isAndroid && _killSwitchService.gpgsSigninFtueEnabled && _gpgs != null &&  _gpgs.isGooglePlusSupported && !_gpgs.isLoggedIn) 
						{ 
							if(_facebookService == null || !_facebookService.isLoggedIn)
							{
								// The callback is required here; it fires only for Big or Mega
								// wins on Android when the player is signed into neither Google
								// Play Games nor Facebook.
								if(_isBigOrMegaWin) _callBackOnAnimationDone();
							}
						}
						return true;
					}
					return false;
				}
		}
		
		protected void onChildViewInitialized(object[] parms)
		{
			// Initialization can arrive after the action is disposed, in which case nothing is set
			// or animated.
			if( !isDisposed ) {
				// A zero award or no field name leaves the popup text as authored.
				if (_awardAmount != 0 && !string.IsNullOrEmpty(_awardAmountTextFieldName))
				{
					_winCyclerView.setAmountText(_awardAmountTextFieldName, _awardAmount);
				}
				_winCyclerView.animateIntro();
			}
		}
  }
}
