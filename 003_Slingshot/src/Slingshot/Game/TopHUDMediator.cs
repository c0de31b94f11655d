/*
 * Drives the top HUD bar in the Strange IoC setup: it shows coin, diamond and chance-pack counts
 * and routes button taps to store, options, lobby, collectibles and safe events. OnRegister waits
 * for the view to initialize, then OnViewReady subscribes to model signals and dispatcher events;
 * OnRemove undoes most of those subscriptions. Button enabling goes through the view's set, save
 * and restore calls, which lock and unlock events can suspend. A timer started once the safe is
 * ready periodically plays a toaster that counts from the last seen safe amount up to the current
 * one. Shared state is the collectibles tutorial flag and the toaster timings.
 */
using System;
using Slingshot.Display;
using Slingshot.Rest;
using Slingshot.Core;
using Slingshot.Save;
using strange.extensions.context.api;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using System.Reflection;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.api;
using Lanmefen.Util;
using strange.extensions.mediation.api;

namespace Slingshot.Game
{
	public class TopHUDMediator : EventMediator
	{		
		/// <summary>
		/// Set only by the "enable_collectibles_hud" tutorial event; it decides whether tapping the
		/// attract button also ends the collectibles tutorial.
		/// </summary>
		private bool _collectibleFTUEDone = false;
		/// <summary>
		/// Interval handed to TimerPlus.startTimer for the repeating toaster; development builds
		/// can change it through updateToasterTimeDelays.
		/// </summary>
		private float _msafeToasterIntervalTime = 180000;
		/// <summary>
		/// How long the toaster stays up between its intro and outro, used as the alarm delay in
		/// viewMsafeToaster.
		/// </summary>
		private float _msafeToasterViewTime = 3000;
		/// <summary>
		/// Assigned in onSafeReady.
		/// </summary>
		private TimerPlus _msafeToasterTimer;
		
		[Inject] public BasePlayerModel playerModel { get;set;}
		[Inject] public PlayerStatsModel playerStatsModel {get;set;}
		[Inject] public CascadeConfigModel cascadeConfigModel {get;set;}
		[Inject] public TopHUDView _topHudView {get;set;}
		[Inject]public MainViewManager _mainViewManager {get;set;}
		[Inject] public FirstTimeConfigModel _firsttimeModel {get;set;}
		[Inject] public AnalyticsService analyticsService {get;set;}
		[Inject] public ActionsQueueManager analyticsQueueManager {get;set;}
		[Inject] public MTXService _mtx {get;set;}
		[Inject] public OptionsModel _optionsModel {get;set;}
		[Inject] public KillSwitchService killSwitchService {get;set;}
		[Inject] public MSafeService msafeService {get;set;}
		[Inject] public SaveDeltaHelper _saveHelper { get;set; }
		
		public override void OnRegister()
		{
			base.OnRegister();
			// Deferring all wiring to OnViewReady keeps handlers from touching view elements
			// before they exist.
			_topHudView.callWhenInitialized(OnViewReady);
		}
		
