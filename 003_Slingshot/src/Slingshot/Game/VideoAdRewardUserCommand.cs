/*
 * When video ads are enabled, opens the reward dialog showing the amount carried in the event
 * data. The data must be a Dictionary<string, object>. Without it, an error is logged and no
 * dialog opens, and a missing amount key shows a reward of 0.
 */
using System;
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Assets;
using Lanmefen.Logging;
using strange.extensions.command.api;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
    public class VideoAdRewardUserCommand : EventCommand
    {
        [Inject]
        public MainViewManager mainViewManager { get; set; }

        [Inject]
        public KillSwitchService killSwitchService { get; set; }

        public override void Execute()
        {
            if( killSwitchService.videoAdsEnabled )
            {
                showRewardPopup();
            }
        }

        private void showRewardPopup()
        {
            Dictionary<string, object> data = evt.data as Dictionary<string, object>;
            if( data == null )
            {
                Logger.LogError(LogGroups.Gameplay, "Command called without event data, should contain reward data for VideoAd");
                return;
            }
            double reward = data.ContainsKey(VideoAdEvents.VIDEO_AD_REWARD_AMOUNT) ? System.Convert.ToDouble(data[VideoAdEvents.VIDEO_AD_REWARD_AMOUNT]) : 0;

            VideoAdRewardPopupView popup = DisplayElementUtils.createView<VideoAdRewardPopupView>("emptyView");
            popup.setup(reward);
            mainViewManager.dialogManager.openDialog( popup, false, 0.85f );
        }
        
    }
}
