/*
 * Drives the lobby screen through LobbyLayoutView. On registration it starts lobby music, requests
 * a version check once and retains the promotional asset pack. Once the view is initialized, it
 * resets the view from the lobby config and requests tournaments and jackpots. When the lobby
 * state reports loaded, it starts background downloads, may show the age gate, queues
 * first-time-user dialogs and starts a refetch timer that each lobby-config response rearms.
 * Pending purchases are resolved one by one before the lapsed-player flow and then the FTUE flow
 * run, and OnRemove stops the timer, releases the pack and reports time spent.
 */
using calvetra.cascade.proto;
using calvetra.velvet.store;
using DG.Tweening;
using Slingshot.Assets;
using Slingshot.Audio;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.GoogleServices;
using Slingshot.Rest;
using Slingshot.Save;
using Slingshot.Version;
using Lanmefen.Util;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using System.Collections.Generic;
using UnityEngine;


namespace Slingshot.Game
{
	public class LobbyMediator : EventMediator
	{
		[Inject]
		public LobbyLayoutView _view{ get; set; }
		[Inject]
		public LobbyConfigModel configModel{ get; set; }
		[Inject]
		public CascadeConfigModel _cascadeConfigModel { get; set; }
    [Inject]
    public PlayerStatsModel _playerStatsModel { get; set; }
    [Inject]
    public SaveDeltaHelper _saveHelper { get; set; }
    [Inject]
    public FirstTimeConfigModel _firstTimeConfigModel { get; set; }
    [Inject]
		public MainViewManager _mainViewManager { get; set; }
		[Inject]
		public TournamentsModel _tournamentsModel{ get; set; }
		[Inject]
		public AssetManager _assetManager { get; set; }
    [Inject]
    public JackpotManager _jackpotMgr { get; set; }
    [Inject]
    public ErrorHandlingService _errorHandlingService { get; set; }
    [Inject]
    public AnalyticsService _analyticsService { get; set; }
    [Inject]
    public VersionModel _versionModel { get; set; }
    [Inject]
    public DeepLinkService _deeplinkService { get; set; }
    [Inject]
    public LobbyStateModel lobbyStateModel { get; set; }
		[Inject]
		public AgeGateModel _ageGateModel { get; set; }
		[Inject]
		public IVideoAdService _videoAdService { get; set; }
		[Inject]
		public MTXService _mtxService { get; set; }
		[Inject]
		public MSafeService _mSafeService { get; set; }
		[Inject]
		public KillSwitchService _killswitchService { get; set; }
    [Inject]
    public LocalNotificationManager _localNotificationManager { get; set; }
		[Inject]
		public LoadingWatchdog _loadingWatchDog { get; set; }

		public const string GET_LOBBY_SUCCESS = "RestServiceGotCommandEvent_GotLobby";
		/// <summary>
		/// The single refetch timer; it is replaced on every lobby-config response and stopped in
		/// OnRemove.
		/// </summary>
		private TimerPlus _timePlus;
    /// <summary>
    /// Server time captured in OnRegister; OnRemove subtracts it to report time_spent.
    /// </summary>
    private long _timeAtWhichUserEnteredLobby = 0L;
    /// <summary>
    /// Set in enqueueFTUE when any FTUE dialog would be queued, and reported as is_ftue.
    /// </summary>
    private bool _wasFtueShown = false;
    /// <summary>
    /// Created in OnRegister and set to null once it completes, so any later onLobbyLoaded goes
    /// straight to loading slot pages.
    /// </summary>
    private ResourceDownloadQueue _backgroundDownloadQueue;
    private ResourceDownloadQueue _resourceDownloadQueue;

    private IAssetPack _promotionalAssetPack;
    /// <summary>
    /// Names of packs handed to the background queue; setupFTUE skips its own download for a suite
    /// pack already listed here.
    /// </summary>
    private List<string> _backgroundDownloadQueuedPackNames;

