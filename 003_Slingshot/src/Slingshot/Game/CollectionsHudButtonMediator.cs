/*
 * Drives the collections bonus button on the HUD: it loads the collections config, counts down a
 * harvest timer on the view, and lets the player either collect the minor bonus when the timer
 * completes or ask to hurry it while it runs. Control starts in OnRegister, which hooks dispatcher
 * events and requests the config. Only once onConfigSuccess has stored the config and suite
 * progress does the timer start and player-stats refreshes begin resetting it. Collecting stamps
 * the suite progress with server time, sends a save request, schedules a push message and restarts
 * the timer, and OnRemove detaches the listeners again.
 */
using System;
using calvetra.cascade.proto;
using Slingshot.Display;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using Slingshot.Core;
using Slingshot.Rest;
using Slingshot.Game.PushNotification;
using System.Collections.Generic;
using Slingshot.Assets;

namespace Slingshot.Game
{
    public class CollectionsHudButtonMediator : EventMediator
    {
        [Inject]
        public CollectionsHudButtonView _view { get; set;}
        [Inject]
        public PlayerStatsModel _playerStats { get; set;}
        [Inject]
        public BasePlayerModel _basePlayerStats { get; set;}
        [Inject]
        public CollectionsModel _model { get; set;}
        [Inject]
        public PromotionsModel _promotionsModel { get; set; }
        [Inject]
        public PushService _pushService { get; set; }
        [Inject]
        public AnalyticsService analyticsService { get; set;}
        [Inject]
        public SuiteProgressModel _suiteProgress { get; set; }

        [Inject]
        public ConfigService _configService { get; set; }

        public const string COLLECTIONS_SUFFIX = "_collections";
        public const string COLLECTIONS_VIEW_NAME = "s1";
        private const uint PN_ARTIFICIAL_DELAY = 1000;              

        #region Config variables

        /// <summary>
        /// Filled from the loaded CollectionsConfig by setConfig; until then it is null, and
        /// getHarvestDuration's fallback reads harvestDuration from it.
        /// </summary>
        public MinorCollectConfig _minorConfig;

        #endregion

        /// <summary>
        /// Set in the constructor to COLLECTIONS_VIEW_NAME and used only to build the config name.
        /// </summary>
        private string _modeName;

        public CollectionsHudButtonMediator()
        {
            _modeName = COLLECTIONS_VIEW_NAME;
        }

        /// <summary>
        /// Keeps a timer-button press from opening a second hurry-up dialog while one is already
        /// open; cleared by the dialog-closed event or by the back button.
        /// </summary>
        private bool isHurryUpDialogOpened = false;
        public override void OnRegister()
        {
            base.OnRegister();

            // listeners for triggered events
            _view.callWhenInitialized(setupViewListeners);

            // These dispatcher listeners are attached at once, while the button listeners wait on
            // callWhenInitialized, so the view's buttonTimer and buttonCollect are touched only
            // after the view has initialized.
            dispatcher.AddListener("CollectionsHudButtonView_minorTimerReset", onMinorTimerReset);
            dispatcher.AddListener("CollectionsHudButtonView_hurryMinorBonus", hurryMinorBonus);
            dispatcher.AddListener("CollectionsHudButtonView_hurryUpDialogClosed", onHurryUpDialogClosed);
            dispatcher.AddListener("GameEvent_BACK_BUTTON", onHurryUpDialogClosed);

            // The config arrives asynchronously through onConfigSuccess, so the timer is not
            // started here.
            loadConfig();
        }

        private void setupViewListeners(params object[] args)
        {
            _view.addListener("CollectionsHudButtonView_minorTimerComplete", onMinorTimerComplete);
            _view.buttonTimer.addListener("CollectionsHudButtonView_timerButtonPress", onTimerButtonPress);
            _view.buttonCollect.addListener("CollectionsHudButtonView_collectButtonPress", onCollectButtonPress);
        }

        protected void loadConfig()
        {
            // The config name is _modeName plus the suffix, e.g. "s1" + "_collections" gives
            // "s1_collections", and the result is requested as a CollectionsConfig.
            _configService.getConfig(generateCollectionsConfigName(), typeof(CollectionsConfig), onConfigSuccess);
        }

