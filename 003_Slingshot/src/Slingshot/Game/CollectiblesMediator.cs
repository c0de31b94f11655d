/*
 * Drives the collectibles screen: it reacts to the view's button events, reads the player's
 * collectibles progress and config models, and pushes derived values into the view. Registration
 * wires listeners and defers setupCollectiblesView until the view has initialized; that method
 * picks the current slot, aligns the page pointer and renders. Slot switches, page navigation,
 * trades and completions all end in updateViewFromModel, which reloads the level and set config
 * for _currentSlotId. Trade and complete change currency and progress, then dispatch
 * CollectiblesEvents_SendCollectibleChange. Closing restores the global HUD unless the screen is
 * leaving for the chance pack view.
 */
namespace Slingshot.Game
{
    using UnityEngine;
	using Slingshot.Core;
    using Slingshot.Display;
    using strange.extensions.context.api;
    using strange.extensions.dispatcher.eventdispatcher.api;
    using strange.extensions.mediation.impl;
    using System;
	using System.Collections.Generic;

	public class CollectiblesMediator : EventMediator
    {
        private string _currentSuiteId;
        private string _currentSlotId;
        private CollectiblesSetConfigModel _collectibleSetConfig;
        private uint _currentCollectibleLevel;
        /// <summary>
        /// Index in orderedSlots of the first slot on the current page of NUMBER_OF_BUTTONS slot
        /// buttons.
        /// </summary>
        private int _viewSlotPointer;
        [Inject]
        public CollectiblesView _view { get; set; }
        [Inject]
        public PlayerStatsModel _playerStats { get; set; }
        [Inject]
        public CollectiblesConfigModel _collectibleModel { get; set; }
        [Inject]
        public BasePlayerModel _basePlayer { get; set; }
        [Inject]
        public CollectiblesUIConfigModel _uiConfig { get; set; }
        [Inject]
        public IScreenNavigationContext _screenNavigationContext { get; set; }
        [Inject]
        public KillSwitchService killswitchService { get; set; }
        [Inject]
        public QuestsConditionsModel questsConditionsModel { get; set; }
        [Inject]
        public MainViewManager _mainViewManager { get; set; }
        [Inject]
        public JackpotsModel _jackpotsModel { get; set; }
        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }

        public override void OnRegister()
        {
            base.OnRegister();
            this._view.addListener("CollectiblesView_closeButtonHit", new EventCallback(this.onCloseButtonHit));
            this._view.addListener("CollectiblesView_slotButtonHit", new EventCallback(this.onSlotButtonHit));
            this._view.addListener("CollectiblesView_tradeButtonHit", new EventCallback(this.onTradeButtonHit));
            this._view.addListener("CollectiblesView_chancePacksButtonHit", new EventCallback(this.onChancePacksButtonHit));
            this._view.addListener("CollectiblesView_completeButtonHit", new EventCallback(this.onCompleteButtonHit));
            this._view.addListener("CollectiblesView_navigationButtonHit", new EventCallback(this.onNavigationButtonHit));
            // Setup touches view text and buttons, so it has to wait until the view has
            // initialized.
            this._view.callWhenInitialized(new Slingshot.Display.View.CallWhenInitializedDelegate(this.setupCollectiblesView), new object[0]);
            _view.addListener("CollectiblesEvents_updateTitleCounts", onUpdateTitleCount);
            this.dispatcher.AddListener("GameEvent_BACK_BUTTON", new EventCallback(this.onAndroidBackButtonPressed));
            // The HUD stays hidden while this screen is open; onCloseButtonHit re-enables it.
            dispatcher.Dispatch("globalHudDisable");
        }

        public override void OnRemove()
        {
            base.OnRemove();
            this.dispatcher.RemoveListener("GameEvent_BACK_BUTTON", new EventCallback(this.onAndroidBackButtonPressed));
            // When the player is moving on to chance packs the close notification is not sent,
            // because the collectibles flow continues there.
            if (_view.toChancePackView == false)
            {
                this.dispatcher.Dispatch("CollectiblesView_closeButtonHitEvent");
            }
        }

