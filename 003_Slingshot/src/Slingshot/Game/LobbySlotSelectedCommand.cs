/*
 * Moves the player from the current screen to the slot named in the event. Execute reads the
 * destination, the context and the optional daily-free-spin flag. It shows a light cover layer,
 * enables the return-to-lobby button and logs analytics for daily free spins.
 * transitionToSelectedSlot then rebinds the mediator for MachineModeView and builds the slot's
 * loading view. It waits for that view and its anchored game view to initialize before adding the
 * loading view to the main view. goToScreen hides the cover, picks the next loading text for the
 * slot and starts navigation with the loading view as the transition.
 */
using System.Collections.Generic;

using Lanmefen.Logging;

using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.api;
using Slingshot.Core;
using Slingshot.Display;

namespace Slingshot.Game
{
    public class LobbySlotSelectedCommand : EventCommand
    {
        private string _currentScreen;
        private string _context;
        private string _dest;
        private bool _isDailyFreeSpin;
        
        [Inject] public JackpotsModel _jackpotsModel {  get; set;  }
        [Inject]  public IMediationBinder mediationBinder { get; set; }

        private CascadeConfigModel _config;
        private PlayerStatsModel _playerStats;
        private IScreenNavigationContext _screenNavigationContext;
        public SlotModel _slotModel;
        public DisplayElement _slotLoadingScreenElement;
        private AnalyticsService _analyticsService;

        public LobbySlotSelectedCommand(CascadeConfigModel config, PlayerStatsModel playerStats, IScreenNavigationContext screenNavigationContext, AnalyticsService analyticsService)
        {
            _screenNavigationContext = screenNavigationContext;
            _config = config;
            _playerStats = playerStats;
            _analyticsService = analyticsService;
        }

        public override void Execute()
        {
            ScreenNavigationContext.currentContext = CurrentContext.IN_BASE_MODE;
            // showOnlyCoverLayer uses its 0.1 alpha default; goToScreen hides the cover once the
            // loading view is ready.
            LoadingOverlay.showOnlyCoverLayer();

            // capture current screen
            _currentScreen = _screenNavigationContext.getCurrentScreenKey();

            // The event data must be a dictionary holding string "destination" and "context"
            // entries; "isDailyFreeSpin" is optional.
            var data = evt.data as Dictionary<string, object>;
            _dest = data["destination"] as string;
            _context = data["context"] as string;
            if (data.ContainsKey("isDailyFreeSpin"))
            {
                // Only a value whose ToString() is exactly "true" sets the flag; any other value
                // sets it to false.
                _isDailyFreeSpin = data["isDailyFreeSpin"].ToString() == "true" ? true : false;
            }

            // Adding timer for transition to slot
            if ( BuildGlobalProperties.isDevelopment)
            {
                // Development builds record a transition start time labelled by where the player
                // comes from; other contexts record nothing.
                if (_context.Equals("from_bonus_mode_to_base_mode"))
                {
                    CheatManager.addStartTransitionTime("Loading_Minigame_To_Slot");
                }
                else if (_context.Equals("from_lobby_to_base_mode"))
                {
                    CheatManager.addStartTransitionTime("Loading_Lobby_To_Slot");
                }
            }
            
            _slotModel = _playerStats.getSlot(_dest);

            // enables return to lobby button here 
            dispatcher.Dispatch("OptionsEvents_EnableReturnToLobbyButton", new EnableReturnToLobbyData(true, _slotModel.suiteId));

            // Analytics
            if (_isDailyFreeSpin)
            {
                AnalyticsData dailyFreeSpinPhaseAnalyticsData = new AnalyticsData("claim", "phase");
                AnalyticsData dailyFreeSpinValueAnalyticsData = new AnalyticsData(_playerStats.numDailyFreeSpins.ToString(), "value");
                AnalyticsData dailySpinSlotNameAnalyticsData = new AnalyticsData(_slotModel.id, "slot_name");

                // level, coins and diamonds are named for automatic filling, alongside the slot
                // id, the phase "claim" and the player's daily free spin count.
                _analyticsService.submitEventWithAutoParameters("daily_free_spin", new List<string>() { "level", "coins", "diamonds" }, new List<AnalyticsData>() { dailySpinSlotNameAnalyticsData, dailyFreeSpinPhaseAnalyticsData, dailyFreeSpinValueAnalyticsData });
            }

            transitionToSelectedSlot();           
        }

