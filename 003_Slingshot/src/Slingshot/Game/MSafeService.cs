/*
 * Keeps the running safe balance and the telemetry for a safe session, and opens the safe dialog
 * on request. register has to be called first: it wires the dispatcher events, creates the
 * telemetry object, looks up the safe store product (now or once the catalog is ready), listens
 * for purchase results and seeds the balance from MSafeModel. updateSafeAmount grows the balance
 * per bet and broadcasts it as MSafeEvents_UpdateSafeAmt, which MSafeViewMediator turns into the
 * on-screen counter. The mediator also writes DalvatiaSafeTelemetry during a session and calls
 * sendMSafeAnalytics and reset, so it shares this object's state.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Save;
using System;
using System.Collections.Generic;
using Lanmefen.Logging;
using strange.extensions.dispatcher.api;

namespace Slingshot.Game
{
    public class MSafeService
    {
        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }

        [Inject] public PlayerStatsModel playerStats { get; set; }
        [Inject] public MainViewManager mainViewManager { get; set; }
        [Inject] public MTXService mtxService { get; set; }
        [Inject] public MSafeModel mSafeModel { get; set; }
        [Inject] public FirstTimeConfigModel firstTimeConfigModel { get; set; }
        [Inject] public SaveDeltaHelper saveHelper { get; set; }
        [Inject] public AnalyticsService analyticsService { get; set; }

        /// <summary>
        /// Created in register, so DalvatiaSafeTelemetry returns null before that call.
        /// </summary>
        private MSafeTelemetry dalvatiaSafeTelemetry;

        public MSafeTelemetry DalvatiaSafeTelemetry
        {
            get { return dalvatiaSafeTelemetry; }
        }

        /// <summary>
        /// Raw balance. MSafeView divides it by 100 for display.
        /// </summary>
        private double _safeAmount;

        /// <summary>
        /// Balance at the moment the popup was last shown. The next view animates its counter from
        /// this value to the current balance.
        /// </summary>
        private double _lastSeenSafeAmount;
        private double _lastSeenToasterAmt;

        /// <summary>
        /// Can stay null until the catalog is ready, and again after reset.
        /// MSafeViewMediator.setSafePrice fetches the product itself when the view receives null.
        /// </summary>
        private StoreProductImpl _safeMtxProductPack;

        public MSafeService()
        {
        }

        public void register()
        {
            // The fill-rate debug listener is only added in development builds, so
            // updateDalvatiaSafeFillRate is never reached through the dispatcher in release.
            dispatcher.AddListener("MSafeEvents_ShowSafePopup", showSafePopup);
            if (BuildGlobalProperties.isDevelopment)
            {
                dispatcher.AddListener("updateDalvatiaSafeFillRate", updateDalvatiaSafeFillRate);
            }
            dispatcher.AddListener("MSafeEvents_CheckforMsafe", checkForMSafe);

            dalvatiaSafeTelemetry = new MSafeTelemetry();
            fetchMTXPack();
            mtxService.purchaseEnded.AddListener(onPurchaseEnded);
            _safeAmount = mSafeModel.coins;
        }

        /// <summary>
        /// Fires MSafeEvents_MSafeReady only once, because after the first level at or above
        /// unlockAtLevel it removes its own listener. The data must be a boxed uint, since the
        /// unboxing cast requires that exact type; null data is ignored.
        /// </summary>
        private void checkForMSafe(IEvent dataEvent)
        {
            if (dataEvent.data != null)
            {
                uint level = (uint) dataEvent.data;

                if(level >= mSafeModel.unlockAtLevel)
                {
                    dispatcher.RemoveListener("MSafeEvents_CheckforMsafe", checkForMSafe);
                    dispatcher.Dispatch("MSafeEvents_MSafeReady");
                }
            }
        }

        /// <summary>
        /// Clears the cached product first, so the pack is null between this call and catalogReady.
        /// </summary>
        private void fetchMTXPack()
        {
            _safeMtxProductPack = null;
            if (mtxService.isCatalogReady)
            {
                _safeMtxProductPack = mtxService.getMSafeProduct();
            } 
            else
            {
                mtxService.catalogReady.AddOnce(delegate ()
                {
                    _safeMtxProductPack = mtxService.getMSafeProduct();
                });
            }
        }

        /// <summary>
        /// Rebroadcasts the current balance so open views refresh, then reloads the product
        /// catalog.
        /// </summary>
        void onMSafeConfigReceived(IEvent result)
        {
            dispatcher.Dispatch("MSafeEvents_UpdateSafeAmt", new DataEvent("MSafeEvents_UpdateSafeAmt", false, _safeAmount));
            mtxService.requestProductCatalog();
        }

        /// <summary>
        /// One-shot: on the first successful purchase that carries a positive COINS reward, it
        /// stops listening and requests the safe config. Failed purchases and purchases with no
        /// coin reward leave the listener in place.
        /// </summary>
        private void onPurchaseEnded(bool success, calvetra.velvet.store.RewardList rewardList)
        {
            if (!success)
            {
                return;
            }

            foreach(calvetra.velvet.store.Reward reward in rewardList.rewards)
            {
                if (string.Equals(reward.walletReward.currencyType, "COINS") && reward.walletReward.amount > 0)
                {
                    mtxService.purchaseEnded.RemoveListener(onPurchaseEnded);
                    dispatcher.Dispatch("RestServiceCommandEvent_GetSafeConfig", new RestServiceCommandEvent("RestServiceCommandEvent_GetSafeConfig", null, onMSafeConfigReceived));
                    break;
                }
            }
        }

        /// <summary>
        /// If the model is not initialized yet, it shows the loading overlay, waits once for
        /// initializedSignal, reloads the balance from the model and calls itself again with the
        /// same event. The overlay is hidden when the new view finishes initializing. The event
        /// data must be a Dictionary&lt;string, object&gt;, because a null dict throws on
        /// ContainsKey.
        /// </summary>
        private void showSafePopup(IEvent dataEvent)
        {
            if (!mSafeModel.isInitialized)
            {
                mSafeModel.initializedSignal.AddOnce(delegate ()
                {
                    _safeAmount = mSafeModel.coins;
                    showSafePopup(dataEvent);
                });

                LoadingOverlay.show(0.7f);
                return;
            }

            Dictionary<string, object> dict = dataEvent.data as Dictionary<string, object>;
            bool shouldShowVideoAdOnDismiss = false;
            if (dict.ContainsKey("shouldShowVideoAdOnDismiss"))
            {
                // Parses the value's text, so both a bool true and the string "True" work.
                // Anything that cannot be parsed leaves false.
                Boolean.TryParse(dict["shouldShowVideoAdOnDismiss"].ToString(), out shouldShowVideoAdOnDismiss);
            }
            dalvatiaSafeTelemetry.didVideoAdTriggerPostMSafeDismiss = shouldShowVideoAdOnDismiss;

            if (dict.ContainsKey("triggeredFrom"))
            {
                dalvatiaSafeTelemetry.locationOfSurface = dict["triggeredFrom"].ToString();
            }

            bool autoSurface = false;
            if (dict.ContainsKey("autoSurface"))
            {
                Boolean.TryParse(dict["autoSurface"].ToString(), out autoSurface);
            }
            dalvatiaSafeTelemetry.didAutoSurface = autoSurface;

            MSafeView view = DisplayElementUtils.createView<MSafeView>("emptyView");

            view.callWhenInitialized(delegate (object[] args) {
                LoadingOverlay.hide();
            });
            view.setup(_safeMtxProductPack, _safeAmount, _lastSeenSafeAmount, mSafeModel.unlockAtLevel, isSafeUnlocked, shouldShowVideoAdOnDismiss);
            // Updated only after setup, so the view receives the previous last-seen amount and can
            // animate from it.
            _lastSeenSafeAmount = _safeAmount;
            // With an FTUE instance the dialog is not opened here. The FTUE service receives the
            // view references, and the seen flag is set only when the dialog reports
            // Dialog_OpenedInFront.
            if (dict.ContainsKey("ftueInstance"))
            {
                view.callWhenInitialized(delegate (object[] arg)
                {
                    (dict["ftueInstance"] as MSafeFTUEService).assignViewRefs(view.topPanel, view);
                    view.addListener("Dialog_OpenedInFront", setFtueFlag);
                });
            }
            else
            {
                setFtueFlag(null);
                mainViewManager.dialogManager.openDialogInFront(view, false, 0.85f);
            }
        }

        /// <summary>
        /// Example in the fill-rate branch: a fillRate of 0.02 and a betAmount of 5000 add 100 to
        /// the balance. When a cap applies and the balance is above minSafeCap, the model's
        /// contributionBySafeAmount replaces the bet-based amount. A result of zero or less changes
        /// nothing and sends no update.
        /// </summary>
        public void updateSafeAmount(long betAmount)
        {
            double mSafeAmount = 0;
            if (mSafeModel.hasSafeCap && _safeAmount > mSafeModel.minSafeCap)
            {
                mSafeAmount = mSafeModel.contributionBySafeAmount((ulong) _safeAmount);
            }
            else
            {
                mSafeAmount = mSafeModel.fillRate * betAmount;
            }

            if (mSafeAmount <= 0) return;

            _safeAmount += mSafeAmount;

            dispatcher.Dispatch("MSafeEvents_UpdateSafeAmt", new DataEvent("MSafeEvents_UpdateSafeAmt", false, _safeAmount));
        }

        /// <summary>
        /// Clears the balances and the cached product, then disposes the model. The safe mediator
        /// calls this after a successful purchase.
        /// </summary>
        public void reset()
        {
            _safeAmount = 0;
            _lastSeenSafeAmount = 0;
            _lastSeenToasterAmt = 0;
            _safeMtxProductPack = null;
            mSafeModel.Dispose();
        }

        /// <summary>
        /// Compared against the player's current level, so the result can change during a session.
        /// </summary>
        public bool isSafeUnlocked
        {
            get { return playerStats.getLevel >= mSafeModel.unlockAtLevel; }
        }

        public double safeAmount
        {
            get { return _safeAmount; }
        }

        public double lastSeenToasterAmt
        {
            get { return _lastSeenToasterAmt; }
            set 
            {
                _lastSeenToasterAmt = value;
            }
        }

        //Only exist for debugging and testing
        public void updateDalvatiaSafeFillRate(IEvent dataEvent)
        {
            // Stays 0 when modifyBy is missing or cannot be parsed, which leaves the fill rate
            // unchanged. dataEvent.data must be a DebugEvent carrying Params.
            double modifyBy = 0;
            DebugEvent debugEvent = dataEvent.data as DebugEvent;
            Dictionary<string, object> dict = new Dictionary<string, object>(debugEvent.Params);
            if (dict.ContainsKey("modifyBy"))
            {
                double.TryParse(dict["modifyBy"].ToString(), out modifyBy);
            }

            mSafeModel.fillRate += modifyBy;
        }

        /// <summary>
        /// Marks the safe FTUE as seen at most once, and only after the safe is unlocked. The
        /// change is saved through the begin and batch calls on saveHelper.
        /// </summary>
        void setFtueFlag(IEvent evt)
        {
            uint ftueFlag = firstTimeConfigModel.getConfigMapping("msafe_ftue");
            if(isSafeUnlocked && !playerStats.firstTimeFlagModel.hasSeen(ftueFlag))
            {
                playerStats.firstTimeFlagModel.setSeenFlag(ftueFlag, true);
                saveHelper.beginFirstTimeSeenChange(new uint[] { ftueFlag });
                saveHelper.batchChange();
            }
        }

        public void sendMSafeAnalytics()
        {
            List<AnalyticsData> list = new List<AnalyticsData>();
            list.Add(new AnalyticsData(dalvatiaSafeTelemetry.locationOfSurface, "location_of_msafe_surface"));
            // Booleans are sent as "1" or "0".
            list.Add(new AnalyticsData(dalvatiaSafeTelemetry.didAutoSurface ? "1" : "0", "did_msafe_autosurface"));
            list.Add(new AnalyticsData(dalvatiaSafeTelemetry.didPurchaseInitiate ? "1" : "0", "did_msafe_purchase_initiate"));
            list.Add(new AnalyticsData(dalvatiaSafeTelemetry.didPurchaseComplete ? "1" : "0", "did_msafe_purchase_complete"));
            list.Add(new AnalyticsData(dalvatiaSafeTelemetry.didVideoAdTriggerPostMSafeDismiss ? "1" : "0", "did_video_ad_trigger_post_msafe_dismiss"));
            list.Add(new AnalyticsData(isSafeUnlocked ? "1" : "0", "was_msafe_unlocked"));
            list.Add(new AnalyticsData(_safeAmount.ToString(), "msafe_balance"));
            list.Add(new AnalyticsData(mSafeModel.mtxPackID, "msafe_pack_id"));

            analyticsService.submitEventWithAutoParameters("dalvatiasafe_tracking", new List<string>()
                {
                    "level",
                    "coins",
                    "timestamp",
                }, list);
            // Only the purchase flags are cleared. Location, auto-surface and video-ad values
            // remain until the next showSafePopup overwrites them, and locationOfSurface is kept
            // when that event has no triggeredFrom.
            resetMSafeAnalyticsParameters();
        }

        void resetMSafeAnalyticsParameters()
        {
            dalvatiaSafeTelemetry.didPurchaseInitiate = false;
            dalvatiaSafeTelemetry.didPurchaseComplete = false;
        }
    }


    /// <summary>
    /// Per-session values filled in by showSafePopup and the safe mediators, and submitted by
    /// sendMSafeAnalytics.
    /// </summary>
    public class MSafeTelemetry
    {
        public string locationOfSurface;
        public bool didAutoSurface;
        public bool didPurchaseInitiate;
        public bool didPurchaseComplete;
        public bool didVideoAdTriggerPostMSafeDismiss;
    }
}