		public override void OnRegister()
		{
			base.OnRegister();
      Slingshot.Core.Singleton<GameAudioManager>.Instance.playMusic("Music_lobby_loop");
			dispatcher.AddListener (GET_LOBBY_SUCCESS, GotLobbyConfig);
			lobbyStateModel.onLobbyLoaded (onLobbyLoaded);
			// loadLobby runs once the view has initialized, so the containers exist before Reset
			// is called on them.
			_view.callWhenInitialized(loadLobby);

      // The flag lives on the shared version model, so later registrations skip the request.
      if (!_versionModel.isVersionChecked)
      {
        dispatcher.Dispatch("VersionCheckCommand_VersionCheck", new RestServiceCommandEvent("VersionCheckCommand_VersionCheck"));
        _versionModel.isVersionChecked = true;
      }

      _backgroundDownloadQueue = new ResourceDownloadQueue(_assetManager, _errorHandlingService);
      _backgroundDownloadQueuedPackNames = new List<string>();

      _timeAtWhichUserEnteredLobby = ServerTime.Instance.getTime();



      // Retained here and released in OnRemove; the two calls must stay paired.
      _promotionalAssetPack = AssetManager.current.getAssetPack("promotional_assets");
      _promotionalAssetPack.retain();

			// Fires onCurrentScreenViewAdded once, the next time the main view manager assigns a
			// current view.
			_mainViewManager.currentViewAssigned.AddOnce(onCurrentScreenViewAdded);
			BootstrapComponent.forcedRestart = false;
		}


		private void fetchConfigsAndSetTimeoutForRefetch ()
		{
			// The previous timer is stopped, so one refetch cycle runs and OnRemove ends it.
			if (_timePlus != null)
			{
				_timePlus.stop();
			}
			// fetchConfig runs when the timer fires and requests the lobby config. A
			// GET_LOBBY_SUCCESS event leads back here through GotLobbyConfig and rearms the timer,
			// so fetches repeat for as long as those events arrive.
			_timePlus = new TimerPlus (45 * 1000, 1, fetchConfig);
		}

		private void loadLobby(params object[] args)
		{
			LoadingOverlay.hide ();

			// The view is reset only when a config is already held; otherwise GotLobbyConfig
			// resets it when one arrives.
			if (configModel.lobbyConfig != null) {
				_view.Reset (configModel.lobbyConfig);
			}

			dispatcher.Dispatch("OptionsEvents_EnableReturnToLobbyButton", new EnableReturnToLobbyData(false, null));
			dispatcher.Dispatch("globalHudControlsUponEnteringLobby");
			dispatcher.Dispatch("StoreEvents_createStore");

      // fetch tournaments for lobby ui
			dispatcher.Dispatch("RestServiceCommandEvent_Tournaments_all", new RestServiceCommandEvent("RestServiceCommandEvent_Tournaments_all"));
      dispatcher.Dispatch("RestServiceCommandEvent_Jackpots_all", new RestServiceCommandEvent("RestServiceCommandEvent_Jackpots_all"));
    }

