/*
 * Runs in-app store purchases and the product catalog for the rest of the game by wrapping an
 * MTXController, turning its signals and the store callbacks into dispatcher events, dialogs and
 * analytics. initMTXService must run first: it builds the controller and hooks its catalog and
 * purchase-complete signals, and most public methods then use _controller without a null check. A
 * purchase goes through onPurchaseStart (in-progress dialog and completion handler) and
 * requestPurchaseItem. It then ends in PurchaseSuccessfulResponse leading to onPurchaseComplete,
 * in onPurchaseFailed or in onPurchaseCancelled, and each of these calls onPurchaseEnd.
 * purchaseEnded fires only after the confirmation dialog reports that it closed. Receipts saved in
 * PendingReceiptsModel are parsed as form data for analytics and replayed in later sessions.
 */
#define SBLOG_ERROR

using Slingshot.Display;
using calvetra.velvet.store;
using Slingshot.Core;
using Slingshot.Rest;
using strange.extensions.context.api;
using strange.extensions.dispatcher;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.signal.impl;
using System;
using System.Collections.Generic;
using Upsight;
using UnityEngine;

namespace Slingshot.Game
{
    //Represents a service layer for registering listeners for MTX events
    //This service maps specific MTX implementation channels and listeners
    //so that developers can fully ignore the implementation details of the MTX system
    public class MTXService
    {
        [Inject] public AuthService _authService { get; set; }
        [Inject] public BasePlayerModel _basePlayerModel { get; set; }
        [Inject] public MainViewManager _mainViewManager { get; set; }
        [Inject] public CascadeFilePaths _filePaths { get; set; }
        [Inject(ContextKeys.CONTEXT_DISPATCHER)] public IEventDispatcher dispatcher { get; set; }
        [Inject] public BuildConfigModel buildConfigModel { get; set; }

        [Inject] public ActionsQueueManager analyticsQueueManager { get; set; }
        [Inject] public AnalyticsService _analyticsService { get; set; }
        [Inject] public PlayerStatsModel _playerStatsModel { get; set; }
        [Inject] public GatchaPackUnpackManager _gatchaPackUnpackManager { get; set; }
        [Inject] public PendingReceiptsModel _pendingReceiptsModel { get; set; }

        /// <summary>
        /// Dispatched each time a catalog load finishes, and also by readyCatalog when the cached
        /// catalog is still fresh, so listeners can wait on one signal for both cases.
        /// </summary>
        private Signal _catalogReady = new Signal();
        /// <summary>
        /// Carries the success flag and the granted RewardList to the handler added in
        /// onPurchaseStart; it is fired from the dialog-closed listener that onPurchaseEnd sets up.
        /// </summary>
        private Signal<bool, RewardList> _purchaseEnded = new Signal<bool, RewardList>();
        public Signal<string> _purchaseStatus = new Signal<string>();
        public const string PUCHASE_END_DIALOG_CLOSED = "mtx_confirmation_dialog_closed";

        public const string GLOBAL_SPIN_XP_MULTIPLIER = "global";
        public const string MTX_PURCHASE_COMPLETE = "mtx_purchasecomplete";
        public const string MTX_PURCHASE_CANCELLED = "mtx_purchasecancelled";
        public const string MTX_PURCHASE_FAILED = "mtx_purchasefailed";
        public const string MTX_SAVE_RECEIPT_DATA = "mtx_savereceiptdata";
        public const string MTX_RESUME_PURCHASE = "mtx_purchaseresume";

        private MTXController _controller;
        /// <summary>
        /// _catalogLoaded is cleared when a request starts and set when the controller reports the
        /// catalog; _catalogRequestInProgress keeps cacheProductCatalog from starting overlapping
        /// requests.
        /// </summary>
        private bool _catalogLoaded;
        private bool _catalogRequestInProgress;
        /// <summary>
        /// Zero means no catalog has loaded yet or a refresh is forced; any other value is the
        /// ServerTime.getTime reading taken in onStoreCatalogUpdated.
        /// </summary>
        private UInt64 _lastSuccessfulCatalogRequestTime;
        /// <summary>
        /// Set by onPurchaseFailed to the failed product's id, or to an empty string when the
        /// transaction or product is unknown, and sent as the item of the failure event.
        /// </summary>
        private string _purchaseId;
        private bool _purchaseInProgress = false; 	// Flag used to determine if we need to show cancelled dialog
        PurchaseInProgressDialogView _purchaseInProgressDialog;
        /// <summary>
        /// Product of the current or last purchase. It is set in onPurchaseStart and by the SKU
        /// lookup on failure or cancel, and read for the dialog text, the MSafe check and the
        /// ministore analytics.
        /// </summary>
        private StoreProductImpl _purchasedProduct;

