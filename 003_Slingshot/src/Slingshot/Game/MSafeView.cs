/*
 * Defines the safe popup dialog: the asset-bound widgets that a mediator drives, plus the values
 * it needs to draw. setup has to come before initialization. It stores the balances, store
 * product, unlock level and flags, and points assetRef at the safe popup asset. onInitialize then
 * uses those values to start the amount counter, wire the button click events, show either the buy
 * button or the unlock-level message, and register the display states that the mediators play
 * later.
 */
using Slingshot.Display;
using Slingshot.Assets;
using UnityEngine.UI;
using UnityEngine;
using Slingshot.Game;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.api;
using System.Collections.Generic;
using Slingshot.Core;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class MSafeView : UIDialogView, IViewBlocksAndroidBackButton, IViewBlocksAndroidBackButtonOptionally
    {
        public const string BUY_BUTTON_CLICK_EVT = "BuyButtonClickEvent";
        public const string CLOSE_BUTTON_HIT = "CloseButtonHit";

        /// <summary>
        /// Assigned in setup just before base.setup. The element property's Asset attribute refers
        /// to this field by name.
        /// </summary>
        public IAssetReference assetRef;

        [Asset(name = "CoinTrailRef", parent = "element")]
        public DisplayElement coinTrailRef;

        [Asset(name = "labelAmount", parent = "element")]
        public TextMeterView labelAmount;

        [Asset(name = "btnOK", parent = "element")]
        public UIButton buyButton;

        [Asset(name = "btnClose", parent = "element")]
        public UIButton closeButton;

        [Asset(name = "tween", parent = "element")]
        public DisplayElement safeAnim;

        [Asset(name = "TopPanel", parent = "element")]
        public DisplayElement topPanel;

        [Asset(name = "UnlocklabelMessage", parent = "element")]
        public TextView unlockLevelText;
        
        [Asset(name = "labelSubtitle", parent = "element")]
        public TextView cashOutLabel;

        private double _safeAmount;

        private double _lastSeenSafeAmount;
        private StoreProductImpl _safeMtxPackItem;

        /// <summary>
        /// True only when MSafeService reports the safe unlocked. It enables the buy button and
        /// hides the unlock message.
        /// </summary>
        private bool _enableBuy;
        private uint _unlockAtLevel;
        private bool _showVideoAdOnClose = false;
        /// <summary>
        /// Exposed through isBackButtonBlocked. The mediators set it while a purchase runs or an
        /// FTUE is active.
        /// </summary>
        private bool _isBackButtonBlocked = false;
        public MSafeView() : base()
        {
            //Nothing to add, intentionally using parent constructor.
        }

        [Asset(reference = "assetRef")]
        public override DisplayElement element { get { return base.element; } set { base.element = value; } }

        public void setup(StoreProductImpl safeMtxProductPack, double safeAmount, double lastSeenSafeAmount, uint unlockAtLevel, bool enableBuy, bool showVideoAdOnClose)
        {
            _safeAmount = safeAmount;
            _lastSeenSafeAmount = lastSeenSafeAmount;
            _safeMtxPackItem = safeMtxProductPack;
            _unlockAtLevel = unlockAtLevel;
            _enableBuy = enableBuy;
            _showVideoAdOnClose = showVideoAdOnClose;
            assetRef = new AssetReference("globalHud", "PositionSafe_popup", "globalHud");
            base.setup("MSafeView", false);
        }

        protected override void onInitialize()
        {
            labelAmount.prefix = "@ ";
            // Amounts are stored in hundredths, so a last-seen 12000 and a current 12550 make the
            // counter run from 120 to 125.5.
            labelAmount.currentValue = _lastSeenSafeAmount / 100;
            labelAmount.setNextValue(_safeAmount / 100);
            closeButton.setClickEvent(CLOSE_BUTTON_HIT);
            buyButton.setClickEvent(BUY_BUTTON_CLICK_EVT);
            buyButton.enabled = _enableBuy;
            if(_enableBuy)
            {
                unlockLevelText.hide();
            }else
            {
                unlockLevelText.show();
                // Fills the level placeholder in the unlock message with the required level.
                unlockLevelText.replaceTextParameters(new Dictionary<string, string> { { "level", _unlockAtLevel.ToString() } });
            }

            // Sets up the states the mediators play: intro and outro on the dialog, default and
            // idle on the safe animation.
            element.setUpDisplayState("intro");
            element.setUpDisplayState("outro");
            safeAnim.setUpDisplayState("default");
            safeAnim.setUpDisplayState("idle");

            // Base initialization runs last, after the widgets are configured.
            base.onInitialize();
        }

        public bool showVideoAdOnClose { get { return _showVideoAdOnClose; } set { _showVideoAdOnClose = value; } }
        public double safeAmount
        {
            get { return _safeAmount; }
        }

        /// <summary>
        /// Settable so the mediator can fill in the product when the view was set up without one.
        /// </summary>
        public StoreProductImpl safeMtxPackItem { get { return _safeMtxPackItem; } set { _safeMtxPackItem = value; } }

        public bool isBackButtonBlocked { get { return _isBackButtonBlocked; } set{ _isBackButtonBlocked = value; } }
    }
}
