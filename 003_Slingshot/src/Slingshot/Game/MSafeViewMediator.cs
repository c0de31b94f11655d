/*
 * Drives the safe popup. It waits for the view to initialize, plays the intro, keeps the amount
 * counter in step with MSafeEvents_UpdateSafeAmt, prices the buy button from the store catalog,
 * and runs the purchase flow. A buy press disables the dialog, plays the anticipation animation
 * and then starts the store purchase. Success resets MSafeService, plays the coin trail and closes
 * the dialog, while failure restores the buttons. Closing runs through onViewCloseActions, which
 * may queue a video-ad offer and submits the safe analytics.
 */
using Slingshot.Core;
using Slingshot.Save;
using strange.extensions.mediation.impl;
using Slingshot.Display;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.api;
using System.Collections.Generic;
using UnityEngine;
using calvetra.velvet.store;

namespace Slingshot.Game
{
    public class MSafeViewMediator : EventMediator
    {
        [Inject]
        public MSafeView view { get; set; }

        [Inject]
        public MTXService mtxService { get; set; }

        [Inject]
        public AuthService authService { get; set; }

        [Inject]
        public MSafeModel mSafeModel { get; set; }

        [Inject]
        public SaveDeltaHelper _saveHelper { get; set; }

        [Inject]
        public PlayerStatsModel _playerStatsModel { get; set; }

        [Inject]
        public FirstTimeConfigModel _firstTimeConfigModel { get; set; }

        [Inject]
        public MainViewManager mainViewManager { get; set; }
        [Inject] 
        public MSafeService mSafeService { get; set; }

        [Inject]
        public VideoRewardsModel videoRewardsModel { get; set; }

        [Inject]
        public KillSwitchService _killswitchService { get; set; }

        private PurchaseInProgressDialogView _purchaseInProgressDialog;

        public override void OnRegister()
        {
            base.OnRegister();
            view.callWhenInitialized(onViewInitialised);
        }

        private void onViewInitialised(params object[] args)
        {
            view.element.playDisplayState("intro", onIntroCompleteCallback);
            // The buy button stays non-interactive until onIntroCompleteCallback runs at the end
            // of the intro.
            view.buyButton.setInteractive(false);
            dispatcher.AddListener("MSafeEvents_UpdateSafeAmt", onSafeAmtUpdated);
            view.buyButton.addListener(MSafeView.BUY_BUTTON_CLICK_EVT, onBuyButtonPressed);
            view.closeButton.addListener(MSafeView.CLOSE_BUTTON_HIT, onCloseButtonClick);
            view.addListener("Dialog_Closing", onViewCloseActions);
            setSafePrice();
            // Starts each dialog with the purchase-initiated flag off.
            mSafeService.DalvatiaSafeTelemetry.didPurchaseInitiate = false;
        }

        private void onIntroCompleteCallback(IDisplayElement element)
        {
            view.buyButton.setInteractive(true);
            view.safeAnim.playDisplayState("idle", null, -1);
            // While the FTUE is active, the back button stays blocked after the intro.
            if(MSafeFTUEService.isCurrentlyInFTUE)
            {
                view.isBackButtonBlocked = true;
            }
        }

        /// <summary>
        /// Virtual so the debug mediator can replace the store purchase. This version turns off the
        /// video-ad offer for this close, saves pending changes, and starts the purchase only after
        /// the anticipation animation completes.
        /// </summary>
        protected virtual void onBuyButtonPressed(IEvent datEvent)
        {
            mSafeService.DalvatiaSafeTelemetry.didPurchaseInitiate = true;
            view.buyButton.enabled = false;
            view.closeButton.enabled = false;
            view.showVideoAdOnClose = false;
            _saveHelper.flush();
            view.safeAnim.playDisplayState("anticipation", startPurchase);
            view.isBackButtonBlocked = true;
            view.playSFX("msafe_open_anticipation");
        }
        private void startPurchase(IDisplayElement element = null)
        {
            // The result callback is registered before the purchase request is sent.
            mtxService.onPurchaseStart(view.safeMtxPackItem, delegate (bool success, calvetra.velvet.store.RewardList rewardsList)
            {
                if (success)
                {
                    onPurchaseSuccess(rewardsList);
                }
                else
                {
                    onPurchaseFailure();
                }
            });
            // Listens on the store's in-progress dialog, so cancelling there also closes the safe.
            _purchaseInProgressDialog = mtxService.purchaseInProgressDialog;
            _purchaseInProgressDialog.addListener(PurchaseInProgressDialogView.CLOSE_BUTTON_PRESSED, onPurchaseCancelledFromInProgressDialog);
            mtxService.requestPurchaseItem(authService.sessionToken, view.safeMtxPackItem.id, view.safeMtxPackItem.cost.priceCurrency);
        }

