/*
 * Runs the multiplied-winnings rollup: a text line listing the base win and its multipliers, then
 * a coin meter that counts up to the product. updateMultipliers computes both values and starts a
 * chain of three display states. Each state's completion callback sets its label and starts the
 * next state: multiply, then multiply2, then coins. The states must be registered in onInitialize
 * before updateMultipliers is called.
 */
using Slingshot.Display;
using Slingshot.Assets;
using strange.extensions.dispatcher.eventdispatcher.api;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class ATWMultiplierView : View
    {
        public IAssetReference assetRef;
        private string _newText;

        [Asset(parent = "element", name = "txtMultiplyAmt")]
        public IDisplayElement multiplyContainer;

        [Asset(parent = "element", name = "txtWinAmt")]
        public IDisplayElement totalWinContainer;

        [Asset(parent = "multiplyContainer", name = "txt")]
        public ITextDisplayElement multiplierLabel;

        [Asset(parent = "totalWinContainer", name = "txt")]
        public CoinTextMeterView totalLabel;
        private double _total;

        public ATWMultiplierView() : base()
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
            // The asset to load is set here, before base.setup, because the element property
            // resolves through assetRef.
            assetRef = new AssetReference(pack, "_Components_ComponentMultipiedWinnings", pack);
            base.setup("ATWMultiplierView", false);
        }

        protected override void onInitialize()
        {
            base.onInitialize();
            element.setUpDisplayState("rollup_multiply");
            element.setUpDisplayState("rollup_multiply2");
            element.setUpDisplayState("rollup_coins");
        }

        /// <summary>
        /// The text shows only awards named "multiplier", but every award's count multiplies the
        /// total. For example, betMultiplier 500 with multipliers 2 and 3 gives "5 x 2 x 3" and a
        /// total of 3000.
        /// </summary>
        public void updateMultipliers(double betMultiplier, BetterList<PickerAward> multipliers)
        {
            _total = betMultiplier;
            // The base amount is divided by 100 for display only; _total keeps the undivided
            // value.
            string result = (_total / 100).ToString();

            foreach(PickerAward pickerAward in multipliers)
            {
                if (pickerAward.name == "multiplier")
                {
                    result += " x " + pickerAward.count;
                }

                _total *= (double)pickerAward.count;
            }

            // The text is stored and not applied yet. It is written in playMultiply2, after the
            // first rollup state has finished.
            _newText = result;

            playMultiply();
        }

        private void playMultiply()
        {
            element.playDisplayState("rollup_multiply", playMultiply2);
        }

        private void playMultiply2(IDisplayElement element = null)
        {
            // Localization is turned off after the text is set, so the built numeric string is
            // shown literally.
            multiplierLabel.text = _newText;
            multiplierLabel.textLocalizationEnabled = false;
            element.playDisplayState("rollup_multiply2", playCoins);
        }

        private void playCoins(IDisplayElement element)
        {
            // The meter is given the undivided total as its next value, with 1 as the second
            // argument, before the coins state plays.
            totalLabel.setNextValue(_total, 1d);
            element.playDisplayState("rollup_coins", null);
        }

    }

}
