/*
 * Drives a multi-level pick-a-cloud bonus round. RainMoneyModeLoader resolves the mode's config
 * from the screen key and lists the asset, proto-config and audio packs to load, and adds one
 * extra loading block that a timed alarm clears. Once its view is initialized,
 * RainingMoneyBonusMediator ties the view to PickerModel: each cloud click builds the award list,
 * records the pick and reports it, while PickerModel signals feed the running award totals and a
 * completion flag. After each pick animation that flag decides between the next round, a paid
 * retry offer and the final results. Dismissing the results commits the awards, clears the mode
 * state and returns to the parent slot.
 */
using calvetra.cascade.proto;
using System;
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using Torlador.Assets;
using Slingshot.Audio;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Game;
using Slingshot.Assets;

namespace Torlador.Game
{
    /// <summary>
    /// Screen for Raining Money mode
    /// </summary>
    public class RainMoneyModeLoader : ScreenLoaderBase
    {
        /// <summary>
        /// Key shared by blockPopupIntro and closePopupIntro; both must use the same string or the
        /// block added in blockAssetPacks is never removed.
        /// </summary>
        private const string MIN_POPUP_DURATION_BLOCK = "minPopupDurationBlock";
        private static uint MIN_POPUP_DURATION = 1;

        /// <summary>
        /// String cotaining the name of the mode, e.g. Magic carpet
        /// </summary>
        private string _modeName;
        /// <summary>
        /// Object containing the configuration for this mode, including the asset pack name
        /// </summary>
        private RainingMoneyConfig _config;
        public RainMoneyModeLoader(AssetManager assetManager, CascadeConfigModel cascadeConfig, ClassMap classMap, ConfigService configService)
            : base(assetManager, cascadeConfig, classMap, configService)
        {

        }

        public override void init(string value)
        {
            base.init(value);
            // _screenKey is read after base.init, so the base call must come first;
            // getAssetPackNames and getAudioPackNames dereference _config, so they depend on init
            // having run.
            _modeName = _screenKey;
            _config = _cascadeConfigModel.getRainMoneyConfigById(_modeName);
        }

        protected override List<string> getAssetPackNames()
        {
            return new List<string> { _config.resourcesPack, _config.layoutPack, _config.bonusPanelsPack };
        }

        protected override List<KeyValuePair<string, string>> getProtoConfigNames()
        {
            // Each pair maps a name built from the mode key to a type name, e.g. mode key rain1
            // gives rain1_picker and rain1_picker_ui.
            return new List<KeyValuePair<string, string>>()
			{
				new KeyValuePair<string, string>(_modeName + "_picker", "PickerConfig"),
                new KeyValuePair<string, string>(_modeName + "_picker_ui", "RainingMoneyBonusViewConfig")
			};
        }

        protected override List<string> getAudioPackNames()
        {
            return new List<string> { _config.audioPack };
        }


        /*
         * BLOCKS & LOADS BELOW
         */

        protected override void blockAssetPacks()
        {
            base.blockAssetPacks();
            // Adds one loading block on top of the base ones; only closePopupIntro lifts it, when
            // the alarm started in loadPopupIntro fires, even if every pack has already loaded.
            blockPopupIntro();
        }

        private void blockPopupIntro()
        {
            addLoadingBlock(MIN_POPUP_DURATION_BLOCK);
        }

        protected override void loadAssetPacks()
        {
            base.loadAssetPacks();
            // The alarm removes the block added in blockAssetPacks, so both overrides must run for
            // that block to clear.
            loadPopupIntro();
        }

        private void loadPopupIntro()
        {
            TimerPlus.startAlarm(MIN_POPUP_DURATION, closePopupIntro);
        }

        private void closePopupIntro()
        {
            removeLoadingBlock(MIN_POPUP_DURATION_BLOCK);
        }
    }


    public class RainingMoneyBonusMediator : EventMediator
    {
        [Inject]
        public RainingMoneyBonusView _contentView { get; set; }

        [Inject]
        public PickerModel _model { get; set; }

        [Inject]
        public BasePlayerModel _basePlayer { get; set; }

        [Inject]
        public PlayerStatsModel _playerstats { get; set; }

        [Inject]
        public FirstTimeConfigModel _firstTimeConfig { get; set; }

        [Inject]
        public QuestsConditionsModel _questsConditionsModel { get; set; }

        [Inject]
        public CascadeConfigModel _configModel { get; set; }

        [Inject]
        public MainViewManager _mainViewManager { get; set; }

