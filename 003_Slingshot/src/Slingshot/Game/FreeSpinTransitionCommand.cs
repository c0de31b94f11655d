/*
 * Starts a free-spins bonus mode from a base slot. Execute reads the trigger parameters, rolls
 * dice when a variable popup arrives without both dice, and requests the destination mode's math
 * config. onConfigSuccess then finds the free-spin symbol combination, builds and stores the bonus
 * state, picks the intro popup and opens it. The popup's anchors are updated once its resource
 * pack is loaded, and its transition chain ends by raising "FreeSpinAwardAction_Ready" on the
 * dialog root view. Fields carry the parameters and the popup between these asynchronous steps.
 */
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Display;
using strange.extensions.command.impl;
using strange.extensions.injector;
using Slingshot.Assets;
using strange.extensions.dispatcher.eventdispatcher.api;
using calvetra.cascade.proto;

namespace Slingshot.Game
{
    public class FreeSpinTransitionCommand : BonusModeTransitionCommand
    {     
        /// <summary>
        /// Destination mode id; it also keys the slot config lookup and prefixes the "_math" config
        /// name.
        /// </summary>
        private string _destModeId = string.Empty;
        private uint _numSpinsAwardedForFreeSpin;
        /// <summary>
        /// Dice values come from the parameters, or 0 when absent, and are replaced by the local
        /// roll when _rollForPopup is set.
        /// </summary>
        private uint _dice1;
        private uint _dice2;

        private bool _isDailyFreeSpin;

        private string _popupMode;

        private TransitionDialogView _freeSpinIntroPopup;
        /// <summary>
        /// True only for the variable popup with at least one die missing or 0; the spin count then
        /// comes from the dice, and the flag reaches the popup as newRoll.
        /// </summary>
        private bool _rollForPopup;
        private SlotConfig _freeSpinConfig;

        [Inject]
        public IScreenNavigationContext navigationContext { get; set;}

        [Inject]
        public PlayerStatsModel playerStats { get; set; }

        [Inject]
        public AssetManager assetManager { get; set; }

        [Inject]
        public CascadeConfigModel cascadeConfigModel { get; set; }

        [Inject]
        public ConfigService  configService { get; set;}

        [Inject]
        public MainViewManager mainViewManager { get; set;}

        public override void Execute()
        {
            Dictionary<string,object> parameters = evt.data as Dictionary<string, object>;

            // base.Execute runs before the fields are read; srcModeId, betLevel and reelPositions,
            // used later in generateFreeSpinBonusState, are members of the base command.
            base.Execute();

            _destModeId = parameters["destModeId"] as string;
            _popupMode = parameters["alternatePopup"] as string;
            _dice1 =  parameters.ContainsKey("die1") ? (uint)parameters["die1"] : (uint)0;
            _dice2 = parameters.ContainsKey("die2") ? (uint)parameters["die2"] : (uint)0;
            // Example: mode "VariableFreeSpinPopupMode" with die1 3 and no die2 gives true; with
            // die1 3 and die2 4 it gives false, and the supplied dice are kept.
            _rollForPopup = (_popupMode == "VariableFreeSpinPopupMode") ? ((_dice1 == 0) || (_dice2 == 0)) : false;
            // "spinsAwarded" is read only when no roll is pending, so it may be absent then;
            // otherwise it must be a boxed uint.
            _numSpinsAwardedForFreeSpin = !_rollForPopup ? (uint)parameters["spinsAwarded"] : 0;
            _isDailyFreeSpin = parameters.ContainsKey("isDailyFreeSpin") ? (bool)parameters["isDailyFreeSpin"] : false;

            _freeSpinConfig = cascadeConfigModel.getSlotConfigById(_destModeId);

            checkRollDiceForPopupMode();

            configService.getConfig(_destModeId + "_math", typeof (MachineModeDescription), onConfigSuccess);
        }

