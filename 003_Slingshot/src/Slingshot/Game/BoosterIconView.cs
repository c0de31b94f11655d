/*
 * Shows a booster's icon on the machine. setupBoosterIcon(booster) points the asset reference at
 * the booster's machine icon and names the view. Initialization then finds the count label and
 * plays the coin or xp icon state. The activate and deactivate tweens set flags while they run,
 * and these flags make startOnSpinAnimation ignore spins. Deactivation also accepts a callback
 * that runs once, when its tween finishes.
 */
namespace Slingshot.Game
{
    using calvetra.cascade.proto;
    using Slingshot.Assets;
    using Asset = global::Asset;
    using Slingshot.Core;
    using Slingshot.Display;
    using System;
    using Torlador.Assets;

    public class BoosterIconView : View
    {
        public IAssetReference assetReference;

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

        [Asset(parent = "element", name = "animation")]
        public IAnimatedDisplayElement _animation { get; set; }

        [Asset(parent = "element", name = "tweenable")]
        public IDisplayElement tweenable { get; set; }

        [Asset(parent = "element", name = "booster_type")]
        public IDisplayElement icon { get; set; }

        [Asset(parent = "element", name = "counter_mlt")]
        public View countContainer { get; set; }

        // ------------------------------------------------
        // Private
        // ------------------------------------------------
        private const string COIN_PLAY_STATE_NAME = "coin";
        private const string XP_PLAY_STATE_NAME = "xp";

        private const string TWEENABLE_IDLE_STATE_NAME = "idle";
        private const string TWEENABLE_ACTIVATE_STATE_NAME = "activate";
        private const string TWEENABLE_DEACTIVATE_STATE_NAME = "deactivate";

        private const string ANIMATION_IDLE_STATE_NAME = "idle";
        private const string ANIMATION_ACTIVATE_STATE_NAME = "activate";
        private const string ANIMATION_DEACTIVATE_STATE_NAME = "deactivate";

        private bool _activationIsPlaying;
        private bool _deactivationIsPlaying;
        private Action<IDisplayElement> _deactivationCallback;
        private Booster _booster;
        private TextElement _countLabel;
        private uint _count;

        /// <summary>
        /// The setter only stores and shows the value once the label exists, which is after
        /// onInitialize. Any value assigned earlier is dropped, and there is no getter.
        /// </summary>
        public uint count
        {
            set
            {
                if (_countLabel != null)
                {
                    _count = value;
                    // Localization is turned off so the number is displayed exactly as set.
                    _countLabel.textLocalizationEnabled = false;
                    _countLabel.setTextWithInt((int)_count);
                }
            }
        }

        public void setupBoosterIcon(Booster booster)
        {
            _booster = booster;
            // The reference has to be set before setup, because the element's Asset attribute
            // resolves through assetReference.
            assetReference = new AssetReference("globalBetControls", booster.machineIconName, "globalBetControls");
            setup(booster.machineIconName, false);
        }

        protected override void onInitialize()
        {
            base.onInitialize();
            _countLabel = countContainer.element.getChildElementByClass<TextElement>(true);
            setupBoosterIcon();
        }

        private void setupBoosterIcon()
        {
            // Every booster type other than XP uses the coin state.
            string playState = COIN_PLAY_STATE_NAME;
            if (_booster.type == BoosterType.XP)
            {
                playState = XP_PLAY_STATE_NAME;
            }

            icon.setUpDisplayState(playState);
            icon.playDisplayState(
                playState
                );
        }

        public void startActivateAnimation()
        {
            // The spin animation is stopped so it does not run underneath the activate tween.
            _animation.stopCurrentAnimation();
            tweenable.playDisplayState(TWEENABLE_ACTIVATE_STATE_NAME, onActivationAnimationFinished, 1, 1f);
            _activationIsPlaying = true;
        }

        private void onActivationAnimationFinished(IDisplayElement container)
        {
            tweenable.playDisplayState(TWEENABLE_IDLE_STATE_NAME, null, 1, 1f);
            _activationIsPlaying = false;
        }

        public void startOnSpinAnimation()
        {
            // Spins are ignored while an activate or deactivate tween is running; the tweens'
            // finished callbacks clear these flags.
            if (_activationIsPlaying || _deactivationIsPlaying) return;
            if (_animation != null)
            {
                // Stopping the current animation first makes the activate animation restart from
                // its beginning on every spin.
                if (_animation.isPlayingCurrentAnimation())
                {
                    _animation.stopCurrentAnimation();
                }
                _animation.startAnimation(ANIMATION_ACTIVATE_STATE_NAME, 0, null, 1f);
            }
            else
            {
                Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Gameplay, "_animation (Spin Animation) is null in: " + _booster.machineIconName);
            }
        }
        
        /// <summary>
        /// If this is called again before the first tween finishes, the stored callback is
        /// replaced, so only the latest callback runs.
        /// </summary>
        public void startDeactivateAnimation(Action<IDisplayElement> callback)
        {
            _animation.stopCurrentAnimation();
            tweenable.playDisplayState(TWEENABLE_DEACTIVATE_STATE_NAME, onDeactivationAnimationFinished, 1, 1f);
            _deactivationIsPlaying = true;
            _deactivationCallback = callback;
        }

        private void onDeactivationAnimationFinished(IDisplayElement container)
        {
            if (_deactivationCallback != null)
            {
                _deactivationCallback(container);
                // Clearing the callback after it runs ensures it fires once per deactivation.
                _deactivationCallback = null;
            }
            // With the flag cleared, startOnSpinAnimation responds to spins again.
            _deactivationIsPlaying = false;
        }
    }
}