        /// <summary>
        /// Set by the model's pickerComplete signal and cleared when a retry is bought;
        /// onPickAnimationComplete reads it to choose between next round, retry offer and
        /// completion.
        /// </summary>
        private bool _pickerComplete = false;
        private RainingMoneyConfig _config;

        /// <summary>
        /// Running total per award name across all picks and levels, handed to the results screen;
        /// values are stored as object, so onAwarded converts them back through strings.
        /// </summary>
        private Dictionary<string, object> _awardCountByName = new Dictionary<string, object>();

        /// <summary>
        /// Slot id the player is sent back to in onResultsDismissed.
        /// </summary>
        private String _parentID;
        private Barrier _resultsBarrier = new Barrier();

        public override void OnRegister()
        {
            base.OnRegister();
            // All listener setup waits until the view reports it is initialized.
            _contentView.callWhenInitialized(onContentViewInitialized);
        }


        private void onContentViewInitialized(params object[] args)
        {
            _model.pickerComplete.AddListener(onPickerComplete);
            _model.pickerAwarded.AddListener(onAwarded);

            _parentID = _configModel.getParentSlotIdForBonusMode(_model.modeId);
            _config = _configModel.getRainMoneyConfigById(_model.modeId);

            // Paired with the false dispatch in OnRemove.
            dispatcher.Dispatch("event_playhaven_show_placement", new PlacementPayload(8, true));
            // Re-enabled in onResultsDismissed.
            _mainViewManager.screenRootEventHandler.triggerEvent("globalHudDisable", null);

            _contentView.addListener("RainingMoneyCloudClick", onPick);
            _contentView.addListener("RainingMoneyPickAnimationComplete", onPickAnimationComplete);
            _contentView.addListener("RainingMoneyReadyToShowResults", onReadyToShowResults);
            _contentView.addListener("RainingMoneyDoneResultsDismissed", onResultsDismissed);

            Singleton<GameAudioManager>.Instance.playMusic("Raining_money_loop");

            // Answers to the retry offer dispatched from onPickAnimationComplete.
            dispatcher.AddListener("acceptBonusUpsellRetry", onBoughtRetry);
            dispatcher.AddListener("declineBonusUpsellRetry", onUpsellDeclined);

            var data = new Dictionary<string, object>{
                { "type", _contentView.parentView.name },
                { "removeOtherDialogs", false },
                { "showCoverView", true }
            };
            // Tutorial keyed by the parent view's name, separate from the _end one shown on exit.
            dispatcher.Dispatch("TutorialPopupEvents_GenericTutorial", data);
        }

        public override void OnRemove()
        {
            _model.pickerComplete.RemoveListener(onPickerComplete);
            _model.pickerAwarded.RemoveListener(onAwarded);

            dispatcher.RemoveListener("acceptBonusUpsellRetry", onBoughtRetry);
            dispatcher.RemoveListener("declineBonusUpsellRetry", onUpsellDeclined);

            dispatcher.Dispatch("event_playhaven_show_placement", new PlacementPayload(8, false));

            base.OnRemove();
        }

        protected void onPick(IEvent event_)
        {
            var data = event_.data as Dictionary<string, object>;
            // A missing pick key or an unparsable value both leave the index at 0, since TryParse
            // sets number to 0 on failure.
            int pickedIndex = 0;
            if (data.ContainsKey("pick"))
            {
                int number;
                string stringValue = data["pick"].ToString();
                Int32.TryParse(stringValue, out number);
                pickedIndex = number;
            }
            // Captured before _model.pick runs, so batchPickChange reports the picker that was
            // current when the cloud was clicked.
            Picker picker = _model.pickerForLevel;

            uint firstTimeFlag = _firstTimeConfig.getConfigMapping(_contentView.parentView.name + "_end");

            // True while the first-time flag for the parent view name plus _end is unseen; only
            // then are the awards reordered.
            bool forceFirstTimeNoWhammyAward = !_playerstats.firstTimeFlagModel.hasSeen(firstTimeFlag);
            string forceAward = string.Empty;

            // Last-level check: with 3 pickers and pickerLevel 2, 3 == 3, so diamonds are forced
            // and the end tutorial is marked seen; earlier levels force coins.
            if(_model.pickers.size == _model.pickerLevel + 1)
            {
                forceAward = "diamonds";

				dispatcher.Dispatch("TutorialPopupEvents_MarkTutorialSeen", MarkTutorialSeenCommand.makeData(firstTimeFlag));
			}
            else
            {
                forceAward = "coins";
            }
            // The full list goes to the view so every cloud can be revealed, but only the picked
            // award goes into the pick-change payload.
            List<PickerAward> pickerAwards = generatePickerAwards(pickedIndex, forceFirstTimeNoWhammyAward, forceAward);

            List<PickerAward> revealedAwards = new List<PickerAward>();
            //only add if valid index and award present
            if (pickedIndex < pickerAwards.Count && pickerAwards[pickedIndex] != null)
            {
                revealedAwards.Add(pickerAwards[pickedIndex]);
            }

            // The value returned by _model.pick, not the clicked index, is sent as the choice.
            int pickIndex = _model.pick(pickedIndex);

            _contentView.startPickAnimation(pickedIndex, pickerAwards);

            batchPickChange(picker, pickIndex, revealedAwards);
        }

