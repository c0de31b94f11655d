/*
 * Runs the startup loading sequence. It shows a loading screen (skipped on a forced restart),
 * waits for the network-mode check and for three models to initialise, then downloads the global
 * resources and the packs required by the first configured slot. Download progress and completion
 * arrive through callbacks and are queued onto the main thread before they touch the view. Once
 * the download is done, audio and navigation config are initialised in turn. COMPLETE is
 * dispatched through a shared barrier that also waits for the top HUD. The loading view, download
 * queue and barrier are fields shared across these callbacks.
 */
using Slingshot.Display;
using Lanmefen.Logging;
using Slingshot.Assets;
using Slingshot.Core;
using Lanmefen.Util;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.command.impl;
using UnityEngine;

namespace Slingshot.Game
{
	public class CascadeStartupCommand : EventCommand
	{
		public const string COMPLETE = "CascadeStartupCommand_COMPLETE";
		public const string LOADING_SCREEN_READY = "CascadeStartupCommand_LOADING_SCREEN_READY";
		
		private CascadeConfigModel _cascadeConfigModel;
		private ResourceDownloadQueue _resourceDownloadQueue;
		private Slingshot.Assets.AssetManager _assetManager;
		private LoadingScreenContentView _loadingScreenContentView;
		private ErrorHandlingService _errorHandlingService;
		private PlayerStatsModel _playerStatsModel;
		private MainViewManager _mainViewManager;
		private IScreenNavigationContext _screenNavigatorContext;
		private FirstTimeConfigModel _firsttimeConfigModel;

		/// <summary>
		/// Created once in the constructor. It gets its pending tasks and its onComplete handler
		/// only in onResourceDownloadQueueComplete, so the top HUD and navigation callbacks must
		/// not finish their tasks before that point.
		/// </summary>
		private Barrier _barrier;
		
		[Inject] public LoadingWatchdog _loadingWatchDog { get; set; }
		
		public CascadeStartupCommand(CascadeConfigModel configModel, AssetManager assetManager,
            ErrorHandlingService errorHandlingService, PlayerStatsModel playerStatsModel,
            MainViewManager mainViewManager, IScreenNavigationContext screenNavigatorContext, 
			FirstTimeConfigModel firsttimeConfigModel)
		{
			_mainViewManager = mainViewManager;
			_assetManager = assetManager;
			_cascadeConfigModel = configModel;
			_errorHandlingService = errorHandlingService;
			_playerStatsModel = playerStatsModel;
			_screenNavigatorContext = screenNavigatorContext;
			_firsttimeConfigModel = firsttimeConfigModel;

			_barrier = new Barrier();
		}
		
		public override void Execute()
		{
			// The listener is added before the forced-restart branch. On that branch the handler
			// is called directly with a null event and removes this listener itself.
			dispatcher.AddListener("LoadingScreenContentView_Initialised", onSplashScreenInitialized);

			if (BootstrapComponent.forcedRestart)
			{
				onSplashScreenInitialized();
				return;
			}

			// No view is created on a forced restart, so _loadingScreenContentView stays null
			// there and later callbacks check for null.
			_loadingScreenContentView = DisplayElementUtils.createView<LoadingScreenContentView>("emptyView");
			_loadingScreenContentView.setup("loadingScreen", false);

			_mainViewManager.loadingScreen = _loadingScreenContentView;

			// This listener is registered only on the normal path, which matches the barrier
			// adding its top HUD task only when the restart is not forced.
			dispatcher.AddListener("topHud_Initialized", onTopHudViewCreated);
		}

		private void onSplashScreenInitialized(IEvent event_ = null)
		{
			dispatcher.RemoveListener("LoadingScreenContentView_Initialised", onSplashScreenInitialized);
			dispatcher.Dispatch(LOADING_SCREEN_READY);
			// The listener goes in before the check is dispatched, so a reply raised synchronously
			// during the check is not missed.
			dispatcher.AddListener("Proceed_With_Network_Mode", start);
			dispatcher.Dispatch("Check_Network_Mode");
		}

		private void start()
		{
			dispatcher.RemoveListener("Proceed_With_Network_Mode", start);

			// Waits on one model at a time. It subscribes start to the first uninitialised model's
			// signal, and each re-entry checks all three again. For example, with config ready but
			// player stats not, it waits on player stats and then re-checks first-time config. A
			// forced restart skips the wait entirely.
			if((!_cascadeConfigModel.isInitialized ||
			   !_playerStatsModel.isInitialized ||
			   !_firsttimeConfigModel.isInitialized) && !BootstrapComponent.forcedRestart)
			{
				if (!_cascadeConfigModel.isInitialized)
				{
					_cascadeConfigModel.initializedSignal.AddListener(start);
				}
				else if (!_playerStatsModel.isInitialized)
				{
					_playerStatsModel.initializedSignal.AddListener(start);
				}
				else
				{
					_firsttimeConfigModel.initializedSignal.AddListener(start);
				}
			}
			else
			{
				// Unsubscribing from all three signals stops a later signal from re-running start
				// and starting the download path again.
				_cascadeConfigModel.initializedSignal.RemoveListener(start);
				_playerStatsModel.initializedSignal.RemoveListener(start);
				_firsttimeConfigModel.initializedSignal.RemoveListener(start);
				downloadRequiredResources();
			}
		}
		