        public const int SALE_ON_REFRESH_TIMEOUT_MS = 10000; // 10 seconds
        public const string HYBRID_PACK = "hybrid_pack";
        public const string MSAFE_PURCHASE = "desc_msafe_tag";
        private NimbleBridge_MTXTransaction purchaseCompleteTransaction = null;
        private bool _isPurchaseInitiatedFromMiniStore = false;
        /// <summary>
        /// Server epoch time taken when requestPurchaseItem passes the store-availability check.
        /// </summary>
        private long _purchaseInitiatedTimeStamp;
        public long purchaseInitiatedTimeStamp { get { return _purchaseInitiatedTimeStamp; } }

        /// <summary>
        /// Safe to call more than once: the receipts model is initialized at most once and the
        /// controller is built only when absent, so repeated calls neither reload receipts nor
        /// register the signal listeners twice.
        /// </summary>
        public void initMTXService()
        {
            if (!_pendingReceiptsModel.isInitialized)
            {
                _pendingReceiptsModel.initialize();
            }

            if (null == _controller)
            {
                // The controller gets the shared dispatcher and receipts model, so the events it
                // raises and the receipts it saves are the same ones this service reads.
                _controller = new MTXController(dispatcher, _pendingReceiptsModel, buildConfigModel.devicePlatformRegion, buildConfigModel.clientVersionWithSnapshotRemoved);
                initMTXController();
            }
        }

        public void setPlayerStatsModel(PlayerStatsModel playerStatsModel)
        {
            _playerStatsModel = playerStatsModel;
        }

        ~MTXService()
		{
			if ( _controller != null )
			{
				catalogReady.RemoveListener( onStoreCatalogUpdated );
				_controller.purchaseComplete.RemoveListener( onPurchaseComplete );
			}
            
			_controller = null;
		}

		/// <summary>
		/// Called only right after a new controller is built, so each listener is added once per
		/// controller.
		/// </summary>
		private void initMTXController()
		{
			_controller.storeCatalogUpdated.AddListener( onStoreCatalogUpdated );
			_controller.purchaseComplete.AddListener( onPurchaseComplete );
		}

		/// <summary>
		/// Closes the purchase flow as unsuccessful, then works out which catalog product failed so
		/// the tracking and failure events can name it. _purchasedProduct is reset first so a
		/// product from an earlier purchase is not reported.
		/// </summary>
		public void onPurchaseFailed(NimbleBridge_MTXTransaction transaction)
		{
			_purchasedProduct = null;

			onPurchaseEnd( false, null );

			if (_controller != null && transaction != null)
			{
				// Matches the transaction SKU against platformProductId and stops at the first
				// match; when nothing matches, _purchasedProduct stays null.
				foreach ( StoreProductImpl _mtxProduct in _controller.productCatalog )
				{
					if ( transaction.GetItemSku() == _mtxProduct.platformProductId )
					{
						_purchasedProduct = _mtxProduct;
						break;
					}
				}

				dispatcher.Dispatch("event_playhaven_iap_tracking", new Slingshot.Core.DataEvent("event_playhaven_iap_tracking", false, new Dictionary<string, object>()
					{
             			{"product", _purchasedProduct},
						{"purchaseResolution", UpsightAndroidPurchaseResolution.Error.ToString()}
					}));
			}

            // Example: if the SKU matches a product whose id is pack_a, the failure event names
            // pack_a; a null transaction or an unmatched SKU gives an empty string.
            _purchaseId = transaction != null && _purchasedProduct != null ? _purchasedProduct.id : string.Empty;
            dispatcher.Dispatch("StoreEvents_showPurchaseFailed", new Slingshot.Core.DataEvent("StoreEvents_showPurchaseFailed", false, new Dictionary<string, object>
            	{
                    {"item", _purchaseId},
                    {"cancelled", true}
                }));
            // This failure analytics action is sent whether or not a transaction was supplied.
            analyticsQueueManager.analyticsQueue.dispatchAction("analytics_purchase_complete", new Dictionary<string, object>() { { "purchase_failed", true } });
		}

        /// <summary>
        /// Shows the cancel dialog and sends tracking only while a purchase is still flagged as in
        /// progress. onPurchaseEnd clears that flag, so a second cancel for the same purchase shows
        /// no second dialog. The analytics action at the end is sent either way.
        /// </summary>
        public void onPurchaseCancelled(NimbleBridge_MTXTransaction transaction)
        {
            if (_purchaseInProgress)
        	{
                onPurchaseEnd(false, null);
				// A null transaction, as passed by the in-progress dialog's close button, skips
				// the SKU lookup and keeps the product set in onPurchaseStart.
				if (_controller != null && transaction != null)
            	{
					LoadingOverlay.hide();
            		foreach ( StoreProductImpl _mtxProduct in _controller.productCatalog )
					{
						if ( transaction.GetItemSku() == _mtxProduct.platformProductId )
						{
							_purchasedProduct = _mtxProduct;
							break;
						}
					}
					
				}

                // getPurchaseText reads _purchasedProduct, so the lookup above must run before
                // this dispatch.
                dispatcher.Dispatch("StoreEvents_showConfirmation", new Slingshot.Core.DataEvent("StoreEvents_showConfirmation", false, new Dictionary<string, object>
				{
					{"item", getPurchaseText()},
					{"cancelled", true}
				}));

				dispatcher.Dispatch("event_playhaven_iap_tracking", new Slingshot.Core.DataEvent("event_playhaven_iap_tracking", false, new Dictionary<string, object>()
					{
						{"product", _purchasedProduct},
						{"purchaseResolution", UpsightAndroidPurchaseResolution.Cancelled.ToString()}
					}));
			}
            analyticsQueueManager.analyticsQueue.dispatchAction("analytics_purchase_complete", new Dictionary<string, object>() { { "purchase_failed", true } });
        }

