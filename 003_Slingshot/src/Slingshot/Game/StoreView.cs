/*
 * Runs the store dialog. setup seeds one item-view list per purchasable category, and
 * initialization hides the tabs and disables the machine screen's buttons. initUI then binds the
 * tab buttons and selects a tab. updateCatalog keeps each category's item views in step with
 * product data, prices them from Nimble catalog entries and starts at most one sale countdown.
 * Inventory has its own view and a loading text. close plays the outro and re-enables the machine
 * buttons, finishing the base close when the outro ends.
 */
using Slingshot.Assets;
using Lanmefen.Util;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Rest;
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using System;
using Torlador.Assets;

namespace Slingshot.Game
{
	internal class StoreView : UIDialogView
	{
		public  const string NAME = "StoreView";
		public const string STORE_PACK = "store";

		public IAssetReference contentRef;

		/// <summary>
		/// Event names used as button click events or passed to triggerEvent.
		/// </summary>
		public const string ON_BUY_ITEM_PRESS = "onBuyItemPress";
		public const string ON_BUY_ITEM_RELEASE = "onBuyItemRelease";
		public const string ON_CATEGORY_SELECTED = "onCategorySelected";
		public const string CLOSE_BUTTON_PRESS = "closeButtonPress";
		public const string UI_READY = "UIReady";
		public const string GENERAL_INIT = "generalInit";
		public const string ON_SALE_TIMER_END = "onSaleTimerEnd";
		public const string ON_REFRESH_STORE_FLAGS  = "onSaleRefreshStoreFlags";
		public const string CLOSE_STORE = "closeStoreView";

		public StoreModel.storeCategories currentStoreView = StoreModel.storeCategories.none;

		[Asset(reference="contentRef")] 
		public override DisplayElement element { get { return _element; } set { _element = value; } }

		[Asset(parent="element", name="btnClose")]
		public UIButton closeBtn  { get; set; }

		[Asset(parent="element", name="anchorOffer")]
		public AnchorView anchor { get; set; }

		[Asset(parent="element", name = "btnCoins", optional="true")]
		public UIButton coinBtn { get; set; }

		[Asset(parent="element", name = "btnDiamonds", optional="true")]
		public UIButton diamondBtn { get; set; }
        
		[Asset(parent="element", name = "btnPowerUps", optional="true")]
		public UIButton boosterPacksBtn { get; set; }

		[Asset(parent="element", name = "btnInventory", optional="true")]
		public UIButton inventoryBtn { get; set; }

		[Asset(parent="element", name="SwiperInventory" , optional="true")]
		public BoosterPacksInventoryView inventoryView;

		[Asset(parent="element", name="txtLoading", optional="true")]
		public TextView loadingTxt { get; set; }

		[Asset(parent="element", name="rays")]
		public IDisplayElement _rays { get; set; }

		[Asset(parent="element", name="FlipBk_ButtonTabLine", optional="true")]
		public AnimatedDisplayElement _buttonTabLine { get; set; }

		[Asset(parent="element", name="GlobalTimerStore")]
		public DisplayElement globalTimerBase;

		[Asset(parent="globalTimerBase", name="timer")]
		public TimerView globalTimerView;

		[Asset(parent="globalTimerBase", name="GlobalTimer")]
		public TextView globalTimerlabel;

		[Inject] public BoostersModel _boostersModel {get;set;}
		[Inject] public PlayerStatsModel _playStatsModel  {get;set;}
		[Inject] public MainViewManager mainViewManager { get; set; }
		[Inject] public MTXService _mtxService { get; set; }
		[Inject] public StoreModel _model { get; set; }

		/// <summary>
		/// Item views per purchasable category, in display order. There is no entry for inventory
		/// or none, so callers check isPurchasableCatagory before indexing.
		/// </summary>
		private Dictionary<StoreModel.storeCategories, BetterList<StoreItemView>> _storeItemViewsDict;
		/// <summary>
		/// The order is coins, diamonds, boosters, inventory; initUI gives each button the category
		/// equal to its position.
		/// </summary>
		private UIButton[] _storeTabs;
		private UIRadioGridManager _categoryButtons;
		/// <summary>
		/// Set while a sale countdown runs, so later products cannot start another.
		/// </summary>
		private bool _globalTimerSet;
		/// <summary>
		/// Set by close so that updateLoadingTextVisibility ignores calls during the outro;
		/// generalInit clears it.
		/// </summary>
		private bool _isStoreClosing;

