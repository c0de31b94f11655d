/*
 * Builds and governs the main display hierarchy: a screen layer, a UI layer, main, error and FTUE
 * dialog managers, and an optional loading screen. setup must run first. It binds this manager
 * into the injector, injects it, builds the layers and dialog managers and wires their events,
 * then dispatches mainRootViewCreated. To change screens, call exitCurrentScreen, which shows the
 * loading screen and disposes the current screen, then addScreen, then enterScreen, which records
 * the new screen and hides the loading screen. Dialog events hide the layers behind full-screen
 * dialogs and pause or resume the current screen through a counter. They also block placements
 * while dialogs are shown and allow them again after a delayed check finds none open.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using System.Linq;
using strange.extensions.injector.api;
using strange.extensions.context.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.signal.impl;
using Slingshot.Core;
using Slingshot.Assets;
using Lanmefen.Logging;
using Slingshot.Game;

namespace Slingshot.Display
{
    public class MainViewManager : ViewManager
    {
        const string UI_LAYER_NAME = "main_ui";
        /// <summary>
        /// Dispatched at the end of setup, once all layers and dialog managers exist.
        /// </summary>
        Signal _mainRootViewCreated = new Signal();
        Signal _currentViewAssigned = new Signal();

        ScreenLayerView _uiLayer;
        ScreenLayerView _screenRootView;
        UIDialogViewManager _dialogViewManager;
        UIDialogViewManager _errorDialogViewManager;
        FTUEDialogManager _ftueDialogViewManager;
        /// <summary>
        /// Sends false whenever a dialog or FTUE dialog opens, and true only after the delayed
        /// check finds no dialog shown.
        /// </summary>
        Signal<bool> _canShowPlacements = new Signal<bool>();

        ScreenLayerView _loadingScreen;
        ScreenView _currentScreenView;
        TopHUDView _topHUDView;

        EventCallback _onDialogOpenedDelegate;
        EventCallback _onDialogClosedDelegate;

        /// <summary>
        /// Counts pausing dialogs reported on the global dispatcher; the screen pauses when the
        /// count goes from 0 to 1 and resumes when it returns to 0.
        /// </summary>
        int numOfPausingDialogs = 0;


        public MainViewManager ()
        {
        }

        // Global dispatcher from CTX
        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher _eventDispatcher { get; set; }

        public void setup(IInjectionBinder injectionBinder, string name, GameObject parent)
        {
            // bind this to govern the display.
            injectionBinder.Bind<MainViewManager>().ToValue(this);
            // Injection fills _eventDispatcher, which this method later needs to subscribe to
            // pausing-dialog events.
            injectionBinder.injector.Inject(this);

            base.setup(name, parent);

            // setup the size of the display.
            _rootView.element.displayObject.GetComponent<RectTransform>().sizeDelta = parent.GetComponent<RectTransform>().sizeDelta;

            // setup UIDialogViewManager
            _onDialogOpenedDelegate = onDialogOpened;
            _onDialogClosedDelegate = onDialogClosed;
            // Both layers must exist before the dialog managers, which are each given _uiLayer.
            _screenRootView = createChildLayerView<ScreenLayerView>("screenRootView");
            _uiLayer = createChildLayerView<ScreenLayerView>(UI_LAYER_NAME);

            GameObject dialogGameObject = DisplayElementUtils.createEmptyGameObject("dialogViewManager"); ;
            _dialogViewManager = dialogGameObject.AddComponent<UIDialogViewManager>();
            _dialogViewManager.setupDialog(_uiLayer, "dialogViewManager", dialogGameObject, 1, 2);
            _rootView.addChildView(_dialogViewManager.rootView);

            // Layer visibility is driven only by the main dialog manager's open and close events,
            // not by the error or FTUE managers.
            _dialogViewManager.rootView.addListener("Dialog_OpenedInFront", _onDialogOpenedDelegate);
            _dialogViewManager.rootView.addListener("Dialog_Closed", _onDialogClosedDelegate);

            GameObject errorDialogGameObject = DisplayElementUtils.createEmptyGameObject("errorDialogViewManager"); ;
            _errorDialogViewManager = errorDialogGameObject.AddComponent<UIDialogViewManager>();
            _errorDialogViewManager.setupDialog(_uiLayer, "errorDialogViewManager", errorDialogGameObject, -1, 3); // no particle layer; between the main (2) and tutorial (4) dialogs
            _rootView.addChildView(_errorDialogViewManager.rootView);


            GameObject ftueDialogGameObject = DisplayElementUtils.createEmptyGameObject("ftueDialogViewManager");
            _ftueDialogViewManager = ftueDialogGameObject.AddComponent<FTUEDialogManager>();
            // The FTUE manager also receives the main dialog manager.
            _ftueDialogViewManager.setupDialog(_uiLayer, "ftueDialogViewManager", ftueDialogGameObject, 4, _dialogViewManager);
            _rootView.addChildView(_ftueDialogViewManager.rootView);
            // Opening an FTUE dialog blocks placements, and closing one does nothing here.
            _ftueDialogViewManager._dialogViewOpened.AddListener(onFTUEDialogViewOpened);
            _ftueDialogViewManager._dialogViewClosed.AddListener(onFTUEDialogViewClosed);

            // call back!!!
            _mainRootViewCreated.Dispatch();

            _eventDispatcher.AddListener("Pausing_Dialog_Opened", onPausedDialogOpened);
            _eventDispatcher.AddListener("Pausing_Dialog_Closed", onPausedDialogClosed);

            // listener for FTUE presentation
            _ftueDialogViewManager._ftueComplete.AddListener(() => onDialogManagerCleared(null));
            _rootView.addListener("UIDialog_LAST_CLOSED", onDialogManagerCleared);
            _rootView.addListener("UIDialog_FIRST_OPENED", blockPlacements);
        }

        protected override ContainerView createRootView(string name, GameObject parent)
        {
            MainRootView mainRootView = DisplayElementUtils.createView<MainRootView>(null, parent);
            mainRootView.setup(name);
            return mainRootView;
        }

        public void addUIView(UIView uiView)
        {
            _uiLayer.addChildView(uiView);
        }

        public void removeUIView(UIView uiView)
        {
            // The error is only logged, and the removal below still runs against _uiLayer.
            if (_uiLayer == null)
            {
                Lanmefen.Logging.Logger.LogError(LogGroups.Display, "Main View does not have a UI Layer");
            }
            _uiLayer.removeChildView(uiView);
        }

        public UIView getUIViewByName(string name)
        {
            // Returns null before setup has created the UI layer, and also when the named child
            // isn't a UIView.
            if (_uiLayer == null)
                return null;
            return _uiLayer.getChildViewByName(name) as UIView;
        }

        ///
        /// Dialog API
        ///
        public UIDialogViewManager dialogManager
        {
            get
            {
                return _dialogViewManager;
            }
        }

        public UIDialogViewManager errorDialogManager
        {
            get
            {
                return _errorDialogViewManager;
            }
        }

        public FTUEDialogManager ftueDialogManager
        {
            get
            {
                return _ftueDialogViewManager;
            }
        }

        ///
        /// Screen Management API
        ///
        public void exitCurrentScreen()
        {
            // The loading screen appears before the current screen is removed and disposed;
            // enterScreen hides it again.
            showLoadingScreen();
            clearCurrentViewIfPresent();
        }

        public void clearCurrentViewIfPresent()
        {
            if (_currentScreenView != null)
            {
                _screenRootView.removeChildView(_currentScreenView);
                // Dispose runs only if the view isn't already disposed, so a screen disposed
                // elsewhere is just detached.
                if (!_currentScreenView.isDisposed)
                {
                    _currentScreenView.Dispose(false);
                }
                _currentScreenView = null;
            }
        }


        /// <summary>
        /// Adding a screen doesn't make it current; enterScreen must follow to track it, dispatch
        /// currentViewAssigned and hide the loading screen.
        /// </summary>
        public void addScreen(ScreenView view, int index = 1)
        {
            _screenRootView.addChildView(view, index);
        }

        public void enterScreen(ScreenView view)
        {
            clearCurrentViewIfPresent();
            // Assignment comes before the dispatch, so currentViewAssigned listeners can read the
            // new view through currentScreenView.
            _currentScreenView = view;
            _currentViewAssigned.Dispatch();
            hideLoadingScreen();
        }

        void showLoadingScreen()
        {
            if (_loadingScreen != null)
            {
                _loadingScreen.show();
            }
        }

        void hideLoadingScreen()
        {
            if (_loadingScreen != null)
            {
                _loadingScreen.hide();
            }
        }

        public ScreenView currentScreenView
        {
            get
            {
                return _currentScreenView;
            }
        }

        public UIDialogViewManager currentScreenDialogManager
        {
            get
            {
                // Needs a current screen; it is null until enterScreen runs and after the screen
                // is cleared.
                return _currentScreenView.dialogManager;
            }
        }

        public IViewEventHandler screenRootEventHandler
        {
            get
            {
                return _screenRootView;
            }
        }


        /// <summary>
        /// Shows or hides the screen layer and, when present, the UI layer together.
        /// </summary>
        void setLayersBehindDialogVisible(bool visible)
        {
            if (visible)
            {
                _screenRootView.show();

                // UILayer might not be created when SceneManager intializes
                if (_uiLayer != null)
                {
                    _uiLayer.show();
                }

            }
            else
            {
                _screenRootView.hide();
                // UILayer might not be created when SceneManager intializes
                if (_uiLayer != null)
                {
                    _uiLayer.hide();
                }
            }
        }

        void onFTUEDialogViewOpened(FTUEDialogView _dialogView)
        {
            blockPlacements(null);
        }

        void onFTUEDialogViewClosed(FTUEDialogView _dialogView)
        {
        }

        private void onDialogOpened(IEvent event_)
        {
            Dictionary<string, object> _data = event_.data as Dictionary<string, object>;
            // Events without a targetView entry leave visibility unchanged; a full-screen dialog
            // hides the layers behind it, and any other dialog shows them.
            if (_data.ContainsKey("targetView"))
            {
                UIDialogView view = _data["targetView"] as UIDialogView;
                setLayersBehindDialogVisible(!view.isFullScreen);
            }

            // Stops propagation so the open event goes no further up the view hierarchy.
            if (event_ is IDataEvent)
            {
                (event_ as IDataEvent).stopPropagation();
            }
        }

        void onDialogClosed(IEvent event_)
        {
            // Any close shows the layers again, without checking which dialogs remain open.
            setLayersBehindDialogVisible(true);

            if (event_ is IDataEvent)
            {
                (event_ as IDataEvent).stopPropagation();
            }
        }

        public ScreenLayerView loadingScreen
        {
            get
            {
                return _loadingScreen;
            }
            set
            {
                _loadingScreen = value;
                // Each assignment also attaches the assigned view under the root view.
                _rootView.addChildView(_loadingScreen);
            }
        }

        public Signal mainRootViewCreated
        {
            get
            {
                return _mainRootViewCreated;
            }
        }

        public Signal currentViewAssigned
        {
            get
            {
                return _currentViewAssigned;
            }
        }

        public TopHUDView topHUDView
        {
            get
            {
                // Looked up by name on first access and then cached; while no "global_HUD" UIView
                // exists it stays null and is looked up again on the next access.
                if (_topHUDView == null)
                    _topHUDView = getUIViewByName("global_HUD") as TopHUDView;

                return _topHUDView;
            }
        }

        private void onPausedDialogOpened(IEvent _evt)
        {
            numOfPausingDialogs++;
            // Only the first pausing dialog pauses the screen; for example, two opens raise the
            // count to 2 with a single pause event.
            if (numOfPausingDialogs == 1 && _currentScreenView != null)
                _currentScreenView.triggerEvent("ScreenView_pause");
        }

        private void onPausedDialogClosed(IEvent _evt)
        {
            // The guard keeps the count from going below zero when closes outnumber opens, and the
            // screen resumes only when the count returns to zero.
            if (numOfPausingDialogs > 0)
            {
                numOfPausingDialogs--;
                if (numOfPausingDialogs == 0 && _currentScreenView != null)
                    _currentScreenView.triggerEvent("ScreenView_resume");
            }
        }

        private void onDialogManagerCleared(IEvent dataEvent)
        {
            // With nothing open, this starts a TimerPlus alarm of 3000 that calls checkForDialogs
            // instead of allowing placements at once.
            if (!isDialogBeingShown)
                TimerPlus.startAlarm(3000, checkForDialogs);
        }

        private void blockPlacements(IEvent dataEvent)
        {
            _canShowPlacements.Dispatch(false);
        }

        private void checkForDialogs()
        {
            // Checks again when the alarm fires, so a dialog opened during the delay keeps
            // placements blocked.
            if (!isDialogBeingShown)
                _canShowPlacements.Dispatch(true);
        }

        public int NumOfPausingDialogs
        {
            get { return numOfPausingDialogs; }
        }

        public bool isDialogBeingShown
        {
            get
            {
                // Counts main, FTUE and current-screen dialogs; the error dialog manager is not
                // included.
                return globalDialogCount != 0;
            }
        }

        uint globalDialogCount
        {
            get
            {
                // Needs setup to have created both managers; the current screen's dialogs are
                // added only while a screen is entered.
                uint retVal = _dialogViewManager.numDialogs + _ftueDialogViewManager.numDialogs;

                if (_currentScreenView != null)
                    retVal += _currentScreenView.dialogManager.numDialogs;
                
                return retVal;
            }
        }

        public Signal<bool> canShowPlacement
        {
            get
            {
                return _canShowPlacements;
            }
        }
    }
}
