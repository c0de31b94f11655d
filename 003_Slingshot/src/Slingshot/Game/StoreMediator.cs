/*
 * Connects the store view to the purchase services and the store model. Once the view is
 * initialized, it starts the MTX service, subscribes to the view's button, tab and dialog events
 * and waits for the product catalog. Each catalog update rebuilds the item list of every
 * purchasable category, with the largest rewards first; tabs are built only after a catalog has
 * arrived. A buy release is deferred through a timer, then sent to the booster pack service for
 * diamond-priced products or to the platform purchase request, and a purchase end closes the
 * store.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Slingshot.Display;
using Slingshot.Core;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.signal.impl;
using strange.extensions.mediation.impl;
using calvetra.velvet.store;
using Slingshot.Rest;
using Slingshot.Save;

namespace Slingshot.Game {
	internal class StoreMediator : EventMediator {

		[Inject]
		public PlayerStatsModel _playerStats { get; set; }

		[Inject]
		public AuthService _authService { get; set; }

		[Inject]
		public MTXService _mtxService {get;set;}

		[Inject]
		public StoreModel _model {get;set;}
		
		[Inject]
		public StoreView _storeView {get;set;}

		[Inject]
		public MiniStoreView _miniStoreView {get;set;}

		[Inject]
		public FirstTimeConfigModel _firstTimeConfigModel {get;set;}
		
		[Inject]
		public SaveDeltaHelper _saveHelper {get;set;}

		[Inject]
		public MainViewManager _mainViewManager {get; set;}

		[Inject]
		public GatchaPackPurchaseService _boosterPackPurchaseService {get;set;}

        [Inject]
        public ActionsQueueManager analyticsQueueManager {get;set;}

		/// <summary>
		/// Compared with a product's reportedCurrency to route its purchase to the booster pack
		/// service.
		/// </summary>
		public const string PURCHASE_USING_DIAMONDS = "DIAMOND";
		/// <summary>
		/// Set when a non-null catalog arrives and cleared by refreshStoreFlags and OnRemove;
		/// initUI builds nothing while it is false.
		/// </summary>
		private bool _catalogReady = false;
		/// <summary>
		/// When set, the next updateStoreView also rebuilds the tab on screen; it is cleared once
		/// that pass ends.
		/// </summary>
		private bool _storeRefreshFlag = false;
        /// <summary>
        /// Cleared on button press and set to the product id only after a platform purchase
        /// request.
        /// </summary>
        private string _lastItemPurchased;

		public TopHUDView _topHUDView;
		/// <summary>
		/// The category being rebuilt, so categorySelected can show loading text when the user
		/// switches to it mid-update.
		/// </summary>
		private StoreModel.storeCategories _currentUpdatingStore = StoreModel.storeCategories.none;

		public override void OnRegister()
		{
			_topHUDView = _mainViewManager.topHUDView;

			base.OnRegister();
			if (_storeView != null)
			{
				// The handlers are registered only after the view has initialized, through this
				// callback.
				_storeView.callWhenInitialized(onViewInitialised);
			}
		}

		/// <summary>
		/// Tabs are built here only when a store tab is selected; the booster seeding check and the
		/// two placements shown with true run every time.
		/// </summary>
		void onGeneralInit(IEvent eventData = null) {
			if(_model.isStoreTabSelected) {
				initUI();
			}
			checkAndSeedFirstTimeBoosters();
			dispatcher.Dispatch("event_playhaven_show_placement", new PlacementPayload(5, true));
			dispatcher.Dispatch("event_playhaven_show_placement", new PlacementPayload(11, true));
			
		}

		void onViewInitialised(params object[] args)
		{
			initMTXService();
			_storeView.addListener("onBuyItemPress", purchaseButtonPressed);
			_storeView.addListener("onBuyItemRelease", purchaseButtonReleased);
			_storeView.addListener("closeButtonPress", closeButtonPressed);
			_storeView.addListener("onCategorySelected", categorySelected);
			_storeView.addListener("boosterSelected", onSelectBooster);
			_storeView.addListener("generalInit", onGeneralInit);
			_storeView.addListener("UIReady", onUIReady);
			_storeView.addListener("onSaleTimerEnd",refreshStoreOnTimerEnd);
			_storeView.addListener("Dialog_Closing", onDialogClosing);
			_storeView.addListener("Inventory_Refreshed",hideLoadingText);
			dispatcher.AddListener("onSaleRefreshStoreFlags", refreshStoreFlags);
			_storeRefreshFlag = false;
		}

		/// <summary>
		/// Mirrors onViewInitialised by removing every listener it added and resetting the catalog
		/// and refresh state, so a later registration starts clean.
		/// </summary>
		public override void OnRemove()
		{
			cleanupMTXController();
			
			_storeView.removeListener("onBuyItemPress", purchaseButtonPressed);
			_storeView.removeListener("onBuyItemRelease", purchaseButtonReleased);
			_storeView.removeListener("closeButtonPress", closeButtonPressed);
			_storeView.removeListener("onCategorySelected", categorySelected);
			_storeView.removeListener("UIReady", onUIReady);
			_storeView.removeListener("generalInit", onGeneralInit);
			_storeView.removeListener("onSaleTimerEnd",refreshStoreOnTimerEnd);
			_storeView.removeListener("Dialog_Closing", onDialogClosing);
			_storeView.removeListener("boosterSelected", onSelectBooster);
			_storeView.removeListener("Inventory_Refreshed",hideLoadingText);
			dispatcher.RemoveListener("onSaleRefreshStoreFlags",refreshStoreFlags);
			_storeRefreshFlag = false;
			_catalogReady = false;
			base.OnRemove();
		}

		private void onUIReady(IEvent eventData) {
            // categorySelected reads storeOpen to skip reselecting the tab already shown.
            _model.storeOpen = true;
		}
		
		private void initUI() {
			if(_catalogReady) {
				_storeView.initUI(_model.selectedTab);
			} 
		}

		private void closeButtonPressed(IEvent eventData) {
            // A real close press carries event data and logs a failed purchase; onSelectBooster
            // passes null to close without that entry.
            if (eventData != null) {
                analyticsQueueManager.analyticsQueue.dispatchAction("analytics_purchase_complete", new Dictionary<string,object>{{"purchase_failed",true}});
            }

            _storeView.close();
            _model.storeOpen = false;
			showPlayHavenPlacement();
		}

		private void showPlayHavenPlacement() {
			dispatcher.Dispatch("event_playhaven_show_placement", new PlacementPayload(5, false));
			dispatcher.Dispatch("event_playhaven_show_placement", new PlacementPayload(11, false));
		}

		private void onDialogClosing(IEvent eventData) {
			_topHUDView.restoreButtonState();
            _model.storeOpen = false;
		}

		private void categorySelected(IEvent eventData) {
			Dictionary<string, object> data = eventData.data as Dictionary<string, object>;
			_model.selectedTab = (StoreModel.storeCategories)data["tab"];
			_storeView.updateLoadingTextVisibility(false);
			// Reselecting the visible tab of an open store changes nothing.
			if(_model.storeOpen && _storeView.currentStoreView == _model.selectedTab) {
				return;
			}
			if(_storeView.currentStoreView != _model.selectedTab) {
				_storeView.updateStoreItemViewVisibility(_storeView.currentStoreView,false);
			}
			_storeView.currentStoreView = _model.selectedTab;
			_storeView.updateStoreItemViewVisibility(_model.selectedTab,true);
			if(_currentUpdatingStore == _model.selectedTab) {
				_storeView.updateLoadingTextVisibility(true);
			}
			// TrimEnd removes every trailing uppercase S before lowercasing, so a name like "GEMS"
			// would animate "gem".
			_storeView._buttonTabLine.startAnimation(StoreModel.storeCategoryAsString(_storeView.currentStoreView).TrimEnd('S').ToLower(),1);
		}

		/// <summary>
		/// Seeding runs only after the booster placement was shown and only until the seeded flag
		/// is set; it requests the first-time pack result with the player's first-time pack name.
		/// </summary>
		private void checkAndSeedFirstTimeBoosters() {
			if(!_playerStats.firstTimeFlagModel.hasSeenById("boosters_PH_shown")) {
				return;
			}
			if(_playerStats.firstTimeFlagModel.hasSeenById("boosters_seeded")){
				return;
			}
			Dictionary<string,object> dataDictionary = new Dictionary<string, object>{{"itemId",_playerStats.ftueBoosterPackName},{"invoiceId","1234"}};
            dispatcher.Dispatch("RequestBoostersPackResultCommand", new RestServiceCommandEvent("RequestBoostersPackResultCommand", dataDictionary, null, null, null));
		}
		
		private void checkAndShowPHBoosterFTUE() {
			bool isFreeSpinsLevel = false;
			SlotModel slot = null;
			if(_playerStats.currentSlot != null)
			{
				slot = _playerStats.getSlot(_playerStats.currentSlot);
				if(slot != null)
				{
					isFreeSpinsLevel = slot.isDailyFreeSpin;
				}
			}
			// Skipped on a daily free-spin slot, for players not eligible for boosters, or once
			// shown. Otherwise the flag is set before the batched save so the save includes it.
			if(isFreeSpinsLevel || !_playerStats.isEligibleForBoosters || _playerStats.firstTimeFlagModel.hasSeenById("boosters_PH_shown")) {
				return;
			}
			uint id = _firstTimeConfigModel.getConfigMapping("boosters_PH_shown");
			_playerStats.firstTimeFlagModel.setSeenFlag(id, true);
			_saveHelper.beginFirstTimeSeenChange(new uint[]{id});
			_saveHelper.batchChange();
			dispatcher.Dispatch("event_playhaven_show_placement", new PlacementPayload(14, false));
		}

		//MTX
		private void initMTXService() {
			_mtxService.initMTXService();

			// listen for errors before catalog is loaded
			_mtxService.addStoreErrorListener(onStoreError);

			_mtxService.catalogReady.AddListener(onStoreCatalogUpdated);
			_mtxService.purchaseEnded.AddListener(onPurchaseEnd);
			// Error and catalog listeners are attached before readyCatalog so neither a load
			// failure nor the first catalog is missed.
			_mtxService.readyCatalog(false);
			_boosterPackPurchaseService.purchaseEnded.AddListener(onBoosterPackServicePurchaseEnd);
		}

		/// <summary>
		/// Diamond pack purchases end in their own service; this passes the end on to the MTX
		/// service as unsuccessful with no rewards.
		/// </summary>
		private void onBoosterPackServicePurchaseEnd() {
			_mtxService.onPurchaseEnd(false,null);
		}

		private void cleanupMTXController() {
			_mtxService.catalogReady.RemoveListener(onStoreCatalogUpdated);
			_mtxService.purchaseEnded.RemoveListener(onPurchaseEnd);
			_mtxService.removeStoreErrorListener(onStoreError);
			_boosterPackPurchaseService.purchaseEnded.RemoveListener(onBoosterPackServicePurchaseEnd);
		}

		private void refreshStoreOnTimerEnd(IEvent eventData) {
			dispatcher.Dispatch("StoreEvents_refreshStore");
		}

		private void refreshStoreFlags(IEvent eventData) {
			// Forces the next catalog update to rebuild every tab, and initUI waits for that
			// catalog.
			_storeRefreshFlag = true;
			_catalogReady = false;
		}

		protected void onStoreCatalogUpdated() {
			List<StoreProductImpl> products = _mtxService.getProductCatalog();
            // A null catalog leaves _catalogReady false, so tabs stay unbuilt until a later
            // update.
            if (products == null) {
                return;
            }
            _catalogReady = true;
			updateStoreView();
			// A store a launch link opened at start had its general init before the catalog was ready here: its tabs are built now, as onGeneralInit would have.
			if(_model.isStoreTabSelected && _storeView.currentStoreView == StoreModel.storeCategories.none) {
				initUI();
			}
		}

		private void updateStoreView() {
			foreach(StoreModel.storeCategories catalog in StoreModel.purchasableCategories) {
				// Unless a refresh was flagged, the tab on screen is skipped and not rebuilt under
				// the user.
				if(!_storeRefreshFlag && _storeView.currentStoreView == catalog) {
					continue;
				}
				_currentUpdatingStore = catalog;
				tryUpdateAndTryShowCatalog(catalog,true);
				if(catalog == StoreModel.storeCategories.boosters) {
					checkAndShowPHBoosterFTUE();
				}
			}
			_storeRefreshFlag = false;
		}

		private void tryUpdateAndTryShowCatalog(StoreModel.storeCategories catalog, bool forceUpdate = false) {
			// A catalog is rebuilt when forced or when its entry is null or empty; otherwise only
			// its visibility is updated.
			if(forceUpdate || _storeView.storeItemViewsDict[catalog] == null || _storeView.storeItemViewsDict[catalog].size == 0) {
				List<StoreProductImpl> products = _mtxService.getFilteredCatalog(new string[]{StoreModel.storeCategoryAsString(catalog)});
				List<Dictionary<string,object>> orderedProducts = new List<Dictionary<string,object>>();
				if(_storeView.currentStoreView == catalog) {
					_storeView.updateLoadingTextVisibility(true);
				}
				foreach(StoreProductImpl product in products) {
					if(product.isInvisible()) {
						continue;
					}
					orderedProducts.Add(new Dictionary<string,object>{{"product",product},{"order",product.cost.priceAmount}});
					
				}
				// Sorted by reward amount, largest first: rewards 500, 2000 and 1000 come out as
				// 2000, 1000 and 500.
				orderedProducts.Sort(delegate(Dictionary<string, object> x, Dictionary<string, object> y) {
					return (y["product"] as StoreProductImpl).cost.rewardAmount.CompareTo((x["product"] as StoreProductImpl).cost.rewardAmount);
				});
				_storeView.updateCatalog(catalog,orderedProducts);
				_currentUpdatingStore = StoreModel.storeCategories.none;
			}
			// Only the catalog matching the current tab is shown, and its loading text is hidden
			// once the list is in place.
			_storeView.updateStoreItemViewVisibility(catalog,_storeView.currentStoreView == catalog);
			if(_storeView.currentStoreView == catalog) {
				_storeView.updateLoadingTextVisibility(false);
			}
		}

		/// <summary>
		/// Runs when the view reports the inventory refreshed; it marks the inventory ready and
		/// clears the in-progress category.
		/// </summary>
		private void hideLoadingText(IEvent eventData) {
			_storeView.updateLoadingTextVisibility(false);
			_storeView.isInventoryReady = true;
			_currentUpdatingStore = StoreModel.storeCategories.none;
		}

		//booster
		public void onSelectBooster(IEvent eventData) {
			Dictionary<string, object> data = eventData.data as Dictionary<string, object>;
			string selectedBoosterName = data["boosterId"] as string;
			// Choosing the active booster disables it. Otherwise "replace" is set to true when
			// another booster is active and to false when none is, then the booster is enabled.
			if(_playerStats.activeBoosterId == selectedBoosterName)
			{
				dispatcher.Dispatch("BoosterEvents_DISABLE", new DataEvent("BoosterEvents_DISABLE",false,eventData.data));
			}
			else
			{
				if(_playerStats.activeBoosterId == null)
				{
					if(!data.ContainsKey("replace"))
					{
						data.Add("replace", false);
					}
					else
					{
						data["replace"] = false;
					}
				}
				else
				{
					if(!data.ContainsKey("replace"))
					{
						data.Add("replace", true);
					}
					else
					{
						data["replace"] = true;
					}
				}
				eventData.data = data;
				dispatcher.Dispatch("BoosterEvents_ENABLE", new DataEvent("BoosterEvents_ENABLE",false,eventData.data));
			}

			
			// The store is closed with null data, so no failed-purchase analytics entry is sent.
			closeButtonPressed(null);
		}
		
		//Store
		protected void purchaseButtonPressed(IEvent eventData) {
			_lastItemPurchased = string.Empty;
		}
		
		protected void purchaseButtonReleased(IEvent eventData) {

			// A non-null injected mini-store view marks the purchase as started from the mini
			// store.
			if(_miniStoreView != null) {
                _mtxService.isPurchaseInitiatedFromMiniStore = true;
			}
			
			Dictionary<string, object> data = eventData.data as Dictionary<string, object>;
			StoreProductImpl product = data.ContainsKey("product") ? (StoreProductImpl)data["product"] : null;
			// onPurchaseStart runs right away, while the purchase request is handed to TimerPlus
			// with the product as its argument.
			new TimerPlus(100, 1, requestPurchaseItemFromMtxService, product);
			_mtxService.onPurchaseStart(product);
		}

		private void requestPurchaseItemFromMtxService(object arg) {
			_mtxService.purchasedProduct = (StoreProductImpl) arg;
			if(_mtxService.purchasedProduct == null) {
				return;
			}
			// Packs priced in diamonds are bought from the game server, not the platform store.
			if(_mtxService.purchasedProduct.reportedCurrency == PURCHASE_USING_DIAMONDS) {
				_boosterPackPurchaseService.makePurchase(_mtxService.purchasedProduct);
				return;
			}
			// The request uses the session token, product id and price currency, and the id is
			// recorded as the purchase id only after it is sent.
			_mtxService.requestPurchaseItem(_authService.sessionToken,_mtxService.purchasedProduct.id,_mtxService.purchasedProduct.cost.priceCurrency);
			_lastItemPurchased = _mtxService.purchasedProduct.id;
			_mtxService.purchaseId = _lastItemPurchased;
		}

		protected void onPurchaseEnd(bool success,RewardList rewardList) {
			onCloseStore();
			// The store closes on every purchase end, and the placements are shown again only
			// after a failure.
			if(!success) {
				showPlayHavenPlacement();
			}
		}

		// Store error : show the loading error message for the platform.
		private void onStoreError() {
			LoadingOverlay.hide();
			if(BuildGlobalProperties.isKindle) {
				_storeView.loadingTxt.text = "error_loading_amazon";
			}else {
				_storeView.loadingTxt.text = "error_loading_android";
			}
		}

		// Close store and related views
		private void onCloseStore() {
            // Unlike closeButtonPressed, this sends no analytics and shows no placements.
            _model.storeOpen = false;
			_topHUDView.restoreButtonState();
			_storeView.close();
		}
	}
}
