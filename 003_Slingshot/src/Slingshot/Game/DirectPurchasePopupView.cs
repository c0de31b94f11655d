/*
 * Shows a direct-purchase popup for one store product, with a layout chosen by how many items the
 * product's hybrid pack holds. init stores the product and its texts, picks one of four layout
 * assets from numberOfProducts, builds both asset references and then calls setup. onInitialize
 * runs later: it attaches the layout to its anchor, picks the matching item views, wires the buy
 * and close buttons to their event names, hides the timer, sets the top HUD button states and
 * starts the intro and idle animations. Callers then fill the item views one by one through
 * addPurchaseableItem.
 */
using System;
using UnityEngine;
using Slingshot.Assets;
using Slingshot.Display;
using Slingshot;
using Slingshot.Core;
using Lanmefen.Logging;
using Slingshot.Social;
using Torlador.Assets;

namespace Slingshot.Game
{
	public class DirectPurchasePopupView : UIDialogView
	{
		/// <summary>
		/// Pack and asset name of the popup screen, used both for assetRef and as the name passed
		/// to setup.
		/// </summary>
		private const String PACK = "store";
		private const String NAME = "ScreenDirectPurchase";
		/// <summary>
		/// Event names that the buy and close buttons raise when clicked; they are bound in
		/// onInitialize.
		/// </summary>
		public const String DP_BUY_BUTTON_EVENT = "DirectPurchasePopupView_BuyButtonClickEvent";
		public const String DP_CLOSE_BUTTON_EVENT = "DirectPurchasePopupView_CloseButtonClickEvent";

		/// <summary>
		/// Layout asset names for packs of one to four items, chosen in init by numberOfProducts.
		/// </summary>
		private const String LAYOUT_FOR_ONE_ITEM_PACK = "DPLayout_01";
		private const String LAYOUT_FOR_TWO_ITEM_PACK = "DPLayout_02";
		private const String LAYOUT_FOR_THREE_ITEM_PACK = "DPLayout_03";
		private const String LAYOUT_FOR_FOUR_ITEM_PACK = "DPLayout_04";

		/// <summary>
		/// Set in init before setup, because the element property's Asset attribute loads through
		/// this reference.
		/// </summary>
		public IAssetReference assetRef;
		[Asset(parent="element", name="timer")]
		public TimerView timerView;
		/// <summary>
		/// Set in init from the chosen layout, and read by the Asset attribute on
		/// layoutContainerView.
		/// </summary>
		public IAssetReference assetRefForLayout;

		[Inject]
		public MainViewManager mainViewManager {get; set;}

		/// <summary>
		/// Built by setActiveItemViews and indexed by addPurchaseableItem. It stays null when the
		/// pack count is above four.
		/// </summary>
		private DirectPurchasePopupItemView[] _listOfActiveItemViews;
		private StoreProductImpl _directPurchaseProduct;
		private string _title;
		private string _desc;
		private string _promo;
		private string _saleEndTime;

		[Asset(reference="assetRef")]
		public override DisplayElement element  {
			get { return _element; }
			set { _element = value; }
		}

		[Asset(parent="element", name="position")]
		public DisplayElement introOutroAnimation { get; set;}
		[Asset(parent="element", name="labelTitle")]
		public TextView titleLabel { get; set;}
		[Asset(parent="element", name="DP_offer")]
		public View packPercentageOff { get; set; }
		[Asset(parent="element", name="labelOffer")]
		public TextView packPercentageOffLabel { get; set; }
		[Asset(parent="element", name="btnClose")]
		public UIButton closeButton { get; set; }
		[Asset(parent="element", name="btnBuy_DP")]
		public UIButton buyButton { get; set;}
		[Asset(parent="element", name="labelPrice")]
		public TextView purchaseAmountLabelSale { get; set;}
		[Asset(parent="element", name="labelPriceOnly")]
		public TextView purchaseAmountLabelNoSale { get; set;}
		[Asset(parent="element", name="SlashPrice")]
		public View slashedPrice { get; set; }
		[Asset(parent="element", name="labelPrice_Old")]
		public TextView slashedPriceLabel { get; set; }
		[Asset(parent="element", name="anim_radial")]
		public DisplayElement idleAnimation { get; set; }
		[Asset(parent="element", name="anchor_DPLayout")]
		public AnchorView layoutAnchor { get; set; }

