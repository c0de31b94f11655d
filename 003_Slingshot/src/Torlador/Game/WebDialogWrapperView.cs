/*
 * Shows a web page in a UniWebView inside a dialog. WebDialogWrapperMediator closes the dialog
 * from its close button and, on the context dispatcher, hides the web view on GameEvents_PAUSED
 * and re-creates it on GameEvents_RESUMED, swapping listeners so only one of the two events is
 * heard at a time. WebDialogWrapperView reuses or adds the UniWebView component whenever it comes
 * to the front and loads the URL given to setURL. It shows a loading overlay only before the first
 * load completes, and hides the web view when closed, covered by another dialog or told to by the
 * mediator.
 */
#define SBLOG_ERROR

using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using Slingshot.Display;
using Slingshot.Game;

namespace Torlador.Game
{
    class WebDialogWrapperMediator : EventMediator
    {
        #region Properties

        [Inject] public WebDialogWrapperView _view { get; set; }

        /// <summary>
        /// Context-wide dispatcher, used for the game's pause and resume events instead of the
        /// mediator's local dispatcher.
        /// </summary>
        [Inject(ContextKeys.CONTEXT_DISPATCHER)] 
        public IEventDispatcher _eventDispatcher { get; set; }

        #endregion


        public override void OnRegister()
        {
            base.OnRegister();
            _view.callWhenInitialized(setupViewComponents);
        }

        private void setupViewComponents(params object[] args)
        {
            _view.closeWebviewBtn.addListener(WebDialogWrapperView.CLOSE_WEBVIEW_EVENT, closeWebViewDialog);
            _eventDispatcher.AddListener("GameEvents_PAUSED", closeWebView);
        }

        public override void OnRemove()
        {
            _eventDispatcher.RemoveListener("GameEvents_PAUSED", closeWebView);
            // Both are removed because which one is registered depends on whether the last event
            // was a pause or a resume.
            _eventDispatcher.RemoveListener("GameEvents_RESUMED", openWebView);
        }

        private void closeWebViewDialog(IEvent e)
        {
            _view.close();
        }

        private void closeWebView(IEvent e)
        {
            // Swaps to waiting for resume, so a repeated pause does nothing and resume acts only
            // after a pause.
            _eventDispatcher.RemoveListener("GameEvents_PAUSED", closeWebView);
            _eventDispatcher.AddListener("GameEvents_RESUMED", openWebView);
            _view.closeWebView();
        }

        private void openWebView(IEvent e)
        {
            _eventDispatcher.RemoveListener("GameEvents_RESUMED", openWebView);
            _eventDispatcher.AddListener("GameEvents_PAUSED", closeWebView);
            // Re-running the front logic loads _url into the web view again.
            _view.onPlacedInFront();
        }
    }

    #region View
    class WebDialogWrapperView : UIDialogView
    {
        #region Constants
        public const string CLOSE_WEBVIEW_EVENT = "WebDialogWrapperView_WebViewClose";
        #endregion

        #region UI
        [Asset(parent = "element", name = "btnWebviewClose")]
        public UIButton closeWebviewBtn { get; set; }

        /**
         * On Set
         */
        [Asset(library = "globalHud", name = "PanelWebView", pack = "globalHud")]
        override public DisplayElement element
        {
            get { return _element; }
            set { _element = value; }
        }
        #endregion

        #region Properties

        private string _url;
        private bool _webViewInitializedOnce;
        private UniWebView _webView;

        #endregion

        override protected void onInitialize()
        {
            base.onInitialize();

            closeWebviewBtn.setClickEvent(CLOSE_WEBVIEW_EVENT);
        }

        /// <summary>
        /// When the webview becomes the current UI
        /// </summary>
        public override void onPlacedInFront()
        {
            CreateWebView();
        }

        private void CreateWebView()
        {
            // Insets and handlers are set only when the component is first added; later calls find
            // it with GetComponent and skip this, so events are not subscribed twice.
            _webView = element.gameObject.GetComponent<UniWebView>();
            if(_webView == null)
            {
                _webView = element.addComponent<UniWebView>();
                int width = Screen.width;
                int height = Screen.height;
                // Each inset is 1/16 of the screen side, truncated: on 1920x1080, top and bottom
                // are 67 (1080/16 = 67.5) and left and right are 120.
                int topInsetHeight = (int)((double)height / 16.00);
                int rightInsetWidth = (int)((double)width / 16.00);
                int bottomInsetHeight = (int)((double)height / 16.00);
                int leftInsetWidth = (int)((double)width / 16.00);
                _webView.insets = new UniWebViewEdgeInsets(topInsetHeight, rightInsetWidth, bottomInsetHeight, leftInsetWidth);

                _webView.SetShowSpinnerWhenLoading(false);

                _webView.OnLoadBegin += OnLoadBegin;
                _webView.OnLoadComplete += OnLoadComplete;
                _webView.OnWebViewShouldClose += OnWebViewShouldClose;
            }

            // The object registered to OnWebViewShouldClose() has to return true when the UniWebView should be closed.
            // So another UniWebView which is created after that will raise OnWebViewShouldClose event again.
            // By doing so, clean up properly.
            // If you want to do anything on closed event, check out OnWebViewShouldClose(UniWebView webView) below.
            _webView.url = _url;
            // Loads on every call, also when the component was reused.
            _webView.Load();
        }

        private void OnLoadComplete(UniWebView webView, bool success, string errorMessage)
        {
            LoadingOverlay.hide();
            if (_webView != null)
            {
                _webView.Show();
            }

            // Later loads, such as after a resume, skip the overlay in OnLoadBegin.
            _webViewInitializedOnce = true;

            if (!string.IsNullOrEmpty(errorMessage))
            {
                Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Gameplay, " Web view Load complete error: " + errorMessage);
            }
        }

        private void OnLoadBegin(UniWebView webView, string loadingUrl)
        {
            if(_webViewInitializedOnce)
            {
                return;
            }
            LoadingOverlay.show(0.7f);
        }

        private bool OnWebViewShouldClose(UniWebView webView)
        {
            // Other web views are ignored; _webView is cleared before close() so closeWebView does
            // not hide this one again, and returning true lets UniWebView close it.
            if (_webView == webView)
            {
                _webView = null;
                close();
                return true;
            }
            return false;
        }

        public override void onPlacedBehindFrontDialog()
        {
            // Hides the web view whenever another dialog is placed in front.
            closeWebView();
            base.onPlacedBehindFrontDialog();
        }

        public override void close()
        {
            closeWebView();
            base.close();
        }

        public void closeWebView()
        {
            // Also covers a load still in progress, whose overlay would otherwise stay up.
            LoadingOverlay.hide();

            if (_webView != null)
            {
                _webView.Hide();
                // Clearing the field makes the next CreateWebView look the component up again.
                _webView = null;
            }
        }

        public void setURL(string url)
        {
            // Read by CreateWebView on each load, so a new URL takes effect the next time the
            // dialog comes to the front or the game resumes.
            _url = url;
        }
    }
    #endregion
}
