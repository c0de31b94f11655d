/*
 * Builds a screen's view once its loader, if there is one, has finished loading. It creates the
 * optional content and UI layer views and an empty ScreenView, and sets them up for the navigation
 * path. Each part counts as pending until its created signal fires. When the count drops to zero,
 * the completion signal is queued onto the main thread and then dispatches the loader and view.
 */
using strange.extensions.injector.api;
using UnityEngine;
using Slingshot.Core;
using System;
using strange.extensions.signal.impl;
using Slingshot.Display;
using Lanmefen.Util;

namespace Slingshot.Game
{
    public class ScreenLoadAndCreateViewCommand : ICommand
    {
        public const string LOADSCREEN = "LoadScreen";
        
        private IInjectionBinder _injectionBinder;
        private bool _isInteractive;
        private System.Type _contentLayerClass;
        private System.Type _uiLayerClass;
        private IScreenNavigationPath _path;
        private ScreenView _screenView;
        private ScreenLoader _screenLoader;
        /// <summary>
        /// Dispatches the loader, which may be null, and the created view once all creation steps
        /// are done.
        /// </summary>
        public Signal<ScreenLoader, ScreenView> signalComplete = new Signal<ScreenLoader, ScreenView>();
		/// <summary>
		/// Counts steps still pending, not completed ones: it rises by one per started step and
		/// falls in onScreenLayerCreated.
		/// </summary>
		private int numCreationStepsCompleted = 0;
        
		public ScreenLoadAndCreateViewCommand(IScreenNavigationPath path, IInjectionBinder injector, 
			bool isInteractive = false,
			System.Type contentLayerClass = null, 
			System.Type uiLayerClass = null,
			ScreenLoader screenLoader = null)
		{
			_path = path;
			_injectionBinder = injector;
			_isInteractive = isInteractive;
			_contentLayerClass = contentLayerClass;
			_uiLayerClass = uiLayerClass;
			_screenLoader = screenLoader;
		}

        public void Execute()
        {
            loadScreen();
        }

        private void loadScreen()
        {
            if(_screenLoader == null)
            {
                createScreenView();
            }
            else
            {
                // onLoadComplete runs createScreenView at once when the loader is already loaded,
                // and otherwise after its loadComplete.
                _screenLoader.onLoadComplete(createScreenView);
                _screenLoader.load();
            }
        }

		private void createScreenView()
		{
			// Hold the count above zero until every step has been counted.
			++numCreationStepsCompleted;
			ScreenLayerView contentLayer = null;
			if(_contentLayerClass != null)
			{
				++numCreationStepsCompleted;
                contentLayer = DisplayElementUtils.createView(_contentLayerClass, _contentLayerClass.ToString()) as ScreenLayerView;
				contentLayer.passInjectionBinder(_injectionBinder);
                contentLayer.screenLayerCreatedSignal.AddOnce(() => onScreenLayerCreated("contentLayerClass"));
                contentLayer.setupScreen(_path, _contentLayerClass.ToString());
			}
			
			ScreenLayerView uiLayer = null;
			if(_uiLayerClass != null)
			{
				++numCreationStepsCompleted;
                uiLayer = DisplayElementUtils.createView(_uiLayerClass, _uiLayerClass.ToString()) as ScreenLayerView;
                uiLayer.screenLayerCreatedSignal.AddOnce(() => onScreenLayerCreated("uiLayerClass"));
                uiLayer.setupScreen(_path, _uiLayerClass.ToString(), true);
			}
			
			// The screen view is always counted, so the count never reaches zero before the view
			// exists. The hold taken at the start is released last, after every step is counted.
			++numCreationStepsCompleted;
            _screenView = DisplayElementUtils.createView<ScreenView>("emptyView");
			_screenView.screenViewCreatedSignal.AddOnce(() => onScreenLayerCreated("screenView"));
			_screenView.setup(_path.destination, _isInteractive, contentLayer, uiLayer, false);
			// With both layers and no signal fired yet, the count is 4 here; this call and the
			// three created signals each subtract one, and the last of them reaches 0.
			onScreenLayerCreated("createScreenView");
		}
		
		private void onScreenLayerCreated(string stepName)
		{
			--numCreationStepsCompleted;
			// buildComplete runs on the decrement that brings the count exactly to zero.
			if(numCreationStepsCompleted == 0)
			{
				buildComplete();
			}
		}
		
		private void buildComplete(params object[] args)
		{
            // Wait until the next update for the signal to dispatch.
            Loom.QueueOnMainThread(delayedSignalDispatch, true);
		}
        
        private void delayedSignalDispatch()
        {
            signalComplete.Dispatch(_screenLoader, _screenView);
        }

    }
}