		public void OnViewReady(params object[] arg)
		{
			// With the kill switch off the safe button is hidden. The toaster timer can still
			// start in onSafeReady, but viewMsafeToaster returns early whenever the safe button is
			// disabled.
			if (!killSwitchService.mSafeEnabled)
				_topHudView.mSafeBtn.hide();
			else if (BuildGlobalProperties.isDevelopment)
			{
				// Mirrors the current toaster timings into the cheat manager so a debug menu can
				// show them.
				CheatManager.Instance.currentMsafeToasterViewTime = _msafeToasterViewTime;
				CheatManager.Instance.currrentMsafeToasterIntervalTime = _msafeToasterIntervalTime;
			}
			
			playerModel.coinsUpdated.AddListener(onCoinsUpdated);
			playerModel.diamondsUpdated.AddListener(onDiamondUpdated);
			
			// The same value is passed as old and new balance, because the handlers only read the
			// new one. If the model is not ready yet, this push waits for its one-shot initialized
			// signal.
			if(playerModel.isInitialized)
            {
				onCoinsUpdated(playerModel.coins, playerModel.coins);
				onDiamondUpdated(playerModel.diamonds, playerModel.diamonds);
			}
            else
            {
                playerModel.initializedSignal.AddOnce(() =>
				{
					onCoinsUpdated(playerModel.coins, playerModel.coins);
					onDiamondUpdated(playerModel.diamonds, playerModel.diamonds);
                });
			}
			
			// onPlayerStatsLoaded may run both from here and from "GetPlayerStatsSuccess"; it
			// clears its own signal listeners, so repeated calls do not stack.
			if (playerStatsModel.isInitialized)
				onPlayerStatsLoaded();
			else
				playerStatsModel.initializedSignal.AddOnce(() => { onPlayerStatsLoaded(); });
			
			dispatcher.AddListener("globalHudLockControlsDisableWithStateSave", lockHudControlsDisableWithStateSave);
			dispatcher.AddListener("globalHudUnlockControlsWithStateRestore", unlockHudControlsWithStateRestore);
			
			_topHudView.addPrimaryCurrencyBtn.addListener("TopHUDView_AddPrimaryCurrency", onAddPrimaryCurrencyClicked);
			_topHudView.addSecondaryCurrencyBtn.addListener("TopHUDView_AddSecondaryCurrency", onAddSecondaryCurrencyClicked);
			 _topHudView.optionsBtn.addListener("TopHUDView_optionsButtonHit",onOptionsButtonClicked);
			_topHudView.btnGoToLobby.addListener("TopHUDView_lobbyButtonHit", onLobbyButtonClicked);
			_topHudView.mSafeBtn.addListener("TopHUDView_safeButtonHit", onMSafeBtnHit);
			
			addHudStateListeners();
			
			dispatcher.AddListener("globalHudRequestView", onRequestView);
			dispatcher.AddListener("TutorialPopupEvents_FtueGeneratedEvent", onFtueEvent);
						
			dispatcher.AddListener("GetPlayerStatsSuccess", onPlayerStatsLoaded);
			dispatcher.AddListener("TopHUDView_sales_updated", onSaleCheck);
			dispatcher.AddListener("TopHUDView_collectiblesButtonEnable", showCollectiblesButton);
			dispatcher.AddListener("MSafeEvents_MSafeReady", onSafeReady);
			dispatcher.AddListener("globalHudMakeVisible", showTopHudWhenScreenViewIsReady);
			
			if(BuildGlobalProperties.isDevelopment) {
				dispatcher.AddListener("updateMsafeToasterTimes", updateToasterTimeDelays);
			}
			
			// Starts with all four buttons enabled.
			_topHudView.setButtonState(true, true, true, true);

			// Sale labels are refreshed now only when the store catalog is already available;
			// later changes arrive through "TopHUDView_sales_updated".
			if (_mtx.catalogReady != null)
				onSaleCheck();
			
		}
		
		/// <summary>
		/// One-shot handler: it removes itself after making the bar visible, so later
		/// "globalHudMakeVisible" events are ignored.
		/// </summary>
		private void showTopHudWhenScreenViewIsReady(IEvent payload)
		{
			_topHudView.element.visible = true;
			
			dispatcher.RemoveListener("globalHudMakeVisible", showTopHudWhenScreenViewIsReady);
		}
		
		public void onSaleCheck()
		{
			// Server time is cast to ulong for the sale lookup. A null result means no sale, which
			// clears both labels.
			StoreOnSaleCheck priceUpdate = _mtx.isSaleOn((ulong)Singleton<ServerTime>.Instance.getTime());
			
			if(_topHudView != null){
				if (priceUpdate != null){
					_topHudView.enableSaleCoinsLabel(priceUpdate.CoinsSale);
					_topHudView.enableSaleDiamondsLabel(priceUpdate.DiamondsSale);
				} else {
					_topHudView.enableSaleCoinsLabel(false);
					_topHudView.enableSaleDiamondsLabel(false);
				}	
			}
		}
		
