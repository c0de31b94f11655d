/*
 * Prepares the lobby screen for the base screen loader. It requests three fixed asset packs plus
 * the suite's avatar pack, no audio packs, and one proto config. Around the base load steps it
 * puts a resource download first and a batch of config requests last. Each of these two
 * asynchronous phases adds a named loading block that its completion callback removes. Download
 * progress and completion arrive through the download queue's signals and are passed to the main
 * thread through Loom before the loading screen view is touched. The lobby request waits for any
 * save in progress to finish.
 */
using System;
using System.Collections.Generic;
using Lanmefen.Logging;
using Lanmefen.Util;
using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Save;
using calvetra.cascade.proto;
using strange.extensions.dispatcher.eventdispatcher.api;


namespace Slingshot.Game
{
    /// <summary>
    /// Load required resources and setup the home screen.
    /// </summary>
    public class MachineLobbyLoader : ScreenLoaderBase
    {
        /// <summary>
        /// Used by getConfigs to hold the lobby request until a running save signals saveDone.
        /// </summary>
        [Inject]
        public SaveService  _saveService   { get; set; }

        /// <summary>
        /// Reply event for the lobby request. It is heard here by onLobbySuccess and also by
        /// SlotContainerMediator, which rebuilds its slot pages on it.
        /// </summary>
        public const string GET_LOBBY_SUCCESS = "RestServiceGotCommandEvent_GotLobby";

        // private variables
        private ResourceDownloadQueue _resourceDownloadQueue       = null;
        private ErrorHandlingService  _errorHandlingService        = null;
        private PlayerStatsModel      _playerStatsModel            = null;
        private MainViewManager       _mainViewManager             = null;
        /// <summary>
        /// Stays null when the main view manager's loading screen is some other type, because of
        /// the `as` cast. The completion handler checks for this.
        /// </summary>
        private LoadingScreenContentView              _loadingScreenContentView    = null;

        public MachineLobbyLoader(
              AssetManager        assetManager
            , CascadeConfigModel  cascadeConfig
            , ClassMap            classMap
            , ConfigService       configService
            , ErrorHandlingService errorHandlingService
            , PlayerStatsModel     playerStatsModel
            , MainViewManager      mainViewManager
            ) : base(assetManager, cascadeConfig, classMap, configService){

            _errorHandlingService       = errorHandlingService;
            _playerStatsModel           = playerStatsModel;
            _mainViewManager            = mainViewManager;
            _loadingScreenContentView   = _mainViewManager.loadingScreen as LoadingScreenContentView;
        }


        /// <summary>
        /// returns a list of names of asset packs to load. This includes all asset packs required for screen layouts and element factories
        /// </summary>
        /// <returns>List of asset pack names</returns>
        protected override List<string> getAssetPackNames()
        {
            // When no suite config matches _screenKey, only the three fixed packs are listed here.
            SuiteConfig         suiteConfig = _cascadeConfigModel.getSuiteConfigById(_screenKey);
            List<string> assetPackNames = new List<string>();

            assetPackNames.Add("lobbyHud_V2");
            assetPackNames.Add("globlePowerup");
            assetPackNames.Add("slotInfo_UI");

            if (suiteConfig!=null)
            {
                assetPackNames.Add(suiteConfig.avatarPack);
            }
            pushLoginAssetPack(assetPackNames);
            return assetPackNames;
        }


        /// <summary>
        /// Return all audio pack names
        /// </summary>
        /// <returns></returns>
        protected override List<string> getAudioPackNames()
        {
            List<string> audioPackNames = new List<string>();
            // Empty, so no audio packs are requested for this screen.
            return audioPackNames;
        }


        /// <summary>
        /// Returns a list of protobuffer configs to be loaded. By default, machine metadata. Derived implementations can overrided this to request all necessary protobuffs for their respective screens 
        /// </summary>
        /// <returns></returns>
        protected override List<KeyValuePair<string, string>> getProtoConfigNames()
        {
            List<KeyValuePair<string, string>> protoConfigNames = new List<KeyValuePair<string, string>>();
            protoConfigNames.Add(new KeyValuePair<string, string>("lobby", "MachineLobbyConfig"));
            return protoConfigNames;
        }

        protected override List<Action> getLoadSteps()
        {
            // The base steps keep their order. For example, a base list [A, B] becomes
            // [downloadRequiredResources, A, B, getConfigs].
            var loadSteps = base.getLoadSteps();

            loadSteps.Insert(0, downloadRequiredResources);
            loadSteps.Add(getConfigs);

            return loadSteps;
        }

