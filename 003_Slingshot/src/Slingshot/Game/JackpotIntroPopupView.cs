/*
 * Shows the jackpot intro popup, with a prize pool ticker label, the jackpot's symbol, a minimum
 * bet button and a close button. setupElements must run first: it stores the jackpot id, min bet
 * and symbol data and creates the symbol view, then calls setup. The back button stays blocked
 * until the popup is placed in front and initialized, which is when the intro starts. The min bet
 * button is enabled only when the intro finishes. The outro closes the dialog, runs an optional
 * callback and dispatches JACKPOT_INTRO_POPUP_DISMISSED on the context dispatcher.
 */
using Slingshot.Display;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;

namespace Slingshot.Game
{
    public class JackpotIntroPopupView : UIDialogView, IViewBlocksAndroidBackButton, IViewBlocksAndroidBackButtonOptionally
    {
        public const string NAME = "JackpotIntroPopupView";
        /// <summary>
        /// These names match the string literals the mediator uses for the bet button, the close
        /// button and the bet update data key.
        /// </summary>
        public const string BET_BUTTON_HIT = "JackpotIntroPopup_BetButtonHit";
        public const string CLOSE_BUTTON_HIT = "JackpotIntroPopup_CloseButtonHit";
        public const string MIN_BET_SELECTED = "JackpotIntroPopup_MinimumBetSelected";

        /// <summary>
        /// Created in setupElements, attached to its anchor in SetSymbol, and disposed with this
        /// view unless it is already disposed.
        /// </summary>
        private SymbolBasicView _symbolView;
        private string _jackpotId;
        private ulong _minBetValue;
        private CoinNumberConverterFormatter _formatter;
        private string _symbolId;
        private string _resourcePack;

        /// <summary>
        /// True from setupElements until animateIn runs, so the back button is blocked while the
        /// popup loads.
        /// </summary>
        private bool _isBackButtonBlocked;

        [Asset(library = "popupsJackpot", name = "Position_PJBetInfo", pack = "popupsJackpot")]
        public override DisplayElement element
        {
            set { _element = value; }
            get { return _element; }
        }

        [Asset(parent = "element", name = "Panel_PJBetInfo")]
        public DisplayElement panelpjbetinfo { get; set; }

        [Inject]
        public JackpotManager _jackpotMgr { get; set; }

        /// <summary>
        /// The context dispatcher, so the dismissed event reaches listeners outside this view.
        /// </summary>
        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }

        private EventCallback _onCloseCallback { get; set; }

        [Asset(parent = "element", name = "btnBet")]
        public UIButton minbetButton { get; set; }

        [Asset(parent = "element", name = "btnClose")]
        public UIButton btnClose { get; set; }

        [Asset(parent = "element", name = "label")]
        public CoinTextMeterView jackpotTickerLabel { get; set; }

        [Asset(parent = "element", name = "anchorSymbol1")]
        public AnchorView symbolViewAnchor { get; set; }

        [Asset(parent = "element", name = "anim_radial")]
        public DisplayElement animRadialElement { get; set; }

        [Asset(parent = "element", name = "Container_PJ_Ticker")]
        public DisplayElement containerPJTicker { get; set; }

        [Asset(parent = "containerPJTicker", name = "PJ_lights")]
        public DisplayElement pjLights { get; set; }

        /// <summary>
        /// Every field that onInitialize and the mediator read has to be set before setup is
        /// called. The symbol view is created here but only attached when SetSymbol is called.
        /// </summary>
        public void setupElements(string name, bool isFullScreen, string jackpotId, ulong minBetValue, string symbolId, string resourcePack)
        {
            _jackpotId = jackpotId;
            _minBetValue = minBetValue;
            _formatter = new CoinNumberConverterFormatter(false);
            _symbolId = symbolId;
            _resourcePack = resourcePack;
            _symbolView = DisplayElementUtils.createView<SymbolBasicView>(string.Empty, null, typeof(ImageElement));
            _symbolView.setupSymbolView(_resourcePack, _symbolId, false);
            _isBackButtonBlocked = true;
            setup(name, isFullScreen);
        }

