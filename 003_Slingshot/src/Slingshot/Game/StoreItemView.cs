/*
 * Builds one product row of the store. It picks the full or mini offer layout and derives the
 * background, tag and currency-icon asset references from the product. Once the layout has loaded,
 * it fills the row's labels, tag, countdown, discount badge and price. setupStoreItemView is the
 * first call and runs base.setup; updateItemWithProduct later re-derives the references and
 * refills the same row. Both defer the filling to generalInit through callWhenInitialized, so the
 * named child elements exist before any label is written.
 */
using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Rest;
using Slingshot.Save;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using Torlador.Assets;

namespace Slingshot.Game
{
	internal class StoreItemView : UIView, IPointerDownHandler, IPointerUpHandler {
		public IAssetReference contentRef;
		public IAssetReference iconRef;
		public IAssetReference backgroundRef;
		public IAssetReference backgroundTagRef;

		/// <summary>
		/// The layout behind this element is whichever contentRef setupStoreItemView chose; every
		/// other Asset property below is looked up by name under it.
		/// </summary>
		[Asset(reference="contentRef")]
		public override DisplayElement element{
			get{return _element;}
			set{_element = value;}
		}

		[Asset(parent="element", name="labelAmt")]
		public TextView labelAmtDiscounted{get;set;}

		[Asset(parent="element", name="labelAmt_Old")]
		public TextView labelAmtSlashed{ get; set;}

		[Asset(parent="element", name="labelAmtOnly")]
		public TextView labelAmtOnly{ get; set;}

		[Asset(parent="element", name="labelPrice")]
		public TextView labelPriceDiscounted{get;set;}

		[Asset(parent="element", name="labelPrice_Old")]
		public TextView labelPriceSlashed{ get; set;}

		[Asset(parent="element", name="labelPriceOnly")]
		public TextView labelPriceOnly{ get; set;}
		[Asset(parent="element", name="btnGet")]
		public UIButton btnGet{get;set;}

		[Asset(parent="element", name="anchor_storeBar")]
		public AnchorView componentPackType{get;set;}

		[Asset(parent="element", name="componentDiscount_Off", optional="true")]
		public IDisplayElement componentDiscountOff{get;set;}

		[Asset(parent="element", name="labelOffer_Off", optional="true")]
		public TextView freeAmtOff{get;set;}

		[Asset(parent="element", name="componentDiscount_More", optional="true")]
		public IDisplayElement componentDiscountMore{get;set;}

		[Asset(parent="element", name="labelOffer_More", optional="true")]
		public TextView freeAmtMore{get;set;}

		[Asset(parent="element", name="anchorCurrency")]
		public AnchorView anchorCurrencyIcon{get;set;}

		[Asset(parent="element", name="anchor_Tag")]
		public AnchorView anchorTag{get;set;}

		[Asset(parent="element", name="labelOffer")]
		public TextView labelPackTag{get;set;}

		[Asset(parent="element", name="timer")]
		public TimerView packTimerView{get;set;}

        [Asset(parent="element", name="Amt_Stricked")]
        public IDisplayElement amtSlashed { get; set; }

        [Asset(parent="element", name="Price_Stricked")]
        public IDisplayElement priceSlashed { get; set; }

		[Inject]
		public BoostersModel boostersModel {get;set;}

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher _eventDispatcher {get;set;}

		const string STORE_PACK = "store";
		const string ASSET_PREFIX = "_Components_";
		const string ASSET_BACKROUND_PREFIX = "_Gfx_";
		private StoreProductImpl _product;
		private StoreModel.storeCategories _catalog;
		/// <summary>
		/// Set only by setupStoreItemView; basicSetup uses it to pick mini graphic names, and
		/// generalInit skips the sale switch and the discount badge for mini rows.
		/// </summary>
		private bool _isMiniStoreItem = false;
		private const uint TIMER_OVERFLOW = 500;
		/// <summary>
		/// setSpecialTag and setTimer write these flags, and setItemHighlight reads them right
		/// after to lay out the shared tag anchor.
		/// </summary>
		private bool _islabelPackTagVisible = false;
		private bool _isTimerTagVisible = false;

