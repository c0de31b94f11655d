/*
 * Video ad service that never shows an ad. Availability is always false outside development
 * builds. In development builds it reports a flag that starts true after register and can be
 * flipped.
 */
using Slingshot.Core;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;

namespace Slingshot.Game
{
    public class NullVideoAdService : VideoAdServiceBase
    {
        private bool isVideAdAvaiableDebugVariable = false;

        public override void register()
        {
            Supersonic.Agent.start();
            if(BuildGlobalProperties.isDevelopment)
            {
                isVideAdAvaiableDebugVariable = true;
            }
            // The base call subscribes to ad start and end events and, in development builds, to
            // the event that calls toggleVideoAdAvailability.
            base.register();
        }

        public override bool isAdAvailable()
        {
            if(BuildGlobalProperties.isDevelopment)
            {
                return isVideAdAvaiableDebugVariable;
            }
            return false;
        }

        public override void showVideoAd( string placementName )
        {
        }

        public override void toggleVideoAdAvailability() 
        {
            if(BuildGlobalProperties.isDevelopment)
            {
                isVideAdAvaiableDebugVariable = !isVideAdAvaiableDebugVariable;
            }
        }
    }
}
