/*
 * A coin-reward dialog for daily free spins. init records the coins and loads the dialog asset,
 * and onInitialize prepares the intro and outro states, zeroes the coin meter and keeps the top
 * HUD. transitionIn plays a sound and the intro while the meter counts up to the reward.
 * transitionOut waits briefly, plays the outro, reports back and closes, and close turns the HUD
 * buttons back on.
 */
using UnityEngine;


using Slingshot.Core;
using Slingshot.Display;
using System;
using Torlador.Assets;
using Slingshot.Assets;

namespace Slingshot.Game
{
    public class DailyFreeSpinRewardView : TransitionDialogView , IViewBlocksAndroidBackButton
    {
        private const string PACK = "DFS_UI";
        private const string NAME = "Position_DFSReward";
        private const float METER_UPDATE_DURATION = 1.0f;
        private const float OUTRO_DELAY_MS = 100.0f;

        public IAssetReference assetReference;

        [Asset(parent = "element", name = "panelDFSWin")]
        public View rewardScreenBase;

        [Asset(parent = "element", name = "labelWinAmount")]
        public CoinTextMeterView labelCoinAmt;

        /// <summary>
        /// Target value for the coin meter in transitionIn, set by init.
        /// </summary>
        private double _coinsEarned;
        private Action<IDisplayElement> _introCallback;
        private Action<IDisplayElement> _outroCallback;

        private TopHUDView _topHUDView;

        [Asset( reference= "assetReference")]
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


        [Inject]
        public MainViewManager _mainViewManager                { get; set; }
        #region public methods
        public void init(double earnedCoins)
        {
            _coinsEarned = earnedCoins;

            // assetReference is set before setup, since the element property's Asset attribute
            // names it as its reference.
            assetReference = new AssetReference(PACK, NAME, PACK);
            setup (NAME, false);
        }

        protected override void onInitialize()
        {
            base.onInitialize ();
            element.setUpDisplayState ("intro");
            element.setUpDisplayState ("outro");

            // The meter starts at 0 so that transitionIn counts up from there to _coinsEarned.
            labelCoinAmt.currentValue = 0;

            _topHUDView = _mainViewManager.topHUDView;
        }

        private void onIntroComplete(IDisplayElement element)
        {          
            // Reports intro completion to the caller of transitionIn, passing null as the element.
            _introCallback (null);
        }
       
        public override void transitionIn(Action<IDisplayElement> callback)
        {     
            _introCallback = callback;                        
            playSFX ("freespin_bonus_summary", "reel");
            element.playDisplayState ("intro", onIntroComplete, 1, 1.0f);

            float totalTimeInSeconds = 1.0f;
            // Counts the meter from 0 to the reward over one second, started together with the
            // intro animation.
            labelCoinAmt.setNextValue (_coinsEarned, totalTimeInSeconds);
        }

        public override void transitionOut(Action<IDisplayElement> callback)
        {
            _outroCallback = callback;
            TimerPlus.startAlarm(OUTRO_DELAY_MS, playOutro);
        }

        // Tiny delay before play, this allow a smooth transition
        private void playOutro()
        {
            element.playDisplayState ("outro", onOutroComplete, 1, 1.0f);
        }

        private void onOutroComplete(IDisplayElement element)
        {
            // The callback is cleared after use, so a later outro completion cannot call it a
            // second time.
            if (_outroCallback != null) 
            {
                _outroCallback(null);
            }

            _outroCallback = null;
            close ();
        }

        public override void close()
        {
            base.close();

            // Passes true for all four HUD button flags.
            _topHUDView.setButtonState (true, true, true, true);
        }
        #endregion
    }
}