        private void setupCollectiblesView(params object[] args)
        {
            this._mainViewManager.topHUDView.setButtonState(false, false, false, false);
            this.updateCurrentLocationInfo();
            // Rank 7 with 4 buttons gives 7 / 4 = 1 and a pointer of 4, so the page shows slots 4
            // to 7; a rank of -1 truncates to 0 and gives pointer 0.
            int num = this.getSlotRank(this._currentSlotId) / this._view.NUMBER_OF_BUTTONS;
            this._viewSlotPointer = num * this._view.NUMBER_OF_BUTTONS;
            this._view.chancePackButtonState = this._playerStats.collectiblesProgress.totalUnopenedChancePacks;
            this.updateNavigationButtons();
            this._view.initTabButtonsManager(this.getSlotRank(this._currentSlotId));
            // The cast requires _currentSlotId to be a key in collectibleSlotDataBySlotId.
            CollectibleSlotData collectibleSlotDataBySlotId = (CollectibleSlotData)this._collectibleModel.collectibleSlotDataBySlotId[this._currentSlotId];
            // _currentCollectibleLevel was just refreshed by updateNavigationButtons, so this call
            // has to come after it.
            object data = CollectiblesEvents.generateOpenCollectiblesData(this._currentCollectibleLevel, collectibleSlotDataBySlotId);
            this.dispatcher.Dispatch("CollectiblesEvents_SendCollectibleChange", data);
            dispatcher.Dispatch("TutorialPopupEvents_GenericTutorial", new Dictionary<string, object>
                {
                    {"type", "collectibles_dialog"}
                });
        }

        private void onCloseButtonHit(IEvent evt)
        {
            if (_view.toChancePackView == false)
            {
                this.dispatcher.Dispatch("globalHudEnable", new DataEvent("globalHudEnable"));
            }   
            this._view.close();
        }

        private void onSlotButtonHit(IEvent evt)
        {
            // buttonID is optional; without it the current slot is kept, and the page pointer is
            // left as it is either way.
            Dictionary<string, object> data = evt.data as Dictionary<string, object>;
            if (data.ContainsKey("buttonID"))
            {
                this._currentSlotId = data["buttonID"] as string;
            }
            this.updateNavigationButtons();
        }

        private void onChancePacksButtonHit(IEvent evt)
        {
			// The listener is added first, and toChancePackView is set before close, so closing
			// neither restores the HUD nor sends the close notification.
			_view.addListener("CollectiblesEvents_chancePackDialogIntroComplete", onChancePackDialogIntroComplete);
			_view.disableButtons();
			_view.toChancePackView = true;
            _view.close();
            this.dispatcher.Dispatch("CollectiblesEvents_openChancePacksDialog");
        }

		/// <summary>
		/// One-shot handler that removes itself before closing the view again.
		/// </summary>
		private void onChancePackDialogIntroComplete(IEvent evt){
			_view.removeListener("CollectiblesEvents_chancePackDialogIntroComplete", onChancePackDialogIntroComplete);
			_view.close();
		}

		private void onCompleteButtonHit(IEvent evt)
        {
            if (this._currentSlotId != null)
            {
                // The level is the number of times the set has been collected, so the cost applies
                // to the set currently on show.
                uint timesCollected = this._playerStats.collectiblesProgress.getCollectibleSlotProgress(this._currentSlotId).timesCollected;
                CollectibleSlotData collectibleSlotDataBySlotId = (CollectibleSlotData)this._collectibleModel.collectibleSlotDataBySlotId[this._currentSlotId];
                CollectiblesSetConfigModel collectiblesSetConfigModelByLevel = collectibleSlotDataBySlotId.getCollectiblesSetConfigModelByLevel(timesCollected);
                long num2 = this._playerStats.collectiblesProgress.calculateProratedCostToComplete(collectiblesSetConfigModelByLevel);
                // With 120 diamonds and a cost of 50, the player pays and keeps 70. A cost of zero
                // also goes to the store branch; updateViewFromModel hides the complete button in
                // that case.
                if ((num2 > 0L) && (((long)this._basePlayer.diamonds) - num2) >= 0L)
                {
                    if (this.killswitchService.questsEnabled)
                    {
                        this.questsConditionsModel.collectionCompleted = this._currentSlotId;
                        this.dispatcher.Dispatch("QuestEvent_EVALUATE_QUEST_PROGRESS");
                    }
                    // num2 is positive and no larger than diamonds here, so the balance cannot
                    // drop below zero.
                    this._basePlayer.diamonds -= (ulong)num2;
                    List<calvetra.cascade.award.Award> list = this._playerStats.collectiblesProgress.maxOutCollectibles(collectiblesSetConfigModelByLevel);
                    this.updateViewFromModel();
                    CollectibleSlotData data = (CollectibleSlotData)this._collectibleModel.collectibleSlotDataBySlotId[this._currentSlotId];
                    // Uses timesCollected as captured before maxing out, and records the spend as
                    // negative diamonds.
                    object o = CollectiblesEvents.generateCompleteCollectiblesData(timesCollected, data, list, -num2);
                    this.dispatcher.Dispatch("CollectiblesEvents_SendCollectibleChange", o);
                }
                else
                {
                    // The HUD state is saved before the store opens on its diamonds tab.
                    this.dispatcher.Dispatch("globalHudDisableWithStateSave", new DataEvent("globalHudDisableWithStateSave"));
                    dispatcher.Dispatch("StoreEvents_showStore", new Dictionary<string, object>{{"tab", StoreModel.storeCategories.diamonds}});
                }
            }
        }