        /// <summary>
        /// Converts the current picker's results into awards in list order. When forceNoWhammy is
        /// set and pick is in range, the results are first rotated left, head moved to tail, until
        /// the entry at pick matches the request.
        /// </summary>
        protected List<PickerAward> generatePickerAwards(int pick = 0, bool forceNoWhammy = false, string forceAward = null)
        {
            Picker picker = _model.pickerForLevel;
            List<PickerResult> _arrAward = picker.awards;
            List<PickerAward> arrPickerAward = new List<PickerAward>();

            int i;
            int len = _arrAward.Count;

            if (forceNoWhammy && pick < len && picker != null)
            {
                if (!string.IsNullOrEmpty(forceAward))
                {
                    // Stops when the entry at pick has the forced name or after len rotations.
                    // Example: [coins, bomb, diamonds], pick 0, forceAward diamonds: one rotation
                    // gives [bomb, diamonds, coins], a second gives [diamonds, coins, bomb], and
                    // the loop ends with i at 2; with no matching name the list ends where it
                    // began.
                    for (i = 0; !string.Equals(_arrAward[pick].name, forceAward) && i < len; i++)
                    {
                        PickerResult unwanted = _arrAward[0];
                        _arrAward.RemoveAt(0);
                        _arrAward.Add(unwanted);
                    }
                }
                else
                {
                    // With no forced name, rotates until the entry at pick is not a WHAMMY; onPick
                    // never reaches this branch because it always passes diamonds or coins.
                    while (_arrAward[pick].type == PickerResultType.WHAMMY)
                    {
                        PickerResult unwanted = _arrAward[0];
                        _arrAward.RemoveAt(0);
                        _arrAward.Add(unwanted);
                    }
                }
            }

            // Reads the list after any rotation, so the award at index pick is the forced one.
            for (i = 0; i < len; i++)
            {
                arrPickerAward.Add(_model.generateAwardFrom(_arrAward[i]));
            }

            return arrPickerAward;
        }

        protected void onAwarded(PickerAward pickerAward, double multiplier)
        {
            // Example: coins 100 then coins 50 leave 150 under coins; the first award of a name is
            // stored as given.
            string type = pickerAward.name;
            double count = pickerAward.count;
            if (_awardCountByName.ContainsKey(type))
            {
                double value;
                Double.TryParse(_awardCountByName[type].ToString(), out value);
                value += count;
                _awardCountByName[type] = value;
            }
            else
            {
                _awardCountByName.Add(type, count);
            }
            _contentView.awarded(type, count);
        }


        private void onPickAnimationComplete(IEvent event_)
        {
            // The flag was set by the pickerComplete signal during the pick that just animated.
            if (_pickerComplete)
            {
                // All levels done shows completion; otherwise a retry of this level is offered
                // with its cost, currency type, level, mode and panels pack.
                if (_model.completedAllLevels())
                {
                    _contentView.playSFX("complete", "raining_money_bonus");
                    handlePickerComplete();
                }
                else
                {
                    var data = new Dictionary<string, object>()
                    {
                        {"cost", _model.retryCost},
                        {"type", _model.retryCostType},
                        {"picker_level", _model.pickerLevel},
                        {"mode", _model.modeId},
                        {"library", _config.bonusPanelsPack}
                    };

                    _contentView.playSFX("consolation", "raining_money_bonus");
                    dispatcher.Dispatch("toggleBonusUpsellRequest", new DataEvent("toggleBonusUpsellRequest", false, data));
                }
            }
            else
            {
                // Picker not complete yet, so the next round is prompted.
                _contentView.showStartNextRound();
            }
        }