		[Asset(reference="assetRefForLayout")]
		public View layoutContainerView { get; set; }
		[Asset(parent="layoutContainerView", name="itemsGetList_01")]
		public DirectPurchasePopupItemView item01 { get; set; }
		/// <summary>
		/// Marked optional because a layout may lack these labels and the extra item slots; only
		/// itemsGetList_01 is required.
		/// </summary>
		[Asset(parent="layoutContainerView", name="labelMessage01", optional="true")]
		public TextView descriptionLabel { get; set;}
		[Asset(parent="layoutContainerView", name="labelMessage02", optional="true")]
		public TextView promotionLabel { get; set;}
		[Asset(parent="layoutContainerView", name="itemsGetList_02", optional="true")]
		public DirectPurchasePopupItemView item02 { get; set; }
		[Asset(parent="layoutContainerView", name="itemsGetList_03", optional="true")]
		public DirectPurchasePopupItemView item03 { get; set; }
		[Asset(parent="layoutContainerView", name="itemsGetList_04", optional="true")]
		public DirectPurchasePopupItemView item04 { get; set; }

		/// <summary>
		/// The product must be stored before the switch, since numberOfProducts reads it. A null
		/// item would throw there.
		/// </summary>
		public void init(StoreProductImpl item, string title, string desc, string promo, string saleEndTime)
		{
			assetRef = new AssetReference(PACK, NAME, PACK);
			_directPurchaseProduct = item;

			_title = title;
			_desc = desc;
			_promo = promo;
			_saleEndTime = saleEndTime;

			// numberOfProducts never returns less than 1, so the default branch is taken only for
			// more than four costs. For example, with 5 costs the error is logged and layout stays
			// empty.
			string layout = string.Empty;
			switch (numberOfProducts)
			{
            case 1:
				layout = LAYOUT_FOR_ONE_ITEM_PACK;
				break;
            case 2:
				layout = LAYOUT_FOR_TWO_ITEM_PACK;
				break;
            case 3:
				layout = LAYOUT_FOR_THREE_ITEM_PACK;
				break;
			case 4:
				layout = LAYOUT_FOR_FOUR_ITEM_PACK;
				break;
			default:
				Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.MTX, "Incorrect Number of Items in Hybrid Pack");
				break;
			}
			assetRefForLayout = new AssetReference(PACK, layout, PACK);
			setup(NAME, false);
		}

		protected override void onInitialize()
		{
			base.onInitialize();

			layoutAnchor.setView(layoutContainerView, true);
			setActiveItemViews();

			buyButton.setClickEvent(DP_BUY_BUTTON_EVENT, null);
			closeButton.setClickEvent(DP_CLOSE_BUTTON_EVENT, null);

			timerView.hide();
			mainViewManager.topHUDView.setButtonState(false, false, false, false);

			introOutroAnimation.playDisplayState("intro", null, 1, 1.0f);
			idleAnimation.playDisplayState("spin", null, -1, 1.0f);
		}

		/// <summary>
		/// Count n takes the first n item views, so 3 costs give item01 to item03. Above four, the
		/// error is logged and the array is not built.
		/// </summary>
		private void setActiveItemViews()
		{
			switch (numberOfProducts)
			{
            case 1:
				_listOfActiveItemViews = new DirectPurchasePopupItemView[]{ item01 };
				break;
            case 2:
				_listOfActiveItemViews = new DirectPurchasePopupItemView[]{ item01, item02 };
				break;
            case 3:
				_listOfActiveItemViews = new DirectPurchasePopupItemView[]{ item01, item02, item03 };
				break;
			case 4:
				_listOfActiveItemViews = new DirectPurchasePopupItemView[]{ item01, item02, item03, item04 };
				break;
			default:
				Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.MTX, "Incorrect Number of Items in Hybrid Pack");
				break;
			}
		}

		/// <summary>
		/// index is zero-based into the active views and must be below numberOfProducts, for
		/// example 0 to 2 for a three-item pack. It works only after onInitialize has built the
		/// list.
		/// </summary>
		public void addPurchaseableItem(ItemCost item, int index)
		{
			_listOfActiveItemViews[index].init(item);
		}

		/// <summary>
		/// Counts the items in the pack: null or empty hybrid costs mean a single-item product (1),
		/// while three costs give 3.
		/// </summary>
		public int numberOfProducts
		{
			get
			{
				if(_directPurchaseProduct._hybridPackCosts == null || _directPurchaseProduct._hybridPackCosts.Count == 0)
				{
					return 1;
				}
				else
				{
					return _directPurchaseProduct._hybridPackCosts.Count;
				}
			}
		}

		public StoreProductImpl directPurchaseProduct
		{
			get { return _directPurchaseProduct; }
		}

		public string title
		{
			get { return _title; }
		}

		public string description
		{
			get { return _desc; }
		}

		public string promotion
		{
			get { return _promo; }
		}

		public string saleEndTime
		{
			get { return _saleEndTime; }
		}
	}
}
