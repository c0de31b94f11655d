/*
 * Runs the reward popup once its view is initialized. It disables the claim button and wires its
 * click. It waits for the layout container, anchors it, then waits for the avatar before starting
 * the avatar intro poses and the panel intro together. When the intro finishes, the avatar idles,
 * credit animations are set up and claim is enabled. A click shows the credit and plays the avatar
 * outro. After a timer delay the panel outro runs, and its completion reports success and closes
 * the view.
 */
using strange.extensions.mediation.impl;
using Slingshot.Display;
using strange.extensions.dispatcher.eventdispatcher.api;
using System.Collections.Generic;
using Slingshot.Core;

namespace Slingshot.Game
{
    public class RewardPopupMediator : EventMediator
    {
        private const string AVATAR_INTRO_0 = "triggerEndLobby";
        private const string AVATAR_INTRO_1 = "winSmall06";
        private const string AVATAR_INTRO_2 = "winSmall02";
        private const string AVATAR_IDLE = "idle01";
        private const string AVATAR_OUTRO = "winSmall05";

        private const string INTRO = "intro";
        private const string OUTRO = "outro";
        private const string ANIM = "anim";

        private const float TIME_TO_SYNC_COIN_ANIMS = 800f;

        [Inject]
        public RewardPopupView view { get; set; }

        public override void OnRegister()
        {
            base.OnRegister();
            view.callWhenInitialized(onViewInitialized);
        }

        private void onViewInitialized(object[] arguements)
        {
            // Stays disabled until onIntroComplete, so claiming cannot happen before the credit
            // animations exist.
            view.claimButton.enabled = false;
            view.claimButton.setClickEvent(RewardPopupView.REWARD_CLAIM_BUTTON_HIT, null);
            view.claimButton.addListener(RewardPopupView.REWARD_CLAIM_BUTTON_HIT, onClaimButtonClick);

            // The layout container must be ready before it is anchored, and the avatar before the
            // intros start.
            view.layoutContainerView.callWhenInitialized(
            (object[] args) => 
                { 
                    view.layoutAnchor.setView(view.layoutContainerView, true);
                    view.avatarView.callWhenInitialized(
                        (object[] a) =>
                        {
                            startAvatarAnimations();
                            beginPanelAnimations();
                        }
                    );
                }
            );

            // Runs without waiting for those callbacks. addRewardItem indexes the view's active
            // item array, so that array must already be filled.
            createRewardItems();
        }

        private void startAvatarAnimations()
        {
            view.avatarAnchor.setView(view.avatarView, true);
            view.avatarView.nextPose(AVATAR_INTRO_0, ANIM, 0);
            view.avatarView.nextPose(AVATAR_INTRO_1, ANIM, 0);
            view.avatarView.nextPose(AVATAR_INTRO_2, ANIM, 0);

            // AddOnce makes onIntroComplete run a single time.
            view.avatarView.animationComplete.AddOnce(onIntroComplete);
        }

        private void beginPanelAnimations()
        {
            view.panelAnimations.playDisplayState(INTRO, null);
            view.layoutContainerView.element.playDisplayState(INTRO, null);
            view.idleAnimation.playDisplayState("spin", null, -1);
        }

        private void onIntroComplete(AvatarView avatarView)
        {
            view.avatarView.changePose(AVATAR_IDLE, ANIM, -1);
            view.setupCreditAnimations();
            view.claimButton.enabled = true;
        }

        private void createRewardItems()
        {
            int outerForLoopCount = 0;
            foreach(KeyValuePair<string, string> reward in view.rewards)
            {
                // Slots are filled in the dictionary's enumeration order: first reward to index 0,
                // second to 1, third to 2.
                view.addRewardItem(reward.Key, reward.Value, outerForLoopCount++);
            }
        }

        private void onClaimButtonClick(IEvent payload)
        {
            // Disabled immediately so the claim path runs once per popup.
            view.claimButton.enabled = false;
            view.showCredit();
            view.avatarView.changePose(AVATAR_OUTRO, ANIM, 0);
            // The outro waits TIME_TO_SYNC_COIN_ANIMS on the timer so the credit animations can
            // play before the panel leaves.
            TimerPlus.startAlarm(TIME_TO_SYNC_COIN_ANIMS, playOutro);
        }

        private void playOutro()
        {
            view.panelAnimations.playDisplayState(OUTRO, null);
            view.layoutContainerView.element.playDisplayState(OUTRO, closeView);
        }

        /// <summary>
        /// Reports true before closing, while the error paths in the command and view report false.
        /// </summary>
        private void closeView(IDisplayElement element)
        {
            dispatcher.Dispatch(RewardEvents.REWARD_PLAYER_COMPLETE, true);
            view.close();
        }

    }
}