        private void onConfigSuccess(IEvent dataEvent)
        {
            // Expects a ConfigRequestState carrying a CollectionsConfig; with anything else the as
            // casts yield null and the following member access throws.
            ConfigRequestState configState = dataEvent.data as ConfigRequestState;
            CollectionsConfig collectionsConfig = configState.returnData as CollectionsConfig;
        
            setConfig(collectionsConfig);
            // setConfig must run first, because the timer is built from _suiteProgress and
            // getHarvestDuration, which both depend on it.
            onStateChangeToTimer();
            // Player-stats refreshes reset the timer only from here on, once the config and suite
            // progress they read are in place.
            dispatcher.AddListener("GetPlayerStatsSuccess", onMinorTimerReset);
        }

        private void setConfig(CollectionsConfig collectionsConfig)
        {
            _model.config = collectionsConfig;
            _minorConfig = _model.config.minorConfig;
            // Replaces the injected SuiteProgressModel with the player's stored progress for this
            // view name; every later timer setup reads minorTimeStamp from it.
            _suiteProgress = _playerStats.getSuiteProgress(COLLECTIONS_VIEW_NAME);
        }

        /// <summary>
        /// Returns the harvest duration in minutes (callers multiply by 60000 for milliseconds), by
        /// precedence: an unexpired bonus collection from player stats, then the first promotion in
        /// list order whose window contains server time, then the config default. For example, with
        /// bonusCollectionEndTime still ahead and bonusCollectionFrequency 5, the result is 5 even
        /// while a promotion runs.
        /// </summary>
        private uint getHarvestDuration()
        {
             // An end time equal to the current server time already counts as expired, so the
             // promotion or config duration applies.
             if (_playerStats.bonusCollectionEndTime > (ulong)ServerTime.Instance.getTime())
            {
                return (uint)_playerStats.bonusCollectionFrequency;
            }

             if (_promotionsModel.BonusCollectPromotionsPresent())
            {
                foreach (BonusCollectPromotionModel model in _promotionsModel.BonusCollectPromotions)
                {
                    long currentTime = ServerTime.Instance.getTime();
                    // Promotion times are turned into milliseconds since year one, as getTime counts,
                    // to compare with server time; start is inclusive and end exclusive.
                    if (model.StartTime.Ticks / TimeSpan.TicksPerMillisecond <= currentTime &&
                        currentTime < model.EndTime.Ticks / TimeSpan.TicksPerMillisecond)
                    {
                        return model.HarvestDuration;
                    }
                }
            }

            return _minorConfig.harvestDuration;
        }

        private void onBonusTimeReductionAwarded(IDataEvent dataEvent)
        {
            // Both sides are in milliseconds: with a 10-minute duration, 900000 ms left exceeds
            // 600000, so the timer is rebuilt from the same stamp with the shorter duration;
            // otherwise it keeps running.
            if(_view.calculateTimeLeft() > (getHarvestDuration() * 60000))
            {
                _view.initializeTimerSettings(_suiteProgress.minorTimeStamp , (float)getHarvestDuration());
            }
        }

        private string generateCollectionsConfigName()
        {
            return _modeName + COLLECTIONS_SUFFIX;
        }

        /// <summary>
        /// This, onStateChangeToCollect and onMinorTimerReset all rebuild the timer settings from
        /// the stored stamp and the current duration before switching view state, so a changed
        /// duration takes effect on each switch.
        /// </summary>
        private void onStateChangeToTimer()
        {
            _view.initializeTimerSettings(_suiteProgress.minorTimeStamp , (float)getHarvestDuration());
            _view.setTimerState();
        }

        private void onStateChangeToCollect()
        {
            _view.initializeTimerSettings(_suiteProgress.minorTimeStamp , (float)getHarvestDuration());
            _view.setCollectState();
        }

        /// <summary>
        /// Shows the collect state and sends a save flagged as hurried with time 0; minorTimeStamp,
        /// the floating text and the push message are left to collectMinorBonus on the collect
        /// press.
        /// </summary>
        private void hurryMinorBonus(IEvent e)
        {
            onStateChangeToCollect();
            sendCollectionSave(0, true);

            _view.playCollectSound();
        }