        /// <summary>
        /// The trail shows the sum of all COINS rewards. For example, rewards of 500 and 250 coins
        /// plus a non-coin reward give a trail of 750. reset zeroes the service balance, and the
        /// safe config request then reloads the catalog.
        /// </summary>
        private void onPurchaseSuccess(calvetra.velvet.store.RewardList rewardsList)
        {
            mSafeService.DalvatiaSafeTelemetry.didPurchaseComplete = true;
            mSafeService.reset();
            dispatcher.Dispatch("RestServiceCommandEvent_GetSafeConfig", new RestServiceCommandEvent("RestServiceCommandEvent_GetSafeConfig", null, onMSafeConfigReceived));
            view.buyButton.hide();
            view.cashOutLabel.hide();
            double coinRewards = 0;

            foreach (calvetra.velvet.store.Reward reward in rewardsList.rewards)
            {
                if(string.Equals(reward.walletReward.currencyType, "COINS"))
                {
                    coinRewards += reward.walletReward.amount;
                }
            }

            RewardTrailAnimationView rewardTrail = DisplayElementUtils.createView<RewardTrailAnimationView>("RewardView");
            rewardTrail.setup(RewardTrailAnimType.COINS, view.coinTrailRef.transform.position, view.coinTrailRef, coinRewards);

            view.safeAnim.playDisplayState("anim");
            view.playSFX("msafe_open");

            // After the open animation the counter drains to 0, and the dialog closes when the
            // coin trail ends.
            TimerPlus.startAlarm(3000, () =>
            {
                view.labelAmount.setNextValue(0, 1);
                rewardTrail.play(() =>
                {
                    onCloseButtonClick(null);
                });
            });
        }

        /// <summary>
        /// Restores the state before the press so the player can retry or close. showVideoAdOnClose
        /// stays off.
        /// </summary>
        private void onPurchaseFailure()
        {
            mSafeService.DalvatiaSafeTelemetry.didPurchaseComplete = false;
            view.buyButton.enabled = true;
            view.closeButton.enabled = true;
            view.isBackButtonBlocked = false;
            view.safeAnim.playDisplayState("idle", null, -1);
        }

        private void onMSafeConfigReceived(IEvent result)
        {
            mtxService.requestProductCatalog();
        }

        /// <summary>
        /// Drops the Dialog_Closing listener first, because playOutroAndCloseView calls
        /// onViewCloseActions itself.
        /// </summary>
        protected void onCloseButtonClick(IEvent datEvent)
        {
            view.removeListener("Dialog_Closing", onViewCloseActions);
            playOutroAndCloseView();
        }

        void onPurchaseCancelledFromInProgressDialog(IEvent payload)
        {
            _purchaseInProgressDialog.removeListener(PurchaseInProgressDialogView.CLOSE_BUTTON_PRESSED, onPurchaseCancelledFromInProgressDialog);
            mSafeService.sendMSafeAnalytics();
            playOutroAndCloseView();
        }

        /// <summary>
        /// Close actions run before the outro, and view.close is called only when the outro state
        /// completes.
        /// </summary>
        private void playOutroAndCloseView()
        {
            onViewCloseActions(null);
            view.safeAnim.playDisplayState("default");
            view.element.playDisplayState("outro", delegate (IDisplayElement element)
            {
                view.close();
            });
        }