        private void onTradeButtonHit(IEvent evt)
        {
            if (this._currentSlotId != null)
            {
                CollectiblesSetConfigModel collectiblesSetConfigModelByLevel = ((CollectibleSlotData)this._collectibleModel.collectibleSlotDataBySlotId[this._currentSlotId]).getCollectiblesSetConfigModelByLevel(this._currentCollectibleLevel);
                // Captured before timesCollected++ below, so the event reports the level that was
                // traded.
                uint currentCollectibleLevel = this._currentCollectibleLevel;
                // A set that is not complete makes the trade do nothing.
                if (this._playerStats.collectiblesProgress.isCollectiblesSetComplete(collectiblesSetConfigModelByLevel))
                {
                    if (this.killswitchService.questsEnabled)
                    {
                        this.questsConditionsModel.collectionTraded = this._currentSlotId;
                        this.dispatcher.Dispatch("QuestEvent_EVALUATE_QUEST_PROGRESS", new QuestEvent("QuestEvent_EVALUATE_QUEST_PROGRESS", null));
                    }
                    this.commitAwards(collectiblesSetConfigModelByLevel.awards);
                    if (this._collectibleModel.collectibleSlotDataBySlotId.ContainsKey(this._currentSlotId))
                    {
                        CollectiblesAchievementsUtils.trackCompleteCollectibleSetAchievementsForSlotData((CollectibleSlotData)this._collectibleModel.collectibleSlotDataBySlotId[this._currentSlotId], this._currentCollectibleLevel, this.dispatcher);
                    }
                    CollectiblesAchievementsUtils.trackTradeAchievement(1, this.dispatcher);
                    this._view.playAnimationsOnTradeComplete(collectiblesSetConfigModelByLevel.awards);
                    // Progress is updated before the level is incremented, so updateViewFromModel
                    // then loads the next level's set config.
                    this._playerStats.collectiblesProgress.updateCollectiblesPostTrading(collectiblesSetConfigModelByLevel);
                    this._playerStats.collectiblesProgress.getCollectibleSlotProgress(this._currentSlotId).timesCollected++;
                    this.updateViewFromModel();
                    CollectibleSlotData data = (CollectibleSlotData)this._collectibleModel.collectibleSlotDataBySlotId[this._currentSlotId];
                    object o = CollectiblesEvents.generateTradeInData(currentCollectibleLevel, data);
                    this.dispatcher.Dispatch("CollectiblesEvents_SendCollectibleChange", o);
                }
            }
        }

        /// <summary>
        /// Only awards named coins or diamonds are applied, and any other award is ignored; a value
        /// of "2500" adds 2500. A value that is not numeric makes Parse throw, leaving earlier
        /// awards already applied.
        /// </summary>
        public void commitAwards(List<calvetra.cascade.award.Award> awards)
        {
            foreach (calvetra.cascade.award.Award award in awards)
            {
                if (award.name == "coins")
                {
                    this._basePlayer.coins += double.Parse(award.value);
                }
                if (award.name == "diamonds")
                {
                    this._basePlayer.diamonds += ulong.Parse(award.value);
                }
            }
        }

        private void onNavigationButtonHit(IEvent evt)
        {
            Dictionary<string, object> data = evt.data as Dictionary<string, object>;
            // navigation is a boxed int offset; for example +4 moves the pointer from 4 to 8, and
            // the first slot on the new page becomes current. The pointer has to stay within
            // orderedSlots.
            this._viewSlotPointer += (int)data["navigation"];
            this._currentSlotId = this._uiConfig.orderedSlots[this._viewSlotPointer].slotId;
            this._currentSuiteId = this._playerStats.getSuiteForSlot(this._currentSlotId).id;
            this.updateNavigationButtons();
        }