		/// <summary>
		/// Callback registered with lobbyStateModel.onLobbyLoaded. LobbyLayoutView moves the state
		/// to loaded once all containers and the slots are ready.
		/// </summary>
		private void onLobbyLoaded()
		{
      // do background asset downloads
      if (_backgroundDownloadQueue != null && !_backgroundDownloadQueue.isInProgress())
      {
        // Pack names are recorded before the download starts, so setupFTUE, reached later in this
        // method through enqueueFTUE, can tell which suite packs are already queued.
        foreach (Resource res in _cascadeConfigModel.config.backgroundResourceFiles)
        {
          _backgroundDownloadQueuedPackNames.Add(res.name);
        }

        _backgroundDownloadQueue.addResources(_cascadeConfigModel.config.backgroundResourceFiles);
        // With a fresh download, slot pages load only on its completion; the else branch loads
        // them at once.
        _backgroundDownloadQueue.SignalComplete.AddOnce(onBackgroundDownloadSuccess);
        _backgroundDownloadQueue.startDownload();
      }
      else
      {
        _view.slotContainerView.loadPages();
      }

			if (!_cascadeConfigModel.ageGateShown) {
				dispatcher.Dispatch("AgeGateEvents_ShowAgeGate", new DataEvent("AgeGateEvents_ShowAgeGate", false));
				// Passing the gate leads into the purchase-resolution chain.
				dispatcher.AddListener ("AgeGateEvents_AgeGatePass", resolvePendingPurchases);
			}
            
      enqueueFTUE();

      // if first reload after updating and have G+ then log them into to get new scopes approved
      var googleGamesFlags = GoogleGamesFlags.Instance;
      if (googleGamesFlags.CheckForGoogleLogin())
      {
        dispatcher.Dispatch("GoogleLoginAfterUpdate_Command");
      }

			if(BuildGlobalProperties.isDevelopment)
			{
        CheatManager.addEndTransitionTime("Loading_Lobby_Launch");
				CheatManager.addEndTransitionTime("Go_To_Lobby");
			}

			// The refetch timer starts here, so config polling begins only after the lobby has
			// loaded.
			fetchConfigsAndSetTimeoutForRefetch ();
		}

    /// <summary>
    /// Drains pending receipts one at a time. Each processed purchase ends in
    /// onPendingTransactionComplete, which queues this method again, until no receipts remain and
    /// the lapsed-player flow begins.
    /// </summary>
    private void resolvePendingPurchases()
    {
      if(_mtxService.hasPendingReceipts(true))
      {
				_mtxService.hasPendingReceipts (true);
				_mtxService.processUnconsumedPurchase ();
				_mtxService.purchaseEnded.AddListener (onPendingTransactionComplete);
			}
			else
			{
				onNoPendingPurchasesToBeResolved();
			}
		}

		private void onLapsedPlayerFLowComplete()
		{
			// The listener is removed before showing, so a repeated completion event does not
			// reopen the flow.
			dispatcher.RemoveListener ("lapsedPlayerFlowComplete", onLapsedPlayerFLowComplete);
			_mainViewManager.ftueDialogManager.showFTUEFlow (null); //show any ftue                
		}

		private void onPendingTransactionComplete(bool success, RewardList rewardList)
		{
			// Removed first, so each processed receipt triggers this handler once. A successful
			// purchase also requests the safe config, passing _mtxService.forceGetProductCatalog.
			_mtxService.purchaseEnded.RemoveListener (onPendingTransactionComplete);

			if (success) {
				dispatcher.Dispatch ("RestServiceCommandEvent_GetSafeConfig", new RestServiceCommandEvent ("RestServiceCommandEvent_GetSafeConfig", null, _mtxService.forceGetProductCatalog));
			}

			// Loops back through the main thread to check for further receipts.
			Loom.QueueOnMainThread (resolvePendingPurchases, true);
		}

		/// <summary>
		/// The lapsed-player flow runs only after purchases are settled; its completion event opens
		/// the FTUE flow in onLapsedPlayerFLowComplete.
		/// </summary>
		private void onNoPendingPurchasesToBeResolved()
		{
			dispatcher.AddListener("lapsedPlayerFlowComplete", onLapsedPlayerFLowComplete);
			dispatcher.Dispatch("beginLapsedPlayerFlow");
		}

