/*
 * Runs the "do you like me" dialog. Once the view reports it is initialized, the mediator listens
 * to the yes and no buttons. Either press grants the same coin reward, closes the dialog and hands
 * off to another dialog through the shared dispatcher. A no press asks for the feedback dialog and
 * dispatches a rating save with isLiked false. A yes press asks for the rate-this-app dialog with
 * hasLiked true, which ShowRateThisAppDialogCommand reads. The reward is written through
 * SaveDeltaHelper and also added to the in-memory player coins.
 */
using calvetra.cascade.save.change;

using Slingshot.Core;
using Slingshot.Save;

using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

using System.Collections.Generic;

namespace Slingshot.Game {
    public class DoYouLikeMeDialogMediator : EventMediator {
        /// <summary>
        /// Coins granted on either button press; the same number goes into the saved award and into
        /// BasePlayerModel.coins.
        /// </summary>
        private double REWARD_AMOUNT = 2500000;

        [Inject]
        public DoYouLikeMeDialogView _dialogView { get; set; }

        [Inject]
        public BasePlayerModel _basePlayerModel { get; set; }

        [Inject]
        public SaveDeltaHelper _saveDeltaHelper { get; set; }

        public override void OnRegister() {
            base.OnRegister();
            // Button listeners are attached only after the view reports it is initialized, the
            // same point at which the view binds its buttons' click events.
            _dialogView.callWhenInitialized(OnViewReady);
        }

        protected void OnViewReady(params object[] args) {
            _dialogView.noButton.addListener(DoYouLikeMeDialogView.NO_BUTTON_PRESSED, onNoButtonPressed);
            _dialogView.yesButton.addListener(DoYouLikeMeDialogView.YES_BUTTON_PRESSED, onYesButtonPressed);
        }

        public override void OnRemove() {
            base.OnRemove();

            // Listeners are removed only while a view is still injected.
            if (_dialogView != null) {
                _dialogView.noButton.removeListener(DoYouLikeMeDialogView.NO_BUTTON_PRESSED, onNoButtonPressed);
                _dialogView.yesButton.removeListener(DoYouLikeMeDialogView.YES_BUTTON_PRESSED, onYesButtonPressed);
            }
        }

        private void onNoButtonPressed(IEvent event_) {
            // On both buttons the reward is granted before the dialog closes and before the next
            // dialog is requested.
            rewardPlayerForRating();
            if (_dialogView != null) {
                _dialogView.close();
            }
            dispatcher.Dispatch("ViralEvent_ShowFeedbackDialog");
            updatePlayerStats(false);
        }

        private void onYesButtonPressed(IEvent event_) {
            rewardPlayerForRating();
            if (_dialogView != null) {
                _dialogView.close();
            }
            // hasLiked true lets ShowRateThisAppDialogCommand open the rate dialog directly when
            // no earlier like or dislike is stored.
            dispatcher.Dispatch("ViralEvent_ShowRateThisAppDialog", new ViralEvent("ViralEvent_ShowRateThisAppDialog", false, new Dictionary<string, object>() { { "hasLiked", true } }));
        }

        private void updatePlayerStats(bool isLiked) {
            dispatcher.Dispatch("ViralEvent_SaveUserRatingChange", new ViralEvent("ViralEvent_SaveUserRatingChange", false, new Dictionary<string, object>() { { "isLiked", isLiked } }));
        }

        private void rewardPlayerForRating() {
            // give coins to player
            double coinsToAward = REWARD_AMOUNT;
            List<calvetra.cascade.award.Award> awardList = new List<calvetra.cascade.award.Award>();
            
            calvetra.cascade.award.Award coinAward = new calvetra.cascade.award.Award();
            coinAward.name = "COINS";

            double curCoinDelta = CurrencyVerifier.ValidateCurrencyDelta(coinsToAward, 0, 0);
            coinAward.value = curCoinDelta.ToString();
            awardList.Add(coinAward);
            
            // The award change is begun with the one-entry list, batched and flushed, in that
            // order, before the in-memory coin count is raised.
            _saveDeltaHelper.beginAwardUserChange(AwardContextType.INCENTIVIZED_FB_CONNECT, awardList);
            _saveDeltaHelper.batchChange();
            _saveDeltaHelper.flush();

            _basePlayerModel.coins += coinsToAward;
        }
    }
}
