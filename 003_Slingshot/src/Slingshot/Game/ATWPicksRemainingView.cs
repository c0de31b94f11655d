/*
 * Shows a numeric meter loaded from a pack's component asset and animates it as the value changes.
 * setup builds the asset reference before base.setup, and onInitialize registers the three display
 * states. setAmount sets the value quietly once the view is initialized. updateAmount compares the
 * new value with the meter's current one to choose an animation, then stores it.
 */
using Slingshot.Display;
using Slingshot.Assets;
using UnityEngine;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class ATWPicksRemainingView : View
    {
        public IAssetReference assetRef;
        [Asset(parent = "element", name = "txt")]
        public TextMeterView amountView;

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
            // The reference is assigned before base.setup because the element property is bound to
            // it through [Asset(reference = "assetRef")].
            assetRef = new AssetReference(pack, "_Components_ComponentPicksRemaining", pack);
            base.setup("ATWPicksRemaining", false);
        }

        //------------------------------------------------------------------------------
        override protected void onInitialize()
        {
            base.onInitialize();
            // These states are registered here so that updateAmount and playAnticipation can play
            // them by name.
            element.setUpDisplayState("increment");
            element.setUpDisplayState("anticipation");
            element.setUpDisplayState("decrement");
        }

        //------------------------------------------------------------------------------
        private void callOnInitialize(params object[] args)
        {
            amountView.currentValue = 0;
        }

        //------------------------------------------------------------------------------
        public void setAmount(int amount)
        {
            // Defers the write until the view is initialized, boxing the amount into the args
            // array that setAmountInternal unpacks.
            callWhenInitialized(setAmountInternal, amount);
        }

        //------------------------------------------------------------------------------
        private void setAmountInternal(object[] args)
        {
            int amount = (int)args[0];
            amountView.currentValue = amount;
        }

        //------------------------------------------------------------------------------
        public void updateAmount(int amount)
        {
            // Unlike setAmount, this is not deferred, so the view must already be initialized. Any
            // rise plays "increment". A value of 1 that isn't a rise plays the anticipation loop,
            // and other values play "decrement". E.g. from 3: new 5 increments, new 1 anticipates,
            // new 2 decrements; from 0, new 1 increments because the first test wins.
            if (amount > amountView.currentValue)
            {
                element.playDisplayState("increment");
            } 
            else if (amount == 1)
            {
                playAnticipation();
            } 
            else
            {
                element.playDisplayState("decrement");
            }

            // Stored only after the comparison, because the test above needs the old value.
            amountView.currentValue = amount;
        }

        //------------------------------------------------------------------------------
        public void playAnticipation()
        {
            // The completion callback calls this method again, so the anticipation state restarts
            // each time it finishes.
            element.playDisplayState("anticipation", delegate(IDisplayElement element) 
            {
                playAnticipation();
            });
        }
    }
}