		/// <summary>
		/// Each reference uses the store pack and a prefix plus a product field, so an icon field
		/// "gold" gives "_Components_gold". An empty icon or backgroundBarImg leaves the matching
		/// reference untouched, so a reused view keeps the one from its previous product.
		/// </summary>
		void basicSetup(StoreModel.storeCategories catalog, StoreProductImpl product) {
			_product = product;
			_catalog = catalog;
			string currencyIcon = _product.icon;

			if(!String.IsNullOrEmpty(currencyIcon)) {
				iconRef = new AssetReference(STORE_PACK, ASSET_PREFIX+currencyIcon, STORE_PACK);
			}

			string itemColor = _product.backgroundBarImg;

			if(!String.IsNullOrEmpty(itemColor)) {
				if(_isMiniStoreItem) {
					backgroundRef = new AssetReference(STORE_PACK, "_Gfx_mini_" + itemColor, STORE_PACK);
				}
				else {
					backgroundRef = new AssetReference(STORE_PACK, ASSET_BACKROUND_PREFIX+itemColor, STORE_PACK);
				}
				// A tag graphic is chosen only when the product has highlight text; otherwise the
				// reference is cleared so setItemHighlight places no old tag.
				if(!String.IsNullOrEmpty(_product.highlight)) {
					if(_isMiniStoreItem) {
						backgroundTagRef = new AssetReference(STORE_PACK, "_Gfx_tag_mini_"+itemColor, STORE_PACK);
					}
					else {
						backgroundTagRef = new AssetReference(STORE_PACK, "_Gfx_tag_"+itemColor, STORE_PACK);
					}
				}
				else {
					backgroundTagRef = null;
				}
			}
		}

		public void setupStoreItemView(StoreProductImpl product,[Optional][DefaultParameterValue(false)]bool miniStoreItem,[Optional][DefaultParameterValue(StoreModel.storeCategories.none)] StoreModel.storeCategories catalog) {
			_isMiniStoreItem = miniStoreItem;
			if(_isMiniStoreItem) {
				contentRef = new AssetReference(STORE_PACK, "Component_MiniStore_Offer", STORE_PACK);
			}
			else {
				contentRef = new AssetReference(STORE_PACK, "ComponentOffer", STORE_PACK);
			}
			// basicSetup runs first so _product and the references are set before setup;
			// generalInit waits for initialization because it writes into loaded child elements.
			basicSetup(catalog,product);
			base.setup();
			callWhenInitialized(generalInit);
		}

		protected override void onInitialize() {
			base.onInitialize();
		}

		/// <summary>
		/// Refills an already set-up row for another product without choosing a new layout;
		/// contentRef and the mini flag stay as they were.
		/// </summary>
		public void updateItemWithProduct(StoreModel.storeCategories catalog, StoreProductImpl product) {
			basicSetup(catalog,product);
			callWhenInitialized(generalInit);
		}

		private void generalInit(params object[] args) {
			if(isOnSaleNow() && !_isMiniStoreItem) {
				_product.setSaleNow();
			}
			btnGet.setPressEvent("onBuyItemPress");
			// The release event carries the product under "product", which the store mediator
			// reads to start the purchase.
			btnGet.setReleaseEvent("onBuyItemRelease", new Dictionary<string, object>{{"product",_product}});
			btnGet.disableOnClick = true;
			setItemBackground();
			setItemHighlight();
			setItemIcon();
			// Booster packs show their contents in the amount labels, and other categories show
			// reward amounts.
			if(_catalog == StoreModel.storeCategories.boosters) {
				setPackContents();
			}
			else {
				setItemValue();
			}
			if(!isMiniStoreItem) {
				setDiscountTag();
			}
			setCostValue();
			setRowHitArea();
		}

		/// <summary>
		/// True only for a product not yet on sale whose saleStartDate is set and past, and whose
		/// pack window is unset (packStartDate 0) or contains the server time, both ends inclusive.
		/// Example: saleStartDate 100, packStartDate 0 and time 150 give true, while a pack window
		/// of 200 to 300 makes the same time false.
		/// </summary>
		private bool isOnSaleNow() {
			ulong currentTime = (ulong)Singleton<ServerTime>.Instance.getTime();
			return (!_product.onSale && _product.saleStartDate > 0) && (currentTime > _product.saleStartDate) && ((_product.packStartDate == 0 ) || (currentTime >= _product.packStartDate && currentTime <= _product.packEndDate));
		}