        void onViewCloseActions(IEvent evt)
        {
            view.removeListener("Dialog_Closing", onViewCloseActions);
            // The ad offer needs all three conditions: a ready catalog, ads allowed, and the flag
            // from MSafeService not cleared by a buy press.
            view.showVideoAdOnClose =  mtxService.isCatalogReady && mtxService.canShowVideoAds && view.showVideoAdOnClose;
            if(view.showVideoAdOnClose)
            {
                videoRewardsModel.setVideoRewardAmount(mtxService.videoRewardAmount);
                Dictionary<string, object> confirmationData = new Dictionary<string, object>();
                confirmationData.Add("videoRewardAmount", videoRewardsModel.videoRewardAmount.ToString());
                confirmationData.Add("videoAdConfirmPath", VideoAdEvents.VideoAdConfirmationPath.MSAFE_TO_VIDEO_AD);
                dispatcher.Dispatch("VideoAdConfirmationPopupEvent", new DataEvent("VideoAdConfirmationPopupEvent", false, confirmationData));
            }
            mSafeService.sendMSafeAnalytics();
        }
        
        /// <summary>
        /// Dialog_Closing is not removed here, because onViewCloseActions removes it when it runs.
        /// </summary>
        public override void OnRemove()
        {
            dispatcher.RemoveListener("MSafeEvents_UpdateSafeAmt", onSafeAmtUpdated);
            view.closeButton.removeListener(MSafeView.CLOSE_BUTTON_HIT, onCloseButtonClick);
            view.buyButton.removeListener(MSafeView.BUY_BUTTON_CLICK_EVT, onBuyButtonPressed);
            base.OnRemove();
        }
        /// <summary>
        /// data must be a boxed double, as MSafeService sends it. It is shown divided by 100, like
        /// the starting value.
        /// </summary>
        private void onSafeAmtUpdated(IEvent dataEvent)
        {
            if (dataEvent != null)
            {
                double safeAmt = (double)dataEvent.data;
                view.labelAmount.setNextValue(safeAmt / 100);
            }
        }

        /// <summary>
        /// Without a product it hides the price UI. It then either takes the store's safe product
        /// and calls itself again, or retries once the catalog is ready. If the catalog has no safe
        /// product, the buy button stays hidden.
        /// </summary>
        private void setSafePrice()
        {
            if(view.safeMtxPackItem == null)
            {
                view.cashOutLabel.hide();
                view.buyButton.hide();
                if(mtxService.isCatalogReady)
                {
                    if (mtxService.getMSafeProduct() == null)
                    {
                        return;
                    }
                    view.safeMtxPackItem = mtxService.getMSafeProduct();
                    setSafePrice();
                }
                else
                {
                    mtxService.catalogReady.AddOnce(setSafePrice);
                }
                
                return;
            }

            view.buyButton.textLocalizationEnabled = false;
            setLocalisedPriceOnMTXItem();
            view.cashOutLabel.show();
            view.buyButton.show();
        }

        /// <summary>
        /// Uses the platform catalog's formatted price for both price strings, and its decimal
        /// price. If the platform item or the cost is missing, it returns early and the button
        /// keeps its current label, which setSafePrice then shows.
        /// </summary>
        private void setLocalisedPriceOnMTXItem()
        {
            NimbleBridge_MTXCatalogItem catalogItem = NimbleManager.GetInstance().GetCatalogItem(view.safeMtxPackItem.platformProductId);
            if (catalogItem == null)
            {
                return;
            }     
            if (view.safeMtxPackItem.cost == null)
            {
                return;
            }
            view.safeMtxPackItem.cost.setPrice(catalogItem.GetPriceWithCurrencyAndFormat(), catalogItem.GetPriceWithCurrencyAndFormat(), catalogItem.GetPriceDecimal());
            view.cashOutLabel.show();
            view.buyButton.show();
            view.buyButton.labelText = view.safeMtxPackItem.cost.formattedPriceAmount;
        }
    }
}
