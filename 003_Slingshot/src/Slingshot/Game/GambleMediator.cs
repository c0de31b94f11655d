/*
 * Drives the gamble screen. On registration it suppresses tournament updates, picks a bucket from
 * the player's coins, hides the global HUD and waits for the view to initialize. Each round plays
 * music and loads chests; the chest listener is attached when chests finish setting up and removed
 * on the first press, so one pick is taken per round. GambleController evaluates each pick, the
 * result is shown and sent, and once rounds run out an alarm leads to goBackToGame, which credits
 * the accumulated balance and closes the screen. _coinsAdjusted stops preRemove from crediting
 * again after goBackToGame.
 */
using Slingshot.Core;
using Slingshot.Display;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using System.Collections.Generic;
using Slingshot.Audio;
using calvetra.cascade.proto;
using Lanmefen.Logging;

namespace Slingshot.Game
{
    public class GambleMediator : EventMediator
    {
        [Inject]
        public GambleModel _gambleModel { get; set; }
        [Inject]
        public GambleView _gambleView { get; set; }
        [Inject]
        public BasePlayerModel _playerModel { get; set; }
        [Inject]
        public IGame _game { get; set; }
        [Inject]
        public MainViewManager _mainViewManager { get; set; }

        private GambleController _gambleController;

        /// <summary>
        /// Set once the accumulated balance has been added to the player's coins.
        /// </summary>
        private bool _coinsAdjusted;

        public GambleMediator()
        {
            _coinsAdjusted = false;
        }

        public override void OnRegister()
        {
            base.OnRegister();            

            dispatcher.Dispatch("TournamentsContextEvent_SHOULD_SUPPRESS_UPDATES", TournamentsContextEvent.shouldSuppressUpdates(true));

            // The bucket is chosen before the controller is built, since the controller reads
            // selectedBucket for its rounds.
            _gambleModel.selectBucket(_playerModel.coins);

            dispatcher.Dispatch("globalHudDisable");            

            // An existing controller and its round index are kept until closeGambleMode clears it.
            if (_gambleController == null)
            {
                _gambleController = new GambleController(_gambleModel);
            }

            // Listeners and labels need an initialized view, so they are set up in this callback,
            // which ends by starting the first round.
            _gambleView.callWhenInitialized(setupViewListeners);
        }

        private void setupViewListeners(params object[] args)
        {
            _gambleView.addListener("goToNextRound", prepareNextRound);
            _gambleView.addListener("goBack", goBackToGame);
            _gambleView.addListener("chestsSetupComplete", onChestsSetupComplete);

            _gambleView.labelWinningsAmount.currentValue = _gambleModel.visualCoinsWin;
            _gambleView.labelLowriskAmount.currentValue = _gambleModel.pick2CoinAmount;
            _gambleView.labelHighriskAmount.currentValue = _gambleModel.pick4CoinAmount;

            prepareNextRound(null);
        }

        private void goBackToGame(IEvent dataEvent)
        {
            // Acts only while the exit flag is set and clears it first, so the alarm path and a
            // "goBack" from the view do not both credit coins unless the flag is set again.
            if (_gambleView._isExitTimerEnabled)
            {
                _gambleView.enableChests(false);
                _gambleView.btnCollect.enabled = false;
                _gambleView._isExitTimerEnabled = false;

                // Coins are credited here, before the tournament dispatch and before any floating
                // text, so the balance is already updated while closing is delayed.
                _playerModel.coins += _gambleModel.accumulatedCoinsBalance;
                _coinsAdjusted = true;

                dispatcher.Dispatch("TournamentsContextEvent_HANDLE_GAMBLE_DONE", 
                    TournamentsContextEvent.handleGambleDone(_gambleModel.gameInfo["srcModeId"] as string,
                    _gambleModel.accumulatedCoinsBalance));

                // Floating text shows only for a positive visual win after at least one round, and
                // its completion callback closes the screen.
                if (_gambleModel.visualCoinsWin > 0 && _gambleController.currentRound > 0)
                {
                    _gambleView.playFloatingText(_gambleModel.visualCoinsWin, onCloseGambleMode);
                }
                else
                {
                    closeGambleMode();
                }
            }
        }

