/*
 * Connects the store catalog, the platform store reached through NimbleManager and the receipt
 * verification REST commands. A catalog load starts with requestProductsCatalog, which dispatches
 * a REST event; on success the JSON is turned into products inside the shared StoreCatalog,
 * platform prices are written over them when the store is available, and storeCatalogUpdated
 * fires. A purchase goes from requestPurchaseItem, which turns a catalog id into a platform id, to
 * NimbleManager; the resulting transaction comes back into purchaseSuccessfulResponse, which
 * dispatches receipt verification, and a verified receipt ends in purchaseComplete. Every catalog
 * query delegates to the one StoreCatalog built in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using Lanmefen.Logging;
using Slingshot.Game;
using Newtonsoft.Json;

using strange.extensions.dispatcher.api;
using strange.extensions.signal.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Rest;



namespace Slingshot.Game
{
    class MTXController
    {
        const string DATA_TRANSFER_FORMAT = "application/x-protobuf";
        /// <summary>
        /// 1200 * 1000 = 1,200,000 ms, which is 20 minutes.
        /// </summary>
        public const int STORE_UPDATE_INTERVAL_MS = 1200 * 1000; // 20 mins
        /// <summary>
        /// 5 * 60 * 1000 = 300,000 ms, which is 5 minutes.
        /// </summary>
        public const int STORE_CACHE_INTERVAL_MS = 5 * 60 * 1000; // 5 min throttle mechanism on storefront refreshes minimum wait 5 min before issueing refresh
        const int HTTP_400_STATUS = 400;
        const int HTTP_500_STATUS = 500;

        public bool ENABLE_INVALID_PURCHASE_ID = false;

        /// <summary>
        /// All signals are created in the constructor, so listeners can subscribe as soon as the
        /// controller exists; in this class only storeCatalogUpdated and purchaseComplete are
        /// dispatched.
        /// </summary>
        public Signal extensionConstruct;
        public Signal extensionInit;
        public Signal purchaseStart;
        public Signal<IEvent> purchaseComplete;
        public Signal purchaseFailed;
        public Signal purchaseCancelled;
        public Signal purchaseEnd;

        public Signal storeCatalogUpdated;
        public Signal storeCatalogUpdateFailed;
        public Signal platformBillingServiceUnavailable;
        public bool _stopPurchase = false;
        StoreCatalog _storeCatalog;
        public IEventDispatcher dispatcher;
        /// <summary>
        /// Set by requestPurchaseItem, but only once an item id resolves, and by
        /// consumeReceiptAndPurchase.
        /// </summary>
        string _userAccessTokenForPurchase;
        string _devicePlatformRegion;
        string _clientVersion;
        int _retryCount;
        private PendingReceiptsModel _failedReceiptModel;

        /// <summary>
        /// The region and client version are kept and passed to buildProducts on every catalog
        /// parse, so they must be set at construction; they default to "US" and "".
        /// </summary>
        public MTXController( IEventDispatcher aDispatcher, PendingReceiptsModel failedReceiptModel, string devicePlatformRegion = "US", string clientVersion = "")
        {
            dispatcher          = aDispatcher;
            _devicePlatformRegion = devicePlatformRegion;
            _clientVersion = clientVersion;
            _failedReceiptModel = failedReceiptModel;
            _storeCatalog       = new StoreCatalog( dispatcher );

            extensionConstruct  = new Signal();
            extensionInit       = new Signal();
            purchaseCancelled   = new Signal();
            purchaseComplete    = new Signal<IEvent>();
            purchaseFailed      = new Signal();
            purchaseStart		= new Signal();
            purchaseEnd			= new Signal();

            storeCatalogUpdated = new Signal(); 
            storeCatalogUpdateFailed = new Signal(); 
            platformBillingServiceUnavailable = new Signal();
            _stopPurchase       = false;

            _retryCount = 0;
        }

        public void initialize()
        {
        }
        
        public void setStopPurchase( bool val )
        {
            _stopPurchase = val;
        }
        
        public string getUnconsumedPurchases()
        {
            return String.Empty;
        }

        public void consumeReceiptAndPurchase( string receipt, string sessionToken ) 
        {
            _userAccessTokenForPurchase = sessionToken;
        }

        /// <summary>
        /// Asks the pending-receipts model passed to the constructor, so that model must not be
        /// null.
        /// </summary>
        public bool isPurchasePendingOnDisk( )
        {
            return ( _failedReceiptModel.hasPurchasesOnDisk() == true ? true : false );
        }

        /// <summary>
        /// Retries verification through purchasePendingPurchase.
        /// </summary>
        public void performPurchaseFromDisk( string sessionToken ) 
        {            
            purchasePendingPurchase();
        }

        /// <summary>
        /// Deserializes the JSON, rebuilds the shared catalog's products for this region and client
        /// version, then gathers the non-null platform product ids. Malformed JSON makes
        /// JsonConvert throw, and the exception reaches the caller.
        /// </summary>
        public bool parseStoreCatalogData(string acatalogData)
        {
            JsonStoreCatalog storeCatalog = JsonConvert.DeserializeObject<JsonStoreCatalog>( acatalogData );
            _storeCatalog.buildProducts( storeCatalog, _devicePlatformRegion, _clientVersion);
            List<StoreProductImpl> storeproducts = _storeCatalog.allProducts;
            
            List<String> productIds = new List<String>();
            
            for (int i = 0; i < storeproducts.Count; ++i)
            {
                if (storeproducts[i].platformProductId != null)
                {
                    productIds.Add(storeproducts[i].platformProductId);
                }
            }

            return true;
        }

        public StoreOnSaleCheck isSaleOn( ulong curDate)
        {
            return _storeCatalog.isSaleOn( curDate );
        }
        public string getLobbyMessage()
        {
            return _storeCatalog.getLobbyMessage();
        }

        public Dictionary<string, float> getSpinXpMultipliers()
        {
            return _storeCatalog.getSpinXpMultipliers();
        }

        //********************* Commands for the RESTful API *******************/
        void onCatalogLoadSuccessREST( IEvent response )
        {
            // Success callback set up by requestProductsCatalog; the event data is a RequestData
            // whose parsedResponse holds the catalog JSON as a string.
            RequestData rd = response.data as RequestData;
            //Check response

            if( parseStoreCatalogData( rd.parsedResponse as string ) == false )
            {
                onCatalogLoadFailREST( response );
            }

            // When the platform store is available, each product whose platform id matches a
            // platform catalog item gets that item's localized formatted price and decimal amount.
            // Products with no match keep the price they already had.
            if (NimbleManager.GetInstance().isStoreAvailable())
            {
                List<StoreProductImpl> storeproducts = productCatalog;
                for (int i = 0; i < storeproducts.Count; ++i)
                {
                    NimbleBridge_MTXCatalogItem catalogItem = NimbleManager.GetInstance().GetCatalogItem(storeproducts[i].platformProductId);
                    if (catalogItem != null)
                    {
                        storeproducts[i].cost.setPrice(catalogItem.GetPriceWithCurrencyAndFormat(), catalogItem.GetPriceWithCurrencyAndFormat(), catalogItem.GetPriceDecimal());
                    }
                }
            }
            

            // Dispatched after the price overwrite, so listeners read platform prices.
            storeCatalogUpdated.Dispatch();
        }
        /// <summary>
        /// When a non-empty catalog from an earlier load already exists, it reports an update so
        /// the UI keeps working from that catalog; otherwise it dispatches nothing.
        /// </summary>
        void onCatalogLoadFailREST( IEvent response ) 
        {
            //if we have a catalog, then we're fine, dipsatch that
            if (_storeCatalog.allProducts != null && _storeCatalog.allProducts.Count > 0)
            {
                storeCatalogUpdated.Dispatch();
            }
        }

        //This is for product purchases from the screen
        public void onVerifyReceiptFailedREST( IEvent response )
        {
        }
        /// <summary>
        /// Shared success callback for both receipt verification events; the raw REST response is
        /// passed to purchaseComplete listeners.
        /// </summary>
        public void onVerifyReceiptSuccessREST( IEvent response )
        {
            purchaseComplete.Dispatch( response );
        }

        /// <summary>
        /// The event carries no data; the result comes back through onCatalogLoadSuccessREST or
        /// onCatalogLoadFailREST.
        /// </summary>
        public void requestProductsCatalog()
        {
            //Build and dispatch event
            dispatcher.Dispatch( "getStoreCatalog", new RestServiceCommandEvent( "getStoreCatalog", null, new EventCallback( onCatalogLoadSuccessREST ), new EventCallback( onCatalogLoadFailREST ), null ) );
        }
        /// <summary>
        /// An id containing '_' is treated as a catalog id and turned into its platform product id;
        /// any other id is used as the platform id directly. For example "a_b" is looked up in the
        /// catalog while "ab" goes straight to the store. If the lookup finds no product, or one
        /// with no platform id, the method returns without buying and without storing the token.
        /// </summary>
        public void requestPurchaseItem( string accessToken, string itemId, string currency = null )
        {
            string platformItemId = string.Empty;
            if (Enumerable.Contains<char>(itemId, '_'))
            {
                StoreProductImpl item = _storeCatalog.getProductWithId(itemId);
                if (item != null)
                {
                    if (item.platformProductId != null)
                    {
                        platformItemId = item.platformProductId;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                platformItemId = itemId;
            }
            _userAccessTokenForPurchase = accessToken;
            // The platform catalog item is fetched again at purchase time using the resolved
            // platform id.
            NimbleManager.GetInstance().PurchaseItem(NimbleManager.GetInstance().GetCatalogItem(platformItemId));
        }

        /// <summary>
        /// These properties return whatever the latest buildProducts produced inside the shared
        /// StoreCatalog.
        /// </summary>
        public List<StoreProductImpl> productCatalog
        {
            get { return _storeCatalog.allProducts; }
        }
        public List<StoreProductImpl> fullProductCatalog
        {
            get {return _storeCatalog.fullListOfProducts; }
        }
        public List<StoreProductImpl> miniStoreProductCatalog
        {
            get {return _storeCatalog.listOfminiStoreProducts; }
        }

        public StoreProductImpl mSafeProduct
        {
            get {return _storeCatalog.activeMSafeItem; }
        }

        public bool shouldShowMSafe
        {
            get {return _storeCatalog.shouldShowMSafe; }
        }
        public SaleGlobalTimerData globalTimerData
        {
            get {return _storeCatalog.globalTimerData; }
        }

        public List<StoreProductImpl> getFilteredCatalog( string[] tags )
        {
            return _storeCatalog.getProductsWithMatchingTags( tags );
        }

        public bool canShowVideoAds
        {
            get {return _storeCatalog.canShowVideoAds; }
        }

        public double videoRewardAmount
        {
            get {return _storeCatalog.videoRewardAmount; }
        }

        public StoreProductImpl getProductFromCatalog( string itemId )
        {
            return _storeCatalog.getProductWithId( itemId );
        }

        /// <summary>
        /// Maps the transaction SKU back to a catalog product by platform id. When none matches, it
        /// logs and stops, so no verification is requested. Otherwise it places the transaction and
        /// product under the keys "Transaction" and "StoreProduct" for the verification command.
        /// </summary>
        public void purchaseSuccessfulResponse(NimbleBridge_MTXTransaction transaction)
        {
            StoreProductImpl product = _storeCatalog.getProductWithDevicePlatformId(transaction.GetItemSku());
            if (product == null) 
            {
                //Make this an error that breaks the receipt verification process
                Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.MTX, "NIMBLEPRINT Error: unable to find product with id: " + transaction.GetItemSku() );
    			return;
            }
            Dictionary<string, object> transData = new Dictionary<string, object>();
            transData.Add("Transaction", transaction);
            transData.Add("StoreProduct", product);
            dispatcher.Dispatch("RestServiceCommandEvent_VerfiyReceipt", new RestServiceCommandEvent("RestServiceCommandEvent_VerfiyReceipt", transData, new EventCallback(onVerifyReceiptSuccessREST), new EventCallback(onVerifyReceiptFailedREST), null));
        }

        /// <summary>
        /// Dispatches with null data, unlike purchaseSuccessfulResponse, but uses the same pair of
        /// callbacks.
        /// </summary>
        public void purchasePendingPurchase()
        {
            dispatcher.Dispatch("RestServiceCommandEvent_VerifyPendingReceipt", new RestServiceCommandEvent("RestServiceCommandEvent_VerifyPendingReceipt", null, new EventCallback(onVerifyReceiptSuccessREST), new EventCallback(onVerifyReceiptFailedREST), null));
        }
    }
}
