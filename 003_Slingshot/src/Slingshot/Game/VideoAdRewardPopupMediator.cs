/*
 * Handles the claim button of the video ad reward popup. A press disables the button and reads the
 * coin amount from the event's data dictionary. It then plays a coin reward trail animation from
 * the button and closes the popup with its outro once the animation completes. The amount arrives
 * as the string VideoAdRewardPopupView puts under "coins".
 */
using Lanmefen.Logging;
using Slingshot.Display;
using Slingshot.Core;
using Slingshot.Save;
using strange.extensions.dispatcher.eventdispatcher.api;
using System;
using System.Collections.Generic;
using UnityEngine;


namespace Slingshot.Game {
    public class VideoAdRewardPopupMediator : strange.extensions.mediation.impl.EventMediator {
        [Inject]
        public VideoAdRewardPopupView view { get; set; }

        [Inject]
        public BasePlayerModel basePlayerModel  { get; set; }
        
        [Inject]
        public SaveDeltaHelper _saveHelper { get; set; }

        [Inject]
        public IVideoAdService _videoAdService { get; set; }

        public override void OnRegister() {
            base.OnRegister();
            view.callWhenInitialized(onViewInitialised);
        }

        public void onViewInitialised(params object[] args) {
            view.claimRewardButton.addListener(VideoAdRewardPopupView.CLAIM_BUTTON_CLICK_EVT, onClaimButtonPressed);
        }

        public void onClaimButtonPressed(IEvent event_) {
            view.claimRewardButton.enabled = false;

            var eventData = event_.data as Dictionary<string, object>;
            // Without a data dictionary the press is logged and dropped, and the button stays
            // disabled.
            if (eventData == null) {
                Logger.LogError(LogGroups.Gameplay, "Video Ad Claim button event requires event data of coins awarded");
                return;
            }

            // A missing coins key gives 0; a value of "2500" converts to 2500.0.
            double rewardCoinAmount = eventData.ContainsKey("coins") ? Convert.ToDouble(eventData["coins"]) : 0;
            rewardUserCoins(rewardCoinAmount);
        }
        
        public void rewardUserCoins(double coins) {	
            //play reward trail animation
            RewardTrailAnimationView rewardTrailAnim = DisplayElementUtils.createView<RewardTrailAnimationView>("RewardView");
            // The trail is set up with the claim button's transform position, its element and the
            // coin amount, and the popup closes only in the completion callback.
            rewardTrailAnim.setup(RewardTrailAnimType.COINS, view.claimRewardButton.gameObject.transform.position, view.claimRewardButton.element, coins);
            rewardTrailAnim.play(onRewardAnimationComplete);
        }

        private void onRewardAnimationComplete() {
            view.closeWithOutro();
        }
    }
}
