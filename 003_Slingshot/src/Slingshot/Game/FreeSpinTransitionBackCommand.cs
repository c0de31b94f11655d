/*
 * Shows the end-of-free-spins dialog and then returns the player to base play. Execute reads the
 * transition parameters and builds either a daily free-spin reward view, with analytics and a
 * navigation path, or a regular free-spin results view, then opens it in front. The view runs a
 * callback chain: initialized, transition in, transition out. The last step either navigates along
 * the stored path for daily free spins or raises "FreeSpinAwardAction_Done" on the dialog root
 * view. Fields keep the view, path and mode flag alive between these asynchronous steps.
 */
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Display;
using strange.extensions.command.impl;
using strange.extensions.injector;
using Slingshot.Assets;
using strange.extensions.dispatcher.eventdispatcher.api;
using calvetra.cascade.proto;
using UnityEngine;

namespace Slingshot.Game
{
    public class FreeSpinTransitionBackCommand : EventCommand
    {
        public const string EVENT = "ScreenTransitionWithDialogCommand";

        public const string SOURCE_SCREEN = "source";
        public const string DESTINATION_SCREEN = "destination";
        public const string DESTINATION_IS_SUITE = "destination_suite";

        public const string FREESPIN_PACK = "FREESPIN_PACK";
        public const string FREESPIN_COINS = "FREESPIN_COINS";
        public const string FREESPIN_AWARDED = "FREESPIN_AWARDED";
        public const string DAILY_FREESPIN_MODE = "DAILY_FREESPIN";
        public const string WAS_DFS_RIDE_INJECTED  = "WAS_DFS_RIDE_INJECTED";
        public const string INJECTED_SPIN_NUMBER  = "INJECTED_SPIN_NUMBER";

        /// <summary>
        /// Typed as the shared TransitionDialogView so both result views go through the same
        /// transition chain.
        /// </summary>
        private TransitionDialogView _freeSpinResultsView;
        /// <summary>
        /// Set only in the daily free-spin branch, which is also the only branch of returnToSlot
        /// that reads it.
        /// </summary>
        private IScreenNavigationPath _path;
        private bool fromDailyFreeSpinMode;
        [Inject]
        public IScreenNavigationContext navigationContext { get; set;}

        [Inject]
        public AnalyticsService analyticsService { get; set; }

        [Inject]
        public MainViewManager mainViewManager { get; set;}


        public override void Execute()
        {
            // Every key read below must be present, since the dictionary indexer throws on a
            // missing key. The value casts are unboxing casts that need the exact boxed type:
            // FREESPIN_AWARDED must be a boxed uint, not an int, and FREESPIN_COINS a boxed
            // double.
            Dictionary<string,object> parameters = evt.data as Dictionary<string,object>;

            string fromScreen = parameters[SOURCE_SCREEN] as string;
            string toScreen = parameters[DESTINATION_SCREEN] as string;

            string freeSpinResourcesPack = parameters[FREESPIN_PACK] as string;
            double freeSpinCoins = (double)parameters[FREESPIN_COINS];
            uint freeSpinAwarded = (uint)parameters[FREESPIN_AWARDED];
            fromDailyFreeSpinMode = (bool)parameters[DAILY_FREESPIN_MODE];
            bool dfsRideInjected = (bool) parameters [WAS_DFS_RIDE_INJECTED];
			uint injectedSpinNumber = (uint) parameters [INJECTED_SPIN_NUMBER];

            string phase = "from_bonus_mode_to_base_mode";
            if(fromDailyFreeSpinMode)
            {
                _freeSpinResultsView = DisplayElementUtils.createView<DailyFreeSpinRewardView>("emptyView");
                (_freeSpinResultsView as DailyFreeSpinRewardView).init(freeSpinCoins);

                phase = "from_DFS_to_base_mode";

                // Analytics..
                AnalyticsData dataPhase = new AnalyticsData("reward", "phase");
                AnalyticsData dataValue = new AnalyticsData(freeSpinAwarded.ToString(), "value");
                AnalyticsData dataCoins = new AnalyticsData(freeSpinCoins.ToString(), "coins_won");
                AnalyticsData dataSlotName = new AnalyticsData(fromScreen, "slot_name");
                AnalyticsData dataInjected = new AnalyticsData(dfsRideInjected.ToString(), "spin_injected");
                AnalyticsData dataInjectSpinNum = new AnalyticsData(injectedSpinNumber.ToString(), "injected_spin_number");

                analyticsService.submitEventWithAutoParameters("daily_free_spin", new List<string>{"level", "coins", "diamonds"}, 
                    new List<AnalyticsData>{dataPhase, dataSlotName, dataValue, dataCoins, dataInjected, dataInjectSpinNum});

                // The current screen's content view gets the same loading context as the path
                // phase; if that view is not a MachineModeView, this step is skipped.
                MachineModeView modeView = mainViewManager.currentScreenView.contentLayerElement.view as MachineModeView;
                if(modeView != null)
                {
                    modeView.loadingContext = "from_DFS_to_base_mode";
                }
                // The path runs from the source screen to the destination with the phase
                // "from_DFS_to_base_mode".
                _path = new ScreenNavigationPath(fromScreen, phase, toScreen);
            }
            else
            {
                _freeSpinResultsView = DisplayElementUtils.createView<FreeSpinResultsView>("emptyView");
                (_freeSpinResultsView as FreeSpinResultsView).setup(
                                                        freeSpinResourcesPack, freeSpinCoins, freeSpinAwarded);
            }
            
            mainViewManager.dialogManager.openDialogInFront(_freeSpinResultsView, false, 0.85f);
            _freeSpinResultsView.callWhenInitialized(onLoadingScreenInit);
        }

        private void onLoadingScreenInit(params object[] args)
        {
            _freeSpinResultsView.transitionIn(onScreenTransitionIn);
        }
          
        /// <summary>
        /// Transition out starts as soon as transition in completes, so the dialog stays up only
        /// for its own transition animations.
        /// </summary>
        private void onScreenTransitionIn(IDisplayElement container=null)
        {
            _freeSpinResultsView.transitionOut(returnToSlot);
        }

        private  void returnToSlot(IDisplayElement container = null)
        {
            // Branches on the flag saved in Execute: daily free spins navigate along _path, and
            // all others leave the return to whatever handles "FreeSpinAwardAction_Done" on the
            // dialog root view.
            if(fromDailyFreeSpinMode)
            {
                navigationContext.goToScreen(_path);
            }
            else
            {
                mainViewManager.dialogManager.rootView.triggerEvent("FreeSpinAwardAction_Done");
            }
        }
    }
}