        /// <summary>
        /// Both dice are rerolled even if one was supplied, and the spin count becomes their sum,
        /// e.g. rolls of 4 and 2 give 6 spins.
        /// </summary>
        private void checkRollDiceForPopupMode()
        {
            if(_rollForPopup)
            {
                rollForDicePopupMode();
                _numSpinsAwardedForFreeSpin = _dice1 + _dice2;
            }
        }

        /// <summary>
        /// The standard intro popup; numSpinsPerCombo is the delta of the free-spin combination
        /// found in the math config.
        /// </summary>
        private FreeSpinIntroPopup createFreeSpintIntroPopup(List<string> retriggerSymbols, uint numSpinsAwarded, int numSpinsPerCombo, string bonusPanelsPack, string resourcesPack)
        {
            FreeSpinIntroPopup view = DisplayElementUtils.createView<FreeSpinIntroPopup>("emptyView");
            view.setup(retriggerSymbols, numSpinsAwarded, numSpinsPerCombo, bonusPanelsPack, resourcesPack);
            return view;
        }

        private VariableFreeSpinIntroPopup createVariableFreeSpinIntroPopup(uint dice1, uint dice2, string bonusPanelsPack, BonusModeStateData bonusData, bool newRoll)
        {
            VariableFreeSpinIntroPopup view = DisplayElementUtils.createView<VariableFreeSpinIntroPopup>("emptyView");
            view.setup(dice1, dice2, bonusPanelsPack, bonusData, newRoll);
            return view;
        }

        private void onConfigSuccess(IEvent evt)
        {
            // Expects the event to carry a ConfigRequestState holding a MachineModeDescription.
            MachineModeDescription functionalityConfig = (evt.data as ConfigRequestState).returnData as MachineModeDescription;

            // The fallback combo and 0 base spins are used when no combination awards free spins.
            List<string> symbolCombo = new List<string> {"b01", "b01", "b02"};
            int baseSpins = 0;              
            foreach (SymbolCombinationDescription desc in functionalityConfig.symbolCombos)
            {
                // The first combination whose first award is "free_spins" wins; each combination
                // checked needs at least one award, since award[0] is indexed directly.
                if (desc.award[0].awardId == "free_spins")
                {
                    symbolCombo = new List<string>(desc.symbols);
                    baseSpins = desc.award[0].delta;
                    break;
                }
            }

            // Built before the popup because the variable popup takes bonusData. Building it also
            // stores the state on the source slot and, outside daily free spins, dispatches the
            // enter-bonus-mode and achievement events.
            BonusModeStateData bonusData = generateFreeSpinBonusState();

            // Daily free spins always use the standard popup with the "DailyFreeSpin" panels pack,
            // whatever _popupMode holds; otherwise only "VariableFreeSpinPopupMode" picks the dice
            // popup.
            if(_isDailyFreeSpin)
            {
                _freeSpinIntroPopup = createFreeSpintIntroPopup(symbolCombo, _numSpinsAwardedForFreeSpin, baseSpins, "DailyFreeSpin", _freeSpinConfig.resourcesPack);
            }
            else
            {
                switch (_popupMode)
                {
                    case "VariableFreeSpinPopupMode":
                        _freeSpinIntroPopup = createVariableFreeSpinIntroPopup(_dice1, _dice2, _freeSpinConfig.bonusPanelsPack, bonusData, _rollForPopup);
                        break;

                    default:
                        _freeSpinIntroPopup = createFreeSpintIntroPopup(symbolCombo, _numSpinsAwardedForFreeSpin, baseSpins, _freeSpinConfig.bonusPanelsPack, _freeSpinConfig.resourcesPack);
                        break;
                }
            }

            // Called before the popup is opened; updateIntroPopupAnchors itself waits for the
            // popup to initialize.
            updateIntroPopupAnchorsWhenResourcesAreReady();
            
            goToBonusMode();
        }

        protected void rollForDicePopupMode()
        {
            _dice1 = (uint)RandomNumberGeneratorUtil.getRandomIntInRange(1,6);
            _dice2 = (uint)RandomNumberGeneratorUtil.getRandomIntInRange(1,6);
        }

