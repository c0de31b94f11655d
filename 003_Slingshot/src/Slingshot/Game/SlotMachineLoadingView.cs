/*
 * Loading screen shown while a slot machine is prepared. setup stores the suite and slot ids and
 * points the content and icon references at their assets before base.setup. onInitialize places
 * the icon, a preview of the slot's main view, the info text and a spinning coin, and sets the
 * download label to "loading". The mediator later rewrites that label from download progress and
 * finds the download queue through slotId. On transitionOut the view closes at once and raises
 * "Dialog_Closed".
 */
namespace Slingshot.Game
{
    using System;
    using UnityEngine;
    using Slingshot.Display;
    using Slingshot.Assets;
    using Torlador.Assets;
    using Asset = global::Asset;

    public class SlotMachineLoadingView : TransitionDialogView, IViewBlocksAndroidBackButton
    {
        public const string MACHINE_LOADING_VIEW = "machine_loading";
        public const string SLOT_INFO_TEXT_SUFFIX = "_infoText";
        public const string CLOSE_BUTTON_PRESS = "CloseButtonPress";
        public const string DIALOG_PACK = "slotInfo_UI";

        private Color _bgColor;

        public AssetReference contentRef;
        public IAssetReference iconRef;

        [Asset(reference = "contentRef")]
        public override DisplayElement element
        {
            get
            {
                return this._element;
            }
            set
            {
                this._element = value;
            }
        }

        [Asset(parent = "element", name = "txtInfo")]
        public TextView textInfo
        {
            get;
            set;
        }

        [Asset(parent = "element", name = "anchorGameMain")]
        public AnchorView anchorGameMain;

        [Asset(parent = "element", name = "rays")]
        public IDisplayElement _rays;

        [Asset(parent = "element", name = "labelLoadingText")]
        public TextView labelLoadingMessage
        {
            get;
            set;
        }

        [Asset(parent = "element", name = "loadingAnim")]
        public IDisplayElement coinSpin
        {
            get;
            set;
        }

        [Asset(parent = "element", name = "anchorSlotIcon")]
        public AnchorView anchorView
        {
            get;
            set;
        }

        [Asset(parent = "element", name = "label_DownloadText")]
        public ITextDisplayElement panelDownloadTextLabel
        {
            get;
            set;
        }

        [Asset(reference = "iconRef")]
        public View _slotIcon
        {
            get;
            set;
        }

        private string _slotId;
        private string _suiteId;
        /// <summary>
        /// Set and cleared by SlotMachineLoadingMediator, so the label switches to progress text
        /// only once per download.
        /// </summary>
        public bool _isLoadingMessageForDownloadProgress;

        public void setup(string suiteId, string slotId, string name = null, bool isFullScreen = false)
        {
            _slotId = slotId;
            _suiteId = suiteId;
            // Set before base.setup because the element and icon Asset attributes read these
            // fields; slot id "wild" gives icon asset "_SlotsIcons_wild" in the slotgame_icons
            // pack.
            contentRef = new Torlador.Assets.AssetReference(DIALOG_PACK, "PanelSlotLoading", DIALOG_PACK);
            iconRef = new AssetReference("slotgame_icons", "_SlotsIcons_" + _slotId, "slotgame_icons");
            base.setup(name, isFullScreen);//actual view initialization
        }

        /// <summary>
        /// Needs element to exist already, since it adds a child to it. The ids passed here
        /// overwrite those from setup and are the ones slotId returns afterwards.
        /// </summary>
        public void setContent(string suiteId, string slotId, UnityEngine.Color themeColor, string title, string loadingMessage)
        {
            _bgColor = Color.black;
            _slotId = slotId;
            _suiteId = suiteId;

            labelLoadingMessage.text = loadingMessage;
            // Screen-sized black fill; inserting it at index 0 puts it beneath every child already
            // in the element.
            DisplayElement _background = DisplayGlobalContext.createFilledDisplayElement(_bgColor, ScreenManager.width, ScreenManager.height);
            element.addChildAt(_background, 0); //addChildAt is the method used to achieve back-front layering
        }


        protected override void onInitialize()
        {
            base.onInitialize();//do not remove this line
            this.anchorView.setView(this._slotIcon);

            SlotMainGameView slotGameView = DisplayElementUtils.createView<SlotMainGameView>("emptyView");
            slotGameView.init(_suiteId, _slotId);
            this.anchorGameMain.setView(slotGameView);

            this.textInfo.text = _slotId + SLOT_INFO_TEXT_SUFFIX;

            // The coin animation is played only when the layout provides it.
            if (this.coinSpin != null)
            {
                this.coinSpin.playDisplayState("start");
            }

            // Starts from the plain loading text. The mediator replaces it with progress text on
            // the first progress update and restores it on completion.
            this.panelDownloadTextLabel.text = "loading";
            this._rays.playDisplayState("idle");
        }
        public override void transitionOut(Action<IDisplayElement> callback)
        {
            // There is no exit animation: the view closes and the callback gets null straight
            // away.
            close();
            callback((IDisplayElement)null);
        }

        protected override void onClosed()
        {
            // Raises "Dialog_Closed" to listeners when the view closes.
            triggerEvent("Dialog_Closed");
        }

        public string slotId
        {
            get
            {
                return _slotId;
            }
        }
    }
}
