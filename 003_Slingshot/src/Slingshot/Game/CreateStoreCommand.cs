/*
 * Builds the store view once, registers it with the injection binder, and keeps the command alive
 * until the view reports it has initialized. At that point the view is hidden, the command is
 * released, and the build time is logged. The view is held in a static field, so later runs find
 * it already built and create nothing, as does a run during a forced restart.
 */
using System.Diagnostics;
using Slingshot.Display;
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.mediation.api;

namespace Slingshot.Game
{
    internal class CreateStoreCommand : EventCommand
    {
        /// <summary>
        /// Static, so it outlives this command instance; a non-null value stops any later run from
        /// building a second store view.
        /// </summary>
        private static StoreView _storeView = null;
        private Stopwatch stopwatch;
        private string evtType = string.Empty;

        public override void Execute()
        {
            // Retained so the command stays alive until onStoreViewReady releases it.
            this.Retain();
            stopwatch = Stopwatch.StartNew();
            evtType = this.evt.type as string;
            if (!BootstrapComponent.forcedRestart && _storeView == null)
            {
                _storeView = DisplayElementUtils.createView<StoreView>("emptyView");
                // Bound before setup, so anything injected while the view is built receives this
                // same instance.
                this.injectionBinder.Bind<StoreView>().ToValue(_storeView);
                _storeView.setup("StoreView");
                _storeView.callWhenInitialized(onStoreViewReady);
            }
        }

        private void onStoreViewReady(object[] args)
        {
            // The store is built hidden and revealed later by other code.
            _storeView.hide();
            this.Release();
            long timeElapsed = stopwatch.ElapsedMilliseconds;
            UnityEngine.Debug.Log(timeElapsed + " ms");
        }
    }
}