        /// <summary>
        /// Updates at once if the slot's resources pack is already loaded. Otherwise a one-task
        /// Barrier runs the update when the pack's loading-success signal completes the task, and
        /// the pack is queued for loading.
        /// </summary>
        public void updateIntroPopupAnchorsWhenResourcesAreReady()
        {

            IAssetPack pack = assetManager.getAssetPack(_freeSpinConfig.resourcesPack);

            if (pack.getStatus() == AssetPackStatus.LOADED)
            {
                updateIntroPopupAnchors();
            }
            else
            {
                Barrier resourcesBarrier = new Barrier();
                resourcesBarrier.addPendingTask("SLOT_RESOURCES");
                
                resourcesBarrier.onComplete = updateIntroPopupAnchors;

                // AddOnce detaches the handler after its first call, so later loads of the same
                // pack do not complete the task again.
                pack.getLoadingSuccessSignal().AddOnce( (IAssetPack loadedPack) => { resourcesBarrier.completePendingTask("SLOT_RESOURCES"); } );
                assetManager.enqueuePack(pack);
            }
        }

        private void updateIntroPopupAnchors(IEvent e = null)
        {
            // Both popup kinds are cast to IFreeSpinIntroPopup here, so each must implement it for
            // updateAnchors to be reached.
            _freeSpinIntroPopup.callWhenInitialized((_freeSpinIntroPopup as IFreeSpinIntroPopup).updateAnchors);
        }

        private BonusModeStateData generateFreeSpinBonusState()
        {
            SlotModel slotModel = playerStats.getSlot(srcModeId);
            BonusModeStateData bonusData = new BonusModeStateData();
            bonusData.betLevel = betLevel;
            bonusData.modeId = _destModeId;
            // Reel positions are copied element by element from the inherited reelPositions into
            // the new state.
            for (int i=0; i < reelPositions.size; i++)
            {
                bonusData.reelPositions.Add(reelPositions[i]);
            }
            // The dice are passed along with the spin count, so a rolled result is recorded in the
            // state.
            BonusStateHelper.setupFreeSpinBonusState(_numSpinsAwardedForFreeSpin, bonusData, _dice1, _dice2);
            slotModel.bonusModeState = bonusData;

            //key: sendEnterBonusModeChange command parameters
            if(!_isDailyFreeSpin)
            {
                // "isDailyFreeSpin" is always false in this dictionary, since it is built only
                // outside daily free spins.
                Dictionary<string, object> dict = new Dictionary<string, object>()
                {
                    {"bonusModeId", _destModeId},
                    {"isDailyFreeSpin", _isDailyFreeSpin}
                };
                dispatcher.Dispatch(new DataEvent("SendEnterBonusModeChangeCommand", false, dict));

                // Achievement
                dispatcher.Dispatch("AchievementContextEvent_TRIGGER_ACHIEVEMENT", 
                            AchievementsContextEvent.triggerAchievementEvent(srcModeId + MachineModeView.ACHIEVEMENTS_FREE_SPINS_SUFFIX));
            }

            return bonusData;
        }

        /// <summary>
        /// Opens the popup and chains initialized, transition in, transition out and the ready
        /// event, each step starting only when the previous callback fires.
        /// </summary>
        private void goToBonusMode()
        {            
            mainViewManager.dialogManager.openDialogInFront(_freeSpinIntroPopup, false, 0.85f);
            _freeSpinIntroPopup.callWhenInitialized(onLoadingScreenInit);
        }

        private void onLoadingScreenInit(params object[] args)
        {
            _freeSpinIntroPopup.transitionIn(onScreenTransitionIn);
        }
         
        private void onScreenTransitionIn(IDisplayElement container=null)
        { 
            _freeSpinIntroPopup.transitionOut(startFreeSpins);
        }

        private  void startFreeSpins(IDisplayElement container=null)
        {
            mainViewManager.dialogManager.rootView.triggerEvent("FreeSpinAwardAction_Ready");
        }
    }
}
