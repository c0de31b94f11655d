/*
 * Connects the mini store dialog to the purchase flow. Once the view is initialized, it subscribes
 * to the close, more-packs and buy buttons and to the MTX service's purchase-ended and status
 * signals. When the dialog closes, it logs the close reason, which defaults to the close button,
 * and only a plain close may lead to a video-ad popup. A buy release marks the purchase as coming
 * from the mini store and hands the product to a timer callback that sends the request. Purchase
 * end logs the last status string and closes the view.
 */
namespace Slingshot.Game
{
    using System;
    using System.Collections.Generic;
    using calvetra.velvet.store;
    using Slingshot.Core;
    using Slingshot.Display;
    using Slingshot.Rest;
    using strange.extensions.mediation.impl;
    using UnityEngine;
    using strange.extensions.dispatcher.eventdispatcher.api;

    internal class MiniStoreMediator : EventMediator
    {
        #region Constants and Enums

        private const string CLOSE_BUTTON_CLICKED = "CLOSE_BUTTON_CLICKED";

        private string _purchaseStatus;
        private string _lastItemPurchased;
        /// <summary>
        /// Stays CLOSE_BUTTON_CLICKED unless onClose receives the more-packs marker.
        /// </summary>
        private string _miniStoreclosedReason = CLOSE_BUTTON_CLICKED;

        #endregion

        #region Properties

        [Inject]
        public MiniStoreView _view { get; set; }

		[Inject]
		public VideoRewardsModel videoRewardsModel { get; set; }

		[Inject]
		public MTXService _mtxService { get; set; }
		
        [Inject]
        public AuthService _authService { get; set; }

		#endregion

        // Constructor
        public MiniStoreMediator()
        {
        }

        public override void OnRegister()
        {
            _view.callWhenInitialized(setupViewComponents);
        }

		private void setupViewComponents(params object[] args)
		{
			// Subscriptions wait for view initialization because the buttons and the view's
			// service come from it.
			videoRewardsModel.setVideoRewardAmount(_view._mtxService.videoRewardAmount);
            _view.closeBtn.addListener(MiniStoreView.CLOSE_BUTTON_HIT, onClose);
			_view.addListener("Dialog_Closing", onViewCLoseActions);
			_view.morePacksBtn.addListener(MiniStoreView.MOREPACKS_BUTTON_HIT, onMorePacksClicked);
			_view.addListener("onBuyItemPress", purchaseButtonPressed);
			_view.addListener("onBuyItemRelease", purchaseButtonReleased);
			_view._mtxService.purchaseEnded.AddListener(onMiniPurchaseEnd);
			_view._mtxService._purchaseStatus.AddListener(UpdatePurchaseStatusString);
		}

        /// <summary>
        /// The close and more-packs button listeners are not part of this removal.
        /// </summary>
        private void removeListeners()
        {
			//for purchase
			_view.removeListener("onBuyItemPress", purchaseButtonPressed);
			_view.removeListener("onBuyItemRelease", purchaseButtonReleased);
			//for store close
			_view._mtxService.purchaseEnded.RemoveListener(onMiniPurchaseEnd);
            _view._mtxService._purchaseStatus.RemoveListener(UpdatePurchaseStatusString);
			_view.removeListener("Dialog_Closing", onViewCLoseActions);
        }

		private void onClose(IEvent e)
        {
			Dictionary<string, bool> isMorePacksClicked = e.data as Dictionary<string, bool>;
			// Only the presence of the key matters; its bool value is not read.
			if (isMorePacksClicked != null && isMorePacksClicked.ContainsKey("morePacksClicked"))
			{
				_miniStoreclosedReason = "MOREPACKS_BUTTON_CLICKED";
			}
            _view.playOutro();
        }

		private void onViewCLoseActions(IEvent e)
		{
            // Listeners go first, so a purchase ending after the dialog closes no longer reaches
            // this mediator.
            removeListeners();
			_view._mtxService.LogMinistoreEvent(_miniStoreclosedReason);
			// The video-ad offer appears only on a plain close, never after the more-packs path,
			// and only when the service allows video ads.
			if (_miniStoreclosedReason.Equals(CLOSE_BUTTON_CLICKED) && _view._mtxService.canShowVideoAds)
			{
				showVideoAdPopup();
			}
		}

        private void showVideoAdPopup()
        {
            Dictionary<string, object> videoAdPopupListData = new Dictionary<string, object>();
            videoAdPopupListData.Add("videoRewardAmount", videoRewardsModel.videoRewardAmount.ToString());
            videoAdPopupListData.Add("videoAdConfirmPath", VideoAdEvents.VideoAdConfirmationPath.MINI_STORE_TO_VIDEO_AD);
            dispatcher.Dispatch("VideoAdConfirmationPopupEvent", new DataEvent("VideoAdConfirmationPopupEvent", false, videoAdPopupListData));
        }

		private void onMorePacksClicked(IEvent e)
		{
			Dictionary<string, bool> morePacksClickedData = new Dictionary<string, bool>();
			morePacksClickedData.Add("morePacksClicked" , true);
			// The incoming event's data is replaced so that onClose records the more-packs reason.
			// The full store then opens on the coins tab.
			e.data = morePacksClickedData;
			onClose(e);
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("tab", StoreModel.storeCategories.coins);
            dispatcher.Dispatch("StoreEvents_showStore", new DataEvent("StoreEvents_showStore", false, data));
		}
		
        protected void onMiniPurchaseEnd(bool success, RewardList rewardList)
        {
			removeListeners();
            // The status is logged only for a purchase that started here and after a status string
            // has arrived. Both the flag and the status are reset so that they are not logged
            // twice.
            if (_view._mtxService.isPurchaseInitiatedFromMiniStore && _purchaseStatus != null)
            {
                _view._mtxService.isPurchaseInitiatedFromMiniStore = false;
                _view._mtxService.LogMinistoreEvent(_purchaseStatus);
                _purchaseStatus = null;
            }
			_view.close();
        }

        public void UpdatePurchaseStatusString(string purchaseStatusString)
        {
            _purchaseStatus = purchaseStatusString;
        }
		
		protected void purchaseButtonPressed(IEvent eventData)
		{
			_lastItemPurchased = string.Empty;
		}
		
		protected void purchaseButtonReleased(IEvent eventData)
		{
			_mtxService.isPurchaseInitiatedFromMiniStore = true;
			Dictionary<string, object> eventDataDictionary = eventData.data as Dictionary<string, object>;
			// A missing "product" key gives a null product, which
			// requestPurchaseItemFromMtxService then ignores.
			StoreProductImpl product = (StoreProductImpl)(eventDataDictionary.ContainsKey("product") ? eventDataDictionary["product"] : null);
			// The timer receives the product and passes it on as the callback argument.
			TimerPlus purchaseTimer = new TimerPlus(100f, 1, requestPurchaseItemFromMtxService, product);
			_mtxService.onPurchaseStart(product);
		}
		
		private void requestPurchaseItemFromMtxService(object arg)
		{
			_mtxService.purchasedProduct = (StoreProductImpl)arg;
			// With no product, no request is made and purchaseId is left unchanged.
			if (_mtxService.purchasedProduct == null)
				return;
			_mtxService.requestPurchaseItem(_authService.sessionToken, _mtxService.purchasedProduct.id, _mtxService.purchasedProduct.cost.priceCurrency);
			_lastItemPurchased = _mtxService.purchasedProduct.id;
			_mtxService.purchaseId = _lastItemPurchased;
		}

	}
}