		/// <summary>
		/// The first-time flag for "collectibles" decides the mode. If the player has seen it, the
		/// regular button is shown and wired. If not, the button is hidden and only the attract
		/// element listens, until the tutorial or an attract tap brings the button in.
		/// </summary>
		private void onPlayerStatsLoaded()
		{
			if(_topHudView.collectiblesBtn != null && _topHudView.collectiblesAttract != null)
			{
				if(playerStatsModel.firstTimeFlagModel.hasSeen(_firsttimeModel.getConfigMapping("collectibles"))){
					_topHudView.collectiblesBtn.show();
					_topHudView.collectiblesBtn.addListener("TopHUDView_collectiblesButtonHit", onCollectiblesButtonHit);
				}
				else{
					_topHudView.collectiblesBtn.hide();
					_topHudView.collectiblesAttract.addListener("TopHUDView_collectiblesAttractButtonHit", onCollectiblesAttractButtonHit);
				}
			}
			
			// RemoveAllListeners before AddListener keeps exactly one handler on the signal,
			// however many times stats load.
			playerStatsModel.collectiblesProgress.totalChancePacksUpdated.RemoveAllListeners();
			playerStatsModel.collectiblesProgress.totalChancePacksUpdated.AddListener(onChancePacksUpdated);
			// Pushes the current total right away, because the signal only reports later changes.
			onChancePacksUpdated(playerStatsModel.collectiblesProgress.totalUnopenedChancePacks);		
		}
		
		private void onCoinsUpdated(double ov, double value)
		{
			_topHudView.playerCoinBalance = value;
		}
		
		private void onDiamondUpdated(ulong ov, ulong value)
		{
			_topHudView.playerDiamondBalance = value;
		}
		
		/// <summary>
		/// The count is stored as text on the view, and onCollectiblesButtonHitInternal later
		/// compares it with "0"; for example 3 becomes "3".
		/// </summary>
		private void onChancePacksUpdated(uint value)
		{
			// Skipped while the view's element is not assigned.
			if (_topHudView.isElementAssigned(false))
				_topHudView.collectiblesChancePackCount = value.ToString();
		}
		
		public override void OnRemove()
		{
			_topHudView.addPrimaryCurrencyBtn.removeListener("TopHUDView_AddPrimaryCurrency", onAddPrimaryCurrencyClicked);
			_topHudView.addSecondaryCurrencyBtn.removeListener("TopHUDView_AddSecondaryCurrency", onAddSecondaryCurrencyClicked);
			 _topHudView.optionsBtn.removeListener("TopHUDView_optionsButtonHit",onOptionsButtonClicked);
			_topHudView.mSafeBtn.removeListener("TopHUDView_safeButtonHit", onMSafeBtnHit);
			
			if(BuildGlobalProperties.isDevelopment) {
				dispatcher.RemoveListener("updateMsafeToasterTimes", updateToasterTimeDelays);
			}
			
			base.OnRemove();
			
			playerModel.coinsUpdated.RemoveListener(onCoinsUpdated);
			playerModel.diamondsUpdated.RemoveListener(onDiamondUpdated);
			
			_topHudView.btnGoToLobby.removeListener("TopHUDView_lobbyButtonHit", onLobbyButtonClicked);

			removeHudStateListeners();
			
			dispatcher.RemoveListener("globalHudRequestView", onRequestView);
			dispatcher.RemoveListener("TutorialPopupEvents_FtueGeneratedEvent", onFtueEvent);
			dispatcher.RemoveListener("GetPlayerStatsSuccess", onPlayerStatsLoaded);
			dispatcher.RemoveListener("globalHudLockControlsDisableWithStateSave", lockHudControlsDisableWithStateSave);
			dispatcher.RemoveListener("globalHudUnlockControlsWithStateRestore", unlockHudControlsWithStateRestore);			
			
			// This listener is only added once the safe reports ready, so removing it here covers
			// both cases.
			dispatcher.RemoveListener("MSafeEvents_UpdateSafeAmt", playSafeAnimation);
		}
		
