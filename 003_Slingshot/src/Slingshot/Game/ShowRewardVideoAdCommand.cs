/*
 * Asks the bound video ad service to play an ad when the kill switch allows video ads. It passes a
 * placement name taken from the event data, or null when there is no event or no data.
 */
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using Slingshot.Display;
using Slingshot.Assets;

namespace Slingshot.Game
{
    public class ShowRewardVideoAdCommand : EventCommand
    {
        [Inject]
        public IVideoAdService videoAdService { get; set; }
        
        [Inject]
        public KillSwitchService killSwitchService { get; set; }

        public override void Execute()
        {
            if( killSwitchService.videoAdsEnabled )
            {
                showVideoAd();
            }
        }

        private void showVideoAd()
        {
            if (evt != null && evt.data != null)
            {
                // The data must be a Dictionary<string, object> holding the literal key
                // "VideoAdPlacementName", the same string as
                // VideoAdEvents.VIDEO_AD_PLACEMENT_NAME.
                Dictionary<string, object> data = evt.data as Dictionary<string, object>;
                string placementName = data["VideoAdPlacementName"] as string;
                videoAdService.showVideoAd(placementName);
            }
            else
            {
                videoAdService.showVideoAd(null);
            }
        }
    }
}
