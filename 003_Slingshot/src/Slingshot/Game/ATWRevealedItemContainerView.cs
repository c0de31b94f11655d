/*
 * Hosts an award item in a layout of anchors and drives its reveal animations through one
 * tweenable child element. Content views go into the item, expose and strike anchors once this
 * view is initialized. Most animations pass through a private helper that records the last state
 * played. reset uses that record to choose between two reset animations, clears the item and
 * expose anchors, and raises onResetComplete when its animation ends. A newly set item stays
 * hidden until its own initialization and a "reset" animation have finished.
 */
using System;
using Slingshot.Display;
using Slingshot.Assets;
using Lanmefen.Util;
using strange.extensions.signal.impl;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class ATWRevealedItemContainerView : View
    {
        public IAssetReference assetRef;

        // Layout Anchor Views
        [Asset(parent = "element", name = "anchorAwardItem")]
        public AnchorView anchorAwardItem;
        [Asset(parent = "element", name = "anchorAwardItemExpose")]
        public AnchorView anchorAwardItemExpose;
        [Asset(parent = "element", name = "anchorAwardItemStrike")]
        public AnchorView anchorAwardItemStrike;

        /// <summary>
        /// Every display state in this class is played on this child rather than on element itself.
        /// </summary>
        [Asset(parent = "element", name = "tweenable")]
        public IDisplayElement tweenContainer;

        /// <summary>
        /// Only the private playDisplayState helper writes this, and reset reads it. It starts with
        /// no state, so a reset before any animation takes the plain "reset" branch.
        /// </summary>
        private string _lastDisplayState = string.Empty;


        /// <summary>
        /// Created with the view, so listeners can subscribe before any reset happens.
        /// </summary>
        private Signal _onResetComplete = new Signal();

        ////------------------------------------------------------------------------------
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
            assetRef = new AssetReference(pack, "AwardItemAnims", pack);

            base.setup("ATWRevealedItemContainerView", false);
        }

        //------------------------------------------------------------------------------
        override protected void onInitialize()
        {
            base.onInitialize();

            // Each state played later must be registered here first. "reset" is used by both
            // setContent and reset; "resetExpose" is used only by reset.
            tweenContainer.setUpDisplayState("select");
            tweenContainer.setUpDisplayState("expose");
            tweenContainer.setUpDisplayState("match");
            tweenContainer.setUpDisplayState("positive");
            tweenContainer.setUpDisplayState("negative");
            tweenContainer.setUpDisplayState("lose");

            tweenContainer.setUpDisplayState("reset");
            tweenContainer.setUpDisplayState("resetExpose");
        }

        //------------------------------------------------------------------------------
        private void playDisplayState(string state, Action<IDisplayElement> callback = null)
        {
            // Recorded before playing, so reset sees the state even while its animation is still
            // running.
            _lastDisplayState = state;
            tweenContainer.playDisplayState(state, callback);
        }

        //------------------------------------------------------------------------------
        public void setContent(View view)
        {
            // There are two levels of deferral. The anchor is filled once this container is
            // initialized, and the reset animation then waits for the content view's own
            // initialization. The view is hidden first and is shown again only by
            // toggleItemVisibility after "reset" completes.
            callWhenInitialized(delegate(object[] args)
            {
                view.element.visible = false;
                anchorAwardItem.setView(view);
                view.callWhenInitialized(delegate(object[] args2)
                {
                    // Going through the helper sets _lastDisplayState to "reset", so a later reset
                    // plays the plain "reset" animation.
                    playDisplayState("reset", toggleItemVisibility);
                });
            });

        }

        //------------------------------------------------------------------------------
        public void setExposeContent(View exposeAwardView)
        {
            callWhenInitialized(delegate(object[] args)
            {
                anchorAwardItemExpose.setView(exposeAwardView);
            });
        }

        //------------------------------------------------------------------------------
        public void setStrikeContent(View strikeView)
        {
            callWhenInitialized(delegate(object[] args)
            {
                anchorAwardItemStrike.setView(strikeView);
            });
        }

        //------------------------------------------------------------------------------
        // Reveal
        public void playExpose(IDisplayElement element)
        {
            // The element parameter of these play methods isn't read. Their shape matches
            // Action<IDisplayElement>, the callback type that playDisplayState takes.
            playDisplayState("expose", null);
        }

        //------------------------------------------------------------------------------
        // MATCH Modes
        public void playMatch(IDisplayElement element)
        {
            playDisplayState("match", null);
        }

        //------------------------------------------------------------------------------
        // Standard Mode
        public void playSelect(Action<IDisplayElement> callback)
        {
            // Only select forwards a completion callback; the other play methods pass null.
            playDisplayState("select", callback);
        }

        //------------------------------------------------------------------------------
        // Standard Mode
        public void playPositive(IDisplayElement element)
        {
            playDisplayState("positive", null);
        }

        //------------------------------------------------------------------------------
        // Standard Mode
        public void playNegative(IDisplayElement element)
        {
            playDisplayState("negative", null);
        }

        //------------------------------------------------------------------------------
        // STRIKE Mode
        public void playLose(IDisplayElement element = null)
        {
            playDisplayState("lose", null);
        }

        //------------------------------------------------------------------------------
        public void reset()
        {
            // This plays directly on tweenContainer and bypasses the helper, so _lastDisplayState
            // keeps its old value. After expose and then reset, a second reset again picks
            // "resetExpose".
            if (_lastDisplayState == "expose")
            {
                tweenContainer.playDisplayState("resetExpose", onResetAnimationComplete);
            }
            else
            {
                tweenContainer.playDisplayState("reset", onResetAnimationComplete);
            }

            // Children are removed right away, without waiting for the reset animation. Views in
            // the strike anchor are left in place.
            anchorAwardItem.removeAllChildViews();
            anchorAwardItemExpose.removeAllChildViews();
        }

        //------------------------------------------------------------------------------
        private void toggleItemVisibility(IDisplayElement element)
        {
            // Runs as the "reset" completion callback from setContent. The visibility change is
            // queued through Loom.QueueOnMainThread rather than applied inside the callback
            // itself.
            Loom.QueueOnMainThread(delegate { anchorAwardItem.anchoredElement.visible = true; });
        }

        //------------------------------------------------------------------------------
        private void onResetAnimationComplete(IDisplayElement element)
        {
            // Raised for both reset variants, since reset passes this same handler to either
            // animation.
            _onResetComplete.Dispatch();
        }

        //------------------------------------------------------------------------------
        public Signal onResetComplete
        {
            get
            {
                // Returns the signal itself, so callers can add and remove listeners on it but
                // can't replace it.
                return _onResetComplete;
            }
        }
    }
}
