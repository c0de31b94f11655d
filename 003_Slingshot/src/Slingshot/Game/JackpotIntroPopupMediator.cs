/*
 * Wires the jackpot intro popup once its view has initialized. It sets up the minimum bet and
 * close buttons, shows the min bet and symbol, and keeps the prize pool label in step with the
 * jackpot's ticker. Choosing the minimum bet dispatches JACKPOT_BET_VALUE_UPDATE with
 * MinimumBetSelected true, and the dialog's Dialog_Closing event dispatches it with false. Both
 * paths clear the global popup flag. The ticker listener is removed when the mediator is removed.
 */
using Slingshot.Core;
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace Slingshot.Game
{
    internal class JackpotIntroPopupMediator : EventMediator
    {
        const string JACKPOT_MIN_BET_SELECTED_SFX = "resolve_anticipation_1";
        const string JACKPOT_INTRO_SCREEN_DISMISSED_SFX = "picker_whammy";

        [Inject]
        public JackpotIntroPopupView _view { get; set; }

        [Inject]
        public JackpotManager _jackpotManager { get; set; }

        private JackpotTicker _ticker;

        public override void OnRegister()
        {
            base.OnRegister();
            // Setup waits for initialization because it reads the view's button and label assets.
            _view.callWhenInitialized(setupViewComponents);
        }

        private void setupViewComponents(params object[] args)
        {
            // Stays disabled until the view's intro completes and onIntroComplete enables it.
            _view.minbetButton.enabled = false;
            _view.minbetButton.setClickEvent("JackpotIntroPopup_BetButtonHit");
            _view.minbetButton.addListener("JackpotIntroPopup_BetButtonHit", SetMinimumBet);
            // The view's onInitialize gives this button a click event with the same name.
            _view.btnClose.addListener("JackpotIntroPopup_CloseButtonHit", onClose);
            _view.addListener("Dialog_Closing", onViewCloseActions);
            _view.SetMinBetValue();
            // The label starts at the ticker's current value and then follows each UpdateLabel
            // dispatch.
            _ticker = _jackpotManager.GetJackpotTickerByJackpotId(_view.JackpotId);
            _view.jackpotTickerLabel.currentValue = _ticker.CurrentPrizePoolValue;
            _ticker.UpdateLabel.AddListener(_view.UpdateTickerLabel);
            _view.SetSymbol();
        }

        private void SetMinimumBet(IEvent e)
        {
            // Removing the closing listener first keeps onViewCloseActions from sending a second
            // update with false if the dialog dispatches Dialog_Closing during the outro.
            _view.removeListener("Dialog_Closing", onViewCloseActions);
            _view.playSFX(JACKPOT_MIN_BET_SELECTED_SFX, "reel", 0);
            JackpotManager.IsAJackpotPopupShowing = false;
            Dictionary<string, bool> paramList = new Dictionary<string, bool>();
            paramList.Add("JackpotIntroPopup_MinimumBetSelected", true);
            dispatcher.Dispatch(JackpotsContextEvent.JACKPOT_BET_VALUE_UPDATE, paramList);
            _view.playOutro();

        }

        /// <summary>
        /// Only plays a sound and the outro; the bet update with false comes from
        /// onViewCloseActions when the dialog dispatches Dialog_Closing.
        /// </summary>
        private void onClose(IEvent e)
        {
            _view.playSFX(JACKPOT_INTRO_SCREEN_DISMISSED_SFX, "atw_picker", 0);
            _view.playOutro();
        }

        private void onViewCloseActions(IEvent e)
        {
            // Removes itself so it runs at most once per registration.
            _view.removeListener("Dialog_Closing", onViewCloseActions);
            JackpotManager.IsAJackpotPopupShowing = false;
            Dictionary<string, bool> paramList = new Dictionary<string, bool>();
            paramList.Add("JackpotIntroPopup_MinimumBetSelected", false);
            dispatcher.Dispatch(JackpotsContextEvent.JACKPOT_BET_VALUE_UPDATE, paramList);
        }

        /// <summary>
        /// Detaches the view from the ticker so later ticks no longer reach a removed view.
        /// </summary>
        public override void OnRemove()
        {
            if(_ticker != null)
            {
                _ticker.UpdateLabel.RemoveListener(_view.UpdateTickerLabel);
                _ticker = null;
            }

            base.OnRemove();
        }
    }
}