		bool _isInventoryReady;

		public override void setup(string name = null, bool isFullScreen = false)
		{
			contentRef  = new AssetReference (STORE_PACK, "PositionStore", STORE_PACK);
			_storeItemViewsDict = new Dictionary<StoreModel.storeCategories, BetterList<StoreItemView>>();

			foreach (StoreModel.storeCategories category in StoreModel.purchasableCategories)
			{
				// Creates one empty list for each of coins, diamonds and boosters.
				_storeItemViewsDict.Add(category,	new BetterList<StoreItemView>());
			}

			base.setup(name, isFullScreen);
		}

		protected override void onInitialize()
		{
			base.onInitialize ();

			_storeTabs = new [] {coinBtn, diamondBtn, boosterPacksBtn, inventoryBtn};
			_categoryButtons = new UIRadioGridManager();

			closeBtn.setClickEvent(CLOSE_BUTTON_PRESS);
			closeBtn.disableOnClick = true;

			foreach(UIButton btn in _storeTabs)
			{
				btn.SetAsTabButton();
				btn.hide();
			}

			element.setUpDisplayState("intro");
			element.setUpDisplayState("outro");

			_isStoreClosing = false;
			loadingTxt.visible = false;
			element.isElementDisposable = false;

			globalTimerBase.visible = false;
			_globalTimerSet = false;

			// The machine screen's buttons stay disabled while the store is up; close enables them
			// again.
			setMachineModeViewButtonInteractivity(false);
		}

		private void setMachineModeViewButtonInteractivity(bool isActive)
		{
			// Does nothing unless the current screen's content view is a MachineModeView.
			if(mainViewManager.currentScreenView != null && 
				mainViewManager.currentScreenView.contentLayerElement != null)
			{

				MachineModeView machineView = mainViewManager.currentScreenView.contentLayerElement.view as MachineModeView;
				if(machineView != null)
				{
					if(isActive)
					{
						machineView.enableBtns();
					}
					
					else
					{
						machineView.disableBtns();
					}
				}
			}
		}

		public void generalInit()
		{
			callWhenInitialized(generalInitInternal);
		}
		
		private void generalInitInternal(params object[] args)
		{
			// Resets state left by an earlier close. The close button disables itself on click,
			// and _isStoreClosing would otherwise keep the loading text hidden.
			closeBtn.enabled = true;
			_isStoreClosing = false;
			if(loadingTxt != null)
			{
				loadingTxt.visible = false;
			}
			clearInventory();
			triggerEvent(GENERAL_INIT);	
		}

		public Dictionary<StoreModel.storeCategories, BetterList<StoreItemView>> storeItemViewsDict {get{ return _storeItemViewsDict; } }
		public bool isInventoryReady {get{ return _isInventoryReady; } set{ _isInventoryReady = value; } }

		public void initUI(StoreModel.storeCategories tab)
		{
			// Clearing the old click events and radio entries keeps repeated calls from stacking
			// handlers.
			_categoryButtons.radioButtons.Clear();
			int i = 0;
			foreach(UIButton btn in _storeTabs)
			{
				btn.clearClickEvent();
				// The index is cast to a category, so the third button sends boosters.
				btn.setClickEvent(ON_CATEGORY_SELECTED, new Dictionary<string, object> {{"tab", (StoreModel.storeCategories)i++}});
				_categoryButtons.addRadioButton(btn);
				btn.show();
			}

			// For ineligible players these two buttons stay in the radio group but are hidden.
			if(!_playStatsModel.isEligibleForBoosters)
			{
				boosterPacksBtn.hide();
				inventoryBtn.hide();
			}

			// goToTab clicks the radio button at the tab's enum value, so initUI must run before
			// any goToTab call.
			goToTab(tab);
		}

		public void playIntro()
		{
			callWhenInitialized(playIntroInternal);
		}
		
		private void playIntroInternal(params object[] args)
		{
			element.playDisplayState("intro", onIntroPlayed);
			_rays.playDisplayState("idle");
		}

		private void onIntroPlayed(IDisplayElement element_)
		{
			// UI_READY is raised through Loom.QueueOnMainThread, so its listeners,
			// refreshInventory among them, run on the main thread.
			Loom.QueueOnMainThread(() => {
				triggerEvent(UI_READY);
			}, true);
		}