    private void enqueueFTUE()
    {
      bool seenLobbyFTUE = _playerStatsModel.firstTimeFlagModel.hasSeenById("lobby_ftue");
			// Apart from seenLobbyFTUE, each flag is true when its dialog should be queued: its id
			// is unseen and its extra condition holds. Example: lobby seen, jackpot and dfs
			// unseen, not tournament-eligible and safe locked gives the jackpot and dfs dialogs
			// only. A player with lobby_ftue unseen gets the lobby dialog, plus the tournament one
			// if eligible and unseen.
			bool seenJackpotFTUE = !_playerStatsModel.firstTimeFlagModel.hasSeenById("jackpot_ftue") && seenLobbyFTUE;
			bool seenTournamentFTUE = !_playerStatsModel.firstTimeFlagModel.hasSeenById("tournaments_ftue") && _tournamentsModel.isPlayerEligibleForTournaments;
			bool seenDFSFTUE = !_playerStatsModel.firstTimeFlagModel.hasSeenById("dfs_ftue") && seenLobbyFTUE;
			bool seenMSafeFTUE = !_playerStatsModel.firstTimeFlagModel.hasSeenById("msafe_ftue") && _mSafeService.isSafeUnlocked && seenLobbyFTUE;
      // use for analytics
      _wasFtueShown = !seenLobbyFTUE || seenJackpotFTUE || seenDFSFTUE || seenTournamentFTUE || seenMSafeFTUE;

      // For the lobby FTUE the completion listeners are cleared, and onFtueSlotClicked re-enables
      // the lobby instead. Otherwise onFTUEComplete re-enables it when _ftueComplete fires.
      if(!seenLobbyFTUE)
      {
        this.setupFTUE();
        _mainViewManager.ftueDialogManager._ftueComplete.RemoveAllListeners();
      }
      else
      {
        _mainViewManager.ftueDialogManager._ftueComplete.AddOnce(onFTUEComplete);
      }

			if (seenJackpotFTUE)
			{
				this.setupJackpotFTUE ();
			}

			if (seenDFSFTUE)
			{
				setupDFSFTUE ();
			}

			if (seenTournamentFTUE)
			{
				this.setupTournamentsFTUE ();
			}

			if (seenMSafeFTUE)
			{
				this.setupMSafeFTUE ();
			}
    }

    /// <summary>
    /// Marks the load successful for the watchdog and enables deep links. Purchases resolve at once
    /// when the age gate model reports the gate shown. Otherwise, if the config's ageGateShown flag
    /// is set, the gate is shown and resolution waits for AgeGatePass.
    /// </summary>
    private void onCurrentScreenViewAdded()
    {
			_loadingWatchDog.setLoadSuccess();
			_deeplinkService.enabled = true;

			if (_ageGateModel.isAgeGateShown ()) {
				resolvePendingPurchases ();
			} else if (_cascadeConfigModel.ageGateShown) {
				dispatcher.Dispatch ("AgeGateEvents_ShowAgeGate", new DataEvent ("AgeGateEvents_ShowAgeGate", false));
				dispatcher.AddListener ("AgeGateEvents_AgeGatePass", resolvePendingPurchases);
			}

			dispatcher.Dispatch ("event_playhaven_show_placement", new PlacementPayload (1, false));
			dispatcher.Dispatch ("event_playhaven_show_placement", new PlacementPayload (2, false));
    }

    /// <summary>
    /// Timer callback that requests jackpots, the lobby config, tournaments and the DLC version
    /// together.
    /// </summary>
    private void fetchConfig ()
    {
      // retrieve jackpots for player
      dispatcher.Dispatch("RestServiceCommandEvent_Jackpots_all", new RestServiceCommandEvent("RestServiceCommandEvent_Jackpots_all"));

      // retrieve lobby configuration
			dispatcher.Dispatch("RestServiceCommandEvent_GetLobby", new RestServiceCommandEvent("RestServiceCommandEvent_GetLobby"));

      // fetch tournaments for lobby ui
      dispatcher.Dispatch("RestServiceCommandEvent_Tournaments_all", new RestServiceCommandEvent("RestServiceCommandEvent_Tournaments_all"));

			dispatcher.Dispatch("DlcVersion", new RestServiceCommandEvent("DlcVersion"));
    }

		private void GotLobbyConfig (IEvent gotConfigEvent)
		{
			// Rearms the refetch timer and defers the reset until the view is initialized, then
			// uses the config model's current lobby config.
			fetchConfigsAndSetTimeoutForRefetch ();
			_view.callWhenInitialized(callResetOnViewInitialized);
		}

		private void callResetOnViewInitialized(params object[] args)
		{
			_view.Reset (configModel.lobbyConfig);
		}

