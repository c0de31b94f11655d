/*
 * Holds the reward amount and request path for the current video ad. The first
 * setVideoRewardAmount call marks the model initialized. Only positive amounts replace the stored
 * one, so 0 or a negative amount keeps the previous value.
 */
using Lanmefen.Logging;
using Slingshot.Assets;
using strange.extensions.signal.impl;
using Slingshot.Core;

namespace Slingshot.Game
{
    public class VideoRewardsModel : BaseModel
    {
        private double rewardAmount;
        /// <summary>
        /// Until set, this is MINI_STORE_TO_VIDEO_AD, the enum's zero value.
        /// </summary>
        private VideoAdEvents.VideoAdConfirmationPath requestPathToVidAd;
        
        public VideoRewardsModel()
        {
        }
        
        public void setVideoRewardAmount( double amount )
        {
            if ( !isInitialized )
            {
                setInitialized();
            }
            if ( amount > 0 )
            {
                rewardAmount = amount;
            }
        }
        
        public double videoRewardAmount
        {
            get { return rewardAmount; }
        }

        public VideoAdEvents.VideoAdConfirmationPath pathToVideoAd
        {
            get { return requestPathToVidAd; }
            set { requestPathToVidAd = value; }
        }
    }
}