        /// <summary>
        /// Stores the transaction and hands it to the controller, whose purchaseComplete event
        /// later reaches onPurchaseComplete. If the controller has not been built, the transaction
        /// is only stored.
        /// </summary>
        public void PurchaseSuccessfulResponse(NimbleBridge_MTXTransaction transaction)
        {
            purchaseCompleteTransaction = transaction;
            if (_controller != null)
            {
                _controller.purchaseSuccessfulResponse(transaction);
            }
        }

		/// <summary>
		/// Runs on the controller's purchaseComplete event and expects response.data to be a
		/// RequestData whose parsedResponse is a RewardList. The purchase is ended first so the
		/// dialog-closed listener is in place before the confirmation event below is dispatched.
		/// </summary>
		public void onPurchaseComplete(IEvent response)
		{
			RequestData result = response.data as RequestData;
			RewardList rewardList = result.parsedResponse as RewardList;

            onPurchaseEnd(true, rewardList);

            // When the response names an invoice, the stored receipt for that invoice supplies the
            // analytics data and is then deleted from disk so it is not replayed as pending.
            // Deleting must come second because the form data is read from that receipt.
            if (rewardList.invoiceIdSpecified)
            {
                sendPurchaseAnalyticsFromFormData(_pendingReceiptsModel.getFormDataForInvoice(rewardList.invoiceId));
                _pendingReceiptsModel.DeleteReceiptFromFile(rewardList.invoiceId);
            }

			// Update the players profile
			dispatcher.Dispatch("RestServiceCommandEvent_GetLobby", new RestServiceCommandEvent("RestServiceCommandEvent_GetLobby", null, null, null, null));
			dispatcher.Dispatch("RestServiceCommandEvent_GetIPNConfig", new RestServiceCommandEvent("RestServiceCommandEvent_GetIPNConfig", null, null, null, null));
		}

        /// <summary>
        /// Parses a receipt string in key=value&amp;key=value form and reports the completed
        /// purchase: confirmation dialog, tracking event, purchase event and purchase analytics. A
        /// null form data, such as an invoice with no stored receipt, skips all of these.
        /// </summary>
        private void sendPurchaseAnalyticsFromFormData(string formData)
        {
            if (formData == null)
                return;

            // Splitting on both separators gives alternating keys and values. Example:
            // product_id=sku1&purchasetext=500 Coins&orderId=A1 becomes [product_id, sku1,
            // purchasetext, 500 Coins, orderId, A1], so each value is the element after its key. A
            // key that is absent leaves its field empty.
            char[] formDataSplits = { '=', '&' };
            string[] receiptData = formData.Split(formDataSplits);
            string cost = string.Empty;
            string productId = string.Empty;
            string orderId = string.Empty;
            for (int i = 0; i < receiptData.Length; i++)
			{
				switch ( receiptData[i] )
				{
                    case "purchasetext":
						cost = receiptData[i + 1];
						break;
					case "product_id":
						productId = receiptData[i + 1];
						break;
                    case "orderId":
                        orderId = receiptData[i + 1];
                        break;
					default:
						break;
				}
			}

			//Show a confirmation dialog to the player here now that we know the purchase has gone through.
			dispatcher.Dispatch( "StoreEvents_showConfirmation", new Slingshot.Core.DataEvent( "StoreEvents_showConfirmation", false, new Dictionary<string,object>
			{
				{"item", isMSafePurchase ? TextLocalizer.current.getText(MSAFE_PURCHASE) : cost},
				{"cancelled", false}
			}));

            // The receipt's product_id is matched against platformProductId. The result may be
            // null, and sendPurchaseCompleteAnalytics then logs and skips.
            StoreProductImpl productPurchased = findPurchaseItemInCatalog(productId);

			dispatcher.Dispatch("event_playhaven_iap_tracking", new Slingshot.Core.DataEvent("event_playhaven_iap_tracking", false, new Dictionary<string, object>()
				{
					{"product", productPurchased},
                    {"orderId", orderId},
					{"purchaseResolution", UpsightAndroidPurchaseResolution.Bought.ToString()}
				}));

			//track kontagent event
			dispatcher.Dispatch("Kontagent_PurchaseEvent", KontagentPurchaseEvent.purchaseEvent(productPurchased));

            sendPurchaseCompleteAnalytics(productPurchased);
        }