		public override void OnRemove()
		{
      // Balances the retain in OnRegister.
      _promotionalAssetPack.release();
			lobbyStateModel.lobbyStateChangedToExit ();
			dispatcher.RemoveListener (GET_LOBBY_SUCCESS, GotLobbyConfig);
			if (this._timePlus != null)
			{
				this._timePlus.stop();
				this._timePlus = null;
			}

      // Integer division truncates: entering at 1,000,000 and leaving at 1,095,500 reports 95.
      long totalTimeSpent = (ServerTime.Instance.getTime() - _timeAtWhichUserEnteredLobby)/1000L;
      List<AnalyticsData> eventParams = new List<AnalyticsData>();
      eventParams.Add(new AnalyticsData(totalTimeSpent.ToString(), "time_spent"));
      eventParams.Add(new AnalyticsData(_wasFtueShown.ToString(), "is_ftue"));
      _analyticsService.submitEventWithMinimalParams("time_in_lobby", eventParams);
		}

    /// <summary>
    /// Builds the lobby FTUE around the most recently unlocked slot on the slot container's
    /// starting page. The slot button is rewired to raise LobbyEvents_FtueSlotClicked with its
    /// SlotId, and a dialog with ripple, arrow, message, character and header is queued. If no
    /// button is found nothing is queued, but the lobby is still disabled.
    /// </summary>
    private void setupFTUE()
		{
      FTUEDialogManager ftueDialogManager = _mainViewManager.ftueDialogManager;

      // get starting slot id
      string latestSuiteId = _playerStatsModel.getLatestSuiteUnlocked();
      SuiteProgressModel suiteProgress = _playerStatsModel.getSuiteProgress(latestSuiteId);
      string slotId = CascadeUtils.getRecentProgressUnlockedSlotId (suiteProgress);

      // get slot view
      SlotContainerPageView page = _view.slotContainerView._pageContainer.getEntryByIndex(_view.slotContainerView._startingPage) as SlotContainerPageView;
      SlotIconView slotButton = page.getMaxUnlockedSlotIconViewFromPage(slotId);


      if (slotButton != null) {

        Dictionary<string, object> data = new Dictionary<string, object>();
        data.Add("slotid", slotButton.SlotId);
        slotButton._button.setClickEvent ("LobbyEvents_FtueSlotClicked", data);

        FTUEDialogView slotsDialog = DisplayElementUtils.createFTUEDialogView ("FTUE_SlotIcon", 0, false);
        // slotButton is handed back to OnFtueSlotsContainerShown when the dialog shows, so that
        // handler listens on the same button.
        slotsDialog.setShowCallBack(OnFtueSlotsContainerShown, slotButton);

        FTUEInstructionView rippleView = DisplayElementUtils.createView<FTUEInstructionView> ("RippleInstructionView");
        rippleView.setup ("lobby_V2", "_MovieClips_panelSlotIconRipple_FTUE", false);
        rippleView.gameObject.transform.localScale = new Vector2 (1.5f, 1.5f);

        FTUETargetedObject targetObj = slotsDialog.addTargetObject (slotButton.element, true);

        FTUEInfoView rippleInfoView = targetObj.addInfo (FTUEInfoLayout.TEXT_DOWN_IMAGE_TOP, FTUEAlignment.MIDDLE_CENTRE, 0f, 0f, -1f, 0);
        rippleInfoView.setImage (rippleView);

        FTUEInstructionView arrowView = DisplayElementUtils.createView<FTUEInstructionView> ("ArrowInstructionView");
        arrowView.setup ("lobby_V2", "_MovieClips_panelSlotIconArrow_FTUE", false);
        arrowView.setText (string.Empty);

        // The vertical offset scales with screen height: a heightAspectRatio of 1.5 gives -21.
        FTUEInfoView arrowInfoView = targetObj.addInfo (FTUEInfoLayout.TEXT_UP_IMAGE_BOTTOM, FTUEAlignment.TOP_CENTRE, 0f, -14f * DisplayGlobalContext.heightAspectRatio, 0f);
        arrowInfoView.setImage (arrowView);

        FTUEInfoView msgInfoView = targetObj.addInfo (FTUEInfoLayout.TEXT_UP_IMAGE_BOTTOM, FTUEAlignment.BOTTOM_CENTRE, 0f, 0f, 0f);
        msgInfoView.setText ("lobby_ftue_body_step_1", 150f, 50f, 15);

        FTUEInfoView characterInfoView = slotsDialog.addInfo (FTUEInfoLayout.TEXT_RIGHT_IMAGE_LEFT, FTUEAlignment.BOTTOM_LEFT, 15f);
        characterInfoView.setImage ("login", "Character_MrDalvatia");

        FTUEInfoView headerInfoView = slotsDialog.addInfo (FTUEInfoLayout.TEXT_UP_IMAGE_BOTTOM, FTUEAlignment.TOP_CENTRE, 15f);
        headerInfoView.setHeader ("lobby_ftue_header_step_1", 500, 200, 15);

        ftueDialogManager.queueFTUEDialog (slotsDialog);

        // start download of slot suite
        string suiteId = _cascadeConfigModel.getSuiteForSlot (slotId).id;
        // A separate queue fetches the slot's suite pack only when the background queue does not
        // already include it.
        if (!_backgroundDownloadQueuedPackNames.Contains(_assetManager.getAssetPack(suiteId).getName()))
        {
          _resourceDownloadQueue = new ResourceDownloadQueue(_assetManager, _errorHandlingService);
          _resourceDownloadQueue.addPackResource(_assetManager.getAssetPack(suiteId));
          _resourceDownloadQueue.SignalComplete.AddOnce(onFTUESlotSuitePackDownloadSuccess);
          _resourceDownloadQueue.startDownload();
        }
      }

			// disable ui, handled separately as ftue complete may be called again from jackpot/dfs/tournaments ftu's
      _view.setLobbyEnabled(false, false);
    }

