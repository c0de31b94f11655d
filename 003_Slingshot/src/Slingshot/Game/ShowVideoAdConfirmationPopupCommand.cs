/*
 * Decides what follows a request to watch a video ad. With video ads switched off nothing happens,
 * and when the service has no ad it dispatches SHOW_NO_VIDEO_AD_AVAILABLE_POPUP instead. Otherwise
 * it copies the optional reward amount and request path from the event data into VideoRewardsModel
 * and picks the dialog title from the path. It then opens VideoAdConfirmationPopup and logs an
 * analytics event marked as available.
 */
using System;
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;
using Slingshot.Display;
using Slingshot.Assets;

namespace Slingshot.Game
{
    public class ShowVideoAdConfirmationPopupCommand : EventCommand
    {
		/// <summary>
		/// Title key handed to the popup; it stays empty when the event data carries no path.
		/// </summary>
		private string _popUpTitle = string.Empty;

        [Inject]
        public MainViewManager mainViewManager { get; set; }

        [Inject]
        public KillSwitchService killSwitchService { get; set; }

        [Inject]
        public IVideoAdService videoAdService { get; set; }

        [Inject]
        public VideoRewardsModel videoRewardModel { get; set; }

        [Inject]
        public AnalyticsService analyticsService { get; set; }

        public override void Execute()
        {
            if (killSwitchService.videoAdsEnabled)
            {
                if (videoAdService.isAdAvailable())
                {
                    // Event data must be a Dictionary<string, object>. Both keys are optional, and
                    // when one is absent the model keeps the value it already had.
                    Dictionary<string, object> data = evt.data as Dictionary<string, object>;
                    if( data.ContainsKey( "videoRewardAmount" ) )
                    {
                        videoRewardModel.setVideoRewardAmount( Convert.ToDouble(data["videoRewardAmount"] ) );
                    }
                    if( data.ContainsKey( "videoAdConfirmPath" ) )
                    {
                    	// The value is unboxed directly to the path enum, so it has to be stored
                    	// as that enum.
                    	VideoAdEvents.VideoAdConfirmationPath requestPath = ( VideoAdEvents.VideoAdConfirmationPath )data["videoAdConfirmPath"];
						videoRewardModel.pathToVideoAd = requestPath;
						assignPopupTitleBasedOnPath( requestPath );
                    }
                    showConfirmationPopup();
                    // Runs after the model update above, so the analytics event carries this
                    // request's path and reward.
                    sendVideoAdAnalytics();
                }
                else
                {
                    dispatcher.Dispatch(VideoAdEvents.SHOW_NO_VIDEO_AD_AVAILABLE_POPUP);
                }
            }
        }

		private void assignPopupTitleBasedOnPath( VideoAdEvents.VideoAdConfirmationPath requestPath)
		{
			// Lobby banner and FHC requests share one title key, while mini store and MSAFE
			// requests share another. The switch covers all four members of the enum, so any path
			// present in the data sets a title.
			switch( requestPath )
			{
				case VideoAdEvents.VideoAdConfirmationPath.LOBBY_BANNER_VIDEO_AD:
				case VideoAdEvents.VideoAdConfirmationPath.FHC_TO_VIDEO_AD:
					_popUpTitle = "vid_pop_msg";
					break;
				case VideoAdEvents.VideoAdConfirmationPath.MINI_STORE_TO_VIDEO_AD:
				case VideoAdEvents.VideoAdConfirmationPath.MSAFE_TO_VIDEO_AD:
					_popUpTitle = "vid_pop_msg2";
					break;
			}
		}

		private void showConfirmationPopup()
		{
			VideoAdConfirmationPopup popup = DisplayElementUtils.createView<VideoAdConfirmationPopup>("emptyView");
			popup.setup(_popUpTitle);
			mainViewManager.dialogManager.openDialog( popup, false, 0.85f );
		}

		private void sendVideoAdAnalytics()
		{
			List<AnalyticsData> eventData = new List<AnalyticsData>();
			eventData.Add( new AnalyticsData(videoRewardModel.pathToVideoAd.ToString(), "path_to_video_ad" ) );
			eventData.Add( new AnalyticsData("1", "video_ad_available" ) );
			eventData.Add( new AnalyticsData("-1", "video_ad_interest_shown" ) );
			eventData.Add ( new AnalyticsData("-1", "video_ad_viewed" ) );
			eventData.Add ( new AnalyticsData( videoRewardModel.videoRewardAmount.ToString(), "video_ad_reward" ) );
			analyticsService.submitEventWithAutoParameters("videoad_tracking", new List<string>() { "level", "coins", "timestamp" }, eventData );
		}
    }
}
