/*
 * Handles the video ad confirmation popup. After the view initializes, the mediator listens to the
 * claim and close buttons and to the view's outro-complete event. Each button disables itself,
 * submits a videoad_tracking analytics event that differs only in the interest flag, and closes
 * the view with an outro through its own view method. When the view reports its outro complete,
 * the mediator dispatches VideoAdEventsShowAd.
 */
using System.Collections.Generic;

namespace Slingshot.Game {
    public class VideoAdConfirmationPopupMediator : strange.extensions.mediation.impl.EventMediator {
        [Inject]
        public VideoAdConfirmationPopup view { get; set; }

        [Inject]
        public VideoRewardsModel videoAdRewardsModel { get; set; }

        [Inject]
        public AnalyticsService analyticsService { get; set; }

        public override void OnRegister() {

            // Listeners are attached only after the view reports it is initialized.
            view.callWhenInitialized(onViewInitialized);

            base.OnRegister();
        }

        public void onViewInitialized(params object[] args) {
            view.claimButton.addListener("ClaimButtonClickEvent", onClaimButtonPressed);
            view.closeButton.addListener("CloseButtonClickEvent", onCloseButtonPressed);
            view.addListener("OnOutroCompleteEvent", onOutroComplete);
        }

        public void onClaimButtonPressed(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt) {
            // The button is disabled before the analytics are sent and the outro starts.
            view.claimButton.enabled = false;
            sendVideoAdAnalytics(true);
            view.closeOnClaimBtnClickedWithOutro();
        }

        public void onCloseButtonPressed(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt) {
            view.closeButton.enabled = false;
            sendVideoAdAnalytics(false);
            view.closeWithOutro();
        }

        private void sendVideoAdAnalytics(bool interested) {
            List<AnalyticsData> data = new List<AnalyticsData>();

            // Availability is always 1 and viewed always -1 here; the path and reward amount come
            // from VideoRewardsModel, and interest is 1 for claim and 0 for close.
            data.Add(new AnalyticsData(videoAdRewardsModel.pathToVideoAd.ToString(), "path_to_video_ad"));
            data.Add(new AnalyticsData("1", "video_ad_available"));
            data.Add(new AnalyticsData(interested ? "1" : "0", "video_ad_interest_shown"));
            data.Add(new AnalyticsData("-1", "video_ad_viewed"));
            data.Add(new AnalyticsData(videoAdRewardsModel.videoRewardAmount.ToString(), "video_ad_reward"));

            // level, coins and timestamp are named for the analytics service to fill in, and the
            // event is flushed right away.
            analyticsService.submitEventWithAutoParameters("videoad_tracking", new List<string>() { "level", "coins", "timestamp" }, data);
            analyticsService.flush();
        }

        public void onOutroComplete(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt) {
            dispatcher.Dispatch("VideoAdEventsShowAd");
        }
    }
}
