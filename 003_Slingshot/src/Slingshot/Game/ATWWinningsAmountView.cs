/*
 * Shows running coin and diamond totals from a pack's winnings component and plays a per-currency
 * increment state each time one grows. setup queues the zeroing of both meters until
 * initialization. onInitialize registers the increment states and starts "idle". updateCoins and
 * updateDiamonds add their deltas to each meter's target value.
 */
using Slingshot.Display;
using Slingshot.Assets;
using UnityEngine;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class ATWWinningsAmountView : View
    {
        public IAssetReference assetRef;
        [Asset(parent = "element", name = "txtWinAmtCoins")]
        public IDisplayElement amountCoinsContainer;
        [Asset(parent = "element", name = "txtWinAmtDiamonds")]
        public IDisplayElement amountDiamondsContainer;

        [Asset(parent = "amountCoinsContainer", name = "txt")]
        public CoinTextMeterView amountCoins;
        [Asset(parent = "amountDiamondsContainer", name = "txt")]
        public TextMeterView amountDiamonds;

        //------------------------------------------------------------------------------
        [Asset(reference = "assetRef")]
        override public DisplayElement element
        {
            get
            {
                return _element;
            }
            set
            {
                _element = value;
            }
        }

        //------------------------------------------------------------------------------
        public void setup(string pack)
        {
            assetRef = new AssetReference(pack, "_Components_ComponentWinnings", pack);
            base.setup("ATWWinningsAmountView", false);
            // Queued after base.setup, so the starting values are written only once the view is
            // initialized.
            callWhenInitialized(callOnInitialize);
        }

        //------------------------------------------------------------------------------
        override protected void onInitialize()
        {
            base.onInitialize();
            element.setUpDisplayState("increment_coins");
            element.setUpDisplayState("increment_diamonds");
            element.playDisplayState("idle");
        }

        //------------------------------------------------------------------------------
        private void callOnInitialize(params object[] args)
        {
            // Both meters start at zero. Coins are set through currentValue, while diamonds get
            // the text "0" written directly, with localization switched off so it shows as
            // written.
            amountCoins.currentValue = 0;
            amountDiamonds.text = "0";
            amountDiamonds.textLocalizationEnabled = false;
        }

        //------------------------------------------------------------------------------
        public void updateCoins(double delta)
        {
            // Not deferred, so the view must already be initialized. The increment state plays on
            // every call, including a delta of zero or below.
            element.playDisplayState("increment_coins");
            // Builds on targetValue rather than currentValue, so a target of 100 and a delta of 25
            // give a next value of 125 even if currentValue hasn't reached 100 yet.
            amountCoins.setNextValue(amountCoins.targetValue + delta, 1);
        }

        //------------------------------------------------------------------------------
        public void updateDiamonds(long delta)
        {
            element.playDisplayState("increment_diamonds");
            // Same pattern for diamonds, with a whole-number long delta.
            amountDiamonds.setNextValue(amountDiamonds.targetValue + delta, 1);
        }
    }
}
