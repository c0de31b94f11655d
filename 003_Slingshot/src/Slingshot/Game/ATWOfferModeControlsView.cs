/*
 * Drives the offer panel, where the player either retries for a smaller retry count or takes the
 * current win. The two buttons dispatch named picker events and disable themselves on click. The
 * panel starts hidden once initialized. show re-enables the buttons and starts an attract loop,
 * and that loop keeps running only while the accept button stays enabled. disable and updateAmount
 * stop the loop by disabling the buttons, and they return the panel to its idle state.
 */
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Display;
using Slingshot.Game;
using Slingshot.Core;
using Slingshot.Assets;
using strange.extensions.command.api;
using DG.Tweening;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class ATWOfferModeControlsView : View
    {
        public IAssetReference assetRef;

        [Asset(parent = "element", name = "txtRetryAmt")]
        public IDisplayElement retryAmtContainer;

        [Asset(parent = "retryAmtContainer", name = "txt")]
        public TextMeterView amountView;

        [Asset(parent = "element", name = "btnRetry")]
        public UIButton retryButton;

        [Asset(parent = "element", name = "btnTakeWin")]
        public UIButton acceptButton;

        public ATWOfferModeControlsView() : base()
        {
        }
        [Asset(reference = "assetRef")]
        public override DisplayElement element
        {
            get { return _element; }
            set { _element = value; }
        }
        public void setup(string pack)
        {
            // The asset reference must be set before base.setup, because the element property
            // resolves through it.
            assetRef = new AssetReference(pack, "_Components_ComponentOffer", pack);
            base.setup("ATWOfferModeControls", true);
        }
        protected override void onInitialize()
        {
            base.onInitialize();

            // Every state played later is registered here. Playing an unregistered state name
            // would not find its setup.
            element.setUpDisplayState("anticipation");
            element.setUpDisplayState("rollup");
            element.setUpDisplayState("idle");
            element.setUpDisplayState("decrement");
            element.setUpDisplayState("attract");

            amountView.currentValue = 0;

            // Clicks are reported only through these named events, with no payload. Whoever
            // listens decides between retrying and accepting.
            retryButton.setClickEvent("ATWPickerViewEvents_RejectWinningsClicked", null);
            retryButton.disableOnClick = true;

            acceptButton.setClickEvent("ATWPickerViewEvents_AcceptWinningsClicked", null);
            acceptButton.disableOnClick = true;

            // The panel is hidden right after loading and appears only when show or enable is
            // called.
            hide();
        }

        public override void show()
        {
            base.show();
            acceptButton.enabled = true;
            retryButton.enabled = true;
            setInteractive(true);
            playAttract(null);
        }

        /// <summary>
        /// Loops by passing itself as the attract state's completion callback. Each pass waits on a
        /// 250 alarm first. The enabled check ends the loop once disable has turned the accept
        /// button off.
        /// </summary>
        public void playAttract(IDisplayElement elementArg = null)
        {
            if (acceptButton.enabled)
            {
                TimerPlus.startAlarm(250f, () =>
                {
                    element.playDisplayState("attract", playAttract);
                });
            }
        }

        /// <summary>
        /// Enabling simply re-shows the panel, which turns both buttons back on and restarts the
        /// attract loop.
        /// </summary>
        public void enable()
        {
            show();
        }

        public void disable()
        {
            acceptButton.enabled = false;
            retryButton.enabled = false;
            element.playDisplayState("idle", null);
        }

        /// <summary>
        /// Sets the shown count with no animation. Use it for the initial value.
        /// </summary>
        public void setAmount(int amount)
        {
            amountView.currentValue = amount;
        }

        /// <summary>
        /// Compares against the shown value before overwriting it, so the decrement animation plays
        /// only on a drop. For example, going from 3 to 2 plays it, and going from 2 to 2 does not.
        /// </summary>
        public void updateAmount(int amount)
        {
            disable();

            if (amount < amountView.currentValue)
            {
                element.playDisplayState("decrement", null);
            }

            amountView.currentValue = amount;
        }

    }
}