        /// <summary>
        /// Reached when all levels are complete or when the retry offer is declined.
        /// </summary>
        public void handlePickerComplete()
        {
            _contentView.showPickerComplete();
        }

        private void onReadyToShowResults(IEvent event_)
        {
            showResults();
        }

        private void showResults(IEvent event_= null)
        {
            Singleton<GameAudioManager>.Instance.stopMusic();

            _contentView.playSFX("you_won", "raining_money_bonus");

            // Player balances are credited from the view's accumulated coins and diamonds; the
            // per-name totals are only displayed.
            _basePlayer.coins += _contentView.accumulatedCoins;
            _basePlayer.diamonds += _contentView.accumulatedDiamonds;
            _contentView.showResults(_awardCountByName);

			// Assigned, not added, before the quests are asked to re-evaluate.
			_questsConditionsModel.coinsEarned = _contentView.accumulatedCoins;
            dispatcher.Dispatch("QuestEvent_EVALUATE_QUEST_PROGRESS");
        }

        protected void onUpsellDeclined(IEvent event_)
        {
            handlePickerComplete();
        }

        protected void onBoughtRetry(IEvent event_)
        {
            // Clears the flag, replaces this level's picker with a fresh random one, then resets
            // the view and re-enables picking once the reset finishes.
            _pickerComplete = false;
            // Get a new set of PickerResults
            _model.pickers[(int)_model.pickerLevel] = _model.generator.getRandomPicker(_model.pickerLevel, true);

            _model.pickerComplete.AddOnce(onPickerComplete);

            _contentView.reset(_contentView.startIdleAnimationsAndEnableButtons);
        }

        protected void onPickerComplete(PickerModel model)
        {
            _pickerComplete = true;
        }

        protected void onResultsDismissed(IEvent event_)
        {
            // Awards are committed and the mode state cleared before navigating back to the parent
            // slot.
            dispatchOnExitBonusModeEvents();

            _contentView.triggerEvent("globalHudEnable", null);

            Dictionary<String, object> dataDict = new Dictionary<String, object>();
            dataDict.Add("destination", _parentID);
            dataDict.Add("context", "from_bonus_mode_to_base_mode");
            dispatcher.Dispatch("LobbyEvents_SelectedSlot", new DataEvent("LobbyEvents_SelectedSlot", false, dataDict));
        }

        protected void batchPickChange(Picker picker, int choice,
                       List<PickerAward> awards)
        {
            Dictionary<String, object> dataDict = new Dictionary<String, object>();
            dataDict.Add("bonusModeId", _model.modeId);
            dataDict.Add("level", picker.level);
            dataDict.Add("index", picker.index);
            dataDict.Add("choice", choice);
            // True when the chosen result's type is ADVANCE.
            dataDict.Add("advance", (picker.awards[choice].type == PickerResultType.ADVANCE));
            dataDict.Add("awards", awards);
            dispatcher.Dispatch("SendPickerBonusPickChangeCommand", new DataEvent("SendPickerBonusPickChangeCommand", false, dataDict));
        }

        protected void dispatchOnExitBonusModeEvents()
        {
            Dictionary<String, object> dataDict = new Dictionary<String, object>();
            dataDict.Add("bonusModeId", _model.modeId);
            dataDict.Add("commitAward", true);
            // Commits every award held by the model, not only the last pick's.
            dataDict.Add("awards", BonusStateHelper.generateProtoAwardsFromPickerAwards(_model.awards, false));
            dispatcher.Dispatch("SendExitBonusModeChangeCommand", new DataEvent("SendExitBonusModeChangeCommand", false, dataDict));

            Dictionary<String, object> dataDict2 = new Dictionary<String, object>();
            dataDict2.Add("bonusModeId", _model.modeId);
            dispatcher.Dispatch("ClearBonusModeStateCommand", new DataEvent("ClearBonusModeStateCommand", false, dataDict2));

            uint firstTimeFlag = _firstTimeConfig.getConfigMapping(_contentView.parentView.name + "_end");
            bool firstTimeDisplayTutorial = !_playerstats.firstTimeFlagModel.hasSeen(firstTimeFlag);
            // The _end tutorial shows only while its first-time flag is still unseen.
            if(firstTimeDisplayTutorial)
            {
                var data = new Dictionary<string, object>{
                    { "type", _contentView.parentView.name + "_end" }
                };
                dispatcher.Dispatch("TutorialPopupEvents_GenericTutorial", new DataEvent("TutorialPopupEvents_GenericTutorial", false, data));
            }
        }
    }
}