        /// <summary>
        /// The screen key is first tried as a slot id, then as a suite id, whose most recently
        /// unlocked slot is used, and finally the latest unlocked suite is used; _currentSuiteId
        /// comes from whichever model was found.
        /// </summary>
        public void updateCurrentLocationInfo()
        {
            SuiteProgressModel model = null;
            string currentScreenKey = this._screenNavigationContext.getCurrentScreenKey();
            model = this._playerStats.getSuiteForSlot(currentScreenKey);
            if (model != null)
            {
                this._currentSlotId = currentScreenKey;
            }
            else if (this._playerStats.hasSuiteProgress(currentScreenKey))
            {
                model = this._playerStats.getSuiteProgress(currentScreenKey);
                this._currentSlotId = CascadeUtils.getRecentProgressUnlockedSlotId(model);
            }
            else
            {
                string latestSuiteUnlocked = this._playerStats.getLatestSuiteUnlocked();
                model = (SuiteProgressModel) this._playerStats.getSuiteProgress(latestSuiteUnlocked);
                this._currentSlotId = CascadeUtils.getRecentProgressUnlockedSlotId(model);
            }
            this._currentSuiteId = model.id;
        }

		private void updateNavigationButtons()
		{
			updateViewFromModel();
			// The page start and the selected slot's rank let the view highlight the current slot
			// on the visible page.
			_view.updateSlotIcons(_uiConfig.orderedSlots, _playerStats, _viewSlotPointer, getSlotRank(_currentSlotId), _jackpotsModel);
        }
		public void onUpdateTitleCount (IEvent evt) {
			updateViewFromModel ();
		}
        public void updateViewFromModel()
        {

            if (this._currentSlotId != null)
            {
                // The level equals timesCollected, so each trade moves the screen to the next set
                // config.
                this._currentCollectibleLevel = this._playerStats.collectiblesProgress.getCollectibleSlotProgress(this._currentSlotId).timesCollected;
                this._collectibleSetConfig = this._collectibleModel.collectibleSlotDataBySlotId[this._currentSlotId].getCollectiblesSetConfigModelByLevel(this._currentCollectibleLevel);
                this._view.txtSubTitle.text = this._currentSlotId + "_title";
                // The coin award is divided by 100, so "250000" shows as 2500; integer division
                // drops any remainder.
                this._view.coinsRewardTextValue = (long.Parse(this._collectibleSetConfig.findAwardForType("coins").value) / 100L).ToString();
                this._view.diamondsRewardTextValue = this._collectibleSetConfig.findAwardForType("diamonds").value;
                this._view.updateCollectibleItemViews(this._collectibleSetConfig.reqs, this._playerStats.collectiblesProgress, this._currentCollectibleLevel, this._uiConfig.getSlotConfig(this._currentSlotId).assetPack);
                this._view.updatePrestigeComponent(this._currentCollectibleLevel, this._uiConfig.getPrestigeBackerAssetForLevel(this._currentSlotId, this._currentCollectibleLevel));
                uint num = this._playerStats.collectiblesProgress.calculateProratedCostToComplete(this._collectibleSetConfig);
                // A cost of zero means the set is already complete, so the trade button shows and
                // the complete button is hidden.
                bool flag = num == 0;
                this._view.completeButtonText = num.ToString();
                this._view.tradeButtonState = flag;
                this._view.completeButtonVisibiltyState = !flag;
                SlotModel slot = this._playerStats.getSlot(this._currentSlotId);
				// Completing is enabled if the slot is unlocked, has an active promotion or has an
				// active jackpot.
				bool flag2 =  slot.isUnlocked || slot.isPromotionActive() || _jackpotsModel.getActiveJackpotModelBySlotId(_currentSlotId) != null;
                this._view.completeButtonEnabledState = flag2;
            }
        }

        private int getSlotRank(string slotId)
        {
            // Returns the position in orderedSlots, or -1 if the slot's config is not in the list.
            int num = this._uiConfig.orderedSlots.IndexOf(this._uiConfig.getSlotConfig(slotId));
            return num;
        }
        
        private void onAndroidBackButtonPressed(IEvent evt)
        {
            // Acts only when no dialog is open in the main dialog manager and this screen is the
            // front-most screen dialog.
            if (this._mainViewManager.dialogManager.frontMostDialog == null)
            {
                IDialog viewInFocus = this._mainViewManager.currentScreenDialogManager.frontMostDialog;
                if (viewInFocus == this._view)
                {
                    this.onCloseButtonHit(evt);
                }
            }
        }
    }
}
