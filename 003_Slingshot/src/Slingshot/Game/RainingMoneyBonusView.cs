/*
 * Runs a pick-a-cloud bonus screen. Each round the player taps one cloud, an avatar walks or runs
 * to it, every cloud reveals its award, and the running coin and diamond totals roll up on a HUD
 * and finally on a results panel. setupScreen builds asset references from the mode's rain-money
 * config and also requests a UI config; the callback for that request fills the timings and the
 * avatar reference. onInitialize collects one cloud view and one target x per award in the model.
 * Several handlers count per-cloud animation callbacks and act only on the last one. Progress is
 * reported outward through triggerEvent with the three string constants.
 */
using System;
using System.Collections.Generic;
using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Display;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using calvetra.cascade.proto;
using DG.Tweening;
using UnityEngine.UI;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class RainingMoneyBonusView : MediatedScreenLayerView
    {
        /// <summary>
        /// Each reference is matched by name to an [Asset] attribute below. onConfigSuccess sets
        /// avatarRef, and setupScreen sets the others.
        /// </summary>
        public IAssetReference assetRef;
        public IAssetReference tutorialRef;
        public IAssetReference nextRoundRef;
        public IAssetReference bonusCompleteRef;
        public IAssetReference hudRef;
        public IAssetReference resultsRef;
        public IAssetReference avatarRef;
        
        /// <summary>
        /// Supplies the number of clouds (pickerForLevel.awards.Count) and the round numbers shown
        /// by showStartNextRound.
        /// </summary>
        [Inject]
        public PickerModel _model { get; set; }

        [Asset(reference="assetRef")]
        public override DisplayElement element
        {
            get { return _element; }
            set { _element = value; }
        }

        [Asset(parent="element",name="anchorTutorial")]
        public AnchorView anchorTutorial { get; set; }

        [Asset(parent="element",name="anchorNextRound")]
        public AnchorView anchorNextRound { get; set; }

        [Asset(parent="element",name="anchorBonusComplete")]
        public AnchorView anchorBonusComplete { get; set; }

        [Asset(parent="element",name="anchorHUD")]
        public AnchorView anchorHUD { get; set; }

        /// <summary>
        /// The views loaded with manualAddChild here are the tutorial, next-round, complete, HUD
        /// and avatar views. onInitialize places each of them by giving it to an anchor's setView.
        /// </summary>
        [Asset(reference="tutorialRef", manualAddChild="true")]
        public View panelTut { get; set; }

        [Asset(parent="panelTut",name="anim_LightRadial")]
        public IDisplayElement panelTutSpinAnim { get; set; }

        [Asset(parent="panelTut",name="txtTutorial")]
        public TextView panelTutText { get; set; }

        [Asset(reference="nextRoundRef", manualAddChild="true")]
        public View panelNextRound { get; set; }

        [Asset(parent="panelNextRound",name="txtRoundXofX")]
        public TextView panelNextRoundText { get; set; }

        [Asset(parent="panelNextRound",name="anim_LightRadial")]
        public IDisplayElement panelNextRoundSpinAnim { get; set; }

        [Asset(reference="bonusCompleteRef", manualAddChild="true")]
        public View panelBonusComplete { get; set; }

        [Asset(parent="panelBonusComplete", name="anim_LightRadial")]
        public IDisplayElement panelBonusCompleteSpinAnim { get; set; }

        [Asset(reference="hudRef", manualAddChild="true")]
        public View bonusHud { get; set; }

        [Asset(parent="bonusHud",name="txtCurrencyPrimaryAmt")]
        public CoinTextMeterView txtCurrencyPrimaryAmt { get; set; }

        [Asset(parent="bonusHud",name="txtCurrencySecondaryAmt")]
        public TextMeterView txtCurrencySecondaryAmt { get; set; }

        [Asset(reference="resultsRef")]
        public View resultsView { get; set; }

        [Asset(parent="resultsView",name="txtRewardCoins")]
        public CoinTextMeterView resultsTxtCurrencyPrimaryAmt { get; set; }

        [Asset(parent="resultsView",name="txtRewardDiamonds")]
        public TextMeterView resultsTxtCurrencySecondaryAmt { get; set; }

        [Asset(reference="avatarRef", manualAddChild="true")]
        public AvatarView avatar { get; set; }

        [Asset(parent="element",name="anchorAward")]
        public AnchorView avatarAnchor { get; set; }

        [Inject]
        public CascadeConfigModel configs { get; set; }

        [Inject]
        public ConfigService configService { get; set; }

        /// <summary>
        /// Each of these event names is raised through triggerEvent after an alarm or an animation
        /// chain finishes.
        /// </summary>
        public const string RAINING_MONEY_READY_TO_SHOW_RESULTS = "RainingMoneyReadyToShowResults";

        public const string RAINING_MONEY_DONE_RESULTS_DISMISSED = "RainingMoneyDoneResultsDismissed";

        public const string PICK_ANIMATION_COMPLETE = "RainingMoneyPickAnimationComplete";

        /// <summary>
        /// awarded adds to this total, and resolveBalances and showResults display it; it is never
        /// cleared in this class.
        /// </summary>
        public double accumulatedCoins;

        /// <summary>
        /// awarded truncates each diamond amount to a whole number when adding it, so 2.7 adds 2.
        /// </summary>
        public ulong accumulatedDiamonds;

        private CoinNumberConverterFormatter _coinFormatter;

        public long accumulatedItems;

        /// <summary>
        /// Holds the target x for each cloud, at the same index as the cloud in _clouds, so
        /// startPickAnimation can read it with the pick index.
        /// </summary>
        private List<float> _mrDalvatiaPositions = new List<float>();

        private RainingMoneyMrDalvatiaController _avatarController;

        /// <summary>
        /// calculateTimeToX divides the distance by this value to get the DOLocalMove duration. For
        /// example, 300 units at a value of 600 gives 0.5.
        /// </summary>
        private float MR_DALVATIA_MOVE_SPEED_PPS;

        /// <summary>
        /// If the avatar's horizontal distance to the picked cloud is above this value it runs; a
        /// smaller nonzero distance gives a half step instead.
        /// </summary>
        private uint MAX_SIDESTEP_DISTANCE;

        private List<RainingMoneyCloudView> _clouds = new List<RainingMoneyCloudView>();

        /// <summary>
        /// The four timing fields below hold config seconds times 1000 (1.5 becomes 1500). They are
        /// used as TimerPlus.startAlarm delays.
        /// </summary>
        private float PICKER_ANIM_END_PADDING;

        private float NEXT_ROUND_DISPLAY_DURATION;

        private float PICKER_COMPLETE_DURATION;

        private float RESULTS_PANEL_DISMISS_DELAY;

        /// <summary>
        /// Taken from the navigation path. It selects the configs, and a substring check on it
        /// picks the tutorial text keys.
        /// </summary>
        private string modeName;

        /// <summary>
        /// Injection runs first because configs and configService are used right away, and path
        /// must not be null. The timings and avatarRef only arrive when the config callback fires.
        /// </summary>
        public override void setupScreen(IScreenNavigationPath path = null, string name = null, bool isInteractive = false)
        {
            injectionBinder.injector.Inject(this);
            modeName = path.destination;
            configService.getConfig(modeName + "_picker_ui", typeof(RainingMoneyBonusViewConfig), onConfigSuccess);
            RainingMoneyConfig rainMoneyConfigById = configs.getRainMoneyConfigById(modeName);
            string packDeclaration = rainMoneyConfigById.bonusPanelsPack;
            assetRef = new AssetReference(rainMoneyConfigById.layoutPack, "ScreenBonusRainingMoneyGame", rainMoneyConfigById.layoutPack);
            tutorialRef = new AssetReference(packDeclaration, "_Panels_PanelTutText", packDeclaration);
            nextRoundRef = new AssetReference(packDeclaration, "_Panels_PanelNextRound", packDeclaration);
            bonusCompleteRef = new AssetReference(packDeclaration, "_Panels_PanelBonusComplete", packDeclaration);
            hudRef = new AssetReference(packDeclaration, "_Panels_PanelHUDWinnings", packDeclaration);
            resultsRef = new AssetReference(packDeclaration, "ScreenBonusRainingMoneyResults", packDeclaration);
            _coinFormatter = new CoinNumberConverterFormatter(false);
            // The base call comes last, after every reference it may resolve except avatarRef has
            // been assigned.
            base.setupScreen(path, name, isInteractive);
        }

        private void onConfigSuccess(IEvent event_)
        {
            // Both casts use as, so a payload of another type becomes null and fails on the next
            // dereference.
            ConfigRequestState configRequest = event_.data as ConfigRequestState;
            var bonusConfig = (configRequest.returnData as RainingMoneyBonusViewConfig);
            NEXT_ROUND_DISPLAY_DURATION = bonusConfig.nextRoundDisplayDuration * 1000f;
            PICKER_COMPLETE_DURATION = bonusConfig.pickerCompleteDuration * 1000f;
            RESULTS_PANEL_DISMISS_DELAY = bonusConfig.resultsPanelDismissDelay * 1000f;
            PICKER_ANIM_END_PADDING = bonusConfig.pickerAnimationEndPadding * 1000f;
            var mrMonoConfig = (bonusConfig.mrDalvatiaConfig as RainMoneyMrDalvatiaConfig);
            MR_DALVATIA_MOVE_SPEED_PPS = (float)mrMonoConfig.moveSpeed;
            MAX_SIDESTEP_DISTANCE = mrMonoConfig.sideStepDistance;
            avatarRef = new AssetReference(mrMonoConfig.library, mrMonoConfig.name, mrMonoConfig.pack);
        }

        /// <summary>
        /// Sets the meters to zero, picks the tutorial text, builds the cloud and position lists,
        /// and mounts the panels. It then starts the intro chain through reset.
        /// </summary>
        protected override void onInitialize()
        {
            base.onInitialize();

            panelNextRound.hide();
            panelBonusComplete.hide();
            txtCurrencyPrimaryAmt.text = "0";
            txtCurrencySecondaryAmt.text = "0";
            resultsTxtCurrencyPrimaryAmt.setVAlign(TextAnchor.MiddleCenter);
            resultsTxtCurrencyPrimaryAmt.text = "0";
            resultsTxtCurrencySecondaryAmt.text = "0";

            if (modeName.Contains("s1Anniversary"))
            {
                panelTutText.text = "rainingMoney_anniversaryText";
            }
            else
            {
                panelTutText.text = "rainingMoney_tutorialText";
            }

            // One cloud per award in the current picker level. With zero awards no cloud is built,
            // and no intro callback can reach onFirstLoad.
            int numberClouds = _model.pickerForLevel.awards.Count;
            for (int i = 0; i<numberClouds; i++)
            {
                int cloudId = i + 1;
                // If there is no plain name, the lookup falls back to a name that also carries the
                // cloud count. With 4 awards, cloud 2 tries "CloudEffects_4up_2".
                IDisplayElement cloudSpin = element.getChildElementByName("CloudEffects_" + cloudId, true);
                if(cloudSpin == null)
                {
                    cloudSpin = element.getChildElementByName("CloudEffects_" + numberClouds + "up_" + cloudId, true);
                }
                _clouds.Add(cloudSpin.view as RainingMoneyCloudView);
                AnchorView mrDalvatiaPositionAnchor = (element.getChildElementByName("anchorPosition"+cloudId, true).view as AnchorView);
                // Only the anchor's x is kept as the avatar's target for this cloud;
                // _mrDalvatiaPositions stays index aligned with _clouds.
                mrDalvatiaPositionAnchor.removeFromParentView(false);
                _mrDalvatiaPositions.Add(mrDalvatiaPositionAnchor.element.x);
            }
            avatarAnchor.setView(avatar);
            anchorTutorial.setView(panelTut);
            anchorNextRound.setView(panelNextRound);
            anchorBonusComplete.setView(panelBonusComplete);
            anchorHUD.setView(bonusHud);
            _avatarController = new RainingMoneyMrDalvatiaController(avatar);
            _avatarController.standThereIdly();

            resultsView.hide();
            // Turns interactivity and raycast blocking off for the tutorial's spin layer, so it
            // does not take pointer input over the clouds.
            DisplayElement webbingTutElement = (DisplayElement) panelTutSpinAnim;
            webbingTutElement.SetInteractability(false);
            webbingTutElement.SetBlocksRaycast(false);

            // Every non-idle cloud plays its intro with onFirstLoad as the callback. Passing
            // onFirstLoad also makes reset skip the next-round tutorial text.
            reset(onFirstLoad);
        }

        private int numberOfFirstLoadSignalsDispatched;
        
        /// <summary>
        /// Counts intro callbacks and proceeds only on the one that reaches the cloud count. With 3
        /// clouds, calls 1 and 2 return, and call 3 zeroes the counter and continues.
        /// </summary>
        private void onFirstLoad(IEvent event_)
        {
            ++numberOfFirstLoadSignalsDispatched;

            if (numberOfFirstLoadSignalsDispatched < _clouds.Count) return;

            numberOfFirstLoadSignalsDispatched = 0;

            int count = _clouds.Count;
            // Only the cloud whose index equals this random value gets true in playButtonIntro.
            int correctPickId = RandomNumberGeneratorUtil.getNextInt(count);
            for (int i = 0; i < count; i++)
            {
                RainingMoneyCloudView cloudView = _clouds[i];
                bool isCorrect = correctPickId == i;
                cloudView.playButtonIntro(isCorrect);

                // The click event carries the cloud index under "pick". startPickAnimation later
                // uses that index to read _clouds and awards.
                Dictionary<string, object> eventData = new Dictionary<string, object>();
                eventData.Add("pick", i);

                cloudView.enableButton("RainingMoneyCloudClick", eventData);
            }

            panelTut.show();
            panelTutSpinAnim.playDisplayState("spin", null, -1, 1.0f);

        }

        /// <summary>
        /// These two wrappers match the EventCallback shape, so they can be passed to reset as
        /// per-cloud intro callbacks.
        /// </summary>
        public void startIdleAnimationsAndEnableButtons(IEvent event_)
        {
            startIdleAnimations(true);
        }

        public void startIdleAnimationsAndDisableButtons(IEvent event_)
        {
            startIdleAnimations(false);
        }

        private int numberOfStartIdleAnimationsCallbackInvoked = 0;

        /// <summary>
        /// Both wrappers share one counter, so only the callback that brings the total to the cloud
        /// count does any work. Clouds still animating get no button and no idle loop. A false flag
        /// only skips enableButton and does not disable anything.
        /// </summary>
        public void startIdleAnimations(bool enableButtons = false)
        {
            ++numberOfStartIdleAnimationsCallbackInvoked;
            if (numberOfStartIdleAnimationsCallbackInvoked < _clouds.Count) return;
            numberOfStartIdleAnimationsCallbackInvoked = 0;

            int cloudCount = _clouds.Count;
            for (int i = 0; i < cloudCount; i++)
            {
                RainingMoneyCloudView cloudView = _clouds[i];

                if (cloudView.animating)
                {
                    continue;
                }

                if (enableButtons)
                {
                    Dictionary<string, object> eventData = new Dictionary<string, object>();
                    eventData.Add("pick", i);
                    cloudView.enableButton("RainingMoneyCloudClick", eventData);
                }


                cloudView.playIdle();
            }
            _avatarController.doIdle();
        }

        /// <summary>
        /// Shows the complete panel: the intro plays once, and the spin repeats (-1). Balances are
        /// settled before the alarm that raises RAINING_MONEY_READY_TO_SHOW_RESULTS.
        /// </summary>
        public void showPickerComplete()
        {
            panelBonusComplete.show();

            panelBonusComplete.element.playDisplayState("intro", null, 1);

            panelBonusCompleteSpinAnim.playDisplayState("spin", null, -1, 1.0f);



            resolveBalances();
            TimerPlus.startAlarm(PICKER_COMPLETE_DURATION, readyToShowResults);
        }

        /// <summary>
        /// The award key picks the total to add to. "whammy" and unknown keys change nothing, and
        /// collectible amounts are truncated to whole numbers.
        /// </summary>
        public void awarded(string key, double amount)
        {
            switch (key)
            {
                case "coins":
                    accumulatedCoins += amount;
                    break;
                case "diamonds":
                    accumulatedDiamonds += (ulong)amount;
                    break;
                case "whammy":
                    break;
                case "collectible":
                    accumulatedItems += (long)amount;
                    break;
                default:
                    break;
            }
        }

        public void readyToShowResults()
        {
            triggerEvent(RAINING_MONEY_READY_TO_SHOW_RESULTS);
        }

        /// <summary>
        /// Only the keys of awards are read. The meters show the accumulated totals, not the
        /// dictionary values, and a missing key leaves that meter at the "0" set in onInitialize.
        /// </summary>
        public void showResults(Dictionary<string, object> awards)
        {
            panelBonusCompleteSpinAnim.stopCurrentDisplayState();
            panelBonusComplete.hide();
            foreach(var entry in awards)
            {
                switch (entry.Key)
                {
                    case "coins":
                        resultsTxtCurrencyPrimaryAmt.setNextValue(accumulatedCoins);
                        break;
                    case "diamonds":
                        resultsTxtCurrencySecondaryAmt.setNextValue(accumulatedDiamonds);
                        break;
                    default:
                        break;
                }
            }
            resultsView.show();

            // The rollup sound plays only when some coins were won. The dismiss alarm starts
            // either way.
            if(accumulatedCoins > 0)
            {
                playSFX("meter_rollup", "raining_money_bonus", 0);
            }
            
            delayTriggerResultsDone();
        }

        private void delayTriggerResultsDone()
        {
            TimerPlus.startAlarm(RESULTS_PANEL_DISMISS_DELAY, onResultsDone);
        }
        
        public void onResultsDone()
        {
            triggerEvent(RAINING_MONEY_DONE_RESULTS_DISMISSED);
        }

        /// <summary>
        /// awards is read by cloud index and needs at least one entry per cloud; a null entry marks
        /// a whammy. Coins are formatted by _coinFormatter, collectibles get an empty label, and
        /// other types get a localized number.
        /// </summary>
        public void startPickAnimation(int pick, List<PickerAward> awards)
        {
            panelTut.hide();
            int cloudCount = _clouds.Count;
            for (int i = 0; i < cloudCount; i++)
            {
                _clouds[i].hideHand();
                _clouds[i].disableButton();
                _clouds[i].selected = i == pick;
                bool pickHasWhammy = awards[i] == null;
                _clouds[i].whammy = pickHasWhammy;
                if (pickHasWhammy)
                {
                    _clouds[i].setLabelText("rainingMoney_whammyAwardText", true);
                }
                else
                {
                    _clouds[i].awardType = awards[i].name;
                    double awardCount = awards[i].count;
                    if (awards[i].name == "collectible")
                    {
                        _clouds[i].setLabelText(string.Empty, false);
                    }
                    else if (awards[i].name == "coins")
                    {
                        _clouds[i].setLabelText(_coinFormatter.format(awardCount), false);
                    }
                    else
                    {
                        _clouds[i].setLabelText(TextLocalizer.current.getTextForNumber(awardCount), false);
                    }
                }
            }

            // The sign of the relative x picks the facing, and zero counts as left. Its size picks
            // run, half step or stand. For example, with the avatar at 100, the cloud at 400 and a
            // sidestep limit of 200, the gap is 300: the avatar faces right and runs.
            float cloudXPosition = _mrDalvatiaPositions[pick];
            float positionFromMrDalvatiaToCloud = calculatePositionRelativeToX(cloudXPosition);
            float movementStepDuration = calculateTimeToX(cloudXPosition);

            _avatarController.setFace((positionFromMrDalvatiaToCloud > 0) ? RainingMoneyMrDalvatiaController.FACE_RIGHT : RainingMoneyMrDalvatiaController.FACE_LEFT);
            float distance = Mathf.Abs(positionFromMrDalvatiaToCloud);
            if (distance > MAX_SIDESTEP_DISTANCE)
            {
                _avatarController.startRun();
            }
            else if (positionFromMrDalvatiaToCloud != 0)
            {
                _avatarController.doHalfStep();
            }
            else
            {
                _avatarController.standThereIdly();
            }

            // Set before the move starts, so the avatar's reveal reflects whether the picked cloud
            // is a whammy.
            _avatarController.happy = !_clouds[pick].whammy;

            Vector3 oldPos = avatarAnchor.element.displayObject.transform.localPosition;
            Vector3 finalvec = new Vector3(cloudXPosition, oldPos.y, oldPos.z);
            // Stored because the DOTween OnComplete callback takes no arguments.
            // onReachedDestination reads it instead.
            currentCloudPick = (uint) pick;
            // Only x changes; y and z are copied from the current local position. With zero
            // distance the duration is 0.
            avatarAnchor.element.displayObject.transform.DOLocalMove(finalvec, movementStepDuration).OnComplete(onReachedDestination);            
        }

        private uint currentCloudPick;

        public void onReachedDestination()
        {
            // AddOnce registers a one-shot listener, so each arrival leads to exactly one reveal
            // and listeners do not build up across rounds.
            _avatarController.readyForReveal.AddOnce(readyForRevealListener);
            _avatarController.handleReachedDestination(currentCloudPick);
        }

        private void readyForRevealListener(uint pick)
        {
            readyForReveal(pick);
        }

        /// <summary>
        /// The completion counter is zeroed before any cloud starts, so onDoneWithPickerAnimations
        /// counts only this reveal.
        /// </summary>
        private void readyForReveal(uint pick)
        {
            _avatarController.handleRevealAnimations();

            EventCallback doneWithPickerAnimationsCallback = onDoneWithPickerAnimations;
            numberOfPickerAnimationsComplete = 0;
            int cloudCount = _clouds.Count;

            for (int i = 0; i < cloudCount; i++)
            {
                RainingMoneyCloudView cloudView = _clouds[i];
                cloudView.playAnimation(doneWithPickerAnimationsCallback);                
            }
        }

        private int numberOfPickerAnimationsComplete = 0;

        /// <summary>
        /// Acts when the count equals the cloud count: it settles the HUD meters, then raises
        /// PICK_ANIMATION_COMPLETE after the padding delay. readyForReveal, not this method, resets
        /// the counter.
        /// </summary>
        public void onDoneWithPickerAnimations(IEvent event_)
        {
            ++numberOfPickerAnimationsComplete;
            if (numberOfPickerAnimationsComplete == _clouds.Count)
            {
                resolveBalances();
                TimerPlus.startAlarm(PICKER_ANIM_END_PADDING, pickAnimationComplete);
            }
        }

        public void pickAnimationComplete()
        {
            triggerEvent(PICK_ANIMATION_COMPLETE);
        }

        /// <summary>
        /// Resets every cloud that is not idle and replays its intro with the callback, if one is
        /// given. allUsed stays true only when every cloud was idle. In that case the next-round
        /// tutorial text is shown, unless the callback is this instance's onFirstLoad; C# delegate
        /// equality compares target and method.
        /// </summary>
        public void reset(EventCallback callback = null)
        {
            int cloudCount = _clouds.Count;
            bool allUsed = true;
            for (int i = 0; i < cloudCount; i++)
            {
                RainingMoneyCloudView cloudView = _clouds[i];

                if (cloudView.idle)
                {
                    continue;
                }
                cloudView.reset();
                allUsed = false;
                if (callback != null)
                {
                    cloudView.playIntro(callback);
                }
            }
            if (callback != onFirstLoad)
            {
                if (allUsed)
                {
                    if (modeName.Contains("s1Anniversary"))
                    {
                        panelTutText.text = "rainingMoney_anniversaryNextRoundText";
                    }
                    else
                    {
                        panelTutText.text = "rainingMoney_tutorialNextRoundText";
                    }
                    panelTut.show();
                }
            }
        }

        /// <summary>
        /// Re-enables clicks on clouds that are not animating. The following reset routes the intro
        /// callbacks into startIdleAnimations, which leaves those buttons as they are.
        /// </summary>
        public void readyForNextRound()
        {
            _avatarController.handleNextRoundAnimations();
            panelNextRoundSpinAnim.stopCurrentDisplayState();
            panelNextRound.hide();
            int cloudCount = _clouds.Count;
            for (int i = 0; i < cloudCount; i++)
            {
                RainingMoneyCloudView cloudView = _clouds[i];

                if (cloudView.animating)
                {
                    continue;
                }
                    
                Dictionary<string, object> eventData = new Dictionary<string, object>();
                eventData.Add("pick", i);
                cloudView.enableButton("RainingMoneyCloudClick", eventData);
            }

            reset(startIdleAnimationsAndDisableButtons);
        }

        public void showStartNextRound()
        {
            // Auto-localization is turned off because getTextWithNamedParameters already returns
            // localized text.
            panelNextRoundText.textLocalizationEnabled = false;
            Dictionary<string, string> kvs = new Dictionary<string, string>();
            // The round is shown one-based. Level 0 of 3 pickers fills in "1" and "3".
            kvs.Add("pickerLevel", (_model.pickerLevel + 1).ToString());
            kvs.Add("pickers", _model.pickers.size.ToString());
            panelNextRoundText.text = TextLocalizer.current.getTextWithNamedParameters("picker_round_x_n", kvs);
            panelNextRound.show();
            panelNextRoundSpinAnim.playDisplayState("spin", null, -1, 1.0f);

            reset(startIdleAnimationsAndDisableButtons);

            // After the display duration, readyForNextRound hides this panel and reopens the
            // clouds.
            TimerPlus.startAlarm(NEXT_ROUND_DISPLAY_DURATION, readyForNextRound);
        }

        private void resolveBalances()
        {
            // Compares the meter's value, truncated to a whole number, with the total. The sound
            // is skipped when they already match, for example 1200 against 1200.
            if ((long)txtCurrencyPrimaryAmt.currentValue != accumulatedCoins)
            {
                playSFX("meter_rollup", "raining_money_bonus", 0);
            }

            txtCurrencyPrimaryAmt.setNextValue(accumulatedCoins);
            txtCurrencySecondaryAmt.setNextValue(accumulatedDiamonds);
        }

        private float calculateTimeToX(float xPos)
        {
            float distance = calculatePositionRelativeToX(xPos);

            // A zero distance returns 0 before the division, so the tween finishes at once.
            if (distance == 0)
            {
                return 0;
            }
            else
            {
                return Mathf.Abs(distance) / MR_DALVATIA_MOVE_SPEED_PPS;
            }

        }

        private float calculatePositionRelativeToX(float xPos)
        {
            // A positive result means the target is to the right of the avatar anchor's x.
            // calculateTimeToX and the facing choice both rely on this sign.
            return xPos - avatarAnchor.element.x;
        }

    }
}
