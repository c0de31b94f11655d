/*
 * Shows a strikes counter as "count/allowed" text. It plays a looping anticipation state when the
 * count reaches one below the allowed number, and a rollup state on any other change.
 * updateAllowedStrikes only stores the limit, and the text shows a new limit only on the next
 * updateStrikes call.
 */
using Slingshot.Display;
using Slingshot.Assets;
using UnityEngine;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class ATWStrikesView : View
    {
        public IAssetReference assetRef;
        [Asset(parent = "element", name = "txtStrikeAmt")]
        public IDisplayElement strikeCounterContainer;
        [Asset(parent = "element", name = "txtStrikes")]
        public IDisplayElement strikeLabelContainer;
        [Asset(parent = "strikeCounterContainer", name = "txt")]
        public ITextDisplayElement strikeCounter;
        [Asset(parent = "strikeLabelContainer", name = "txt")]
        public ITextDisplayElement strikeLabel;

        /// <summary>
        /// This is a uint, so _strikesAllowed - 1 in updateStrikes is unsigned arithmetic.
        /// </summary>
        private uint _strikesAllowed = 0;
        private int _strikes = 0;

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
            assetRef = new AssetReference(pack, "_Components_ComponentStrikes", pack);
            base.setup("ATWStrikesView", false);
        }

        //------------------------------------------------------------------------------
        override protected void onInitialize()
        {
            base.onInitialize();
            element.setUpDisplayState("rollup");
            element.setUpDisplayState("anticipation");
        }

        //------------------------------------------------------------------------------
        public void updateStrikes(int strikeCount)
        {
            // An unchanged count plays nothing but still rewrites the text below, which picks up
            // any new limit.
            if (strikeCount != _strikes)
            {
                // Example: with 3 allowed, a count of 2 starts the anticipation loop, and a count
                // of 1 or 3 plays rollup. With 0 allowed, the subtraction wraps in the default
                // unchecked context to uint.MaxValue, which no int count can equal, so only rollup
                // plays.
                if (strikeCount == (_strikesAllowed-1))
                {
                    playAnticipation(null);
                }
                else
                {
                    element.playDisplayState("rollup");
                }
            }

            // Stored after the comparison, because the test above needs the previous count.
            _strikes = strikeCount;
            updateText();
        }

        //------------------------------------------------------------------------------
        public void updateAllowedStrikes(uint strikesAllowed)
        {
            _strikesAllowed = strikesAllowed;
        }

        //------------------------------------------------------------------------------
        private void updateText()
        {
            // Turned off before the text is set, so the digits and slash are displayed as built.
            strikeCounter.textLocalizationEnabled = false;
            // E.g. 2 strikes of 3 allowed shows "2/3".
            strikeCounter.text = _strikes + "/" + _strikesAllowed;
        }

        //------------------------------------------------------------------------------
        public void playAnticipation(IDisplayElement e)
        {
            // prevent the anticipation from looping into the grave here
            if(!isDisposed){
                // Passes itself as the completion callback, so the state replays each time it
                // finishes for as long as the view is not disposed.
                element.playDisplayState("anticipation", playAnticipation);
            }
        }
    }
}