		/// <summary>
		/// Makes every container's contents unclickable. For each entry of type
		/// DYNAMIC_DFS_PROMOTION it builds a DFS dialog targeting that entry's container, and the
		/// last dialog built is the one queued.
		/// </summary>
		private void setupDFSFTUE()
		{
			FTUEDialogView dfsDialog = null;
			foreach (LobbyContainerView container in _view._containers) 
			{
				container.setContentsClickable (false);
				int pageIndex = 0;
				foreach(UILayoutEntry layout in container.contentsRoot.entries)
				{
					LobbyContentView view = layout as LobbyContentView;
					if (view.viewConfig.viewType == "DYNAMIC_DFS_PROMOTION")
					{
						dfsDialog = DisplayElementUtils.createFTUEDialogView ("FTUE_DFS", 1, true);

						FTUEInfoView info = dfsDialog.addInfo(FTUEInfoLayout.TEXT_RIGHT_IMAGE_LEFT,FTUEAlignment.MIDDLE_CENTRE,15);
						info.setHeader ("ftue_header_dfs",150,20,15);
						info.setText ("ftue_msg_dfs",150,50,15);
						info.setArrow (FTUEArrowDirection.WEST, FTUEAlignment.BOTTOM_LEFT, true, false, 0f, 1f);

						dfsDialog.setNextButton ("ftue_button_okay", FTUEAlignment.BOTTOM_RIGHT, 15);

						dfsDialog.setShowCallBack(onFtueDFSShow);
						dfsDialog.onClosedCallback = onFtueDFSClosed;

						_view.setLobbyEnabled(false, false);

            dfsDialog.addTargetObject(container.element);
					}
					pageIndex++;
				}
			}

			_mainViewManager.ftueDialogManager.queueFTUEDialog (dfsDialog);
		}