		private void setItemBackground() {
			if(backgroundRef != null) {
				componentPackType.setAssetByReference(backgroundRef);
			}
		}

		/// <summary>
		/// The tag anchor is hidden when neither label nor timer shows. When both show, the label
		/// sits on top and the timer at the bottom; a single visible one is centred. setSpecialTag
		/// and setTimer must run first because they set the flags.
		/// </summary>
		private void setItemHighlight() {
			if(backgroundTagRef != null) {
				anchorTag.setAssetByReference(backgroundTagRef);
			}

			setSpecialTag();
			setTimer();

			if (!_islabelPackTagVisible && !_isTimerTagVisible) {
				anchorTag.hide();
			}
			else if (_islabelPackTagVisible && _isTimerTagVisible) {
				anchorTag.show();
				labelPackTag.setVAlign (TextAnchor.UpperCenter);
				packTimerView.SetTimerLabelAlignment(TextAnchor.LowerCenter);
			}
			else {
				anchorTag.show();
				if (_islabelPackTagVisible) {
					labelPackTag.setVAlign(TextAnchor.MiddleCenter);
				}
				if (_isTimerTagVisible) {
					packTimerView.SetTimerLabelAlignment(TextAnchor.MiddleCenter);
				}
			}
		}

		void setSpecialTag() {
			string highlightLabel = _product.highlight;
			if(!String.IsNullOrEmpty(highlightLabel)) {
				labelPackTag.visible = true;
				labelPackTag.text = highlightLabel;
			}
			else {
				labelPackTag.visible = false;
			}
			_islabelPackTagVisible = labelPackTag.visible;
		}

		void setTimer() {
			ulong currentTime = (ulong)Singleton<ServerTime>.Instance.getTime();
			double timeLeft = 0;
			// The bounds are strict, so the unsigned subtraction can't wrap; a window of 1000 to
			// 4600 at time 1600 gives 3000, and outside it timeLeft stays 0 and the timer hides.
			if(currentTime > _product.packStartDate && currentTime < _product.packEndDate) {
				timeLeft = _product.packEndDate - currentTime;
			}

			if(timeLeft > 0) {
				packTimerView.show();
				packTimerView.setupAndStartTimer(timeLeft, onTimerEnd, true);
				_isTimerTagVisible = true;
			}
			else {
				packTimerView.hide();
				_isTimerTagVisible = false;
			}
		}

		/// <summary>
		/// Timer callback at zero: it hides the countdown and dispatches StoreEvents_refreshStore
		/// on the context dispatcher.
		/// </summary>
		void onTimerEnd() {
			packTimerView.hide();
			_isTimerTagVisible = false;
			_eventDispatcher.Dispatch("StoreEvents_refreshStore");
		}

		private void setItemIcon() {
			if(iconRef != null) {
				anchorCurrencyIcon.setAssetByReference(iconRef);
			}
		}

		void setItemValue() {
			// Localization is off because these labels get formatted numbers, not text keys.
			labelAmtDiscounted.textLocalizationEnabled = false;
			labelAmtSlashed.textLocalizationEnabled = false;
			labelAmtOnly.textLocalizationEnabled = false;

			// Unequal amounts show the base reward struck through beside the actual reward, e.g.
			// 1000 and 1200. Equal amounts or a missing cost show a single label, with "0" for a
			// missing cost.
			if(isItemValueSlashed()) {
				labelAmtOnly.visible = false;
				amtSlashed.visible = true;
				labelAmtSlashed.visible = true;
				labelAmtDiscounted.visible = true;
				labelAmtSlashed.text = TextLocalizer.current.getTextForNumber(_product.cost.baseRewardAmount);
				labelAmtDiscounted.text = TextLocalizer.current.getTextForNumber(_product.cost.rewardAmount);
			}
			else {
				labelAmtSlashed.visible = false;
				labelAmtDiscounted.visible = false;
				amtSlashed.visible = false;
				labelAmtOnly.visible = true;
				labelAmtOnly.text = (_product.cost != null) ? TextLocalizer.current.getTextForNumber(_product.cost.rewardAmount) : "0";
			}
		}

