/*
 * Connects the variable free-spin dice popup to the player model and the event dispatcher. On
 * register it subscribes to the popup's roll, reroll and go events and starts the free-spins music
 * loop. Roll stops the music and lets the popup reveal its dice; go lets the popup finish its
 * intro. When the player has enough diamonds, reroll rolls two new dice, writes them into the
 * bonus state, reports the change, charges the diamonds and replays the popup's dice. Otherwise it
 * opens the store on its diamonds tab.
 */
using Slingshot.Core;
using System.Collections.Generic;
using Slingshot.Audio;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace Slingshot.Game
{
    public class VariableFreeSpinIntroMediator : EventMediator
    {
        [Inject]
        public VariableFreeSpinIntroPopup _view
        {
            get;
            set;
        }

        [Inject]
        public BasePlayerModel _basePlayer
        {
            get;
            set;
        }

        /// <summary>
        /// Static and mutable rather than const. The popup reads it for the reroll button label,
        /// and it is both sent with the change event and deducted locally.
        /// </summary>
        public static uint DIAMOND_COST_TO_REROLL = 2;

        public override void OnRegister()
        {
            base.OnRegister();

            _view.addListener(VariableFreeSpinIntroPopup.ROLL_BUTTON_HIT, onRollButtonHit);
            _view.addListener(VariableFreeSpinIntroPopup.REROLL_BUTTON_HIT, onRerollButtonHit);
            _view.addListener(VariableFreeSpinIntroPopup.GO_BUTTON_HIT, onGoButtonHit);

            Singleton<GameAudioManager>.Instance.playMusic("Music_freespins_loop");
        }

        private void onRollButtonHit(IEvent eventData)
        {
            Singleton<GameAudioManager>.Instance.stopMusic();
            _view.finishRoll();
        }

        private void onRerollButtonHit(IEvent _event)
        {
            // With a cost of 2, a player holding exactly 2 diamonds can reroll and is left with 0.
            if (_basePlayer.diamonds >= DIAMOND_COST_TO_REROLL)
            {
                Singleton<GameAudioManager>.Instance.playMusic("Music_freespins_loop");

                uint die1 = (uint)(RandomNumberGeneratorUtil.getRandomIntInRange(1, 6));
                uint die2 = (uint)(RandomNumberGeneratorUtil.getRandomIntInRange(1, 6));

                if (_view.bonusModeStateData != null)
                {
                    FreeSpinModeTypeData newData = _view.bonusModeStateData.data as FreeSpinModeTypeData;

                    if (newData != null)
                    {
                        // The free-spin count is the sum of the dice, so rolls of 3 and 5 give 8
                        // remaining spins.
                        newData.remainingSpins = die1 + die2;
                        newData.die1Result = die1;
                        newData.die2Result = die2;
                    }

                    sendDiceRollChange(newData);
                    // The charge happens only when bonus state data exists, and only after the
                    // change event has been dispatched.
                    _basePlayer.diamonds -= DIAMOND_COST_TO_REROLL;
                }

                // The view gets the new values before transitionToOutroReroll, because its
                // finishRoll later reads them for the label and the dice poses.
                _view.setDiceRolls(die1, die2);
                _view.transitionToOutroReroll();
            }
            else
            {
                Dictionary<string, object> showData = new Dictionary<string, object>();
                showData.Add("tab", StoreModel.storeCategories.diamonds);
                dispatcher.Dispatch("StoreEvents_showStore", new DataEvent("StoreEvents_showStore", false, showData));
            }
        }

        private void onGoButtonHit(IEvent eventData)
        {
            _view.transistionToOutro();
        }

        protected void sendDiceRollChange(FreeSpinModeTypeData data)
        {
            Dictionary<string, object> SendFreeSpinDiceRollChangeCommandData = new Dictionary<string, object>();
            SendFreeSpinDiceRollChangeCommandData.Add("bonusModeId", _view.bonusModeStateData.modeId);
            SendFreeSpinDiceRollChangeCommandData.Add(SendFreeSpinDiceRollChangeCommand.DIE_RESULT_1, data.die1Result);
            SendFreeSpinDiceRollChangeCommandData.Add(SendFreeSpinDiceRollChangeCommand.DIE_RESULT_2, data.die2Result);
            SendFreeSpinDiceRollChangeCommandData.Add(SendFreeSpinDiceRollChangeCommand.DIAMOND_COST, DIAMOND_COST_TO_REROLL);

            dispatcher.Dispatch(SendFreeSpinDiceRollChangeCommand.EVENT, new DataEvent(SendFreeSpinDiceRollChangeCommand.EVENT, false, SendFreeSpinDiceRollChangeCommandData));
        }

    }
}