		/// <summary>
		/// Opens the store on the coins tab with all buttons saved and disabled. The restore is
		/// left to whoever handles the store flow.
		/// </summary>
		private void onAddPrimaryCurrencyClicked(IEvent dataEvent)
		{
			_topHudView.saveButtonStateAndSetEnabled(false, false, false, false);

			Dictionary<string, object> payload = new Dictionary<string, object>();
			
			payload.Add("tab", StoreModel.storeCategories.coins);

			dispatcher.Dispatch("StoreEvents_showStore", payload);
			
			// The analytics listener fires only after both actions in the sequence have occurred:
			// the click, dispatched below, and a later purchase-complete action.
			ActionsQueueListenerSequence listenerSequence = new ActionsQueueListenerSequence();
			
			listenerSequence.add("analytics_gold_icon_hud_click");
			listenerSequence.add("analytics_purchase_complete");
			
			analyticsQueueManager.analyticsQueue.addListener(listenerSequence , delegate(ActionsQueueDataSequence seq)
			{
				List<AnalyticsData> analyticsData = new List<AnalyticsData>();
				analyticsData.Add(new AnalyticsData("coin_hud_click", "clicked_content"));

				// Purchase details are added only when the purchase-complete data reports
				// purchase_successful as true; otherwise only the click is reported.
				ActionQueueData actionData = seq.getDataFromAction("analytics_purchase_complete");
				
				Dictionary<string, object> dataParams = actionData.data as Dictionary<string, object>;
				
				if(dataParams.ContainsKey("purchase_successful") && Convert.ToBoolean(dataParams["purchase_successful"]))
				{
					analyticsData.Add(new AnalyticsData(Convert.ToString(dataParams["purchase_amount"]), "purchase_amount"));
					analyticsData.Add(new AnalyticsData(Convert.ToString(dataParams["purchase_product"]), "purchase_product"));
					analyticsData.Add(new AnalyticsData(Convert.ToString(dataParams["discount_type"]), "container_content"));
				}

				analyticsService.submitEventWithAutoParameters("lobby_click", new List<string>() { "coins", "diamonds", "level" }, analyticsData);
				// Removes its own listener so one click produces at most one "lobby_click" report.
				analyticsQueueManager.analyticsQueue.removeListener(listenerSequence);

			},false);
			
			// Dispatched after addListener so the listener sees the click as the first step of its
			// sequence.
			analyticsQueueManager.analyticsQueue.dispatchAction("analytics_gold_icon_hud_click", null);
		}
		
		/// <summary>
		/// Same flow as the coin button, but for the diamonds tab and diamond analytics names.
		/// </summary>
		private void onAddSecondaryCurrencyClicked(IEvent dataEvent)
		{
			_topHudView.saveButtonStateAndSetEnabled(false, false, false, false);

			Dictionary<string, object> payload = new Dictionary<string, object>();
			
			payload.Add("tab", StoreModel.storeCategories.diamonds);

			dispatcher.Dispatch("StoreEvents_showStore", payload);
			
			ActionsQueueListenerSequence listenerSequence = new ActionsQueueListenerSequence();
			
			listenerSequence.add("analytics_diamond_icon_hud_click");
			listenerSequence.add("analytics_purchase_complete");
			
			analyticsQueueManager.analyticsQueue.addListener(listenerSequence , delegate(ActionsQueueDataSequence seq)
			{
				List<AnalyticsData> analyticsData = new List<AnalyticsData>();
				analyticsData.Add(new AnalyticsData("diamond_hud_click", "clicked_content"));
				
				ActionQueueData actionData = seq.getDataFromAction("analytics_purchase_complete");
				
				Dictionary<string, object> dataParams = actionData.data as Dictionary<string, object>;
				
				if(dataParams.ContainsKey("purchase_successful") && Convert.ToBoolean(dataParams["purchase_successful"]))
				{
					analyticsData.Add(new AnalyticsData(Convert.ToString(dataParams["purchase_amount"]), "purchase_amount"));
					analyticsData.Add(new AnalyticsData(Convert.ToString(dataParams["purchase_product"]), "purchase_product"));
					analyticsData.Add(new AnalyticsData(Convert.ToString(dataParams["discount_type"]), "container_content"));
				}

				analyticsService.submitEventWithAutoParameters("lobby_click", new List<string>() { "coins", "diamonds", "level" }, analyticsData);
				analyticsQueueManager.analyticsQueue.removeListener(listenerSequence);

			},false);
			
			analyticsQueueManager.analyticsQueue.dispatchAction("analytics_diamond_icon_hud_click", null);
		}
		