		public override void close()
		{
			_isInventoryReady = false;
			_isStoreClosing = true;
			// base.close is deferred to onOutroPlayed so the outro plays before the dialog closes.
			element.playDisplayState("outro", onOutroPlayed);
			setMachineModeViewButtonInteractivity(true);
		}

		private void onOutroPlayed(IDisplayElement element)
		{
			hide();
			base.close();
		}

		/// <summary>
		/// Reuses existing views for the first products, removes surplus views and appends views
		/// for extra products. Example: 5 views and 3 products update views 0 to 2, then remove
		/// index 3 twice as i steps back, leaving 3. With 2 views and 4 products, both views are
		/// updated and two are added. An invisible product keeps its slot, but its view is not
		/// refreshed.
		/// </summary>
		public void updateCatalog(StoreModel.storeCategories catalog, List<Dictionary<string, object>> _productsArray)
		{
			int count = _productsArray.Count;
			for (int i = 0; i < _storeItemViewsDict[catalog].size; ++i)
			{
				if(i < count)
				{
					StoreProductImpl product = _productsArray[i]["product"] as StoreProductImpl;
					product = setStoreProductPriceAndOffer(catalog, product);

					if(!product.isInvisible())
					{
						_storeItemViewsDict[catalog][i].updateItemWithProduct(catalog, product);
					}
					// Called for every product; only the first one found on sale starts the
					// countdown.
					setTimerOnSale(product);
				}
				else
				{
					// The view is removed from display and from the list, so size no longer counts
					// it.
					StoreItemView removedView = _storeItemViewsDict[catalog][i];
					removeChildView(removedView, true);
					_storeItemViewsDict[catalog].Remove(removedView);
					--i;
				}
			}

			// Starts at the list size after trimming, so it adds only the products beyond the
			// existing views.
			for (int z = _storeItemViewsDict[catalog].size; z < count; z++) 
			{
				StoreProductImpl item = _productsArray[z]["product"] as StoreProductImpl;

				addItem(catalog, item);
				setTimerOnSale(item);
			}
		} 

		/// <summary>
		/// Looks in the category's filtered catalog for the product whose id equals basePackItemID
		/// and returns its Nimble catalog item, or null if there is no match.
		/// </summary>
		public NimbleBridge_MTXCatalogItem setBasePriceForOfferPacks(StoreModel.storeCategories catalog, string basePackItemID)
		{
			NimbleBridge_MTXCatalogItem baseItemInfo = null;
			List<StoreProductImpl> list = _mtxService.getFilteredCatalog(new string[] { StoreModel.storeCategoryAsString(catalog)});
		
			foreach (StoreProductImpl product in list) 
			{
				if(string.Equals(product.id, basePackItemID))
				{
					baseItemInfo = NimbleManager.GetInstance().GetCatalogItem(product.platformProductId);
					break;
				}
			}
			return baseItemInfo;
		}

		/// <summary>
		/// Skips when the timer base asset is absent or a countdown is already running.
		/// </summary>
		public void setTimerOnSale(StoreProductImpl _product)
		{
			if(globalTimerBase == null)
			{
				return;
			}

			if(_globalTimerSet)
			{
				return;
			}

			ulong currentTime = (ulong)Singleton<ServerTime>.Instance.getTime();
			double  _timer = 0;

			// Remaining time counts only strictly inside the sale window. Start 900, end 1600 and
			// now 1000 give 600; now at or after the end leaves 0, and the method returns.
			if(currentTime > _product.saleStartDate && currentTime < _product.saleEndDate)
			{
				_timer = _product.saleEndDate - currentTime;
			}

			if(_timer <= 0)
			{
				return;
			}

			// Marked before the display is configured, so later products in the same catalog
			// update are ignored.
			_globalTimerSet = true;

		/*
		 * For the Global Timer two parameters are needed: timerVisible and highlightText.
		 * Two states from the two parameters combined can leave you confused. So, let's simplify this.
		 * 
		 * We have 4 cases to handle:
		 *  1) timerVisible is true && highlightText is not empty
		 *  2) timerVisible is false && highlightText is not empty
		 *  3) timerVisible is true && highlightText is empty
		 *  4) timerVisible is false && highlightText is empty
		 * 
		 * Global Timer would be visible in 3 case scenarios, except for case 4
		 */
		
			SaleGlobalTimerData _timerData = _mtxService.getGlobalTimerData();
			bool isTimerLabelShown = true;

			if(!_timerData.timerVisible && string.IsNullOrEmpty(_timerData.highlightText))
			{
				globalTimerBase.visible = false;
				return;
			}

			globalTimerBase.visible = true;

			if(!string.IsNullOrEmpty(_timerData.highlightText))
			{
				globalTimerlabel.visible = true;
				globalTimerlabel.text = _timerData.highlightText;

				globalTimerView.element.visible = false;

				if(_timerData.timerVisible)
				{
					ShowGlobalTimerView(_timer, isTimerLabelShown);
					globalTimerlabel.setVAlign(TextAnchor.UpperCenter);
				}
				else
				{
					globalTimerlabel.setVAlign(TextAnchor.MiddleCenter);
				}
			}
			else
			{
				isTimerLabelShown = false;
				globalTimerlabel.visible = false;
				ShowGlobalTimerView(_timer, isTimerLabelShown);
			}
		}

