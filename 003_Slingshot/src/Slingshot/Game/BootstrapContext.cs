/*
 * Sets up the StrangeIoC context that starts the slots game. Start takes the build config from the
 * SlotsBootstrap component on the context view, then calls the base Start, which runs mapBindings.
 * mapBindings registers singletons and values with the injection binder, maps string event keys to
 * commands and views to mediators, and attaches helper components to the __Bootstrap object. It
 * ends with executeCommands, which dispatches the first setup keys and finally BuildConfigLoaded.
 * A command runs only when its key is dispatched, so each key must be bound before anything
 * dispatches it. ShowLoadingScreen builds a black splash with a logo, and HideLoadingScreen, a
 * listener for CascadeStartupCommand_LOADING_SCREEN_READY, disposes it.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.signal.impl;
using strange.framework.api;
using strange.extensions.command.api;
using strange.extensions.command.impl;

using Slingshot;
using Slingshot.Audio;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.GoogleServices;
using Slingshot.Session;
using Slingshot.Social;
using Slingshot.Game.PushNotification;
using Slingshot.Save;
using Slingshot.Rest;
using Slingshot.Version;
using Torlador.Game;

namespace Slingshot.Game
{
    /// <summary>
    /// Its binders are filled in mapBindings. The context view must be a GameObject that carries a
    /// SlotsBootstrap component, because Start reads that component without a null check.
    /// </summary>
    public class BootstrapContext : MVCSContext
    {
        // Constraints for ordering of operations:
        // .Once() with same input will not allow:
        // 1) .To<QCommand>().Once().To<DCommand>().Once() (can't Once() the QCommand for Q input twice, but you can swap itsorder)
        // 2) .To<QCommand>().Once().InSequence().To<DCommand>().Once() (can't do Once() for Q, Once() for D with InSequence())

        // Essentially means that no command can be joined To a .Once() where the input is the same, regardless of whether the command
        // is already in the .Once() or you try to add a new .Once() with the same input.

        // Min size the HUD space could be in portrait aspect
        private const uint MAX_HEIGHT = 1600;
        /// <summary>
        /// Created and set up in injectSingletons, where it is also bound as IGame, and told to
        /// create its subsystems in executeCommands. It stays null until base.Start has run
        /// mapBindings, so the game property returns null before then.
        /// </summary>
        private Game _game;
        /// <summary>
        /// Copied from SlotsBootstrap in Start before base.Start, because injectSingletons binds
        /// BuildConfigModel to exactly this value. If it were read any later, null would be bound.
        /// </summary>
        private BuildConfigModel _configModel;
        /// <summary>
        /// Holds the splash root from ShowLoadingScreen until HideLoadingScreen disposes it and
        /// resets the field to null.
        /// </summary>
        private GameObject splashScreen;

        /// <summary>
        /// Only passes the view to the base context. Nothing is bound until Start is called.
        /// </summary>
        public BootstrapContext(MonoBehaviour view) : base(view)
        {

        }

        public Game game
        {
            get
            {
                return _game;
            }
        }
        protected override void addCoreComponents()
        {
            base.addCoreComponents();
        }

        /// <summary>
        /// The base Start is what runs mapBindings, so the config model has to be captured before
        /// it. Returning this lets callers chain the call, as IContext.Start allows.
        /// </summary>
        public override IContext Start()
        {
            // This needs to come before other inits otherwise the context may not get initialized
            GameObject root = contextView as GameObject;
            // GetComponent returns null when the view has no SlotsBootstrap, and the next line
            // would then throw.
            SlotsBootstrap bootstrapScript = root.GetComponent<SlotsBootstrap>();
            _configModel = bootstrapScript.buildConfigModel;
            base.Start();

            return this;
        }

        /// <summary>
        /// Builds a black panel the size of the viewport with a logo child, under the object named
        /// Canvas. The panel is kept in splashScreen so that HideLoadingScreen can dispose it.
        /// Neither the Canvas lookup nor DisplayGlobalContext.screenManager is checked, so both
        /// must already exist.
        /// </summary>
        public void ShowLoadingScreen()
        {
            // In development builds a timing mark named Dalvatia_Slots_Icon opens here and is
            // closed in HideLoadingScreen, so it spans the time between showing and hiding the
            // splash.
            if( BuildGlobalProperties.isDevelopment )
            {
                CheatManager.addStartTransitionTime( "Dalvatia_Slots_Icon", false );
            }

            GameObject canvas = GameObject.Find( "Canvas" );

            splashScreen = DisplayElementUtils.createEmptyGameObject( "Splash Screen", typeof( ImageElement ) );

            Image splashImage   = splashScreen.GetComponent<Image>();
            // The black fill is sized in the next line to the screen manager's viewport width and
            // height, so the panel covers the whole view.
            splashImage.color   = Color.black;
            splashImage.rectTransform.sizeDelta = new Vector2( DisplayGlobalContext.screenManager.viewportWidth, DisplayGlobalContext.screenManager.viewportHeight );

            splashScreen.transform.SetParent(canvas.transform);

            GameObject bgImage = DisplayElementUtils.createEmptyGameObject( "Splash Screen Image", typeof( ImageElement ) );
            // The ratio is computed in floating point, so the logo scales in proportion to the
            // viewport height. A viewport height of 1280 gives 0.8 and 2400 gives 1.5.
            float multiplier = DisplayGlobalContext.screenManager.viewportHeight / MAX_HEIGHT;
            Image logoImage = bgImage.GetComponent<Image>();
            // Resources.Load finds the sprite by its path under a Resources folder and returns
            // null if no asset is there.
            logoImage.sprite = Resources.Load<Sprite>("Base/initSplashLogo");
            // Both axes use the same multiplier on the sprite's preferred size, so the logo keeps
            // its aspect ratio while it scales.
            logoImage.rectTransform.sizeDelta = new Vector2( logoImage.preferredWidth * multiplier, logoImage.preferredHeight * multiplier); 

            // The logo is attached through ImageElement.addChild, not by transform parenting, so
            // it belongs to the panel that HideLoadingScreen disposes.
            splashScreen.GetComponent<ImageElement>().addChild(bgImage.GetComponent<ImageElement>());
        }

        /// <summary>
        /// Added as a listener near the end of mapBindings. The event argument is not read.
        /// ShowLoadingScreen must have run first, because splashScreen is dereferenced without a
        /// check.
        /// </summary>
        public void HideLoadingScreen( IEvent event_ )
        {
            // During a forced restart it returns before any teardown, so both the splash and the
            // splashScreen field are left as they are.
            if( BootstrapComponent.forcedRestart )
            {
                return;
            }

            if( BuildGlobalProperties.isDevelopment )
            {
                // Closes the mark opened in ShowLoadingScreen and opens Loading_Screen_Download.
                // Nothing in this class closes that second mark.
                CheatManager.addEndTransitionTime( "Dalvatia_Slots_Icon" );
                CheatManager.addStartTransitionTime( "Loading_Screen_Download", false );
            }

            // Disposes through the ImageElement instead of destroying the GameObject. Clearing the
            // field afterwards drops the reference to the disposed panel.
            splashScreen.gameObject.GetComponent<ImageElement>().Dispose( false );
            splashScreen = null;
        }

        /// @brief Called after the context is initialized but before the Core Components are instantialized.
        protected override void mapBindings()
        {
            // Runs first so that every singleton and value, IGame and BuildConfigModel included,
            // is bound before any command below can be dispatched and injected.
            injectSingletons();

            // This helper and the two below it look up the __Bootstrap object. When it is missing
            // they change nothing in the scene, but the deep-link and MTX injection bindings are
            // still made.
            setupGooglePlayGamesWebViewService();

            setupDeepLinkService();

            // Setup the Nimble Wrapper.
            // This deals with sending Achievements and Leaderboard scores to Google.
            setupNimble();

            // Get Synergy ID
            commandBinder
                .Bind( "GetSynergyId_Command")
                .To<GetSynergyIdCommand>();

            commandBinder
                .Bind( "FetchSynergyId_Command")
                .To<FetchSynergyIdCommand>();

            // mapEvents binds the GameInitEvents_AssetManager and
            // GameInitEvents_LocalizationManager steps. GameInitEvents_Complete, bound further
            // down, continues that init chain.
            mapMediators();
            mapEvents();           

            // 1) Cascade Config (CascadeConfigModel) -> build (BuildConfigModel) & feature configs (BuildFeaturesModel)
            commandBinder.Bind( "InitCascadeConfigCommand_CASCADE_CONFIG_FETCHED" ).To<RefreshSingletonsPostCascadeConfigFetchCommand>();
            // The config chain by key: GetConfigIndexCommand_Loaded runs InitCascadeConfigCommand.
            // InitCascadeConfigCommand_CASCADE_CONFIG_FETCHED and
            // InitCascadeConfigCommand_COMPLETE then start the refresh and the two-step sequence
            // below. Each step happens only if the previous command dispatches that key.
            commandBinder.Bind( "GetConfigIndexCommand_Loaded" ).To<InitCascadeConfigCommand>();

            // InSequence makes LoadCollectiblesConfigCommand wait until
            // HandleCascadeConfigLoadedProperties has finished, including any work it retains
            // itself for, instead of both starting on the same dispatch.
            commandBinder
                .Bind( "InitCascadeConfigCommand_COMPLETE" )
                .InSequence()
                .To<HandleCascadeConfigLoadedProperties>()
                .To<LoadCollectiblesConfigCommand>(); // Loads the collectibles config files

            // Commands to be fired after an updated cascade config has been loaded.
            commandBinder.Bind("BuildConfigLoaded").To<HandleCascadePropertiesLoadedCommand>();

            // Load the navigation config/static models
            commandBinder.Bind("LoadNavigationConfigCommand_START").To<LoadNavigationConfigCommand>();
            // Despite its name, this is called here in the middle of mapBindings. It binds every
            // view-to-mediator pair plus the pay-table command.
            onMediatorMapInitialized();
            // ====== Map Authenticaion Step =======

            // Cyclic dependency at the moment so using a string for command keys.
            commandBinder.Bind( "AuthEvent_BeginAuth" ).To<BeginAuthCommand>();
            // The binding is not Once, so each dispatch of AuthEvent_AUTHENTICATED runs
            // DispatchPostFirstAuthEventsCommand again.
            commandBinder.Bind( "AuthEvent_AUTHENTICATED" ).To<DispatchPostFirstAuthEventsCommand>();

            // After we have a session ID we can set up the rest client and session.
            // Tasks that require a session ID should be triggered after this session setup.
            commandBinder
                .Bind( "InitAnalyticsCommandExecuted_Once" )
                .To<InitAnalyticsCommand>()
                .Once();

            commandBinder.Bind( "TnTOAuth" ).To<TntOAuthAnonCommand>();
            commandBinder.Bind( "TnTFacebookOAuth" ).To<TntOAuthFacebookCommand>();
            commandBinder.Bind( "TnTOAuthGoogle" ).To<TntOAuthGoogleCommand>();

            commandBinder.Bind( "Authorize" ).To<AuthorizeCommand>();

            // ====== Map Bootstrap Step =======
            // The bootstrap operation runs after the session is obtained.
            commandBinder.Bind( "VersionCheckCommand_VersionCheck" ).To<VersionCheckServerCommand>();
            // Nothing here chains VersionCheckCommand_VersionCheck, GetConfiguration and
            // RequestBootstrapCommand_BOOTSTRAP together. Any order between them comes from
            // whoever dispatches those keys.
            commandBinder.Bind( "GetConfiguration" ).To<GetConfigurationServerCommand>();
            commandBinder.Bind( "RequestBootstrapCommand_BOOTSTRAP")
                .To<RequestBootstrapCommand>();

            // If the bootstrap says all is well then we get the users same data.
            commandBinder.Bind( "GetPlayerStats" ).To<RequestLoadPlayerStatsCommand>();
            // Each time the key fires, the slot-unlock achievement check runs first and the
            // collectibles achievement check runs after it.
            commandBinder.Bind( "GetPlayerStatsSuccess" )
                .InSequence()
                .To<TriggerPlayerSlotUnlockedAchievementsCommand>()
                .To<CheckCollectiblesAchievementsAfterAuthCommand>();

            // Setup save but only initialize the save request after the native frame has rendered (so that we can fix on resizes if any)
            commandBinder.Bind( "SaveChangelist" ).To<RequestSaveChangelistCommand>();
            commandBinder.Bind( "AnalyticsChange" ).To<AnalyticsChangeCommand>();
            commandBinder.Bind( "ReportError" ).To<ReportErrorCommand>();
            
            commandBinder.Bind( "Session" ).To<SessionGameServerCommand>();
            commandBinder.Bind( "SessionRefresh" ).To<RefreshSessionCommand>();

            // ====== Global HUD commands ========

            commandBinder.Bind( "toggleGlobalHudRequest" ).To<ToggleGlobalHUDCommand>();

            // ====== Store commands ========
            commandBinder.Bind( "StoreEvents_createStore" ).To<CreateStoreCommand>().Once();
            // StoreEvents_createStore above is Once: the first dispatch creates the store and the
            // binding is then dropped. Showing, refreshing and the mini store use ordinary
            // bindings that run on every dispatch.
            commandBinder.Bind( "StoreEvents_showStore" ).To<ShowStoreCommand>();
            commandBinder.Bind( "StoreEvents_refreshStore" ).To<RefreshStoreCommand>();
            commandBinder.Bind( "StoreEvents_showMiniStore" ).To<ShowMiniStoreCommand>();
            commandBinder.Bind( "StoreEvents_showConfirmation" ).To<ShowPurchaseConfirmationCommand>();
            commandBinder.Bind( "StoreEvents_showPurchaseFailed" ).To<ShowPurchaseFailedCommand>();

            // Direct Purchase
            commandBinder.Bind( "StoreEvents_DirectPurchase" ).To<DirectPurchaseCommand>();

            // ====== Collections commands ========
            commandBinder.Bind( "CollectionsEvents_openHurryUpDialog" ).To<ShowHurryUpDialogCommand>();
            commandBinder.Bind( "CollectionsEvents_collectCollectionsRequest" ).To<CollectCollectionsCommand>();

            // ====== Options dialog commands ======
            commandBinder.Bind( "OptionsEvents_toggleOptionsRequest" ).To<ShowOptionsDialogCommand>();
            commandBinder.Bind( "OptionsEvents_toggleAboutScreenRequest" ).To<ShowAboutDialogCommand>();
            // Commands bound with the convenience methods and the web view show dialog events
            commandBinder.Bind( "OptionsEvents_toggleSettingsScreenRequest" ).To<ShowSettingsDialogCommand>();
            commandBinder.Bind( "OptionsEvents_toggleSupportScreenRequest" ).To<ShowSupportDialogCommand>();
            commandBinder.Bind( "OptionsEvents_openWebViewDialog" ).To<ShowWebDialogWrapperViewCommand>();
            commandBinder.Bind( "OptionsEvents_toggleShareUsageRequest" ).To<ShowShareUsageDialogCommand>();
            commandBinder.Bind( "OptionsEvents_togglePushNotesRequest" ).To<TogglePNDialogCommand>();
            commandBinder.Bind( "OptionsEvents_EnableReturnToLobbyButton").To<EnableReturnToLobbyCommand>();

            // ====== Lapsed Player Commands ======
            commandBinder.Bind( "beginLapsedPlayerFlow" ).To<LapsedPlayerCommand>();

            // ====== Rewarding Players Commands ======
            commandBinder.Bind( "beginRewardPlayer" ).To<RewardPlayerCommand>();

            // MTX purchase command
            commandBinder.Bind( "getStoreCatalog" ).To<RestServiceCommand>();
            // Each MTX outcome key here maps to one command, except mtx_savereceiptdata, which
            // runs two.
            commandBinder.Bind( "mtx_purchasefailed" ).To<MTXPurchaseFailedCommand>();
            commandBinder.Bind( "mtx_purchasecancelled" ).To<MTXPurchaseCancelledCommand>();
            // InSequence is a property of the whole binding, so calling it after the To calls
            // still makes SerializeMTXReceiptCommand finish before MTXPurchaseCompleteCommand
            // starts.
            commandBinder.Bind( "mtx_savereceiptdata" ).To<SerializeMTXReceiptCommand>().To<MTXPurchaseCompleteCommand>().InSequence();
            commandBinder.Bind( "mtx_purchaseresume" ).To<ResumePendingTransactionCommand>();

            commandBinder.Bind("RestServiceCommandEvent_VerfiyReceipt").To<SubmitReceiptCommand>();
            commandBinder.Bind("RestServiceCommandEvent_VerifyPendingReceipt").To<SubmitPendingReceiptCommand>();

            // Send push notification
            commandBinder.Bind( "Send_PushNotification" ).To<SendPushNotificationCommand>();

            // Local Notificaition init
            commandBinder.Bind( "NotificationEvents_Init" ).To<InitLocalNotifications>();

            // Bonus Upsell
            commandBinder.Bind( "toggleBonusUpsellRequest" ).To<ShowBonusUpsellCommand>();

            // Double Down Project
            commandBinder.Bind( "CancelAutoSpinEvent_cancel" ).To<CancelAutoSpinCommand>();

            // Ride
            commandBinder.Bind( RideConfigEvents.REQUEST_RIDE_CONFIG ).To<RequestRideConfigCommand>();
            // The ride keys come from RideConfigEvents constants instead of string literals, so
            // they follow whatever values that class defines.
            commandBinder.Bind( RideConfigEvents.RIDE_TRIGGER_EVENT ).To<TriggerRideCommand>();

            // Tutorial Popups
            commandBinder.Bind( "TutorialPopupEvents_GenericTutorial" ).To<ShowTutorialPopupCommand>();
            commandBinder.Bind( "TutorialPopupEvents_MarkTutorialSeen" ).To<MarkTutorialSeenCommand>();

            // Dialogs
            commandBinder.Bind( "DialogEvent_inGameAlert" ).To<ShowInGameAlertDialogCommand>();
            // Two dialog keys share ShowInGameAlertDialogCommand, so a version-check alert is
            // handled by the same command as an in-game alert.
            commandBinder.Bind( "DialogEvent_versionCheckAlert").To<ShowInGameAlertDialogCommand>();
            commandBinder.Bind( "DialogEvent_confirmation" ).To<ShowConfirmationDialogCommand>();

            // Viral related commands
            commandBinder.Bind( "ViralEvent_Init" ).To<InitViralCommand>();
            commandBinder.Bind( "ViralEvent_ShowLikeOnFacebookDialog" ).To<ShowLikeOnFacebookDialogCommand>();
            commandBinder.Bind( "ViralEvent_ShowFeedbackDialog" ).To<ShowFeedbackDialogCommand>();

            // Debug play cheat
            // This command also requires the class ShowInGameAlertDialogCommand, be bound, but
            // that gets set up by the time this cheat button needs to be used.
            if( BuildGlobalProperties.isDevelopment )
            {
                // Bound and dispatched at once while mapBindings is still running, so
                // InitCheatCommand executes before any of the bindings that follow exist.
                commandBinder.Bind( "debugInitCheat" ).To<InitCheatCommand>();
                dispatcher.Dispatch( "debugInitCheat" );
            }

            commandBinder.Bind( "ViralEvent_ShowRateThisAppDialog" ).To<ShowRateThisAppDialogCommand>();
            commandBinder.Bind( "ViralEvent_OpenAppStore" ).To<OpenAppStoreCommand>();
            commandBinder.Bind( "ViralEvent_OpenFacebookFanPage" ).To<OpenFacebookFanPageCommand>();
            commandBinder.Bind( "ViralEvent_OpenTwitterFanPage" ).To<OpenTwitterFanPageCommand>();
            
            commandBinder.Bind( "ViralEvent_SaveUserRatingChange" ).To<SaveUserRatingChangeCommand>();
            commandBinder.Bind( "ViralEvent_SaveFanPageSettings" ).To<SaveFanPageSettingsCommand>();
            
            // The key and the command have different names: dispatching
            // ScreenTransitionWithDialogCommand runs FreeSpinTransitionBackCommand.
            commandBinder.Bind( "ScreenTransitionWithDialogCommand" ).To<FreeSpinTransitionBackCommand>();

            mapConfigIndexCommand();

            // Version Check Commands
            commandBinder.Bind( "VersionEvents_VersionCheck" ).To<VersionCheckCommand>();

            // Download Queue commands
            commandBinder.Bind( "SlotsDownloadingQueue_Start" ).To<SlotsDownloadingQueueCommand>();

            // Tournaments
            // Tournament setup should run after the bootstrap request is completed. Due to the request running in multiple responses/failures timings, we ask it to
            // run in the completed event as it is parallelized.
            // Tournament setup command populates the tournament model we need.
            commandBinder.Bind( "RequestBootstrapCommand_COMPLETE" ).InSequence().To<TournamentsSetupCommand>().To<JackpotsSetupCommand>() ;

            // Playhaven Commands
            commandBinder.Bind( "event_playhaven_init" ).To<PlayHavenInitCommand>();
            // PlayHaven init, placement display and IAP tracking each have their own key. The
            // resume hook PlayHavenOnResumeCommand is bound with the pause and resume events
            // instead.
            commandBinder.Bind( "event_playhaven_show_placement" ).To<PlayHavenDisplayContentCommand>();
            commandBinder.Bind( "event_playhaven_iap_tracking" ).To<PlayhavenIAPTrackingCommand>();
            
            commandBinder.Bind( "DFSViewEvents_OPEN" ).To<DFSOpenCommand>();
            // The map helpers from here on only add bindings and dispatch nothing, so their order
            // does not matter. The exception is mapNativeDialog, which depends on whether
            // DisplayGlobalContext is set up at this point.
            mapGamePauseResumeEvents();

            mapLobbyEvents();
            mapProgressionEvents();
            mapSlotEvents();
            mapGambleModeEvents();
            mapNativeDialog();

            // DLC index parsing / diffing
            mapDlcIndexCommand();

            // Age Gate
            mapAgeGateEvents();

            // Do any promotions related setup here
            mapPromotionsEvents();

            // After a successful save, the active tournament refresh runs first and the active
            // jackpot refresh runs after it.
            commandBinder
                .Bind("SaveResponseEvent_SAVE_RESPONSE_SAVE_SUCCESSFUL")
                .InSequence()
                .To<PerformActiveTournamentRefreshOnSaveSuccessCommand>()
                .To<PerformActiveJackpotRefreshOnSaveSuccessCommand>();

            mapBonusModeEvents();
            mapBoostersEvents();

            // Makes the global ScreenManager that ShowLoadingScreen reads available for injection.
            // It is bound this late, so commands dispatched earlier in mapBindings, such as
            // debugInitCheat, could not receive it by injection.
            injectionBinder.Bind<ScreenManager>().ToValue( DisplayGlobalContext.screenManager );

            commandBinder.Bind("InitGameAudioCommand_configLoaded").To<LoadOptionsConfigCommand>();
            // The start-up chain by key: GameInitEvents_Complete runs InitCascadeScreensCommand,
            // InitCascadeScreensCommand_COMPLETE runs CascadeStartupCommand, and
            // CascadeStartupCommand_COMPLETE runs GoHomeCommand. The splash is removed on
            // CascadeStartupCommand_LOADING_SCREEN_READY.
            commandBinder.Bind("GameInitEvents_Complete").To<InitCascadeScreensCommand>();

            // A plain listener rather than a command binding, so HideLoadingScreen runs on this
            // context and can reach the splashScreen field.
            dispatcher.AddListener("CascadeStartupCommand_LOADING_SCREEN_READY", HideLoadingScreen);

            commandBinder.Bind("InitCascadeScreensCommand_COMPLETE").To<CascadeStartupCommand>();

            commandBinder.Bind( "CascadeStartupCommand_COMPLETE" ).To<GoHomeCommand>();

            commandBinder.Bind( "CreateLink" ).To<CreateLinkCommand>();
            commandBinder.Bind( "CreateTntLink" ).To<CreateTntLinkCommand>();
            commandBinder.Bind( "GetLink" ).To<GetLinkCommand>();
            commandBinder.Bind( "GetTntLink" ).To<GetTntLinkCommand>();

            // Google Setup Command
            commandBinder.Bind( "GoogleSetupCommand" ).To<GoogleGamesSetupCommand>();
            commandBinder.Bind( "GetGoogleAuthToken" ).To<GetGoogleAuthTokenCommand>();
            
            commandBinder.Bind( "Check_Network_Mode" ).To<NetworkModeCheckCommand>();
            
            // Last thing we should do is trigger everything and lobby loads
            commandBinder.Bind( "GoHomeAfterGetPlayerStatsSuccess" ).To<GoHomeAfterGetPlayerStatsSuccessCommand>();

            mapVideoAdServiceEvents();
            mapDalvatiaSafeEvents();
            mapIPNEvents();

            // The back-button key is bound only on Android and Kindle builds. On any other
            // platform, dispatching it runs nothing.
            if ( BuildGlobalProperties.isAndroid || BuildGlobalProperties.isKindle )
            {
                commandBinder.Bind( "GameEvent_BACK_BUTTON" ).To<AndroidBackButtonPressedCommand>();
            }

            // Execute the commands to initialize necessary functions
            executeCommands();
        }

        /// <summary>
        /// Pause flushes save data and, except on Kindle, achievements. Resume and focus gain both
        /// run CheckSessionCommand, so either event triggers a session check.
        /// </summary>
        private void mapGamePauseResumeEvents()
        {
            // The binding is kept in a variable so a second command can be added to the same key
            // when a condition holds. Without InSequence, both commands start on the same
            // dispatch.
            var bindingForPause = commandBinder.Bind("GameEvents_PAUSED").To<FlushSaveCommand>();

            if (!BuildGlobalProperties.isKindle)
            {
                bindingForPause.To<FlushAchievementsCommand>();
            }

            commandBinder.Bind("GameEvent_APPLICATION_FOCUS_GAINED").To<CheckSessionCommand>();

            // On resume the session check runs first, and the PlayHaven and MTX resume steps wait
            // for it, in that order.
            commandBinder.Bind("GameEvents_RESUMED")
                .InSequence()
                .To<CheckSessionCommand>()
                .To<PlayHavenOnResumeCommand>()
                .To<MTXResumeCommand>();
		}

        /// <summary>
        /// Binds three transition triggers plus the bonus change commands. The two free-spin change
        /// keys come from each command's EVENT constant, and a fourth trigger,
        /// BonusModeTransitionEvent_TriggerGamble, is bound in mapGambleModeEvents.
        /// </summary>
        private void mapBonusModeEvents()
        {
            commandBinder.Bind( "BonusModeTransitionEvent_TriggerRainMoney" ).To<RainMoneyTransitionCommand>();
            commandBinder.Bind( "BonusModeTransitionEvent_TriggerATWPicker" ).To<ATWPickerTransitionCommand>();
            commandBinder.Bind( "BonusModeTransitionEvent_TriggerFreeSpin" ).To<FreeSpinTransitionCommand>();
            commandBinder.Bind( "SendEnterBonusModeChangeCommand" ).To<SendEnterBonusModeChangeCommand>();
            commandBinder.Bind( "SendExitBonusModeChangeCommand" ).To<SendExitBonusModeChangeCommand>();
            commandBinder.Bind( "SendPickerBonusPickChangeCommand" ).To<SendPickerBonusPickChangeCommand>();
            commandBinder.Bind( SendFreeSpinBonusSpinChangeCommand.EVENT ).To<SendFreeSpinBonusSpinChangeCommand>();
            commandBinder.Bind( SendFreeSpinDiceRollChangeCommand.EVENT ).To<SendFreeSpinDiceRollChangeCommand>();

            commandBinder.Bind( "ClearBonusModeStateCommand" ).To<ClearBonusModeStateCommand>();
        }

        private void mapDalvatiaSafeEvents()
        {
            commandBinder.Bind( "RestServiceCommandEvent_GetSafeConfig" ).To<RequestMSafeConfigCommand>();
            commandBinder.Bind( "MSafeEvents_SafeServiceSetup" ).To<MSafeSetupCommand>();
        }
        private void mapIPNEvents()
        {
            commandBinder.Bind( "RestServiceCommandEvent_GetIPNConfig" ).To<RequestIPNConfigCommand>();
        }

        /// <summary>
        /// VideoAdServiceEventsSetup is Once, so SuperSonicSetupCommand runs on the first dispatch
        /// only. Development builds also bind a debug key that runs the same reward command as
        /// VideoAdEventsAdRewarded.
        /// </summary>
        private void mapVideoAdServiceEvents()
        {
            commandBinder.Bind( "VideoAdServiceEventsSetup" ).To<SuperSonicSetupCommand>().Once();
            commandBinder.Bind( "VideoAdEventsShowAd" ).To<ShowRewardVideoAdCommand>();
            commandBinder.Bind( "VideoAdConfirmationPopupEvent" ).To<ShowVideoAdConfirmationPopupCommand>();
            commandBinder.Bind( "VideoAdEventsAdRewarded" ).To<VideoAdRewardUserCommand>();
            commandBinder.Bind( "VideoAdNotAvailablePopupEvent" ).To<ShowNoVideoAdPopupCommand>();

            if(BuildGlobalProperties.isDevelopment)
            {
                commandBinder.Bind( "debugShowVideoAdRewardPopup" ).To<VideoAdRewardUserCommand>();
            }
        }

        /// <summary>
        /// ToSingleton entries are built by the injector on first request and then shared, while
        /// ToValue entries hand over an instance that already exists. The localization command is
        /// dispatched partway through, so only the bindings above that dispatch exist when it runs.
        /// </summary>
        protected void injectSingletons()
        {
            // The game is created and set up with this context before it is bound, so anything
            // that injects IGame gets an instance that is already set up.
            _game = new Game(new Point(512f, 384f), new Point(0.5f, 0.5f));
            _game.setup( this );

            injectionBinder.Bind<IGame>().ToValue( _game );
            injectionBinder.Bind<TntId>().ToSingleton();
            injectionBinder.Bind<DeviceIdService>().ToSingleton();

            injectionBinder.Bind<KillSwitchService>().ToSingleton();

            injectionBinder.Bind<ErrorHandlingService>().ToSingleton();
            injectionBinder.Bind<ErrorReportingService>().ToSingleton();
            injectionBinder.Bind<NetworkCheckManager>().ToSingleton();
            injectionBinder.Bind<LoadingWatchdog>().ToSingleton();

            injectionBinder.Bind<NetworkModeCheckCommand>().ToSingleton();

            // Bind ActionsQueueManager
            injectionBinder.Bind<ActionsQueueManager>().ToSingleton();

            // Chooses the alert dialog implementation: the native service normally, the editor one
            // when isRunningOnEmulator is set. Both are bound to the same interface, so the
            // commands that use it do not need to know which one they get.
            if ( !BuildGlobalProperties.isRunningOnEmulator )
            {
                injectionBinder.Bind<IAlertDialogService>().To<NativeAlertDialogService>().ToSingleton();
            }else{
                injectionBinder.Bind<IAlertDialogService>().To<EditorAlertDialogService>().ToSingleton();
            }

            // Bound to an instance created now, rather than built by the injector on first
            // request.
            injectionBinder.Bind<CascadeFilePaths>().ToValue( new CascadeFilePaths() );

            injectionBinder.Bind<ConfigService>().To<ProtobufConfigService>().ToSingleton();

            // Cascade class map
            injectionBinder.Bind<Slingshot.Core.ClassMap>().ToSingleton();

            // Cascade Play And Save Models
            injectionBinder.Bind<PendingReceiptsModel>().ToSingleton();

            // Bind language localisation
            commandBinder.Bind( "DispatchLocalizationCommand" ).To<InjectLocalizationCommand>().Once();
            // Runs immediately, in the middle of the singleton list. IMachineModeEvaluator,
            // ILocalNotification and every binding after this line do not exist yet when
            // InjectLocalizationCommand executes, and the Once binding is gone afterwards.
            dispatcher.Dispatch( "DispatchLocalizationCommand" );

            // Inject the IMachineModeEvaluator
            injectIMachineModeEvaluator();

            // injected ILocalNotification
            injectILocalNotification();


            // @note: service injections
            // Depends on: Action Queue commands trigger when the app loses or regains focus
            injectionBinder.Bind<LocalNotificationModel>().ToSingleton();
            injectionBinder.Bind<LocalNotificationManager>().ToSingleton();
            injectionBinder.Bind<LobbyConfigModel>().ToSingleton();
            injectionBinder.Bind<LobbyStateModel>().ToSingleton();
            injectionBinder.Bind<MachineModeModel>().ToSingleton();
            injectionBinder.Bind<AnonAuthSecret>().ToSingleton();
            injectionBinder.Bind<SessionTokenPersistence>().ToSingleton();
            injectionBinder.Bind<AuthPersistentExternalLoginFlags>().ToSingleton();
            injectionBinder.Bind<AuthService>().ToSingleton();
            injectionBinder.Bind<AndroidAdvertisingId>().ToSingleton();
            injectionBinder.Bind<SaveService>().ToSingleton();
            injectionBinder.Bind<SaveDeltaHelper>().ToSingleton();
            injectionBinder.Bind<BasePlayerModel>().ToSingleton();
            injectionBinder.Bind<PlayerStatsModel>().ToSingleton();
            injectionBinder.Bind<PromotionsModel>().ToSingleton();
            // Binds the instance captured in Start. If Start had not set _configModel first, null
            // would be bound here.
            injectionBinder.Bind<BuildConfigModel>().ToValue( _configModel );
            injectionBinder.Bind<CascadeConfigModel>().ToSingleton();

            //Since we use the ClassMap in injectSingletons method, we have to Bind the ClassMap & CascadeConfig earlier
            
            injectionBinder.Bind<BonusUpsellModel>().ToSingleton();
            injectionBinder.Bind<CollectionsModel>().ToSingleton();
            injectionBinder.Bind<SuiteProgressModel>().ToSingleton();
            injectionBinder.Bind<StoreModel>().ToSingleton();
            injectionBinder.Bind<GameServerCommandQueue>().ToSingleton();
            injectionBinder.Bind<RideModel>().ToSingleton();
            injectionBinder.Bind<PushService>().ToSingleton();
            injectionBinder.Bind<AnalyticsService>().ToSingleton();
            injectionBinder.Bind<AnalyticsPageRequestService>().ToSingleton();
            injectionBinder.Bind<GambleModel>().ToSingleton();
                     
            injectionBinder.Bind<AgeGateModel>().ToSingleton();
            injectionBinder.Bind<AgeGateDialogFactory>().ToSingleton(); // Responsible for returning the proper view for the current age gate popup type.

            injectionBinder.Bind<ViralModel>().ToSingleton();

            injectionBinder.Bind<VersionModel>().ToSingleton();
            
            injectionBinder.Bind<FirstTimeConfigModel>().ToSingleton();
            injectionBinder.Bind<OptionsModel>().ToSingleton();
            injectionBinder.Bind<SlotsDownloadingQueue>().ToSingleton();

            injectionBinder.Bind<SessionConflictHandler>().ToSingleton();

            // Platform details
            injectionBinder.Bind<DevicePlatformService>().ToSingleton();

            // Synery ID
            injectionBinder.Bind<SynergyIdentity>().ToSingleton();

            // Boosters
            injectionBinder.Bind<BoostersModel>().ToSingleton();

            // Quest
            injectionBinder.Bind<QuestsConditionsModel>().ToSingleton();

            // Gatcha
            injectionBinder.Bind<GatchaPackUnpackManager>().ToSingleton();
            injectionBinder.Bind<GatchaPackPurchaseService>().ToSingleton();

            // MSafe
            injectionBinder.Bind<MSafeModel>().ToSingleton();

            // CheatCallbacks is bound only in development builds, which matches the
            // development-only cheat command in mapBindings.
            if( BuildGlobalProperties.isDevelopment )
            {
                injectionBinder.Bind<CheatCallbacks>().ToSingleton();
            }

            // Playhaven
            injectionBinder.Bind<PlayhavenModel>().ToSingleton();
            injectionBinder.Bind<PlayHavenDisplayContentManager>().ToSingleton();

            // Jackpot
            injectionBinder.Bind<JackpotsModel>().ToSingleton();
            injectionBinder.Bind<JackpotManager>().ToSingleton();

            // Player tournament
            injectionBinder.Bind<PlayerTournamentModel>().ToSingleton();
            injectionBinder.Bind<PlayerTournamentHistoryModel>().ToSingleton();

            // Playhaven service
            injectionBinder.Bind<PlayHavenQueueService>().ToSingleton();

            // Video Rewards Model
            injectionBinder.Bind<VideoRewardsModel>().ToSingleton();

            // MSafe
            injectionBinder.Bind<MSafeService>().ToSingleton();
        }

        /// <summary>
        /// Maps MainRootView to ScreenNavigationMediator. It runs before onMediatorMapInitialized
        /// adds the rest of the view mappings.
        /// </summary>
        protected void mapMediators()
        {
            mediationBinder.Bind<MainRootView>().To<ScreenNavigationMediator>();
        }

        /// <summary>
        /// Only binds early init and audio keys. Nothing is dispatched here, so those commands wait
        /// until something dispatches GameInitEvents_AssetManager or InitGameAudioCommand_START.
        /// </summary>
        protected void mapEvents()
        {
            commandBinder.Bind("GameInitEvents_AssetManager").To<InitLocalizationFromAssetPackCommand>();
            commandBinder.Bind("GameInitEvents_LocalizationManager").To<DispatchGameInitializedCommand>();

            commandBinder.Bind("InitGameAudioCommand_START").To<InitGameAudioCommand>();
            mapShowErrorDialogCommand();
        }

        /// <summary>
        /// Called last in mapBindings because it dispatches keys that rely on the bindings above.
        /// In particular, BuildConfigLoaded at the end needs HandleCascadePropertiesLoadedCommand
        /// to be bound. Each Once binding here is used for a single immediate dispatch and then
        /// removed, so these setup commands cannot be re-run by dispatching the same key later.
        /// </summary>
        protected void executeCommands()
        {
            // Subsystems are created after every singleton is bound and before any of the setup
            // commands below run.
            _game.createSubSystems();

            // Inform Display Tree's state at the Game level
            if( DisplayGlobalContext.isSetup() )
            {
                commandBinder.Bind("initDisplayTreeCommand").To<InitDisplayTreeCommand>().Once();
                dispatcher.Dispatch( "initDisplayTreeCommand" );
                commandBinder.Bind("initScreenNavigationContextCommand").To<InitScreenNavigationContextCommand>();
                dispatcher.Dispatch("initScreenNavigationContextCommand");
            }

            // Class map, collectibles, login and Facebook setup start in this order. Each finishes
            // before the next unless its command retains itself for asynchronous work.
            commandBinder.Bind("InitCascadeClassMap").To<InitCascadeClassMap>().Once();
            dispatcher.Dispatch("InitCascadeClassMap");
            
            // Load collectibles config
            commandBinder.Bind("CollectiblesSetupCommand").To<CollectiblesSetupCommand>().Once();
            dispatcher.Dispatch("CollectiblesSetupCommand");

            commandBinder.Bind("LoginSetupCommand").To<LoginSetupCommand>().Once();
            dispatcher.Dispatch("LoginSetupCommand");

            // Fetch Facebook login data
            commandBinder.Bind("FacebookSetupCommand").To<FacebookSetupCommand>().Once();
            dispatcher.Dispatch("FacebookSetupCommand");

            // This initiates the authentication chain command sequence.
            dispatcher.Dispatch( "BuildConfigLoaded" );
        }

        /// <summary>
        /// GameObject.Find returns null when no active object has that name, and in that case no
        /// GPGSWebViewListener is added.
        /// </summary>
        protected void setupGooglePlayGamesWebViewService()
        {
            // Add a background object to listen for web view audio events
            GameObject background = GameObject.Find( "__Bootstrap" );
            if( background != null )
            {
                background.AddComponent<GPGSWebViewListener>();
            }
        }

        /// <summary>
        /// DeepLinkService and the deep-link keys are bound before the launcher gets the dispatcher
        /// and is asked to dispatch. Anything it dispatches during DispatchLaunch therefore already
        /// finds those bindings.
        /// </summary>
        protected void setupDeepLinkService()
        {
            injectionBinder.Bind<DeepLinkService>().ToSingleton();
            
            // Map deeplink events
            mapDeepLinkEvents();

            GameObject background = GameObject.Find( "__Bootstrap" );
            if( background != null )
            {
                DispatchDeepLinkLaunch deepLinkLauncher = background.AddComponent<DispatchDeepLinkLaunch>();
                
                deepLinkLauncher.setDispatcher(dispatcher);
                deepLinkLauncher.DispatchLaunch();
            }
        }
        
        /// <summary>
        /// MTXService is bound whether or not __Bootstrap exists. NimbleManager is added and given
        /// the dispatcher only when it does, and unlike the deep-link launcher nothing is
        /// dispatched here.
        /// </summary>
        protected void setupNimble()
        {
            injectionBinder.Bind<MTXService>().ToSingleton();

            GameObject background = GameObject.Find( "__Bootstrap" );
            if( background != null )
            {
                NimbleManager nimbleObject = background.AddComponent<NimbleManager>();
                
                nimbleObject.setDispatcher(dispatcher);
            }
        }
        
        protected void mapShowErrorDialogCommand()
        {
            if( BuildGlobalProperties.isDevelopment )
            {
            }
        }

        private void mapDeepLinkEvents()
        {
            commandBinder.Bind("DeepLinkEvents_EnableDeepLink").To<EnableDeepLinkCommand>();
            commandBinder.Bind("DeepLinkEvents_LaunchDeepLink").To<DeepLinkLaunchCommand>();
        }

        /// <summary>
        /// This key starts the config index fetch. The matching GetConfigIndexCommand_Loaded key is
        /// bound earlier in mapBindings to InitCascadeConfigCommand.
        /// </summary>
        protected void mapConfigIndexCommand()
        {
            commandBinder.Bind("GetConfigIndexCommand").To<GetConfigIndexCommand>();
        }

        private void mapProgressionEvents()
        {
            commandBinder.Bind("ProgressionEvent_LeveledUp").To<LevelUpProgressionCommand>();
            commandBinder.Bind("ProgressionEvent_ShowLevelUpDialog").To<ShowLevelUpDialogCommand>();
            commandBinder.Bind("ProgressionEvent_ShowNewSlotDialog").To<LevelUpCheckNewSlotCommand>();
            commandBinder.Bind("ProgressionEvent_SendLevelUpChange").To<SendLevelUpChangeCommand>();
            commandBinder.Bind("ProgressionEvent_XPEarned").To<XpEarnedCommand>();
        }

        protected void mapDlcIndexCommand()
        {
            commandBinder.Bind("DlcIndex").To<GetDlcIndexCommand>();
            commandBinder.Bind("DlcVersion").To<CheckDlcVersionCommand>();
        }

        /// <summary>
        /// The gamble trigger sits here with the gamble change key, apart from the three other
        /// transition triggers in mapBonusModeEvents.
        /// </summary>
        private void mapGambleModeEvents()
        {
            commandBinder.Bind("BonusModeTransitionEvent_TriggerGamble").To<LoadGambleModeCommand>();
            commandBinder.Bind("SendGambleChangeCommand").To<SendGambleChangeCommand>();
        }

        private void mapLobbyEvents()
        {
            commandBinder.Bind( "RestServiceCommandEvent_GetLobby" ).To<GetLobbyConfigCommand>();
            commandBinder.Bind( "LobbyEvents_SelectedSlot" ).To<LobbySlotSelectedCommand>();
            commandBinder.Bind( "LobbyEvents_CommonDialogEvent" ).To<SlotCommonDialogPopUpCommand>();
            commandBinder.Bind( "LobbyEvents_ProcessLobbyFriends" ).To<ProcessLobbyFriendsCommand>();
        }

        private void mapSlotEvents()
        {
            commandBinder.Bind("SlotEvents_CheckForUnlocks").To<CheckForSlotUnlocksCommand>();
            commandBinder.Bind( "SlotEvents_SlotUnlock" ).To<SlotUnlockCommand>();
            commandBinder.Bind( "SlotEvents_SendSpinChange" ).To<SendSpinChangeCommand>();
            commandBinder.Bind( "SlotEvents_SuiteUnlock" ).To<SuiteUnlockCommand>();
        }

        /// <summary>
        /// DialogEvent_nativeAlert is bound only when the display context is set up, the same
        /// condition executeCommands checks. Otherwise the key runs nothing.
        /// </summary>
        private void mapNativeDialog()
        {
            // Native Android Dialog Events
            if( DisplayGlobalContext.isSetup() )
            {
                commandBinder.Bind( "DialogEvent_nativeAlert" ).To<ShowNativeAlertDialogCommand>();
            }
        }

        /// <summary>
        /// Five keys, including AgetGateEvents_ShowAgeFailRecurring, all run AgeGatePopupCommand.
        /// The bindings carry no popup type, so any difference between them has to come from the
        /// dispatched event.
        /// </summary>
        protected void mapAgeGateEvents()
        {
            commandBinder.Bind("AgeGateEvents_ShowAgeGate").To<AgeGatePopupCommand>(); // Age gate
            commandBinder.Bind("AgeGateEvents_ShowAgeFail").To<AgeGatePopupCommand>(); // Age gate but failed
            commandBinder.Bind("AgeGateEvents_ShowAgeDecline").To<AgeGatePopupCommand>(); // Age gate but declined
            commandBinder.Bind("AgeGateEvents_ShowAgeReturn").To<AgeGatePopupCommand>();    //Age gate return popup
            commandBinder.Bind("AgetGateEvents_ShowAgeFailRecurring").To<AgeGatePopupCommand>();
        }

        private void mapWWCEEvents()
        {

        }

        /// <summary>
        /// Booster and gatcha-pack keys. The gatcha unpack manager and purchase service that go
        /// with them are bound as singletons in injectSingletons.
        /// </summary>
        private void mapBoostersEvents()
        {
            commandBinder.Bind("RequestBoostersConfigCommand").To<RequestBoostersConfigCommand>();
            commandBinder.Bind("RequestBoostersPackResultCommand").To<RequestBoostersPackResultCommand>();
            commandBinder.Bind("ShowBoosterPackOpeningCommand_show").To<ShowBoosterPackOpeningCommand>();
            commandBinder.Bind("UnclaimedGatchaPackUnpackCommand").To<RequestUnclaimedGatchaPackUnpackCommand>();
            commandBinder.Bind("UNPACK_GATCHA_PACKS").To<UnpackUnclaimedGatchaPacksCommand>();
            commandBinder.Bind("PURCHASE_GATCHA_PACK").To<RequestGatchaPackPurchaseCommand>();
        }

        private void mapPromotionsEvents()
        {
            commandBinder.Bind("RequestPromotionsConfigCommand").To<RequestPromotionsConfigCommand>();
        }

        /// <summary>
        /// Binds each view type to its mediator, so a mediator is created when a view of that type
        /// registers with the context. The pay-table show command is the only command this method
        /// binds, and the choice of MachineModeView mediator is made in mapSlotModeViews.
        /// </summary>
        private void onMediatorMapInitialized()
        {
            mediationBinder.BindView<LobbyHUDView>().To<LobbyHUDMediator>();
            mediationBinder.BindView<LobbyLayoutView>().To<LobbyMediator>();
            mediationBinder.BindView<LobbyContainerView>().To<LobbyContainerMediator>();
            mediationBinder.BindView<LobbyContentView>().To<LobbyContentMediator>();
            mediationBinder.BindView<SlotContainerView>().To<SlotContainerMediator>();
            mediationBinder.BindView<SlotIconView>().To<SlotIconMediator>();
            mediationBinder.BindView<DailyFreeSpinSlotIconView>().To<DailyFreeSpinSlotIconMediator>();

            mapSlotModeViews();
            mapRainingMoneyBonusMediator();
            mediationBinder.BindView<ATWPickerView>().To<ATWPickerMediator>();
            mediationBinder.BindView<TopHUDView>().To<TopHUDMediator>();
            mediationBinder.BindView<SlotMachineLoadingView>().To<SlotMachineLoadingMediator>();
            mediationBinder.BindView<PurchaseInProgressDialogView>().To<PurchaseInProgressDialogMediator>();

            // Store
            mediationBinder.BindView<StoreView>().To<StoreMediator>();
            mediationBinder.BindView<MiniStoreView>().To<MiniStoreMediator>();
            mediationBinder.BindView<DirectPurchasePopupView>().To<DirectPurchasePopupMediator>();
            mediationBinder.BindView<RewardPopupView>().To<RewardPopupMediator>();

            mediationBinder.BindView<VideoAdConfirmationPopup>().To<VideoAdConfirmationPopupMediator>();
            mediationBinder.BindView<NoVideoAdAvailablePopup>().To<NoVideoAdAvailablePopupMediator>();
            mediationBinder.BindView<VideoAdRewardPopupView>().To<VideoAdRewardPopupMediator>();

            // Collections
            mediationBinder.BindView<CollectionsHudButtonView>().To<CollectionsHudButtonMediator>();
            mediationBinder.BindView<CollectiblesView>().To<CollectiblesMediator>();

            // Bonus Upsell
            mediationBinder.BindView<BonusUpsellView>().To<BonusUpsellMediator>();

            // Dialogs
            mediationBinder.BindView<HurryUpDialogView>().To<HurryUpMediator>();
            mediationBinder.BindView<InGameAlertDialogView>().To<InGameAlertDialogMediator>();
            mediationBinder.BindView<VersionCheckErrorDialogView>().To<VersionCheckErrorDialogMediator>();
            mediationBinder.BindView<ConfirmationPopupDialogView>().To<ConfirmationPopupDialogMediator>();

            // Menus/Options Dialogs
            mediationBinder.BindView<GambleView>().To<GambleMediator>();
            mediationBinder.BindView<LevelUpDialogView>().To<LevelUpDialogMediator>();
            mediationBinder.BindView<LevelUpNewSlotDialogView>().To<LevelUpNewSlotMediator>();
            mediationBinder.BindView<SlotDownloadDialogView>().To<SlotDownloadDialogMediator>();
            mediationBinder.BindView<SlotLockedDialogView>().To<SlotLockedDialogMediator>();
            mediationBinder.BindView<SlotWelcomeDialogView>().To<SlotWelcomeDialogMediator>();

            // Options Dialog
            mediationBinder.BindView<OptionsDialogView>().To<OptionsDialogMediator>();
            mediationBinder.BindView<AboutDialogView>().To<AboutDialogMediator>();
            mediationBinder.BindView<WebDialogWrapperView>().To<WebDialogWrapperMediator>();
            mediationBinder.BindView<SettingsDialogView>().To<SettingsDialogMediator>();
            mediationBinder.BindView<SupportDialogView>().To<SupportDialogMediator>();

            // Viral Dialogs
            mediationBinder.BindView<RateThisAppDialogView>().To<RateThisAppDialogMediator>();
            mediationBinder.BindView<FeedbackDialogView>().To<FeedbackDialogMediator>();
            mediationBinder.BindView<LikeOnFacebookDialogView>().To<LikeOnFacebookDialogMediator>();
            mediationBinder.BindView<ShareUsageDialogView>().To<ShareUsageDialogMediator>();
            mediationBinder.BindView<TogglePNDialogView>().To<TogglePNDialogMediator>();

            // Tutorials
            mediationBinder.BindView<GenericTutorialView>().To<GenericTutorialMediator>();
            mediationBinder.BindView<TutorialView>().To<TutorialMediator>();

            // Variable free spins popup
            mediationBinder.BindView<VariableFreeSpinIntroPopup>().To<VariableFreeSpinIntroMediator>();

            // Pay Tables
            mediationBinder.BindView<PayTableView>().To<PayTableMediator>();

            // A command binding placed among the view mappings, keyed by
            // PayTableContextEvents.SHOW_PAY_TABLE.
            commandBinder.Bind( PayTableContextEvents.SHOW_PAY_TABLE ).To<PayTableShowViewCommand>();

            // Age Gate Popups
            mediationBinder.BindView<AgeGatePopupView>().To<AgeGatePopupMediator>();
            mediationBinder.BindView<SimpleGatePopupView>().To<SimpleGatePopupMediator>();
            mediationBinder.BindView<AgeGateDeclinePopupView>().To<AgeGateDeclinePopupMediator>();
            mediationBinder.BindView<AgeGateFailRecurringPopupView>().To<AgeGateFailRecurringPopupMediator>();

            // World Wide Casino Expeiration dialog
            mediationBinder.BindView<DoYouLikeMeDialogView>().To<DoYouLikeMeDialogMediator>();

            // Purchase Flow popups
            mediationBinder.BindView<PurchaseConfirmationDialogView>().To<PurchaseConfirmationDialogMediator>();
            mediationBinder.BindView<PurchaseFailedDialogView>().To<PurchaseFailedDialogMediator>();
            
            // Loading
            mediationBinder.BindView<LoadingScreenContentView>().To<LoadingScreenContentMediator>();

            // Google Games Options
            mediationBinder.BindView<GoogleOptionsDialogView>().To<GoogleOptionsDialogMediator>();

            // Boosters
            mediationBinder.BindView<BoosterPackOpeningView>().To<BoosterPackOpeningMediator>();
            mediationBinder.BindView<MSafeView>().To<MSafeViewMediator>();

            // Tournament
            mapTournamentViews();
            mapJackpotViews();
            mapQuestsViews();
            mapDailyFreeSpinViews();
        }

        private void mapTournamentViews()
        {
            mediationBinder.BindView<TournamentsView>().To<TournamentsMediator>();
            mediationBinder.BindView<TournamentsPageListView>().To<TournamentsPageListMediator>();
            mediationBinder.BindView<TournamentsPageHistoryView>().To<TournamentsPageHistoryMediator>();
            mediationBinder.BindView<TournamentsHUDView>().To<TournamentsHUDMediator>();
            mediationBinder.BindView<TournamentEndedDialogView>().To<TournamentEndedMediator>();
            mediationBinder.BindView<TournamentWinDialogView>().To<TournamentWinMediator>();
            mediationBinder.BindView<TournamentsPageHistoryEntryView>().To<TournamentsPageHistoryEntryMediator>();
        }

        private void mapJackpotViews()
        {
            mediationBinder.BindView<JackpotIntroPopupView>().To<JackpotIntroPopupMediator>();
            mediationBinder.BindView<JackpotEndedDialogView>().To<JackpotEndedMediator>();
        }

        private void mapQuestsViews() {
            mediationBinder.BindView<QuestCompletedDialogView>().To<QuestCompletedDialogMediator>();
            mediationBinder.BindView<QuestFailedDialogView>().To<QuestFailedDialogMediator>();
            mediationBinder.BindView<QuestNarrativeDialogView>().To<QuestNarrativeDialogMediator>();
            mediationBinder.BindView<QuestAcceptedDialogView>().To<QuestAcceptedDialogMediator>();
        }

        private void mapDailyFreeSpinViews()
        {
            mediationBinder.BindView< DailyFreeSpinView >().To< DailyFreeSpinMediator >();
        }

        protected void mapRainingMoneyBonusMediator()
        {
            mediationBinder.BindView<RainingMoneyBonusView>().To<RainingMoneyBonusMediator>();
        }

        /// <summary>
        /// Both branches bind the same view type, so each build uses exactly one mediator class for
        /// MachineModeView, the debug one in development builds.
        /// </summary>
        protected void mapSlotModeViews() 
        {
            if (!BuildGlobalProperties.isDevelopment)
            {
                mediationBinder.BindView<MachineModeView>().To<BasicSlotModeMediator>();
            }
            else
            {
                mediationBinder.BindView<MachineModeView>().To<DebugBasicSlotModeMediator>();
            }
        }

        /// <summary>
        /// Same development/release split as mapSlotModeViews. The evaluator is a singleton shared
        /// by everything that injects IMachineModeEvaluator, and this method is called from
        /// injectSingletons after the localization dispatch.
        /// </summary>
        protected void injectIMachineModeEvaluator()
        {
            if (!BuildGlobalProperties.isDevelopment)
            {
                injectionBinder.Bind<IMachineModeEvaluator>().To<MachineModeEvaluator>().ToSingleton();
            }
            else
            {
                injectionBinder.Bind<IMachineModeEvaluator>().To<DebugMachineModeEvaluator>().ToSingleton();
            }
        }

        /// <summary>
        /// Binds LocalNotificationAndroid as the only ILocalNotification implementation, whatever
        /// the platform flags used elsewhere in this class.
        /// </summary>
        protected void injectILocalNotification()
        {
            injectionBinder.Bind<ILocalNotification>().To<LocalNotificationAndroid>().ToSingleton();
        }
    }
}