        /// <summary>
        /// Searches the current catalog by platform product id. When the catalog list is null, the
        /// search is deferred to the next catalogReady dispatch and this call returns null.
        /// </summary>
        public StoreProductImpl findPurchaseItemInCatalog(string itemId)
        {
            StoreProductImpl purchasedProduct = null;
            List<StoreProductImpl> catalogOfStoreItems = getProductCatalog();
            if (catalogOfStoreItems == null)
            {
                catalogReady.AddOnce(() =>
                {
                    catalogOfStoreItems = getProductCatalog();
                    purchasedProduct = findPurchaseItem(itemId, catalogOfStoreItems);
                });
            }
            else
            {
                purchasedProduct = findPurchaseItem(itemId, catalogOfStoreItems);
            }
            return purchasedProduct;
        }

        /// <summary>
        /// Linear scan comparing platformProductId with Equals; it logs an error and returns null
        /// when no item matches.
        /// </summary>
        private StoreProductImpl findPurchaseItem(string productId, List<StoreProductImpl> listOfStoreItems)
        {
            foreach (StoreProductImpl storeItem in listOfStoreItems)
            {
                if (storeItem.platformProductId.Equals(productId))
                {
                    return storeItem;
                }
            }
            Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.MTX, "Purchase item not found in store catalog.");
            return null;
        }

        /// <summary>
        /// Picks the discount label for analytics: OFF when the product is on sale and has
        /// percentage-off text, FREE when percentageFree is above zero. The FREE check runs second,
        /// so a product with both reports FREE; a product with neither reports an empty string.
        /// </summary>
        private void sendPurchaseCompleteAnalytics(StoreProductImpl product)
        {
            if (product == null)
            {
                Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.MTX, "Item Purchased! is null unable to send purchase analytics ");
                return;
            }
            string discountType = string.Empty;
            if (product.onSale && !string.IsNullOrEmpty(product.percentageOffText))
            {
                discountType = "OFF";
            }
            if (product.percentageFree > 0)
            {
                discountType = "FREE";
            }

