/*
 * Builds screens for one template key. The constructor can bind a ScreenLoader subclass,
 * instantiate it through the injector and initialise it with the screen key; that single loader is
 * then shared by every screen this factory creates. Callers run beforeCreateScreen, which lets the
 * loader prepare, and then createScreen. createScreen hands the stored layer types and loader to a
 * new ScreenLoadAndCreateViewCommand, which reports the finished loader and view to the callback.
 */
using strange.extensions.injector.api;
using UnityEngine;
using System;
using Slingshot.Display;

namespace Slingshot.Game
{
    public class ScreenFactory
    {
        private IInjectionBinder _injectionBinder;
        private bool _isInteractive;
        private System.Type _contentLayerClass;
        private System.Type _uiLayerClass;
        private string _screenKey;
        private ScreenLoader _screenLoader;

        public ScreenFactory(
            IInjectionBinder injector,
            string screenKey, 
            bool isInteractive = false,
            System.Type contentLayerClass = null, 
            System.Type uiLayerClass = null,
            System.Type screenLoaderClass = null)
        {
            _injectionBinder = injector;
            _screenKey = screenKey;
            _isInteractive = isInteractive;
            _contentLayerClass = contentLayerClass;
            _uiLayerClass = uiLayerClass;

            if(screenLoaderClass != null)
            {
                // The loader type is bound first so the injector can instantiate it with its
                // dependencies.
                IInjectionBinding binding = _injectionBinder.Bind(screenLoaderClass);
            
                if(binding != null)
                {
                    _screenLoader = _injectionBinder.injector.Instantiate(binding) as ScreenLoader;
                    _screenLoader.init(screenKey);
                }
                else
                {
                    Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Gameplay, "Screen loader class: " + screenLoaderClass + " not binded for injector.");
                }
            }
        }

        public void beforeCreateScreen()
        {
            if(_screenLoader != null)
            {
                _screenLoader.beforeLoad();
            }
        }

        public void createScreen(IScreenNavigationPath path, Action<ScreenLoader, ScreenView> onCompleteCallback)
        {
            ScreenLoadAndCreateViewCommand screenLoadAndCreateViewCommand = new ScreenLoadAndCreateViewCommand(
                path, 
                _injectionBinder, 
                _isInteractive, 
                _contentLayerClass, 
                _uiLayerClass, 
                _screenLoader);
            
            // AddOnce detaches the callback after its first dispatch; each call makes a new
            // command, so no callback carries over between calls.
            screenLoadAndCreateViewCommand.signalComplete.AddOnce(onCompleteCallback);
            screenLoadAndCreateViewCommand.Execute();
        }
    }
}