		private void onOptionsButtonClicked(IEvent dataEvent)
		{
			// Uses setButtonState rather than the save variant, so there is no saved state to
			// restore when options close.
			_topHudView.setButtonState(false,false, false, false);

			dispatcher.Dispatch("OptionsEvents_toggleOptionsRequest");
			
			List<AnalyticsData> analyticsData = new List<AnalyticsData>();
			analyticsData.Add(new AnalyticsData("options_button", "clicked_content"));
			analyticsService.submitEventWithAutoParameters("lobby_click", new List<string>() { "coins", "diamonds", "level" }, analyticsData);
		}
		
		private void onHudDisabled(IEvent dataEvent)
		{
			_topHudView.setButtonState(false, false, false, false);
		}
		
		private void onHudEnabled(IEvent dataEvent)
		{
			_topHudView.setButtonState(true, true, true, true);
		}
		
		/// <summary>
		/// The save and restore handlers pair up: saveButtonStateAndSetEnabled records the current
		/// state before applying new flags, and restoreButtonState returns to it.
		/// </summary>
		private void onHudDisabledWithStateSave(IEvent dataEvent)
		{
			_topHudView.saveButtonStateAndSetEnabled(false, false, false, false);
		}
		
		private void onHudEnabledWithStateSave(IEvent dataEvent)
		{
			_topHudView.saveButtonStateAndSetEnabled(true, true, true, true);
		}
		
		private void onRestoreState(IEvent dataEvent)
		{
			_topHudView.restoreButtonState();
		}
		
		private void onCollectiblesButtonHit(IEvent dataEvent)
		{			
			// Shows the loading overlay first and queues the dialog work on the main thread
			// through Loom, instead of doing it inside the click handler.
			LoadingOverlay.show(0.7f);
			
			Loom.QueueOnMainThread(onCollectiblesButtonHitInternal, true);
		}
			
		private void onCollectiblesButtonHitInternal()
		{
			_topHudView.setButtonState(false, false, false, false);
			dispatcher.Dispatch("TopHUDView_collectiblesButtonHitEvent");
				
			_topHudView.stopCollectiblesAttract();
			
			// A label of "0" opens the collection dialog; any other text, including the "1" set by
			// the tutorial, opens the chance-pack dialog instead.
			if(_topHudView.collectiblesChancePackCount == "0")
			{
				dispatcher.Dispatch("CollectiblesEvents_openCollectiblesDialog");
				
				List<AnalyticsData> analyticsData = new List<AnalyticsData>();
				analyticsData.Add(new AnalyticsData("collectibles_button", "clicked_content"));
				analyticsService.submitEventWithAutoParameters("lobby_click", new List<string>() { "coins", "diamonds", "level" }, analyticsData);
			}
			else
			{
				dispatcher.Dispatch("CollectiblesEvents_openChancePacksDialog");
				
				List<AnalyticsData> analyticsData = new List<AnalyticsData>();
				analyticsData.Add(new AnalyticsData("chancepack_button", "clicked_content"));
				analyticsService.submitEventWithAutoParameters("lobby_click", new List<string>() { "coins", "diamonds", "level" }, analyticsData);
			}
		}
		