            analyticsQueueManager.analyticsQueue.dispatchAction("analytics_purchase_complete", new Dictionary<string, object>() { { "purchase_successful", true }, { "purchase_amount", product.reportedPrice }, { "purchase_product", product.id }, { "discount_type", discountType } });
        }

        public Signal catalogReady
		{
			get { return _catalogReady; }
		}


        /// <summary>
        /// False from the moment requestProductCatalog starts a load until onStoreCatalogUpdated
        /// runs.
        /// </summary>
        public bool isCatalogReady
        {
            get{ return _catalogLoaded; }
        }


		public Signal<bool, RewardList> purchaseEnded
		{
			get { return _purchaseEnded; }
		}

        /// <summary>
        /// Zeroing the last success time makes cacheProductCatalog treat the catalog as never
        /// loaded, so it requests unless a request is already running. The unused event parameter
        /// lets this method serve as a dispatcher listener.
        /// </summary>
        public void forceGetProductCatalog(IEvent evt = null)
        {
            _lastSuccessfulCatalogRequestTime = 0;
            cacheProductCatalog();
        }

        /// <summary>
        /// Requests the catalog only when no request is running and the last success is either zero
        /// or more than 300000 ServerTime.getTime units old. Example: last success at 1000000 and
        /// now 1250000 gives 250000, so nothing is sent; at 1400000 the gap is 400000 and a request
        /// goes out.
        /// </summary>
        public void cacheProductCatalog()
        {
            UInt64 _time = (UInt64)ServerTime.Instance.getTime();
            if (!_catalogRequestInProgress)
            {
                if (_lastSuccessfulCatalogRequestTime == 0 || _time - _lastSuccessfulCatalogRequestTime > 300000)
                {
                    requestProductCatalog();
                }
            }
        }

        /// <summary>
        /// Marks the catalog loaded, ends the in-progress state and stamps the success time before
        /// notifying listeners, so any listener that checks the catalog state sees it already
        /// updated.
        /// </summary>
        protected void onStoreCatalogUpdated()
		{
			_catalogLoaded = true;
            _catalogRequestInProgress = false;
            _lastSuccessfulCatalogRequestTime = (UInt64)ServerTime.Instance.getTime();
			_catalogReady.Dispatch();
		}

        /// <summary>
        /// Unlike cacheProductCatalog, this ignores _catalogRequestInProgress, uses a 1200000
        /// threshold and also requests when the controller's catalog is empty. Otherwise it
        /// dispatches catalogReady at once. A zero success time makes the difference equal to the
        /// current time, which passes the threshold whenever the time is above 1200000.
        /// </summary>
        public void readyCatalog(bool force = false)
        {
            UInt64 _time = (UInt64)ServerTime.Instance.getTime();
            if (force || _time - _lastSuccessfulCatalogRequestTime > 1200000 || isSaleOver() || _controller.productCatalog.Count == 0)
            {
                requestProductCatalog();
            }
            else
            {
                _catalogReady.Dispatch();
            }
        }

        /// <summary>
        /// Returns false, so readyCatalog's decision to refresh rests only on force, age and an
        /// empty catalog.
        /// </summary>
        private bool isSaleOver()
        {
        	return false;
        }

        /// <summary>
        /// True when the purchased product shares its basePackId with the controller's MSafe
        /// product; false when no product is set.
        /// </summary>
        public bool isMSafePurchase
        {
            get
            {
                if (purchasedProduct != null && purchasedProduct.basePackId.Equals(getMSafeProduct().basePackId))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Passes the sale check for the given date to the controller; returns null before the
        /// controller exists.
        /// </summary>
        public StoreOnSaleCheck isSaleOn(UInt64 curDate)
		{
			if (_controller != null)
			{
				return _controller.isSaleOn(curDate);
			}

			return null;
		}

		public string getLobbyMessage()
		{
			return _controller.getLobbyMessage();
		}

        public Dictionary<string, float> getSpinXpMultipliers()
        {
            return _controller.getSpinXpMultipliers();
        }

		/// <summary>
		/// Clears _catalogLoaded before requesting so isCatalogReady reads false until
		/// onStoreCatalogUpdated runs; does nothing when there is no controller.
		/// </summary>
		public void requestProductCatalog()
		{
			if (_controller != null)
			{
				_catalogLoaded = false;
				_controller.requestProductsCatalog();
                _catalogRequestInProgress = true;
            }
		}

		/// <summary>
		/// When the store reports itself unavailable, this dispatches MTX_PURCHASE_FAILED with a
		/// null transaction and returns without stamping the time or contacting the controller.
		/// </summary>
		public void requestPurchaseItem(string accessToken, string itemId, string currency = null)
		{
			if(!NimbleManager.GetInstance().isStoreAvailable())
			{
				dispatcher.Dispatch(MTX_PURCHASE_FAILED, new Slingshot.Core.DataEvent(MTX_PURCHASE_FAILED, false, new Dictionary<string, object>
				{
					{"Transaction", null}
				}));
				return;
			}

            _purchaseInitiatedTimeStamp = ServerTime.Instance.GetServerEpochTime();

            _controller.requestPurchaseItem(accessToken, itemId, currency);
		}

		public void addStoreErrorListener(Action listener)
		{
			_controller.platformBillingServiceUnavailable.AddListener(listener);
		}

		/// <summary>
		/// Removes the listener from both the billing-unavailable and the extensionConstruct
		/// signals, while addStoreErrorListener adds it only to the first.
		/// </summary>
		public void removeStoreErrorListener(Action listener)
		{
			_controller.platformBillingServiceUnavailable.RemoveListener(listener);
			_controller.extensionConstruct.RemoveListener(listener);
		}

		/// <summary>
		/// Returns the controller's productCatalog as is; findPurchaseItemInCatalog and
		/// getPurchasedProductUsingID treat null as a catalog that has not loaded.
		/// </summary>
		public List<StoreProductImpl> getProductCatalog()
		{
			return _controller.productCatalog;
		}

		public List<StoreProductImpl> getFullProductCatalog()
		{
			return _controller.fullProductCatalog;
		}

        public bool shouldShowMSafe
        {
            get
            {
                return _controller.shouldShowMSafe;
            }
            
        }

        public List<StoreProductImpl> getMiniStoreProductCatalog()
        {
            return _controller.miniStoreProductCatalog;
        }

        public StoreProductImpl getMSafeProduct()
        {
            return _controller.mSafeProduct;
        }

        public SaleGlobalTimerData getGlobalTimerData()
        {
            return _controller.globalTimerData;
        }

		public List<StoreProductImpl> getFilteredCatalog(string[] tags)
		{
			return _controller.getFilteredCatalog(tags);
		}

        /// <summary>
        /// Builds the text for the in-progress and cancel dialogs. Hybrid packs take priority, then
        /// MSafe packs; otherwise the cost amount is formatted and joined with the currency name,
        /// localized by its lowercase key. For example, amount 500 with currency COINS gives the
        /// formatted 500, a space and the text for coins. With no product the result is an empty
        /// string.
        /// </summary>
        public string getPurchaseText()
        {
            if (_purchasedProduct != null)
            {
                bool isHybridPack = _purchasedProduct._hybridPackCosts == null || _purchasedProduct._hybridPackCosts.Count == 0 ? false : true;
                if (isHybridPack)
                {
                    return TextLocalizer.current.getText(HYBRID_PACK);
                }
                else if (isMSafePurchase)
                {
                    return TextLocalizer.current.getText(MSAFE_PURCHASE);
                }

                string cost = TextLocalizer.current.getTextForNumber(_purchasedProduct.cost.rewardAmount);
                string type = TextLocalizer.current.getText(_purchasedProduct.cost.rewardCurrency.ToLower());
                return cost + " " + type;
            }
            return string.Empty;
        }

        /// <summary>
        /// Default completion handler from onPurchaseStart. On success with a reward list, it
        /// unpacks boosters, then plays a trail animation from the HUD icon to the balance text for
        /// each COINS or DIAMONDS reward; other currency types get no animation.
        /// </summary>
        private void updatePlayerBalance(bool isTransactionSuccessful, RewardList rewardList)
        {
            if (!isTransactionSuccessful || rewardList == null)
                return;
            checkAndRewardBooster(rewardList);
            foreach (calvetra.velvet.store.Reward reward in rewardList.rewards)
            {
                switch (reward.walletReward.currencyType)
                {
                    case "COINS":
                        RewardTrailAnimationView coinFX = DisplayElementUtils.createView<RewardTrailAnimationView>("RewardView");
                        coinFX.setup(RewardTrailAnimType.COINS, _mainViewManager.topHUDView.coinsImage.gameObject.transform.position,
                            _mainViewManager.topHUDView.playerCoinBalanceText.element, reward.walletReward.amount);
                        coinFX.play();
                        break;
                    case "DIAMONDS":
                        RewardTrailAnimationView diamondFX = DisplayElementUtils.createView<RewardTrailAnimationView>("RewardView");
                        diamondFX.setup(RewardTrailAnimType.DIAMONDS, _mainViewManager.topHUDView.diamondsImage.gameObject.transform.position,
                            _mainViewManager.topHUDView.playerDiamondBalanceText.element, reward.walletReward.amount);
                        diamondFX.play();
                        break;
                }
            }

        }

        /// <summary>
        /// Unpacks at most one gatcha pack per reward list, because the loop stops at the first
        /// booster-category reward. The multiple-pack flag is true when the list holds more than
        /// one reward of any type; for example, a booster plus coins counts as two.
        /// </summary>
        private void checkAndRewardBooster(RewardList rewardList)
        {
            foreach (calvetra.velvet.store.Reward reward in rewardList.rewards)
            {
                if (reward.walletReward.currencyType.Equals(StoreModel.storeCategoryAsString(StoreModel.storeCategories.boosters)))
                {
                    bool isMultiplePackPurchase = rewardList.rewards.Count > 1 ? true : false;
                    _gatchaPackUnpackManager.unpackGatchPack(rewardList.itemId, rewardList.invoiceId, isMultiplePackPurchase);
                    break;
                }
            }
        }

        public StoreProductImpl purchasedProduct
        {
            get
            {
                return _purchasedProduct;
            }
            set
            {
                _purchasedProduct = value;
            }
        }

		public string purchaseId
		{
			set
            {
                _purchaseId = value;
            }
		}

        /// <summary>
        /// Same match as findPurchaseItem but using ==, with no logging, and returning null when
        /// the catalog is null.
        /// </summary>
        public StoreProductImpl getPurchasedProductUsingID(string productId)
        {
            List<StoreProductImpl> listItems = getProductCatalog();
            if (listItems != null)
            {
                foreach (StoreProductImpl s in listItems)
                {
                    if (s.platformProductId == productId)
                    {
                        return s;
                    }
                }
                return null;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Unhooks itself from the close button, records the cancel and tells the controller to
        /// stop the purchase. It then runs the cancel path with a null transaction, so the product
        /// set in onPurchaseStart is kept.
        /// </summary>
        public void onPurchaseCancelledFromInProgressDialog(IEvent e)
        {
            _purchaseInProgressDialog.removeListener(PurchaseInProgressDialogView.CLOSE_BUTTON_PRESSED, onPurchaseCancelledFromInProgressDialog);
            _analyticsService.submitEventWithAutoParameters("error_purchase_cancel_button_pressed", new List<string>() { "timestamp" });
            _controller.setStopPurchase(true);
            onPurchaseCancelled(null);
        }

        /// <summary>
        /// Ends the in-progress state and tears down the in-progress dialog, then arms a one-shot
        /// listener so purchaseEnded fires only when the confirmation dialog reports
        /// PUCHASE_END_DIALOG_CLOSED. The handler is declared as null first so the lambda can refer
        /// to its own variable and remove itself. The lambda captures the outcome passed to this
        /// call.
        /// </summary>
        public void onPurchaseEnd(bool isTransactionSuccessful = false, RewardList rewardList = null)
        {
            _purchaseInProgress = false;
            if (_purchaseInProgressDialog != null)
            {
                _purchaseInProgressDialog.stopTimer();
                _purchaseInProgressDialog.removeListener(PurchaseInProgressDialogView.CLOSE_BUTTON_PRESSED, onPurchaseCancelledFromInProgressDialog);
                _mainViewManager.dialogManager.removeDialog(_purchaseInProgressDialog);
                _purchaseInProgressDialog.close();
            }

            _purchaseInProgressDialog = null;
            EmptyCallback confirmationDialogHandler = null;
            confirmationDialogHandler = () =>
            {
                dispatcher.RemoveListener(PUCHASE_END_DIALOG_CLOSED, confirmationDialogHandler);
                _purchaseEnded.Dispatch(isTransactionSuccessful, rewardList);
            };
            dispatcher.AddListener(PUCHASE_END_DIALOG_CLOSED, confirmationDialogHandler);
        }

        public void onPurchaseStart(StoreProductImpl mtxProduct, Action<bool, RewardList> purchaseCompletionCallback = null)
		{
            // With no callback, updatePlayerBalance handles the result. AddOnce makes the handler
            // run for only one purchaseEnded dispatch.
            Action<bool, RewardList> purchaseCompletionHandler = purchaseCompletionCallback == null ? updatePlayerBalance : purchaseCompletionCallback;
            _purchaseEnded.AddOnce(purchaseCompletionHandler);

            purchasedProduct = mtxProduct;
            // Clears any stop request left over from a previous cancel.
            _controller.setStopPurchase(false);
            _purchaseInProgressDialog = DisplayElementUtils.createView<PurchaseInProgressDialogView>("PurchaseInProgressDialogView");
            _purchaseInProgressDialog.setup(getPurchaseText());
            // The flag is set before the dialog finishes initializing so that a cancel arriving in
            // the meantime still takes the cancel path.
            _purchaseInProgress = true;
            // The close listener and the dialog opening wait until the view is initialized. The
            // null check covers a purchase that ended before then, since onPurchaseEnd clears the
            // field.
            _purchaseInProgressDialog.callWhenInitialized(delegate (object[] args)
            {
                if (_purchaseInProgressDialog != null)
                {
                    _purchaseInProgressDialog.addListener(PurchaseInProgressDialogView.CLOSE_BUTTON_PRESSED, onPurchaseCancelledFromInProgressDialog);
					LoadingOverlay.hide();
                    _mainViewManager.dialogManager.openDialogInFront(_purchaseInProgressDialog, false, 0.85f);
                }
            });
        }

        public PurchaseInProgressDialogView purchaseInProgressDialog
        {
            get { return _purchaseInProgressDialog; }
        }

        /// <summary>
        /// Sends one ministore event with the slot, the first two ministore pack ids when present,
        /// and the exit source. Source matching ignores case and overlaps: a source of
        /// PurchaseComplete contains both purchase and purchasecomplete, so it adds both the
        /// initiated and the completed pack entries.
        /// </summary>
        public void LogMinistoreEvent(string source)
        {
            List<StoreProductImpl> listProducts = getMiniStoreProductCatalog();
            List<AnalyticsData> eventDatas = new List<AnalyticsData>();
            eventDatas.Add(new AnalyticsData(_playerStatsModel.currentSlot, "slot_name"));
            if (listProducts.Count > 0)
            {
                eventDatas.Add(new AnalyticsData(listProducts[0].id, "ministore_MTXpack1"));
            }
            if (listProducts.Count > 1)
            {
                eventDatas.Add(new AnalyticsData(listProducts[1].id, "ministore_MTXpack2"));
            }
            eventDatas.Add(new AnalyticsData(source, "ministore_exit_trigger"));

            if (source.ToLower().Contains("purchase") && _purchasedProduct != null)
            {
                eventDatas.Add(new AnalyticsData(purchasedProduct.id, "ministore_purchase_initiated_pack"));
            }

            if (source.ToLower().Contains("purchasecomplete") && _purchasedProduct != null)
            {
                eventDatas.Add(new AnalyticsData(purchasedProduct.id, "ministore_purchase_completed_pack"));
            }

            _analyticsService.submitEventWithAutoParameters("miniStore_events", new List<string> { "level", "timestamp" }, eventDatas);
        }

        public bool isPurchaseInitiatedFromMiniStore
        {
            get { return _isPurchaseInitiatedFromMiniStore; }
            set{ _isPurchaseInitiatedFromMiniStore = value; }
        }

        public bool canShowVideoAds
        {
            get { return _controller.canShowVideoAds; }
        }

        public double videoRewardAmount
        {
            get { return _controller.videoRewardAmount; }
        }

        public bool pendingPurchasesReceiptsExists() 
		{
			return _controller.isPurchasePendingOnDisk();
		}
        
        public void openStoreView()
        {
            dispatcher.Dispatch("StoreEvents_showStore", new Slingshot.Core.DataEvent("StoreEvents_showStore", false, new Dictionary<string, object>
                {
                    {"tab", 0}
                }));
        }

		/// <summary>
		/// Replays a receipt saved on disk through the controller with the current session token,
		/// but only when one exists.
		/// </summary>
		public void processPendingPurchases()
		{
			if (_controller.isPurchasePendingOnDisk())
			{
				_controller.performPurchaseFromDisk(_authService.sessionToken);
			}
		}

        /// <summary>
        /// Resumes a purchase recorded on disk: it reads the last pending receipt's product_id,
        /// looks it up in the catalog and reopens the in-progress flow for it. An empty SKU or an
        /// unknown product hides the loading overlay and stops.
        /// </summary>
        public void onPendingPurchaseStart()
		{
			_controller.setStopPurchase( false );
			string pendingPurchaseSKU = getPendingPurchaseSKU();

            if(string.IsNullOrEmpty(pendingPurchaseSKU))
			{
				LoadingOverlay.hide();
				return;
			}

			StoreProductImpl purchasedProduct =  findPurchaseItemInCatalog(pendingPurchaseSKU);

			if(purchasedProduct == null)
			{
				LoadingOverlay.hide();
				return;
			}

			this.purchasedProduct = purchasedProduct;
			onPurchaseStart( this.purchasedProduct);
		}

        /// <summary>
        /// Same key-and-value scan as in sendPurchaseAnalyticsFromFormData; returns the value after
        /// purchasetext, or null when that key is absent.
        /// </summary>
        private string getPendingPurchaseText()
        {
            string pendingPurchaseReceipData = _pendingReceiptsModel.getLastPendingReceiptData();
            char[] formDataSplits = { '=', '&' };
            string[] receiptData = pendingPurchaseReceipData.Split(formDataSplits);
            for (int i = 0; i < receiptData.Length; i++)
            {
                if (receiptData[i].Equals("purchasetext"))
                {
                    return receiptData[i+1];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the value after product_id in the last pending receipt, or null when that key is
        /// absent.
        /// </summary>
        private string getPendingPurchaseSKU()
        {
            string pendingPurchaseReceipData = _pendingReceiptsModel.getLastPendingReceiptData();
            char[] formDataSplits = { '=', '&' };
            string[] receiptData = pendingPurchaseReceipData.Split(formDataSplits);
            for (int i = 0; i < receiptData.Length; i++)
            {
                if (receiptData[i].Equals("product_id"))
                {
                    return receiptData[i + 1];
                }
            }
            return null;
        }

        /// <summary>
        /// Recovers purchases left over from earlier sessions. Without a network connection or an
        /// available store, it only hides the loading overlay.
        /// </summary>
        public void processUnconsumedPurchase()
        {
            if (!NetworkCheckManager.isConnected)
            {
                LoadingOverlay.hide();
                return;
            }

            if (!NimbleManager.GetInstance().isStoreAvailable())
            {
                LoadingOverlay.hide();
                return;
            }

            if (NimbleManager.GetInstance().checkAndRecoverPendingTransactions())
            {
                // Valid pending transaction exists. Transacton Success/Failure callbacks will arrive in 
                // NimbleManager.cs and those callbacks will handle validation & consumption when a valid 
                // pending transaction is found.
            }
            else if (pendingPurchasesReceiptsExists())
            {
                // The purchase flow starts before the disk receipt is replayed, so the in-progress
                // dialog and purchasedProduct are already set when the controller's result
                // arrives.
                onPendingPurchaseStart();
                processPendingPurchases();
            }
        }

        /// <summary>
        /// True when either the store's pending transactions or the receipts on disk hold a pending
        /// purchase. The counts go to analytics only when sendAnalytics is true and something is
        /// pending.
        /// </summary>
        public bool hasPendingReceipts(bool sendAnalytics)
        {
            int nimbleTransactionCount = NimbleManager.GetInstance().getPendingTransactionCount();
            int purchasesOnDisk = _pendingReceiptsModel.getPurchaseCountOnDisk();
            if ((nimbleTransactionCount > 0) || (purchasesOnDisk > 0))
            {
                if (sendAnalytics)
                {
                    sendPendingTransactionCountAnalytics(nimbleTransactionCount, purchasesOnDisk);
                }
                return true;
            }
            return false;
        }

        public void onPurchaseItemNotFound()
        {
            LoadingOverlay.hide();
        }
        /// <summary>
        /// Reports both pending counts as strings, together with the level, coins and diamonds auto
        /// parameters.
        /// </summary>
        private void sendPendingTransactionCountAnalytics(int nimbleTransactionCount, int purchasesOnDisk)
        {
            List<AnalyticsData> eventElements = new List<AnalyticsData>();
            eventElements.Add(new AnalyticsData(nimbleTransactionCount.ToString(), "pending_nimble_count"));
            eventElements.Add(new AnalyticsData(purchasesOnDisk.ToString(), "pending_serailized_count"));
            _analyticsService.submitEventWithAutoParameters("pending_count_tracking_event", new List<string> { "level", 
                "coins", "diamonds", }, eventElements);
        }

    }
}