		void setPackContents() {
			labelAmtDiscounted.textLocalizationEnabled = false;
			// The chance-of line uses the highest-value booster and the guaranteed line the
			// guaranteed booster, both looked up by product id.
			labelAmtDiscounted.text = TextLocalizer.current.getText("booster_chanceof") + " " + boostersModel.getMaxValueBoosterInPack(_product.id);

			labelAmtSlashed.textLocalizationEnabled = false;
			labelAmtSlashed.text = TextLocalizer.current.getText("booster_guaranteed") + " " + boostersModel.getGaurnteedBoosterInPack(_product.id);
			amtSlashed.visible = false;
			labelAmtOnly.visible = false;
		}

		private bool isItemValueSlashed() {
			return (_product.cost != null && _product.cost.baseRewardAmount != _product.cost.rewardAmount);
		}

		void setDiscountTag() {
			// Every badge part is hidden first so a reused row drops its old badge.
			componentDiscountOff.visible = false;
			componentDiscountMore.visible = false;
			freeAmtOff.visible = false;
			freeAmtMore.visible = false;

			int percentageFree = _product.percentageFree;
			if(percentageFree > 0  && _product.percentageOffText != null) {
				// The exact text "Off_Tag" picks the Off variant and any other text the More
				// variant; %amount% is then replaced with the localized percentage, e.g. 25.
				if(_product.percentageOffText.Equals("Off_Tag")) {
					componentDiscountOff.visible = true;
					freeAmtOff.visible = true;
					freeAmtOff.text = _product.percentageOffText;
					freeAmtOff.replaceTextParameters(new Dictionary<string, string>{{"%amount%",TextLocalizer.current.getTextForInt(percentageFree)}});
				}
				else {
					componentDiscountMore.visible = true;
					freeAmtMore.visible = true;
					freeAmtMore.text = _product.percentageOffText;
					freeAmtMore.replaceTextParameters(new Dictionary<string, string>{{"%amount%",TextLocalizer.current.getTextForInt(percentageFree)}});
				}
			}
		}

		private void setCostValue() {
			labelPriceDiscounted.textLocalizationEnabled = false;
			labelPriceSlashed.textLocalizationEnabled = false;
			labelPriceOnly.textLocalizationEnabled = false;

			// On offer, the base price is struck through beside the current price; otherwise only
			// the current price shows, and a missing cost shows "0".
			if(_product.isProductOnOffer) {
				labelPriceOnly.visible = false;
				labelPriceDiscounted.visible = true;
				labelPriceSlashed.visible = true;
				priceSlashed.visible = true;
				labelPriceSlashed.text = (_product.cost != null) ? _product.cost.baseFormattedPriceAmount : "0"; 
				labelPriceDiscounted.text = (_product.cost != null) ? _product.cost.formattedPriceAmount : "0"; 
			}
			else {
				labelPriceSlashed.visible = false;
				labelPriceDiscounted.visible = false;
				priceSlashed.visible = false;
				labelPriceOnly.visible = true;
				labelPriceOnly.text = (_product.cost != null) ? _product.cost.formattedPriceAmount : "0"; 
			}
		}

		public override void onAddedToView(View view) {
			base.onAddedToView(view);
            element.enabled = true;
		}

		public StoreProductImpl product {
			get{return _product;}
		}

		public void OnPointerDown (PointerEventData data) {
			btnGet.OnPointerDown(data);
		}

		public void OnPointerUp (PointerEventData data) {
			// A release after a drag, such as scrolling the list, only resets the button to up, so
			// no purchase event fires.
			if(!data.dragging)  {
				btnGet.OnPointerUp(data);
			}
			else {
				btnGet.changeState(UIButtonStates.UP);
			}
		}

		private void setRowHitArea() {
			// The listener attached to the whole row sends its down and up events to the handlers
			// above, so a tap anywhere on the row presses the buy button.
			UISliderButtonListener slider = element.addComponent<UISliderButtonListener>();
			slider.pointerDownAction = (UnityAction<PointerEventData>)OnPointerDown;
			slider.pointerUpAction = (UnityAction<PointerEventData>)OnPointerUp;
		}

		public bool isMiniStoreItem {
			get {
				return _isMiniStoreItem;
			}
		}
	}
}