        /// <summary>
        /// Credits the balance if goBackToGame never did; after a normal close _coinsAdjusted is
        /// already true, so the nulled _gambleModel is not read.
        /// </summary>
        public void preRemove()
        {
            // adjust coins if not already adjusted (usually on app exit)
            if (!_coinsAdjusted)
            {
                _playerModel.coins += _gambleModel.accumulatedCoinsBalance;
                _coinsAdjusted = true;
            }
        }

        private void onCloseGambleMode(IDisplayElement element)
        {
            closeGambleMode();
        }

        private void closeGambleMode()
        {
            GameAudioManager.Instance.stopMusic();

            // With the controller nulled, a later OnRegister builds a fresh one whose round index
            // starts at 0.
            _gambleController = null;

            _gambleModel = null;
            _gambleView.close();

            dispatcher.Dispatch("globalHudEnable");
        }

        private void prepareNextRound(IEvent dataEvent)
        {
            if (_gambleController.hasNextRound())
            {
                GameAudioManager.Instance.playMusic("Gamble_loop");
                _gambleView.loadChests();
            }
            else
            {
                // With no rounds left the screen leaves after 1500 ms; setting the flag is what
                // lets goBackToGame act.
                TimerPlus.startAlarm(1500, initGoBackToGame);
                _gambleView._isExitTimerEnabled = true;
            }
        }

        private void initGoBackToGame()
        {
            goBackToGame(null);
        }

        private void onChestBtnHit(IEvent dataEvent)
        {
            // Removed first so further presses are ignored until chestsSetupComplete re-adds it
            // for the next round.
            _gambleView.removeListener("chestButtonPress", onChestBtnHit);

            GameAudioManager.Instance.stopMusic();

            _gambleView.btnCollect.enabled = false;
            _gambleView.enableChests(false);

            var data = dataEvent.data as Dictionary<string, object>;

            // The event data must hold "pickType" as a boxed int and a "name" entry; a missing key
            // or a different boxed type throws.
            GambleType pickType = (GambleType)((int)data["pickType"]);
            bool isWinner = _gambleController.evaluateResult(pickType);

            if (isWinner)
            {
                updateCoinsAmounts();
                _gambleView.showWinningChest(data["name"].ToString());

                _gambleView.playSFX("gamble_win", "reel", 0);

                dispatcher.Dispatch("AchievementContextEvent_TRIGGER_ACHIEVEMENT", AchievementsContextEvent.triggerAchievementByCategoryEvent("gambleWin", 1));
            }
            else
            {
                updateCoinsAmounts();
                _gambleView.showLosingChest(data["name"].ToString());

                _gambleView.playSFX("gamble_lose", "reel", 0);
            }

            // A copy of gameInfo is extended, so the model's dictionary gains no keys. Add throws
            // if gameInfo already holds "gamble_result" or "visualWin".
            Dictionary<string, object> gambleData = new Dictionary<string, object>(_gambleModel.gameInfo);
            gambleData.Add("gamble_result", _gambleModel.getServerData());
            gambleData.Add("visualWin", _gambleModel.visualCoinsWin);

            dispatcher.Dispatch("SendGambleChangeCommand", new DataEvent("SendGambleChangeCommand", false, gambleData));

            // Picks are reset only after getServerData has read them for the send above.
            _gambleModel.resetPicks();
        }

        private void updateCoinsAmounts()
        {
            _gambleView.updateCurrentBalance(_gambleModel.visualCoinsWin, _gambleModel.pick2CoinAmount, _gambleModel.pick4CoinAmount);
        }

        private void onChestsSetupComplete(IEvent evt)
        {
            _gambleView.addListener("chestButtonPress", onChestBtnHit);
        }
    }
}