		/// <summary>
		/// One-shot: the attract listener removes itself, then the tap is treated as a normal
		/// collectibles tap, and the regular button listener takes over from then on.
		/// </summary>
		private void onCollectiblesAttractButtonHit(IEvent dataEvent)
		{
			_topHudView.collectiblesAttract.removeListener("TopHUDView_collectiblesAttractButtonHit", onCollectiblesAttractButtonHit);
			
			// The tutorial-complete and close-dialog events are sent only if the
			// "enable_collectibles_hud" tutorial step ran earlier.
			if(_collectibleFTUEDone)
			{
				dispatcher.Dispatch(MachineModeView.ON_COLLECTIBLES_FTUE_COMPLETE);
				dispatcher.Dispatch(TutorialView.CLOSE_GENERIC_DIALOG);
            }	
						                                
            onCollectiblesButtonHit(null);
			_topHudView.collectiblesBtn.addListener("TopHUDView_collectiblesButtonHit", onCollectiblesButtonHit);
		}
		
		private void showCollectiblesButton(IEvent dataEvent)
		{
			_topHudView.collectiblesBtn.show();
			// Leaves only the third flag true, so every other HUD button stays disabled while the
			// collectibles button is being introduced.
			_topHudView.setButtonState(false, false, true, false);
			dispatcher.RemoveListener("TopHUDView_collectiblesButtonEnable", showCollectiblesButton);
		}
		
		/// <summary>
		/// One-shot: after the first ready event it subscribes to safe amount updates and starts
		/// the toaster timer.
		/// </summary>
		private void onSafeReady(IEvent dataEvent)
		{
			dispatcher.RemoveListener("MSafeEvents_MSafeReady", onSafeReady);
			dispatcher.AddListener("MSafeEvents_UpdateSafeAmt", playSafeAnimation);
            _msafeToasterTimer = TimerPlus.startTimer(_msafeToasterIntervalTime, viewMsafeToaster);
        }

        private void playSafeAnimation(IEvent dataEvt)
		{
			_topHudView.msafeCoinAnimation.visible = true;
			// Stops any running state before replaying, so quick updates restart the coin
			// animation; its completion callback hides it again.
			_topHudView.msafeCoinAnimation.stopCurrentDisplayState();
			_topHudView.msafeCoinAnimation.playDisplayState("anim", (element) => {
				_topHudView.msafeCoinAnimation.visible = false;
			});
		
			// Updates the counter only while a toaster is on screen, counting toward the new
			// amount divided by 100.
			if(_topHudView.msafeToasterLabel.visible)
			{
				_topHudView.msafeToasterLabel.setNextValue(msafeService.safeAmount / 100d, 1);
			}
		}

		// Slot games send messages down to the hud mediator to go display a particular view.
		private void onRequestView(IEvent dataEvent)
		{
			// If "view" is missing, the name stays empty and GetProperty finds no match.
			string view = string.Empty;
			Dictionary<string, object> data = dataEvent.data as Dictionary<string, object>;

			if(data.ContainsKey("view"))
			{
				view = data["view"] as string;
			}

			// Looks up a public property on the view whose name equals the requested string, and
			// uses its value only if it implements IView.
			PropertyInfo prop = _topHudView.GetType().GetProperty(view);

			IView dialog;
            if (prop == null)
                dialog = null;
            else
			    dialog = prop.GetValue(_topHudView, null) as IView;

			// A response is always dispatched. When no view matched, the dictionary is empty, so
			// requesters must check for the "view" key instead of waiting.
			Dictionary<string, object> viewEventObject = new Dictionary<string, object>();

			if(dialog != null)
			{
				object source = null;
				if(data.ContainsKey("source"))
				{
					source = data["source"];
				}

				viewEventObject.Add("viewName", view);
				viewEventObject.Add("view", dialog);
				viewEventObject.Add("source", source);
			}

			dispatcher.Dispatch("globalHudResponseView", new Slingshot.Core.DataEvent("globalHudResponseView", false, viewEventObject));
		}

