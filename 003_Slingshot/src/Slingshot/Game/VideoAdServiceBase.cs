/*
 * Default video ad service: no ad is available, showVideoAd and the toggle do nothing, and the
 * wallet credit source is the type's default value. register subscribes to ad start and end events
 * to pause and resume the game's music. NullVideoAdService overrides register and calls this one
 * to keep those subscriptions.
 */
using calvetra.cascade.proto.wallet;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using Lanmefen.Logging;
using Slingshot.Core;
using Slingshot.Audio;
using Slingshot.Game;

namespace Slingshot.Game
{
    public class VideoAdServiceBase : IVideoAdService
    {
        private const int RETRY_DELAY_MS = 5000;

        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }
        
		public VideoAdServiceBase()
		{
		}
		
        public virtual void register()
        {
            // The toggle listener is added only in development builds, matching the
            // development-only flag in NullVideoAdService.
            if(BuildGlobalProperties.isDevelopment)
            {
                dispatcher.AddListener("toggleVideoAdAvailability", toggleVideoAdAvailability);
            }
            // The dispatcher is injected, so register must run after injection or these calls have
            // no dispatcher.
            dispatcher.AddListener(VideoAdEvents.ON_VIDEO_AD_STARTED, onVideoAdStarted);
            dispatcher.AddListener(VideoAdEvents.ON_VIDEO_AD_ENDED, onVideoAdEnded);
        }
        public virtual bool isAdAvailable()
        {
            return false;
        }

        public virtual void showVideoAd( string placementName )
        { }

        public virtual WalletCreditSource getCurrentWalletCreditSource()
        {
            return default(WalletCreditSource);
        }

        public virtual void toggleVideoAdAvailability() 
        { }

        //Called to mute sounds
        private void onVideoAdStarted( IEvent evt )
        {
            Singleton<GameAudioManager>.Instance.pauseMusic();
        }

        //Called to resume sounds
        private void onVideoAdEnded( IEvent evt )
        {
            Singleton<GameAudioManager>.Instance.resumeMusic();
        }

        public virtual void showUnclaimedRewardPopup(){}
    }
}
