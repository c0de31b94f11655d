/*
 * Implements the mini store dialog. setup points its content at the store asset. After
 * initialization it sets the two button click events and builds one StoreItemView for each
 * mini-store product, stacking them downward under the offer anchor. Each item's price comes from
 * its platform catalog entry, and products on offer also get a base price from the matching
 * product in the coins catalog. The intro and outro display states drive how the dialog appears,
 * and outro completion hides and closes the dialog before running an optional callback.
 */
namespace Slingshot.Game
{
	using System.Collections.Generic;
	using strange.extensions.dispatcher.eventdispatcher.api;
	using Slingshot.Assets;
	using Asset = global::Asset;
	using Slingshot.Core;
	using Slingshot.Display;

	using UnityEngine;
	using System;
	using Torlador.Assets;

	internal class MiniStoreView: UIDialogView
	{
		public new const string NAME = "MiniStoreView";
		public const string CLOSE_BUTTON_HIT = "MiniStoreView_CloseButtonHit";
		public const string MOREPACKS_BUTTON_HIT = "MiniStoreView_MorePacksButtonHit";
		public const string MINISTORE_TRACKING_EVENT = "3514";

		public IAssetReference contentRef;
		#region Properties

        private BetterList<StoreItemView> _storeItemViewsList;

		//----CONTENTS----//
		[Asset(reference = "contentRef")]
		public override DisplayElement element
		{
			get { return _element; }
			set { _element = value; }
		}
		
		[Asset(parent = "element", name = "btnClose")]
		public UIButton closeBtn { get; set; }

		[Asset(parent = "element", name = "BtnBuyPremium_MorePack")]
        public UIButton morePacksBtn { get; set; }

		[Asset(parent = "element", name = "rays")]
		public IDisplayElement _rays { get; set; }

		[Asset(parent = "element", name = "anchorOffer")]
		public AnchorView anchor { get; set; }

		[Asset(parent = "element", name = "txtLoading")]
		public TextElement _loadingText { get; set; }
		#endregion

		#region Assets

		[Inject]
		public MTXService _mtxService { get; set; }

		#endregion

		private EventCallback _onCloseCallback { get; set; }

		public override void setup(string name = null, bool isFullScreen = false)
		{
            // contentRef is assigned before base.setup, so it is already set when setup runs.
            contentRef = new AssetReference("store", "Position_miniStore", "store");
			base.setup(name, isFullScreen);
		}

		protected override void onInitialize()
		{
            callWhenInitialized(onInitializeComplete);
		}

		private void onInitializeComplete(object[] args)
		{
			closeBtn.setClickEvent(CLOSE_BUTTON_HIT);
			morePacksBtn.setClickEvent(MOREPACKS_BUTTON_HIT);
            _storeItemViewsList = new BetterList<StoreItemView>();
			setupMiniStore();
        }

		private void setupMiniStore()
		{
			List<StoreProductImpl>  miniStoreProducts = _mtxService.getMiniStoreProductCatalog();
			for (int j = 0; j < miniStoreProducts.Count; j++)
			{
				StoreProductImpl i = miniStoreProducts[j];
				addItem(i);
			}
		}

		private bool addItem(StoreProductImpl item)
		{
			//Creates viewElement using static method
			var viewElement = DisplayElementUtils.createView<StoreItemView>("emptyView");
			//getting catalog item from Nimble Manager
			NimbleBridge_MTXCatalogItem catalogItem = NimbleManager.GetInstance().GetCatalogItem(item.platformProductId);
			//set product default price and formatted price
			if (catalogItem != null && item.cost != null)
			{
				item.cost.setPrice(catalogItem.GetPriceWithCurrencyAndFormat(), catalogItem.GetPriceWithCurrencyAndFormat(), catalogItem.GetPriceDecimal());
				if (item.isProductOnOffer)
				{
					NimbleBridge_MTXCatalogItem basePackItem = setBasePriceForOfferPacksMini(StoreModel.storeCategories.coins, item.basePackId);
					if (basePackItem !=null)
					{
						item.cost.setBasePrice(basePackItem.GetPriceWithCurrencyAndFormat(), basePackItem.GetPriceDecimal());
					}
				}
			}
			//Configuring valid ViewElement
			viewElement.setupStoreItemView(item, true);

            if (viewElement != null)
			{
				//NOTE: using hierarchyIndex -1 will automatically place view at the end
				anchor.addChildView(viewElement, -1, true);
                // Each new item sits one item-height below the previous one. With two items
                // already placed and a height of 100, the third goes to y = -200.
                viewElement.element.y = _storeItemViewsList.size * -viewElement.element.height;
                _storeItemViewsList.Add(viewElement);
				// The loading text is hidden as soon as one item has been added.
				_loadingText.visible = false;
				return true;
			}
			return false;
		}

        public override void onPlacedInFront()
        {
            base.onPlacedInFront();
            callWhenInitialized(animateIn);
        }

        private void animateIn(params object[] parameters)
        {
            playIntro();
        }

        public void playIntro()
        {
            // Without an element, the intro counts as complete immediately. The rays start their
            // idle state in both cases.
            if (element != null)
            {
                element.playDisplayState("intro", onIntroComplete);
            }
            else
            {
                onIntroComplete(null);
            }

            _rays.playDisplayState("idle", null, -1);
        }
		
        public void onIntroComplete(IDisplayElement element)
        {
			
        }

		public void playOutro(EventCallback callback = null)
		{
			// The callback is stored so that onOutroComplete can run it after hide and close.
			_onCloseCallback = callback;
			if (element != null)
			{
				element.playDisplayState("outro", onOutroComplete);
			}
			else
			{
				onOutroComplete(null);
			}
		}
		
		public void onOutroComplete(IDisplayElement element)
		{
			hide();
			close();
			if (_onCloseCallback != null)
			{
				_onCloseCallback(null);
			}
		}

		/// <summary>
		/// Searches the coins catalog for the product whose id equals basePackItemID and returns
		/// the platform catalog item of the first match. It returns null when there is no catalog
		/// or no match.
		/// </summary>
		public NimbleBridge_MTXCatalogItem setBasePriceForOfferPacksMini(StoreModel.storeCategories catalog, string basePackItemID)
		{
			NimbleBridge_MTXCatalogItem catalogItem = null;
			List<StoreProductImpl> storeProducts = _mtxService.getFilteredCatalog(new string[] {StoreModel.storeCategoryAsString(catalog)});
			if (storeProducts != null)
			{
				for (int i = 0; i < storeProducts.Count; i++)
				{
					if (string.Equals(storeProducts[i].id, basePackItemID))
					{
						catalogItem = NimbleManager.GetInstance().GetCatalogItem(storeProducts[i].platformProductId);
						break;
					}
				}
			}
			return catalogItem;
		}
	}
}
