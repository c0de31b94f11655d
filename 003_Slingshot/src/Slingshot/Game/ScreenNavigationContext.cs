/*
 * Routes navigation between screens built by registered ScreenFactory templates. Screen names map
 * to template keys, and template keys map to factories. goToScreen resolves a path's destination
 * through both maps and calls beforeCreateScreen, then swaps screens either directly or behind a
 * loading dialog. The previous loader gets unload before the new screen is built and afterUnload
 * once that screen is complete, after which the new view is added and entered. currentPath,
 * _loadingDialog and the parenting flag carry state between these asynchronous callbacks, so a
 * second goToScreen before completion overwrites them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Slingshot.Core;
using Slingshot.Display;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using Lanmefen.Logging;

namespace Slingshot.Game
{
    public class ScreenNavigationEvents
    {
        public static string GO_HOME = "Go_Home";
        public static string LEAVE_SCREEN = "Leave_Screen";
        public static string SET_HOME = "Set_Home";
    }

    public class ScreenNavigationContext : IScreenNavigationContext
    {
        private MainViewManager _screenViewManager;
        private string _home;

        private Dictionary<string, ScreenFactory> _screenTemplateFactoryByKey;
        /// <summary>
        /// Screen name to template key; several screen names can share one template and its
        /// factory.
        /// </summary>
        private Dictionary<string, string> _screenTemplateByScreenName;
        private Dictionary<string, Dictionary<string, string>> _screenMap;
        private ScreenLoader _currentScreenLoader;
        private TransitionDialogView _loadingDialog;

        private IScreenNavigationPath currentPath;
        private ScreenView _currentView;
        private bool _parentNewScreenBeforeTransitioningDialogViewOut;

        public IEventDispatcher dispatcher { set { _dispatcher = value; } }
        private IEventDispatcher _dispatcher;
        public static CurrentContext currentContext = CurrentContext.IN_LOBBY;

        public ScreenNavigationContext(MainViewManager screenViewManager)
        {
            _screenViewManager = screenViewManager;
            _screenTemplateFactoryByKey = new Dictionary<string, ScreenFactory>();
            _screenTemplateByScreenName = new Dictionary<string, string>();
            _screenMap = new Dictionary<string, Dictionary<string, string>>();
        }

        public void setHome(string home)
        {
            _home = home;
            if(!_screenTemplateFactoryByKey.ContainsKey(home))
            {
            }
        }
        
        public string getHome()
        {
            return _home;
        }

        public string getCurrentScreenKey()
        {
            if(_currentScreenLoader == null)
            {
                return null;
            }
            return _currentScreenLoader.screenKey;
        }

        public void mapScreenTemplateFactory(string key, ScreenFactory screenFactory)
        {
            // A template is also reachable under its own key, and registering it again resets its
            // direction map.
            _screenTemplateFactoryByKey[key] = screenFactory;
            _screenMap[key] = new Dictionary<string, string>();
            mapScreenToTemplate(key, key);
        }

        public void mapScreenToTemplate(string screenKey, string templateKey)
        {
            _screenTemplateByScreenName[screenKey] = templateKey;
        }

        public void mapOriginScreenToDestinationScreen(string originScreenKey, string directionKey, string destinationKey)
        {
            if(_screenMap.ContainsKey(originScreenKey))
            {
                // Dictionary.Add throws if this direction is already mapped for the origin.
                _screenMap[originScreenKey].Add(directionKey, destinationKey);
            }
            else
            {
                Lanmefen.Logging.Logger.LogError(LogGroups.GameStates, originScreenKey + " not yet mapped into the ScreenNavigationContext");
            }
        }
        
        public void unmapScreen(string key)
        {
            _screenTemplateFactoryByKey.Remove(key);
            _screenTemplateByScreenName.Remove(key);
            _screenMap.Remove(key);
            if(key == _home)
            {
                _home = null;
            }
        }

        public void goHome()
        {
            // Logs and returns when no home is set or its template is no longer registered.
            if(_home == null || !_screenTemplateFactoryByKey.ContainsKey(_home))
            {
                Lanmefen.Logging.Logger.LogError(LogGroups.GameStates, "There is no mapping for the key " + _home);
                return;
            }
            // The home path has no origin, so onViewInitialized skips its origin check.
            IScreenNavigationPath path = new ScreenNavigationPath(null, ScreenNavigationEvents.GO_HOME, _home);
            goToScreen(path);
        }

        public void goToScreen(IScreenNavigationPath path, TransitionDialogView loadingDialog = null, bool parentNewScreenBeforeTransitioningDialogViewOut = false)
        {
            if(!_screenTemplateByScreenName.ContainsKey(path.destination))
            {
                Lanmefen.Logging.Logger.LogError(LogGroups.Gameplay, "ScreenNavigationContext does not contain a mapping for: " + path.destination);
                return;
            }
            
            _parentNewScreenBeforeTransitioningDialogViewOut = parentNewScreenBeforeTransitioningDialogViewOut;
            
            string templateKey = _screenTemplateByScreenName[path.destination];
            // The template key must be registered through mapScreenTemplateFactory; otherwise the
            // indexer throws KeyNotFoundException.
            ScreenFactory screenFactory = _screenTemplateFactoryByKey[templateKey];
            // This runs before the old loader's unload and afterUnload, so the new loader's
            // beforeLoad retains come before the old loader's releases.
            screenFactory.beforeCreateScreen();
            
            _loadingDialog = null;
            // Kept because the dialog callbacks and onViewInitialized read the path later.
            currentPath = path;
            if(loadingDialog != null)
            {
                _loadingDialog = loadingDialog;
                _screenViewManager.dialogManager.openDialogInFront(_loadingDialog, false);
                _loadingDialog.callWhenInitialized(onLoadingScreenInit);
            }
            else
            {
                // Without a dialog, the old screen is exited and its loader unloaded at once,
                // before the new screen starts building.
                _screenViewManager.exitCurrentScreen();
                if(_currentScreenLoader != null)
                {
                    _currentScreenLoader.unload();
                }
                screenFactory.createScreen(path, onScreenComplete);
            }
        }
        
        private void onLoadingScreenInit(params object[] args  )
        {
            _loadingDialog.transitionIn(onScreenTransitionIn);
        }

        private void onScreenTransitionIn(IDisplayElement container = null)
        {
            if(_currentScreenLoader != null)
            {
                _currentScreenLoader.unload();
            }
            string templateKey = _screenTemplateByScreenName[currentPath.destination];
            ScreenFactory screenFactory = _screenTemplateFactoryByKey[templateKey];
            // Only a full-screen loading dialog clears the old view here.
            if(_loadingDialog != null && _loadingDialog.isFullScreen)
            {
                _screenViewManager.clearCurrentViewIfPresent();
            }
            screenFactory.createScreen(currentPath, onScreenComplete);
        }

        private void onScreenComplete(ScreenLoader screenLoader, ScreenView screenView)
        {
            if(_currentScreenLoader != null)
            {
                // afterUnload runs only now, after the new screen is complete, releasing the old
                // loader's retained packs.
                _currentScreenLoader.afterUnload();
                _currentScreenLoader = null;
            }
            _currentScreenLoader = screenLoader;
            _currentView = screenView;
            _dispatcher.Dispatch("globalHudMakeVisible");
            // With the parenting flag set, the new screen is shown while the dialog stays up;
            // otherwise it is shown once the dialog finishes transitioning out.
            if(_loadingDialog != null && !_parentNewScreenBeforeTransitioningDialogViewOut)
            {
                _loadingDialog.transitionOut(showNewScreen);
            }
            else
            {
                showNewScreen();
            }
        }

        private void showNewScreen(IDisplayElement container = null)
        {
            _screenViewManager.addScreen(_currentView);
            _currentView.callWhenInitialized(onViewInitialized);
        }

        private void onViewInitialized(params object[] args)
        {
            _screenViewManager.enterScreen(_currentView);

            // Origin is null for goHome paths, hence the null check before Equals.
            if (currentPath.origin != null && currentPath.origin.Equals("options"))
            {
                _dispatcher.Dispatch("event_playhaven_show_placement", new PlacementPayload(7, false));
            }
            
			// Clearing the dialog marks the transition as finished.
			_loadingDialog = null;
        }
        
        
        public void onLeaveScreen(string originScreenKey, string directionKey)
        {
            // The direction key doubles as the destination screen name, so ("lobby", "shop") goes
            // to the screen mapped as "shop".
            IScreenNavigationPath path = new ScreenNavigationPath(originScreenKey, directionKey, directionKey);
            goToScreen(path);
        }

        public void justUnloadScreen()
        {
            // _currentScreenLoader stays set, so the next goToScreen calls unload on it again, and
            // afterUnload once the new screen is complete.
            _screenViewManager.exitCurrentScreen();
            if(_currentScreenLoader != null)
            {
                _currentScreenLoader.unload();
            }
        }
    }
}
