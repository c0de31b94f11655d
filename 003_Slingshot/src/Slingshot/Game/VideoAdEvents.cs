/*
 * String event names and enums shared by the video ad commands, services and views.
 * VideoAdConfirmationPath records where a confirmation request came from. It is stored in
 * VideoRewardsModel, selects the confirmation title and is sent to analytics by its name.
 */
using Slingshot.Game;
using strange.extensions.signal.impl;
using Lanmefen.Logging;
using Slingshot.Assets;

namespace Slingshot.Game
{
    public class VideoAdEvents
    {
        // Const
        public enum VideoAdRewardCheckPath { LOBBY_TO_REWARD, VIDEO_AD_TO_REWARD }

		//originating path of video ad request
		public enum VideoAdConfirmationPath
		{
			/// <summary>
			/// Being the first member, MINI_STORE_TO_VIDEO_AD is the enum's default value.
			/// </summary>
			MINI_STORE_TO_VIDEO_AD,
			LOBBY_BANNER_VIDEO_AD,
			MSAFE_TO_VIDEO_AD,
			FHC_TO_VIDEO_AD
		}
		
        // Signals
        public const string SHOW_VIDEO_AD = "VideoAdEventsShowAd";
		public const string VIDEO_AD_REWARDED = "VideoAdEventsAdRewarded";
        public const string SHOW_VIDEO_AD_CONFIRMATION_POPUP = "VideoAdConfirmationPopupEvent";
        public const string SHOW_NO_VIDEO_AD_AVAILABLE_POPUP = "VideoAdNotAvailablePopupEvent";

        // Callbacks from Video Ad Service
        public const string ON_VIDEO_AD_SERVICE_REWARD_COMPLETE = "OnVideAdServiceRewardCompleteEvent";
        public const string ON_VIDEO_AD_STARTED = "OnVideoAdStartedEvent";
        public const string ON_VIDEO_AD_ENDED = "OnVIdeoAdEndedEvent";

        // Reward Info
        public const string VIDEO_AD_PLACEMENT_NAME = "VideoAdPlacementName";
        public const string VIDEO_AD_REWARD_NAME = "VideoAdRewardName";
        public const string VIDEO_AD_REWARD_AMOUNT = "VideoAdRewardAmount";
        public const string VIDEO_AD_TRANSACTION_ID = "VideoAdTransactionId";
        public const string VIDEO_AD_REWARD_PATH_EVENT = "VideoAdRewardPathEvent";
        
    }
}