		public void downloadRequiredResources(IEvent event_ = null)
		{
			_loadingWatchDog.appendLog("CascadeStartupCommand::downloadRequiredResources");

			// The null check makes the download run at most once. Later calls do nothing once the
			// queue exists.
			if(_resourceDownloadQueue == null)
			{
				// Returning here leaves the queue null, so a later call can still start the
				// download.
				if(_cascadeConfigModel.config == null)
				{
					Lanmefen.Logging.Logger.LogError(LogGroups.Gameplay, "Attempted to download required resources when the config model was not initialized!");
					return;
				}
				
				_resourceDownloadQueue = new ResourceDownloadQueue(_assetManager, _errorHandlingService);
				_resourceDownloadQueue.SignalProgress.AddListener(onDownloadProgress);
				// Completion is registered with AddOnce, but progress is a normal listener. It is
				// removed explicitly when the download completes.
				_resourceDownloadQueue.SignalComplete.AddOnce(onResourceDownloadQueueCompleteInternal);
				
				_resourceDownloadQueue.addResources(_cascadeConfigModel.config.globalResourceFiles);

				// Only the first slot config entry is used, so slotsConfig must hold at least one
				// entry. That slot's required packs are queued after the global files.
				string slotId = _cascadeConfigModel.slotsConfig[0].id;
				
				SlotModel slotModel = _playerStatsModel.getSlot(slotId);
				foreach (string reqPack in slotModel.requiredPacks)
				{
					_resourceDownloadQueue.addPackResource(_assetManager.getAssetPack(reqPack));
				}

                // The flag is set before startDownload, so it is already true if the download
                // reports back straight away.
                _cascadeConfigModel.initialLoadingScreen = true;
                
                _resourceDownloadQueue.startDownload();
			}
		}
		
		private void onDownloadProgress(float progress)
		{
			// The view is updated through a main-thread queue, and the null check covers the
			// forced-restart case where no view exists.
			Loom.QueueOnMainThread(() =>
			{
				if (_loadingScreenContentView != null)
				{
					_loadingScreenContentView.downloadProgress = progress;
				}
            }, true);
		}
		
		private void onResourceDownloadQueueCompleteInternal()
		{
			Loom.QueueOnMainThread(onResourceDownloadQueueComplete, true);
		}
		
		private void onResourceDownloadQueueComplete()
		{
			_loadingWatchDog.appendLog("CascadeStartupCommand::onResourceDownloadQueueComplete");

			if (BuildGlobalProperties.isDevelopment)
			{
				CheatManager.addEndTransitionTime("Loading_Screen_Download");
				CheatManager.addStartTransitionTime("Loading_Lobby_Launch");
			}

			if (_loadingScreenContentView != null)
			{
				//after asset download is complete, we hide the progress bar
				_loadingScreenContentView.callWhenInitialized(delegate(object[] args) {
					_loadingScreenContentView.downloadProgressVisible = false;
				});
			}
			
			if (_resourceDownloadQueue != null)
			{
				_resourceDownloadQueue.SignalProgress.RemoveListener(onDownloadProgress);
			}
			
			// COMPLETE fires only after both the navigation config and the top HUD are ready, in
			// either order. A forced restart keeps the top HUD it has (Execute waits for none).
			_barrier.addPendingTask("onLoadingNavigationConfigInitialized");
			if (!BootstrapComponent.forcedRestart)
			{
				_barrier.addPendingTask("onTopHudViewCreated");
			}
			// The handler is assigned after the tasks are added, so the barrier has all its tasks
			// before any of them can complete.
			_barrier.onComplete = onBarrierComplete;
			
			dispatcher.Dispatch("toggleGlobalHudRequest", new DataEvent("toggleGlobalHudRequest", false, true));

			//firstly we need to call game audio controller init populate the id of audioclips
			dispatcher.AddListener("GameInitEvents_Audio", onAudioInitialized);
			// On a forced restart the audio-complete event is dispatched directly instead of
			// running the audio init command, which still drives the chain into
			// onAudioInitialized.
			if(BootstrapComponent.forcedRestart)
			{
				dispatcher.Dispatch("GameInitEvents_Audio");
			}
			else
			{
				dispatcher.Dispatch("InitGameAudioCommand_START");
			}
		}

		private void onAudioInitialized(IEvent event_)
		{
			dispatcher.RemoveListener("GameInitEvents_Audio", onAudioInitialized);
			// The listener is registered before START is dispatched, so a synchronous COMPLETE is
			// still caught.
			dispatcher.AddListener("LoadNavigationConfigCommand_COMPLETE", onLoadingNavigationConfigInitialized);
			dispatcher.Dispatch("LoadNavigationConfigCommand_START");
		}

		private void onLoadingNavigationConfigInitialized(IEvent event_)
		{
			_loadingWatchDog.appendLog("CascadeStartupCommand::onLoadingNavigationConfigInitialized");

			dispatcher.RemoveListener("LoadNavigationConfigCommand_COMPLETE", onLoadingNavigationConfigInitialized);
			
			_barrier.completePendingTask("onLoadingNavigationConfigInitialized");
		}

		private void onBarrierComplete(IEvent evt)
		{
			_loadingWatchDog.appendLog("CascadeStartupCommand::onBarrierComplete");
			
			dispatcher.Dispatch(COMPLETE);
		}

		private void onTopHudViewCreated()
		{
			_loadingWatchDog.appendLog("CascadeStartupCommand::onTopHudViewCreated");

			_barrier.completePendingTask("onTopHudViewCreated");
		}
	}
}
