/*
 * Replaces the real safe purchase with a timed simulation. Pressing buy plays the anticipation
 * state, and after a TimerPlus alarm of creditDelay the success path runs without any store
 * request. That path repeats the base mediator's reward sequence, but the coin trail pays out the
 * view's own safeAmount instead of store rewards.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Core;
using Slingshot.Display;
using UnityEngine;
using strange.extensions.dispatcher.api;

namespace Slingshot.Game
{ 
    public class DebugMSafeViewMediator : MSafeViewMediator
    {
        /// <summary>
        /// Passed to TimerPlus.startAlarm as the wait before the simulated purchase succeeds, in
        /// the same units as the 3000 used in debugOnSuccessCallback.
        /// </summary>
        private const float creditDelay = 2000;

        protected override void onBuyButtonPressed(IEvent datEvent)
        {
            mSafeService.DalvatiaSafeTelemetry.didPurchaseInitiate = true;
            view.buyButton.enabled = false;
            view.closeButton.enabled = false;
            view.isBackButtonBlocked = true;
            view.safeAnim.playDisplayState("anticipation");
            view.playSFX("msafe_open_anticipation");

            // No purchase is requested here, so the buttons stay disabled and the back button
            // stays blocked until the callback's sequence closes the dialog.
            TimerPlus.startAlarm(creditDelay, debugOnSuccessCallback);
        }

        void debugOnSuccessCallback()
        {
            mSafeService.DalvatiaSafeTelemetry.didPurchaseComplete = true;
            _saveHelper.flush();

            view.closeButton.enabled = false;
            view.buyButton.hide();
            view.cashOutLabel.hide();
            RewardTrailAnimationView rewardTrail = DisplayElementUtils.createView<RewardTrailAnimationView>("RewardView");
            rewardTrail.setup(RewardTrailAnimType.COINS, view.coinTrailRef.transform.position, view.coinTrailRef, view.safeAmount);
            view.showVideoAdOnClose = false;

            view.safeAnim.playDisplayState("anim");
            view.playSFX("msafe_open");

            // After the open animation the counter drains to 0, and the dialog closes once the
            // coin trail ends. The safe config request then chains into a product catalog reload.
            TimerPlus.startAlarm(3000, () =>
            {
                view.labelAmount.setNextValue(0, 1.5);
                rewardTrail.play(() =>
                {
                    onCloseButtonClick(null);
                });
                dispatcher.Dispatch("RestServiceCommandEvent_GetSafeConfig", new RestServiceCommandEvent("RestServiceCommandEvent_GetSafeConfig", null, (IEvent _evt) =>
                {
                    mtxService.requestProductCatalog();
                }));
            });
        }
    }
}