		private void onFtueEvent(IEvent dataEvent)
		{
			// Unknown event names fall through without effect.
			Dictionary<string, object> data = dataEvent.data as Dictionary<string, object>;
			if(data.ContainsKey("event"))
			{
				switch(data["event"] as string)
				{
					case "enable_collectibles_hud":
						_collectibleFTUEDone = true;
						_topHudView.playCollectiblesAttract();
						// Forces the count label to "1" so the first collectibles tap during the
						// tutorial opens the chance-pack dialog.
						_topHudView.collectiblesChancePackCount = "1";
						dispatcher.Dispatch(MachineModeView.ON_COLLECTIBLES_FTUE_START);
						_topHudView.collectiblesAttract.setInteractive(true);
						break;
					case "hide_collectibles_hud":
						_topHudView.collectiblesBtn.hide();
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// While locked, the HUD state listeners are detached, so enable, disable and lobby or slot
		/// events cannot change the buttons until unlock restores the saved state and reattaches
		/// them.
		/// </summary>
		private void lockHudControlsDisableWithStateSave(IEvent dataEvent)
		{
			_topHudView.saveButtonStateSetDisabledAndLockControls();
			removeHudStateListeners();
		}

		private void unlockHudControlsWithStateRestore(IEvent dataEvent)
		{
			_topHudView.restoreButtonStateAndUnlockControls();
			addHudStateListeners();
		}
		
		private void onEnteringLobby(IEvent dataEvent)
		{
			_topHudView.setBtnStatesInLobby();
		}
		
		private void onEnteringSlot(IEvent dataEvent)
		{
			_topHudView.setBtnStatesInSlot();
		}		
		
		/// <summary>
		/// The same events are heard both from the dispatcher and from the main view manager's
		/// screen root handler. Add and remove cover different subsets, so a change to one list
		/// needs the matching change to the other.
		/// </summary>
		private void removeHudStateListeners()
		{	
			_mainViewManager.screenRootEventHandler.removeListener("globalHudDisable", onHudDisabled);
			_mainViewManager.screenRootEventHandler.removeListener("globalHudEnable", onHudEnabled);
			dispatcher.RemoveListener("globalHudDisableWithStateSave", onHudDisabledWithStateSave);
			_mainViewManager.screenRootEventHandler.removeListener("globalHudEnableWithStateSave", onHudEnabledWithStateSave);
			_mainViewManager.screenRootEventHandler.removeListener("globalHudRestoreState", onRestoreState);

			dispatcher.RemoveListener("globalHudDisable", onHudDisabled);
			dispatcher.RemoveListener("globalHudEnable", onHudEnabled);
			
			dispatcher.RemoveListener("globalHudControlsUponEnteringLobby", onEnteringLobby);
			dispatcher.RemoveListener("globalHudControlsUponEnteringSlot", onEnteringSlot);
		}
		
		private void addHudStateListeners()
		{
			dispatcher.AddListener("globalHudEnable", onHudEnabled);
			dispatcher.AddListener("globalHudDisable", onHudDisabled);
			_mainViewManager.screenRootEventHandler.addListener("globalHudDisable", onHudDisabled);
			_mainViewManager.screenRootEventHandler.addListener("globalHudEnable", onHudEnabled);
			
			dispatcher.AddListener("globalHudDisableWithStateSave", onHudDisabledWithStateSave);
			_mainViewManager.screenRootEventHandler.addListener("globalHudEnableWithStateSave", onHudEnabledWithStateSave);
			_mainViewManager.screenRootEventHandler.addListener("globalHudRestoreState", onRestoreState);
			
			dispatcher.AddListener("globalHudControlsUponEnteringLobby", onEnteringLobby);
			dispatcher.AddListener("globalHudControlsUponEnteringSlot", onEnteringSlot);
		}

		private void onLobbyButtonClicked(IEvent dataEvent)
		{
			// Pending save data is flushed before navigation leaves the screen.
			_saveHelper.flush();
			
			// The current suite id becomes the navigation direction, with "options" as the origin.
			String originName = _optionsModel.currentSuiteId;

			var data = new Dictionary<string, object>();
			data.Add(ScreenNavigationKeys.ORIGIN, "options");
			data.Add(ScreenNavigationKeys.DIRECTION, originName);

			dispatcher.Dispatch(ScreenNavigationEvents.LEAVE_SCREEN, data);
			dispatcher.Dispatch("TournamentsContextEvent_LEAVE_ACTIVE_TOURNAMENT");

		}
		
		/// <summary>
		/// During the safe tutorial the tap is only forwarded as an event for the tutorial flow,
		/// and the popup is not opened.
		/// </summary>
		private void onMSafeBtnHit(IEvent dataEvent)
		{
			if(MSafeFTUEService.isCurrentlyInFTUE)
			{
				dispatcher.Dispatch("TopHUDView_safeButtonHit");
				return;
			}
			
			var data = new Dictionary<string, object>();

			var context = "lobby";
			// "slot" is reported only in base mode; every other context counts as "lobby".
			if(ScreenNavigationContext.currentContext == CurrentContext.IN_BASE_MODE) {
				context = "slot";
			}

			data.Add("shouldShowVideoAdOnDismiss", false);
			data.Add("triggeredFrom", context);
			data.Add("autoSurface", false);
			
			var evtData = new Slingshot.Core.DataEvent("MSafeEvents_ShowSafePopup", false, data);
			dispatcher.Dispatch("MSafeEvents_ShowSafePopup", evtData);
		}
		
		private void viewMsafeToaster()
		{
			// The toaster is skipped while the safe button is disabled or a dialog is shown.
			if(!_topHudView.mSafeBtn.enabled || _mainViewManager.isDialogBeingShown) return;

			_topHudView.msafeToaster.playDisplayState("default");
			// Amounts are shown divided by 100; for example a lastSeenToasterAmt of 12345 starts
			// the counter at 123.45 and it rises toward safeAmount/100.
			_topHudView.msafeToasterLabel.currentValue = msafeService.lastSeenToasterAmt / 100d;
			_topHudView.msafeToasterLabel.setNextValue(msafeService.safeAmount / 100d, 1);
			_topHudView.msafeToasterLabel.visible = true;
			
			// Sequence: intro, then a wait of _msafeToasterViewTime, then outro. Only after the
			// outro is the current amount recorded as last seen, so the next toaster counts up
			// from there.
			_topHudView.msafeToaster.playDisplayState("intro", (element) => {
				TimerPlus.startAlarm(_msafeToasterViewTime, () => {
					_topHudView.msafeToaster.playDisplayState("outro", (displayElement) => {
						msafeService.lastSeenToasterAmt = msafeService.safeAmount;
						_topHudView.msafeToasterLabel.visible = false;
					});
				});
			});
		}

        /// <summary>
        /// Debug hook: it adds the parsed value to the current timing instead of replacing it, so
        /// repeated calls accumulate. A value that fails to parse leaves delayTime at 0 and changes
        /// nothing. "Toaster View Time" takes priority over the interval key.
        /// </summary>
        public void updateToasterTimeDelays(IEvent dataEvent)
        {
            float delayTime = 0;
            DebugEvent evt = (dataEvent.data as DebugEvent);
            Dictionary<string, object> data = new Dictionary<string, object>(evt.Params);

            if (data.ContainsKey("Toaster View Time"))
            {
                float.TryParse(data["Toaster View Time"].ToString(), out delayTime);
                _msafeToasterViewTime += delayTime;
            }
            else
            {
                float.TryParse(data["Toasters Interval Time"].ToString(), out delayTime);
                _msafeToasterIntervalTime += delayTime;
            }

            if (BuildGlobalProperties.isDevelopment)
            {
                CheatManager.Instance.currentMsafeToasterViewTime = _msafeToasterViewTime;
                CheatManager.Instance.currrentMsafeToasterIntervalTime = _msafeToasterIntervalTime;
            }
        }
	}
	
	/// <summary>
	/// Holds one flag for each of the four HUD button groups, in the order options-and-collect,
	/// store, collectibles and safe.
	/// </summary>
	class TopHUDButtonState
	{
		public bool optionsAndCollectBtnState;
		public bool storeBtnState;
		public bool collectiblesBtnState;
		public bool mSafeBtnState;
		
		public TopHUDButtonState(bool optionsAndCollect, bool store, bool collectibles, bool mSafe)
		{
			optionsAndCollectBtnState = optionsAndCollect;
			storeBtnState = store;
			collectiblesBtnState = collectibles;
			mSafeBtnState = mSafe;
		}
	}
}
