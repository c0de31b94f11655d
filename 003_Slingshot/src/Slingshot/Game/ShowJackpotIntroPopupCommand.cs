/*
 * Shows the jackpot intro popup. It copies the jackpot id, minimum bet, symbol id and resource
 * pack from the event dictionary, then rebinds MachineModeView to the jackpot mediator, using the
 * debug one in development builds. It builds the popup once a current screen view exists. The
 * popup is opened through the dialog manager only after it reports being initialized, so three
 * steps chain: screen assigned, view created, view ready.
 */
using strange.extensions.command.impl;
using System.Collections.Generic;
using Slingshot.Display;

namespace Slingshot.Game
{
    class ShowJackpotIntroPopupCommand : EventCommand
    {
        JackpotIntroPopupView _jackpotIntroPopupView;
        string jackpotId;
        ulong minBetValue;
        string symbolId;
        string resourcePack;
        
        public ShowJackpotIntroPopupCommand()
        {
        }

        [Inject]
        public MainViewManager _mainViewManager {get; set;}

        [Inject]
        public strange.extensions.mediation.api.IMediationBinder mediationBinder {get; set;}

        public override void Execute()
        {
            var results = evt.data as Dictionary<string, object>;
          
            // A missing key leaves its field at the default (null or 0). The casts unbox directly,
            // so "minbetvalue" must hold a boxed ulong and no other numeric type.
            if (results.ContainsKey("jackpotid"))
            {
                jackpotId = (string) results["jackpotid"];
            }
            if (results.ContainsKey("minbetvalue"))
            {
                minBetValue = (ulong) results["minbetvalue"];
            }
            if(results.ContainsKey("symbolId"))
            {
                symbolId = (string) results["symbolId"];
            }
            if (results.ContainsKey("resourcePack"))
            {
                resourcePack = (string) results["resourcePack"];
            }
            

            // Unbinding first lets MachineModeView be bound again to the chosen jackpot mediator.
            mediationBinder.Unbind<MachineModeView>();

            if(!Slingshot.Core.BuildGlobalProperties.isDevelopment)
            {
                mediationBinder.BindView(typeof(MachineModeView)).To(typeof(JackpotSlotModeMediator));
            }
            else
            {
                mediationBinder.BindView(typeof(MachineModeView)).To(typeof(DebugJackpotSlotModeMediator));
            }
            
            // With no current screen view, the popup waits once for currentViewAssigned; otherwise
            // it is built immediately.
            if(_mainViewManager.currentScreenView == null)
            {
                _mainViewManager.currentViewAssigned.AddOnce(onScreenViewAssigned);
            }
            else
            {
                onScreenViewAssigned();
            }
            
        }
        
        private void onScreenViewAssigned()
        {
            _jackpotIntroPopupView = DisplayElementUtils.createView<JackpotIntroPopupView>("emptyView");
            _jackpotIntroPopupView.setupElements("JackpotIntroPopupView", false, jackpotId, minBetValue, symbolId, resourcePack);
            _jackpotIntroPopupView.callWhenInitialized(onJackpotIntroPopupReady);
        }
        
        private void onJackpotIntroPopupReady(params object[] args)
        {
            // Reached only after the popup reports initialized, so the dialog never opens a
            // half-built view.
            _mainViewManager.dialogManager.openDialogInBack(_jackpotIntroPopupView);
        }
    }
}
