/*
 * Unity component that dispatches LAUNCH_DEEP_LINK on the dispatcher given through setDispatcher;
 * until that is set, DispatchLaunch does nothing.
 */
using Slingshot.Game;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;

namespace Slingshot.Game {
    internal class DispatchDeepLinkLaunch : MonoBehaviour {
        private IEventDispatcher _dispatcher;

        public void setDispatcher( IEventDispatcher dispatcher )
        {
            _dispatcher = dispatcher;
        }

        public void DispatchLaunch()
        {
            if (_dispatcher != null) {
                _dispatcher.Dispatch (DeepLinkEvent.LAUNCH_DEEP_LINK);
            }
        }
    }
}