		/// <summary>
		/// Top-aligns the label when it shares space with the countdown and centers it otherwise,
		/// then starts the countdown with onTimerEnd as its callback.
		/// </summary>
		private void ShowGlobalTimerView(double timer, bool isTimerLabelShown)
		{
			if(isTimerLabelShown)
			{
				globalTimerlabel.setVAlign(TextAnchor.UpperCenter);
			}
			else
			{
				globalTimerlabel.setVAlign(TextAnchor.MiddleCenter);
			}

			globalTimerView.element.visible = true;
			globalTimerView.show();
			globalTimerView.setupAndStartTimer(timer, onTimerEnd, true);
		}

		private void onTimerEnd()
		{
			// Clearing the flag lets the next setTimerOnSale call start a new countdown.
			_globalTimerSet = false;
			globalTimerBase.visible = false;
			triggerEvent(ON_SALE_TIMER_END);
		}

		private void addItem(StoreModel.storeCategories catalog, StoreProductImpl item)
		{
			// Priced before the view is built, so the view shows the Nimble price.
			item = setStoreProductPriceAndOffer(catalog, item);
			StoreItemView storeItem = DisplayElementUtils.createView<StoreItemView>("emptyView");
			storeItem.setupStoreItemView(item, false, catalog);
			anchor.addChildView(storeItem);
			// Stacks items downward at 90% of the item height: with a height of 200, the first
			// item sits at 0, the second at -180 and the third at -360.
			storeItem.element.y = (float)(_storeItemViewsDict[catalog].size * (-storeItem.element.height * 0.9));	
			_storeItemViewsDict[catalog].Add(storeItem);
		}

		public void updateStoreItemViewVisibility(StoreModel.storeCategories catalog, bool visibility)
		{
			if(StoreModel.isPurchasableCatagory(catalog))
			{
				if(_storeItemViewsDict[catalog] == null)
				{
					return;
				}
				foreach (StoreItemView storeItem in _storeItemViewsDict[catalog]) 
				{
					if(visibility)
					{
						storeItem.btnGet.changeState(UIButtonStates.UP);
						storeItem.show();
					}
					else
					{
						storeItem.hide();
					}
				}
			}
			else if(catalog == StoreModel.storeCategories.inventory)
			{
// Hack for store pop on first open - This is to handle an iOS race condition when the asset sync
// and MTX item return out of sync
				if(!_model.storeOpen && visibility && !_isInventoryReady)
				{
					// When the store has not opened yet and the inventory is not ready, showing
					// waits: the loading text appears, and refreshInventory runs once UI_READY
					// fires.
					updateLoadingTextVisibility(true);
					addListener(UI_READY, refreshInventory);
					return;
				}

				showInventoryStoreSection(visibility);
			}
		}

		private void refreshInventory(IEvent eventData)
		{
			// Removed first so it fires only once; the refresh is skipped if the inventory tab is
			// no longer selected.
			removeListener(UI_READY, refreshInventory);
			if(_model.selectedTab == StoreModel.storeCategories.inventory)
			{
				inventoryView.show();
				inventoryView.refreshInventoryView();
			}
		}

		
		private void showInventoryStoreSection(bool show)
		{
			inventoryView.element.visible = show;

			// Showing the section before the inventory is ready triggers a refresh with the
			// loading text visible.
			if(show && !_isInventoryReady)
			{
				updateLoadingTextVisibility(true);
				inventoryView.refreshInventoryView();	
			}
		}