        private void getConfigs()
        {
            // Grab jackpots early so jackpot meters persist on slot containers
            dispatcher.Dispatch("RestServiceCommandEvent_Jackpots_all", new RestServiceCommandEvent("RestServiceCommandEvent_Jackpots_all", null, null, null, null));
            // These requests are dispatched without listeners in this class, so the loader does
            // not wait for them.
            dispatcher.Dispatch("RestServiceCommandEvent_Tournaments_all", new RestServiceCommandEvent("RestServiceCommandEvent_Tournaments_all", null, null, null, null));
            dispatcher.Dispatch("DlcVersion", new RestServiceCommandEvent("DlcVersion", null, null, null, null));
            dispatcher.Dispatch("RestServiceCommandEvent_GetIPNConfig", new RestServiceCommandEvent("RestServiceCommandEvent_GetIPNConfig", null, null, null, null));

            // The block is added before the save check, so it is held for the whole wait: through
            // any pending save and the lobby request, until onLobbySuccess removes it.
            addLoadingBlock("lobbyConfig");
            if (_saveService.isSaveInProgress)
            {
                // AddOnce runs getLobbyConfig a single time when the save finishes.
                _saveService.saveDone.AddOnce(getLobbyConfig);
            }
            else
            {
                getLobbyConfig();
            }
        }

        private void getLobbyConfig(){
            // The listener is registered before the request is dispatched, so a reply raised
            // during Dispatch is still caught.
            dispatcher.AddListener(GET_LOBBY_SUCCESS, onLobbySuccess);
            dispatcher.Dispatch("RestServiceCommandEvent_GetLobby", new RestServiceCommandEvent("RestServiceCommandEvent_GetLobby", null, null, null, null));
        }

        private void onLobbySuccess(strange.extensions.dispatcher.eventdispatcher.api.IEvent event_)
        {
            _loadingWatchDog.appendLog("MachineLobbyLoader::onLobbySuccess");
            removeLoadingBlock("lobbyConfig");
            // The listener is removed after the first reply, so later GET_LOBBY_SUCCESS events do
            // not remove the block again.
            dispatcher.RemoveListener(GET_LOBBY_SUCCESS, onLobbySuccess);
        }

        /// <summary>
        /// Downloads all resources required for the home screen. The home screen
        /// will not be visible until thsi is complete. This will show a loading screen, 
        /// download assets, and then hide the loading screen.
        /// </summary>
        public void downloadRequiredResources()
        {
            _loadingWatchDog.appendLog("MachineLobbyLoader::downloadRequiredResources");

            // Removed in onResourceDownloadQueueComplete, on both the download path and the
            // initial-loading-screen path.
            addLoadingBlock("resourceDownload");

            // When the initial loading screen flag is set, no download runs. Completion is handled
            // right away, and the flag is cleared so later loads take the download path.
            if (!_cascadeConfigModel.initialLoadingScreen)
            {
                // if we havne't downloaded required resources, do so now
                if (_resourceDownloadQueue == null)
                {
                    // Exits before any queue is created, so no completion callback follows on this
                    // path.
                    if (_cascadeConfigModel.config == null)
                    {
                        Lanmefen.Logging.Logger.LogError( LogGroups.Gameplay , "Attempted to download required resources when the config model was not initialized!");
                        return;
                    }

                    _resourceDownloadQueue = new ResourceDownloadQueue(_assetManager, _errorHandlingService);
                    _resourceDownloadQueue.SignalProgress.AddListener(onDownloadProgress);
                    // Progress uses AddListener and is removed explicitly on completion.
                    // Completion uses AddOnce, so it fires only once per queue.
                    _resourceDownloadQueue.SignalComplete.AddOnce(onResourceDownloadQueueCompleteInternal);
                    _resourceDownloadQueue.startDownload();
                }
            }
            else
            {
                onResourceDownloadQueueComplete();
                _cascadeConfigModel.initialLoadingScreen = false; // no longer use special timing for first loadScreen
            }
        }

        private void onDownloadProgress(float progress)
        {
            // Signals may fire off the main thread, so the progress value is written to the view
            // through Loom's main-thread queue.
            Loom.QueueOnMainThread( () => {
                _loadingScreenContentView.downloadProgress = progress;
            });
        }

        private void onResourceDownloadQueueCompleteInternal()
        {
            Loom.QueueOnMainThread(onResourceDownloadQueueComplete);
        }

        private void onResourceDownloadQueueComplete()
        {
            _loadingWatchDog.appendLog("MachineLobbyLoader::onResourceDownloadQueueComplete");

            if (_loadingScreenContentView != null)
            {
                // The progress bar is hidden only once the view has initialized.
                _loadingScreenContentView.callWhenInitialized(args => {
                    _loadingScreenContentView.downloadProgressVisible = false;
                } );
            }

            // The queue is null on the initial-loading-screen path, where no listener was added.
            if (_resourceDownloadQueue != null)
            {
                _resourceDownloadQueue.SignalProgress.RemoveListener(onDownloadProgress);
            }

            // Clearing the queue lets a later downloadRequiredResources call create and start a
            // new one.
            _resourceDownloadQueue = null;

            removeLoadingBlock("resourceDownload");
        }

        
        public override void beforeLoad()
        {
            // slotInfo_UI, which getAssetPackNames also requests, is added to assetPacksToRetain
            // before the base beforeLoad runs.
            assetPacksToRetain.Add(_assetManager.getAssetPack("slotInfo_UI"));
            base.beforeLoad();
        }
    }
}
