/*
 * Plays a one-shot effect for a booster's win multiplier. setupCoinMultiplierFx builds the asset
 * name from the multiplier, so a multiplier of 3 gives "Component3xWin", and loads it from
 * globalBetControls. playMultiplierDisplayStates shows the effect and plays "anim" on both the
 * tweenable and the animation. When the animation ends, the effect hides itself and calls
 * onAnimationDone if one is set.
 */
using System;
using Torlador.Assets;

namespace Slingshot.Game
{
	using UnityEngine;
	using DG.Tweening;
	using Slingshot.Core;
	using Slingshot.Display;
	using Slingshot.Assets;
	using Asset = global::Asset;
    using calvetra.cascade.proto;

    public class CoinMultiplierFx : View
    {
        public IAssetReference assetReference;

        [Asset(name = "tweenable", parent = "element")]
        public IDisplayElement tweenable;

        [Asset(name = "animation", parent = "element")]
        public IAnimatedDisplayElement _animation;

        private Action _onAnimationDone;

        [Asset(reference = "assetReference")]
        public override DisplayElement element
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

        public void setupCoinMultiplierFx(Booster booster)
        {
            string boosterAssetName = "Component" + booster.multiplier + "xWin";
            // The reference must be set before setup, because the element's Asset attribute
            // resolves through assetReference.
            assetReference = new AssetReference("globalBetControls", boosterAssetName, "globalBetControls");
            setup(boosterAssetName, false);
        }

        public void playMultiplierDisplayStates()
        {
            show();
            tweenable.playDisplayState("anim");
            // hideMultiplierFx is passed as the completion callback, so hiding and notification
            // happen only after the animation finishes.
            _animation.startAnimation("anim", 0, hideMultiplierFx, 1f);            
        }

        public void hideMultiplierFx()
        {
            hide();

            // With no callback assigned, the effect just hides.
            if (_onAnimationDone != null)
            {
                _onAnimationDone();
            }
        }

        public Action onAnimationDone
        {
            get
            {
                return _onAnimationDone;
            }
            set
            {
                _onAnimationDone = value;
            }
        }
    }
}
