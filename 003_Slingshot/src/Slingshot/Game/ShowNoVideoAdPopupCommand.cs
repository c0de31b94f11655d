/*
 * When the kill switch allows video ads, logs a "videoad_tracking" analytics event marking the ad
 * as unavailable and then opens the no-ad dialog. With video ads off it does nothing.
 */
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using Slingshot.Display;
using Slingshot.Assets;

namespace Slingshot.Game
{
	public class ShowNoVideoAdPopupCommand : EventCommand
	{
		[Inject]
		public MainViewManager mainViewManager { get; set; }

		[Inject]
		public KillSwitchService killSwitchService { get; set; }

		[Inject]
		public VideoRewardsModel videoAdRewardsModel { get; set; }

		[Inject]
		public AnalyticsService analyticsService { get; set; }

		public override void Execute()
		{
			if (killSwitchService.videoAdsEnabled)
			{
				sendVideoAdAnalytics();
				showNoAdAvaiablePopup();
			}
		}

		private void showNoAdAvaiablePopup()
		{
			NoVideoAdAvailablePopup popup = DisplayElementUtils.createView<NoVideoAdAvailablePopup>("emptyView");
			popup.setup();
			mainViewManager.dialogManager.openDialog( popup, false, 0.85f );
		}

		private void sendVideoAdAnalytics()
		{
			List<AnalyticsData> eventData = new List<AnalyticsData>();
			// Path and reward are whatever the injected model last stored, for example from
			// ShowVideoAdConfirmationPopupCommand, which dispatches
			// SHOW_NO_VIDEO_AD_AVAILABLE_POPUP when no ad is available.
			eventData.Add( new AnalyticsData(videoAdRewardsModel.pathToVideoAd.ToString(), "path_to_video_ad" ) );
			// "0" marks the ad unavailable, where the confirmation command sends "1". Both
			// commands send the two -1 fields the same way.
			eventData.Add( new AnalyticsData("0", "video_ad_available" ) );
			eventData.Add( new AnalyticsData("-1", "video_ad_interest_shown" ) );
			eventData.Add ( new AnalyticsData("-1", "video_ad_viewed" ) );
			eventData.Add ( new AnalyticsData( videoAdRewardsModel.videoRewardAmount.ToString(), "video_ad_reward" ) );
			analyticsService.submitEventWithAutoParameters("videoad_tracking", new List<string>() { "level", "coins", "timestamp" }, eventData );
		}
	}
}