		private void setupTournamentsFTUE()
		{
			// Targets the fourth container; info is added only when addTargetObject returns a
			// target, and closing records tournaments_ftue.
			FTUEDialogView tourneyDialog = DisplayElementUtils.createFTUEDialogView ("FTUE_Tournaments", 3, true);

			tourneyDialog.setNextButton ("ftue_button_okay", FTUEAlignment.BOTTOM_RIGHT, 15);

			FTUETargetedObject target = tourneyDialog.addTargetObject (_view.containerFourth.element, true);
			tourneyDialog.onClosedCallback = onFTUETournamentsClosed;

			if (target != null) {
				FTUEInfoView tournamentsInfo = target.addInfo (FTUEInfoLayout.TEXT_RIGHT_IMAGE_LEFT, FTUEAlignment.TOP_RIGHT);
				tournamentsInfo.element.pivot = new Vector2 (0.5f, 0.0f);
				tournamentsInfo.setHeader ("ftue_header_tournament", 150, 20, 15);
				tournamentsInfo.setText ("ftue_msg_tournament", 150, 50, 15);
				tournamentsInfo.setImage ("slotgame_icons", "_MovieClips_State_tournament");
				tournamentsInfo.setArrow (FTUEArrowDirection.SOUTH, FTUEAlignment.MIDDLE_LEFT, false, false, 1, 1);
			}

			_view.setLobbyEnabled(false, false);

			_mainViewManager.ftueDialogManager.queueFTUEDialog (tourneyDialog);
		}

		private void setupJackpotFTUE()
		{
			// Follows the same pattern as the tournaments dialog, but targets the fifth container
			// and records jackpot_ftue when closed.
			FTUEDialogView jackpotDialog = DisplayElementUtils.createFTUEDialogView ("FTUE_Jackpots", 4, true);
			jackpotDialog.setNextButton ("ftue_button_okay", FTUEAlignment.BOTTOM_LEFT, 15);

			FTUETargetedObject target = jackpotDialog.addTargetObject(_view.containerFifth.element, true);
			jackpotDialog.onClosedCallback = onFTUEJackpotClosed;

			if (target != null)
			{
				FTUEInfoView jackpotInfo = target.addInfo(FTUEInfoLayout.TEXT_LEFT_IMAGE_RIGHT,FTUEAlignment.TOP_LEFT, 100f);
				jackpotInfo.setHeader("ftue_header_jackpot", 150, 20, 15);
				jackpotInfo.setText ("ftue_msg_jackpot", 150, 50, 15);
				jackpotInfo.setArrow(FTUEArrowDirection.SOUTH, FTUEAlignment.MIDDLE_RIGHT, true, false);
			}

			_view.setLobbyEnabled(false, false);

			_mainViewManager.ftueDialogManager.queueFTUEDialog(jackpotDialog);
		}

		private void setupMSafeFTUE()
		{
			// The kill switch gates the safe FTUE; when mSafeEnabled is false nothing is shown.
			if (!_killswitchService.mSafeEnabled) {
				return;
			}
			var mSafeFTUEService = new MSafeFTUEService (this._mainViewManager, this.dispatcher);
			mSafeFTUEService.showFTUE ();
		}

    /// <summary>
    /// Runs from _ftueComplete when the lobby FTUE was already seen; it re-enables containers and
    /// slots and moves the lobby state to ready.
    /// </summary>
    public void onFTUEComplete()
    {
      _view.setLobbyEnabled(true, true);
			lobbyStateModel.lobbyStateChangedtoReady ();
    }

    /// <summary>
    /// Handles the rewired FTUE slot tap. It closes any open dialog, re-enables the lobby, records
    /// lobby_ftue as seen and sends the player to the slot id stored in setupFTUE's click data.
    /// </summary>
    public void onFtueSlotClicked(IEvent event_)
    {
      // check for current dialog and close if it is open
      FTUEDialogManager ftueDialogManager = _mainViewManager.ftueDialogManager;
      if (ftueDialogManager.isShowingFTUEFlow())
      {
        FTUEDialogView dialogView = ftueDialogManager.CurrentDialog;
        if (dialogView != null)
          dialogView.close();
      }
      _view.setLobbyEnabled(true, true);

      Dictionary<string, object> data = event_.data as Dictionary<string, object>;

      // update ftue has been seen
      uint configId = _firstTimeConfigModel.getConfigMapping("lobby_ftue");
      // Flag updates follow one pattern: map the string id to its config id, set it seen in the
      // player model, then begin and batch the save change.
      _playerStatsModel.firstTimeFlagModel.setSeenFlag(configId, true);
      _saveHelper.beginFirstTimeSeenChange(new uint[] { configId });
      _saveHelper.batchChange();

      dispatcher.Dispatch("LobbyEvents_SelectedSlot", new DataEvent("LobbyEvents_SelectedSlot", false,
                                                                    new Dictionary<string, object>{
                                                                        { "destination", data["slotid"] },
                                                                        { "context", "from_lobby_to_base_mode" } }));
    }

