using calvetra.cascade.proto.wallet;

namespace Slingshot.Game
{
    /// <summary>
    /// Rewarded video ads through the Supersonic agent: an ad is available when the agent says so,
    /// and showing one pauses the music (ON_VIDEO_AD_STARTED) before the agent plays it.
    /// </summary>
    public class SuperSonicAdService : VideoAdServiceBase
    {
        public override void register()
        {
            Supersonic.Agent.start();
            base.register();
        }

        public override bool isAdAvailable()
        {
            return Supersonic.Agent.isRewardedVideoAvailable();
        }

        public override void showVideoAd(string placementName)
        {
            if (!isAdAvailable())
            {
                dispatcher.Dispatch(VideoAdEvents.SHOW_NO_VIDEO_AD_AVAILABLE_POPUP);
                return;
            }
            dispatcher.Dispatch(VideoAdEvents.ON_VIDEO_AD_STARTED);
            Supersonic.Agent.showRewardedVideo();
        }

        public override WalletCreditSource getCurrentWalletCreditSource()
        {
            return WalletCreditSource.SUPERSONICVIDEO;
        }
    }
}