        protected override void onInitialize()
        {
            base.onInitialize();
            jackpotTickerLabel.forceTrailingZeros(false);
            // Seeds the label with the current value of the ticker for this popup's jackpot id;
            // the mediator later sets it again and subscribes to updates.
            jackpotTickerLabel.currentValue = _jackpotMgr.GetJackpotTickerByJackpotId(_jackpotId).CurrentPrizePoolValue;
            btnClose.setClickEvent(CLOSE_BUTTON_HIT);
        }

        /// <summary>
        /// Disposes the symbol view only if it is not already disposed, then disposes the base
        /// view.
        /// </summary>
        public override void Dispose(bool calledFromOnDestroy = false)
        {
            if(_symbolView.isDisposed == false)
            {
                _symbolView.Dispose(calledFromOnDestroy);
            }
            base.Dispose(calledFromOnDestroy);
        }

        /// <summary>
        /// Called through the ticker's UpdateLabel signal, which the mediator connects.
        /// </summary>
        public void UpdateTickerLabel(ulong poolValue)
        {
            jackpotTickerLabel.setNextValue(poolValue);
        }


        public override void onPlacedInFront()
        {
            base.onPlacedInFront();
            callWhenInitialized(animateIn);
        }

        /// <summary>
        /// Unblocks the back button once the popup is in front and initialized.
        /// </summary>
        private void animateIn(params object[] parameters)
        {
            _isBackButtonBlocked = false;
            playIntro();
        }

        /// <summary>
        /// With no element the intro is skipped and the min bet button is enabled at once; the
        /// radial and lights animations start alongside the intro.
        /// </summary>
        public void playIntro()
        {
            if (element != null)
            {
                element.playDisplayState("intro", onIntroComplete);
            }
            else
            {
                onIntroComplete(null);
            }

            if (animRadialElement != null)
            {
                animRadialElement.playDisplayState("spin", null, -1);

            }

            if (pjLights != null)
            {
                pjLights.playDisplayState("anim", null, -1);
            }
        }

        /// <summary>
        /// The min bet button becomes usable only here, because the mediator disables it during
        /// setup.
        /// </summary>
        public void onIntroComplete(IDisplayElement element)
        {
            minbetButton.enabled = true;
        }

        public void playOutro(EventCallback callback = null)
        {
            _onCloseCallback = callback;
            if (element != null)
            {
                element.playDisplayState("outro", onOutroComplete);
            }
            else
            {
                onOutroComplete(null);
            }
        }

        /// <summary>
        /// The dismissed event is dispatched after close and after any callback, whichever button
        /// started the outro.
        /// </summary>
        public void onOutroComplete(IDisplayElement element)
        {
            close();
            if (_onCloseCallback != null)
            {
                _onCloseCallback(null);
            }

            dispatcher.Dispatch(JackpotsContextEvent.JACKPOT_INTRO_POPUP_DISMISSED);
        }

        public void SetSymbol()
        {
            // Attaches the symbol view built in setupElements to its anchor.
            symbolViewAnchor.setView(_symbolView, true);
        }

        public void SetMinBetValue()
        {
            // Shows the stored minimum bet, formatted, as the button's label.
            minbetButton.labelText = _formatter.format(_minBetValue);
        }

        public string JackpotId
        {
            get
            {
                return _jackpotId;
            }
        }

        #region IViewBlocksAndroidBackButtonOptionally implementation

        /// <summary>
        /// The setter lets other code override the value that setupElements and animateIn set.
        /// </summary>
        public bool isBackButtonBlocked
        {
            get
            {
                return _isBackButtonBlocked;
            }
            set
            {
                _isBackButtonBlocked = value;
            }
        }

        #endregion
    }
}