        /// <summary>
        /// The reward shown uses the player's current XP level, and the push fires after one
        /// harvest period plus PN_ARTIFICIAL_DELAY, e.g. 10 minutes gives 600000 + 1000 = 601000.
        /// The stamp is written before onStateChangeToTimer reads it to restart the countdown.
        /// </summary>
        private void collectMinorBonus()
        {
            // The same server epoch time goes into the save and into the new minorTimeStamp, so
            // the two agree.
            long time = (long)ServerTime.Instance.GetServerEpochTime();

            _view.playFloatingTextAnim((int)_model.queryMinorBonus((int)_playerStats.xp.level));

            _pushService.pushMessage("collectCollectible", getHarvestDuration() * 60000 + PN_ARTIFICIAL_DELAY);

            sendCollectionSave(time, false);

            _view.playCollectSound();

            _playerStats.getSuiteProgress(COLLECTIONS_VIEW_NAME).minorTimeStamp = (ulong)time;
            onStateChangeToTimer();
        }

        private void sendCollectionSave(long time, bool isHurried)
        {
            // Each save is the "minor" collection for this view name; time is the new stamp, or 0
            // when hurried.
            dispatcher.Dispatch("CollectionsEvents_collectCollectionsRequest", new DataEvent("CollectionsEvents_collectCollectionsRequest", false,
            CollectCollectionsCommand.createData("minor", COLLECTIONS_VIEW_NAME, time, isHurried )));
        }

        private void onTimerButtonPress(IEvent e)
        { 
            List<AnalyticsData> parameterList = new List<AnalyticsData>();
            parameterList.Add(new AnalyticsData("collect_bonus", "clicked_content"));
            parameterList.Add(new AnalyticsData("not_collectible", "state"));
            analyticsService.submitEventWithAutoParameters("lobby_click", new List<string>{"coins", "diamonds", "level"}, parameterList);

            // Analytics is sent on every press, but the dialog is requested only when none is
            // already open.
            if (!isHurryUpDialogOpened)
            {
                dispatcher.Dispatch("CollectionsEvents_openHurryUpDialog");
                isHurryUpDialogOpened = true;
            }           
        }

        private void onHurryUpDialogClosed(IEvent e)
        {
            isHurryUpDialogOpened = false;
        }

        private void onCollectButtonPress(IEvent e)
        {
            List<AnalyticsData> parameterList = new List<AnalyticsData>();
            parameterList.Add(new AnalyticsData("collect_bonus", "clicked_content"));
            parameterList.Add(new AnalyticsData("collectible", "state"));
            analyticsService.submitEventWithAutoParameters("lobby_click", new List<string>{"coins", "diamonds", "level"}, parameterList);

            collectMinorBonus();
            dispatcher.Dispatch(RideConfigEvents.RIDE_TRIGGER_EVENT, new DataEvent(RideConfigEvents.RIDE_TRIGGER_EVENT, false,
                TriggerRideCommand.createData("collection", null, null)));
        }

        private void onMinorTimerComplete(IEvent e)
        {
            // Reaching zero dispatches "upsellDeclineButtonHit" and switches to the collect state
            // without rebuilding the timer settings.
            dispatcher.Dispatch("upsellDeclineButtonHit");
            _view.setCollectState();
        }

        private void onMinorTimerReset(IEvent e)
        {
            _view.initializeTimerSettings(_suiteProgress.minorTimeStamp , (float)getHarvestDuration());
            _view.setTimerState();
        }

        public override void OnRemove()
        {
            // View listeners are removed only when the view is still alive.
            if (_view != null && !_view.isDisposed)
            {
                _view.removeListener("CollectionsHudButtonView_minorTimerComplete", onMinorTimerComplete);
                _view.buttonTimer.removeListener("CollectionsHudButtonView_timerButtonPress", onTimerButtonPress);
                _view.buttonCollect.removeListener("CollectionsHudButtonView_collectButtonPress", onCollectButtonPress);
            }

            // Dispatcher listeners are removed whether or not the view survives, before
            // base.OnRemove runs.
            dispatcher.RemoveListener("CollectionsHudButtonView_minorTimerReset", onMinorTimerReset);
            dispatcher.RemoveListener("CollectionsHudButtonView_hurryMinorBonus", hurryMinorBonus);
            dispatcher.RemoveListener("CollectionsHudButtonView_hurryUpDialogClosed", onHurryUpDialogClosed);
            dispatcher.RemoveListener("GetPlayerStatsSuccess", onMinorTimerReset);
            dispatcher.RemoveListener("GameEvent_BACK_BUTTON", onHurryUpDialogClosed);
            base.OnRemove();
        }
    }
}
