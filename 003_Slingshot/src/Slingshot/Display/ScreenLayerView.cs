/*
 * A container layer that a screen fills with child views and that holds event listeners until the
 * owning screen supplies the real event handler. setup installs a ViewEventHandlerProxy, and
 * bindScreenEvent and unbindScreenEvent go through whichever handler is current.
 * setScreenEventHandler moves the proxy's listeners and recorded triggers onto the new handler,
 * then replaces it. The layer also stores an injection binder passed in from outside and raises
 * screenLayerCreatedSignal when it is added to a parent view.
 */
using Lanmefen.Logging;
using strange.extensions.injector.api;
using Slingshot.Core;
using Slingshot.Game;
using UnityEngine;
using strange.extensions.signal.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Display
{
    public class ScreenLayerView : ContainerView
    {
        #region Public Members

        /// <summary>
        /// Dispatched from onAddedToView each time this layer is added to a view.
        /// </summary>
        public Signal screenLayerCreatedSignal = new Signal();
        /// <summary>
        /// Set by ScreenView's pause and resume handlers when this is the content layer.
        /// </summary>
        public bool paused = false;

        #endregion

        #region Private Members

        private IViewEventHandler _screenEventHandler;
        private IInjectionBinder _injectionBinder;

        #endregion

        #region Public Methods

        public IInjectionBinder injectionBinder {
            get { return _injectionBinder; }
        }

        public override void setup (string name = null, bool isInteractive = false)
        {
            base.setup (name, isInteractive);

            // Listeners bound before setScreenEventHandler is called are collected here.
            _screenEventHandler = new ViewEventHandlerProxy ();
        }

        public virtual void passInjectionBinder (IInjectionBinder injectionBinderInstance)
        {
            _injectionBinder = injectionBinderInstance;
        }

        /// <summary>
        /// Routes through the virtual setup, so subclass overrides of setup also run on this path.
        /// </summary>
        public virtual void setupScreen (IScreenNavigationPath path = null, string name = null, bool isInteractive = false)
        {
            // Call super.setup to initialize stuff that we don't want to repeat in ScreenLayer
            setup (name, isInteractive);
        }

        internal void setScreenEventHandler (IViewEventHandler screenEventHandler)
        {
            // The cast fails when setup has not run or a non-proxy handler was already set; then
            // only an error is logged, no listeners are carried over, and the new handler still
            // replaces the old one.
            var screenEventHandlerAsProxy = _screenEventHandler as IViewEventHandlerProxy;
            if (screenEventHandlerAsProxy == null)
            {
                Lanmefen.Logging.Logger.LogError(LogGroups.Display, "screenEventHandler as already been set once.");
            }
            else
            {
                // Runs before the field is overwritten, so listeners and triggers recorded by the
                // proxy reach the new handler.
                screenEventHandlerAsProxy.copyEventsToEventHandler (screenEventHandler);
            }

            _screenEventHandler = screenEventHandler;
        }

        public void bindScreenEvent (string eventType, EventCallback callback)
        {
            // Requires setup to have run; before that the handler field is null.
            _screenEventHandler.addListener (eventType, callback);
        }

        public void unbindScreenEvent (string eventType, EventCallback callback)
        {
            _screenEventHandler.removeListener (eventType, callback);
        }

        public override void onAddedToView (View view)
        {
            base.onAddedToView (view);

            screenLayerCreatedSignal.Dispatch ();
        }
        #endregion
    }
}
