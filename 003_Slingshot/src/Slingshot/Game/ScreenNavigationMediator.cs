/*
 * Forwards navigation events from the main root view to the mediator's dispatcher. Listeners are
 * attached only after the view manager signals that the root view exists. Each GO_HOME or
 * LEAVE_SCREEN event is then dispatched again as a DataEvent of the same type carrying the
 * original event data.
 */
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using strange.extensions.injector.api;
using strange.extensions.context.api;
using Slingshot.Display;
using Slingshot.Core;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
    public class ScreenNavigationMediator : EventMediator
    {
        private ContainerView _mainRootView;

        [Inject] public MainViewManager mainViewManager { get; set; }
        
        public override void OnRegister()
        {
            base.OnRegister();
            // AddOnce attaches the root-view listeners a single time even if the signal fires
            // again.
            mainViewManager.mainRootViewCreated.AddOnce(onMainRootViewCreated);
        }
        
        private void onMainRootViewCreated()
        {
            _mainRootView = mainViewManager.rootView;
            _mainRootView.addListener(ScreenNavigationEvents.GO_HOME, onGoHome);
            _mainRootView.addListener(ScreenNavigationEvents.LEAVE_SCREEN, onLeaveScreen);
        }
        
        protected void onGoHome(IEvent event_)
        {
            dispatcher.Dispatch(new DataEvent(ScreenNavigationEvents.GO_HOME,false, event_.data));
        }
        
        protected void onLeaveScreen(IEvent event_)
        {
            dispatcher.Dispatch(new DataEvent(ScreenNavigationEvents.LEAVE_SCREEN,false, event_.data));
        }
    }
}