		public void updateLoadingTextVisibility(bool enabled)
		{
			// Ignored while closing, so the outro does not bring the text back.
			if(_isStoreClosing)
			{
				return; 
			}
			loadingTxt.visible = enabled;
			if(enabled)
			{
				loadingTxt.text = "loading_message_progress";
			}
		}

		/// <summary>
		/// Matches by product id across the three purchasable lists and removes only the first
		/// match. It returns at once, so the foreach does not continue over the changed list.
		/// </summary>
		public void removeItem(StoreProductImpl item)
		{
			foreach (StoreModel.storeCategories category in StoreModel.purchasableCategories)
			{
				if(_storeItemViewsDict[category] == null)
				{
					continue;
				}
				foreach (StoreItemView storeItem in _storeItemViewsDict[category]) 
				{
					if(storeItem.product.id == item.id)
					{
						removeChildView(storeItem, true);
						_storeItemViewsDict[category].Remove(storeItem);
						return;
					}
				}
			}
		}
			
		private void clearPurchasableCategory(StoreModel.storeCategories clearCategory)
		{
			if(_storeItemViewsDict[clearCategory] == null)
			{
				return;
			}
			foreach (StoreItemView storeItem in _storeItemViewsDict[clearCategory])
			{
				removeChildView(storeItem, true);
			}

			// Views are taken off display in the loop, and Clear then empties the list in one
			// step.
			_storeItemViewsDict[clearCategory].Clear();
		}

		private void clearInventory()
		{
			inventoryView.resetInventoryView();
		}

		/// <summary>
		/// The default, none, clears all three purchasable lists and resets the inventory view; a
		/// single category clears only that one.
		/// </summary>
		public void clear(StoreModel.storeCategories clearCategory = StoreModel.storeCategories.none)
		{
			if(StoreModel.isPurchasableCatagory(clearCategory))
			{
				clearPurchasableCategory(clearCategory);
			}
			else if( clearCategory == StoreModel.storeCategories.inventory)
			{
				clearInventory();
			}
			else if(clearCategory == StoreModel.storeCategories.none)
			{
				foreach (StoreModel.storeCategories category in StoreModel.purchasableCategories)
				{
					clearPurchasableCategory(category);
				}
				clearInventory();
			}
		}
		public void goToTab(StoreModel.storeCategories tab)
		{
			// initUI fills radioButtons in button order, so the enum value is the index; clicking
			// selects the tab as a tap would.
			_categoryButtons.radioButtons[(int)tab].onButtonClick();
		}
		
		public override void Dispose (bool calledFromOnDestroy = false)
		{		
		}
		/// <summary>
		/// Mutates and returns the same item. Without a Nimble catalog entry or a cost, the item is
		/// returned unpriced. Otherwise it takes the Nimble price, and an offer also takes its base
		/// pack's price as the base price when that pack is found in the same category.
		/// </summary>
		private StoreProductImpl setStoreProductPriceAndOffer(StoreModel.storeCategories catalog, StoreProductImpl item)
		{
			NimbleBridge_MTXCatalogItem nimbleItemInfo = NimbleManager.GetInstance().GetCatalogItem(item.platformProductId);
			
			if(nimbleItemInfo == null)
			{
				return item;
			}

			if (item.cost == null) 
			{
				return item;
			}
			
			item.cost.setPrice(nimbleItemInfo.GetPriceWithCurrencyAndFormat(), nimbleItemInfo.GetPriceWithCurrencyAndFormat(), nimbleItemInfo.GetPriceDecimal());
			
			if(item.isProductOnOffer)
			{
				NimbleBridge_MTXCatalogItem nimbleBaseItem = setBasePriceForOfferPacks(catalog, item.basePackId);
				if(nimbleBaseItem == null)
				{
					return item;
				}
				item.cost.setBasePrice(nimbleBaseItem.GetPriceWithCurrencyAndFormat(), nimbleBaseItem.GetPriceDecimal());
			}
			
			return item;
		}
	}

}