		/// <summary>
		/// Stops auto-paging on the first container holding a DFS promotion and shows that entry's
		/// page. pageIndex counts entries within that container only, so its third entry gives page
		/// 2.
		/// </summary>
		public void onFtueDFSShow(object obj = null)
		{
			foreach (LobbyContainerView container in _view._containers) 
			{
				int pageIndex = 0;
				foreach(UILayoutEntry layout in container.contentsRoot.entries)
				{
          LobbyContentView view = layout as LobbyContentView;
					if (view.viewConfig.viewType == "DYNAMIC_DFS_PROMOTION")
					{
            if( container.contentsRoot != null )
            {
              container.contentsRoot.isAuto = false;
              container.contentsRoot.showPage = pageIndex;
            }
            return;
          }
          pageIndex++;
				}
			}
		}

		/// <summary>
		/// Records the dfs flag and returns every container to auto-paging from page 0, undoing
		/// onFtueDFSShow.
		/// </summary>
		public void onFtueDFSClosed()
		{
			uint configId = _firstTimeConfigModel.getConfigMapping("dfs_ftue");
			_playerStatsModel.firstTimeFlagModel.setSeenFlag(configId, true);
			_saveHelper.beginFirstTimeSeenChange(new uint[] { configId });
			_saveHelper.batchChange();

			foreach (LobbyContainerView container in _view._containers) 
			{
				if( container.contentsRoot != null )
				{
					container.contentsRoot.isAuto = true;
					container.contentsRoot.showPage = 0;
				}
			}
		}

    private void onFTUEJackpotClosed()
    {
      uint configId = _firstTimeConfigModel.getConfigMapping("jackpot_ftue");
      _playerStatsModel.firstTimeFlagModel.setSeenFlag(configId, true);
      _saveHelper.beginFirstTimeSeenChange(new uint[] { configId });
      _saveHelper.batchChange();
    }

		private void onFTUETournamentsClosed()
		{
			uint configId = _firstTimeConfigModel.getConfigMapping("tournaments_ftue");
			_playerStatsModel.firstTimeFlagModel.setSeenFlag(configId, true);
			_saveHelper.beginFirstTimeSeenChange(new uint[] { configId });
			_saveHelper.batchChange();
		}

    /// <summary>
    /// Dropping the queue sends later onLobbyLoaded calls down the direct loadPages branch;
    /// loadPages itself is queued onto the main thread through Loom.
    /// </summary>
    private void onBackgroundDownloadSuccess()
    {
      // clear out _backgroundDownloadQueue; its job is done
      _backgroundDownloadQueue = null;

      Loom.QueueOnMainThread(() => { _view.slotContainerView.loadPages(); });
    }

    private void onFTUESlotSuitePackDownloadSuccess()
    {
      // clear out _resourceDownloadQueue; its job is done
      _resourceDownloadQueue = null;
    }

    /// <summary>
    /// Only the slot container is re-enabled, so the highlighted slot can be tapped while the lobby
    /// containers stay disabled.
    /// </summary>
    public void OnFtueSlotsContainerShown(object obj = null)
    {
			var slotIconView = obj as SlotIconView;
			slotIconView.addListener ("LobbyEvents_FtueSlotClicked", onFtueSlotClicked);
			_view.slotContainerView.setEnabled (true);
    }
  }
}