        void remapMachineModeView()
        {
            mediationBinder.Unbind<MachineModeView>();

            // A slot with no active jackpot, or any daily-free-spin entry, gets the basic
            // mediator; otherwise it gets the jackpot one. Development builds get the debug form
            // of each.
            if (_jackpotsModel.getActiveJackpotModelBySlotId(_dest) == null || _isDailyFreeSpin)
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
            else
            {
                if (!BuildGlobalProperties.isDevelopment)
                {
                    mediationBinder.BindView<MachineModeView>().To<JackpotSlotModeMediator>();
                }
                else
                {
                    mediationBinder.BindView<MachineModeView>().To<DebugJackpotSlotModeMediator>();
                }
            }
        }

        private void transitionToSelectedSlot()
        {
            // Unbind the current mapping and create a new one based on the selected destination
            remapMachineModeView();

            MainViewManager mainViewManager = injectionBinder.GetInstance<MainViewManager>();
            SlotMachineLoadingView _slMachineView = DisplayElementUtils.createView<SlotMachineLoadingView>("slotMachineLoadingView");
            _slMachineView.setup(_slotModel.suiteId, _slotModel.id, _dest);

            _slotLoadingScreenElement = _slMachineView.element;
            // Two nested waits: the loading view and then its anchorGameMain anchored view must
            // both be initialized before the view is added to the main view manager and navigation
            // begins.
            _slotLoadingScreenElement.view.callWhenInitialized((object[] args) =>
            {
                (_slotLoadingScreenElement.view as SlotMachineLoadingView).anchorGameMain.anchoredView.callWhenInitialized((object[]arg) =>
                {
                    mainViewManager.addUIView(_slotLoadingScreenElement.view as UIView);

                    //switch to slot screen
                    _slotLoadingScreenElement.view.callWhenInitialized(goToScreen);
                });
            });
        }

        private void goToScreen(params object[] args)
        {
			// turn off this cover view
			LoadingOverlay.hide();

            // determine which loading text to use
            string loadingMessage;
            TextLocalizer localizer = TextLocalizer.current;
            string slotLoadingTextKey = _slotModel.id + "_loading_" + _slotModel.loadingTextIndex;

            string titleKey = _slotModel.id + "_title";

            // Loading texts rotate per slot. Example: with loadingTextIndex 3, "<id>_loading_3" is
            // used if the localizer knows it, and the index becomes 4. Otherwise "<id>_loading_1"
            // is used and the index is set to 2, so the next visit tries "_loading_2".
            if (localizer.isIDValid(slotLoadingTextKey))
            {
                loadingMessage = slotLoadingTextKey;
                _slotModel.loadingTextIndex += 1;
            }
            else
            {
                loadingMessage = _slotModel.id + "_loading_1";
                _slotModel.loadingTextIndex = 2;    // reset so next time will use loading_2, etc
            }

            // Validate daily free spin state
            _slotModel.isDailyFreeSpin = _isDailyFreeSpin;

            // themeColor is a hex string, converted here for the loading view's content.
            UnityEngine.Color currentThemeColor = ColorUtils.HexToColor(_slotModel.themeColor);

            _slotLoadingScreenElement.view.callWhenInitialized((object[] arg) =>
                 {
                     ((SlotMachineLoadingView)_slotLoadingScreenElement.view).setContent(_slotModel.suiteId, _slotModel.id, currentThemeColor, titleKey, loadingMessage);

					// The path records the screen captured in Execute, the event's context and the
					// destination slot.
					IScreenNavigationPath slotScreenNavigationPath = new ScreenNavigationPath(_currentScreen, _context, _dest);
                    _screenNavigationContext.goToScreen(slotScreenNavigationPath, _slotLoadingScreenElement.view as TransitionDialogView, false);
                });

        }
    }
}
