/*
 * Dialog view for the collectibles panel: it finds its numbered slot tab buttons and item anchors
 * in the loaded asset, then fills them from data that callers push in. Slot buttons show one page
 * of slots starting at a pointer, and Next and Previous raise a navigation event carrying plus or
 * minus the button count. Icons, item views and reward animations are cached by asset name or id
 * and shown by making only the wanted view visible inside its anchor, with pooled spinners
 * covering icons until they report initialized. setupCollectiblesView must run first, since the
 * caches it creates are used by initialization and the update methods, and Dispose disposes the
 * cached views and pooled spinners.
 */
namespace Slingshot.Game {
	using System;
	using Slingshot.Core;
	using System.Collections.Generic;
	using Slingshot.Display;
	using calvetra.cascade.award;

	public class CollectiblesView : UIDialogView, IPauseableDialogView {

		public const string CLOSE_BUTTON_HIT = "CollectiblesView_closeButtonHit";
		public const string CLOSE_BUTTON_HIT_EVENT = "CollectiblesView_closeButtonHitEvent";
		public const string CHANCE_PACKS_BUTTON_HIT = "CollectiblesView_chancePacksButtonHit";
		public const string SLOT_BUTTON_HIT = "CollectiblesView_slotButtonHit";
		public const string TRADE_BUTTON_HIT = "CollectiblesView_tradeButtonHit";
		public const string NAVIGATION_BUTTON_HIT = "CollectiblesView_navigationButtonHit";
		public const string COMPLETE_BUTTON_HIT = "CollectiblesView_completeButtonHit";
		public const string SLOT_BUTTON_SUFFIX = "btnSlotGame";
		public const string COLLECTIBLE_ITEM_SUFFIX = "anchorCollectible";
		public const string ITEM_PREFIX = "_Collectibles_";
		public const string COLLECTIBLES_LIBRARY_NAME = "collectibles";
		public const string COLLECTIBLES_ITEM_ENABLED_NAME = "_Components_ComponentCollectibleWidgetEnabled";

		[Asset(parent = "element", name = "btnClose")] public UIButton btnClose;
		[Asset(parent = "element", name = "btnTrade")] public UIButton btnTrade;
		[Asset(parent = "element", name = "btnComplete")] public UIButton btnComplete;
		[Asset(parent = "element", name = "btnChancePacks")] public UIButton btnChancePacks;
		[Asset(parent = "element", name = "btnNext")] public UIButton btnNext;
		[Asset(parent = "element", name = "btnPrevious")] public UIButton btnPrevious;
		[Asset(parent = "element", name = "txtCollectionSlotName")] public TextView txtCollectionSlotName;
		[Asset(parent = "element", name = "txtRewardDiamond")] public TextView txtRewardDiamond;
		[Asset(parent = "element", name = "txtRewardCoin")] public TextView txtRewardCoin;
		[Asset(parent = "element", name = "animReady")] public IDisplayElement readyAnimation;
		[Asset(parent = "element", name = "animTrade")] public IDisplayElement tradeAnimation;
		[Asset(parent = "element", name = "componentPrestigeAmount")] public IDisplayElement prestigeContainer;
		[Asset(parent = "prestigeContainer", name = "animTxtPrestigeAmt")] public IDisplayElement prestigeAmountContainer;
		[Asset(parent = "prestigeAmountContainer", name = "txt")] public TextView prestigeAmount;
		[Asset(parent = "element", name = "txtSubTitle")] public TextView txtSubTitle;
		[Asset(parent = "element", name = "componentBtnChancePacks")] public IDisplayElement chancePackContainer;
		[Asset(parent = "element", name = "anchorPrestigeBacker")] public AnchorView prestigeAnchor;
		[Asset(parent = "element", name = "anchorRewardCoins")] public AnchorView coinsRewardAnimationAnchor;
		[Asset(parent = "element", name = "anchorRewardDiamonds")] public AnchorView diamondsRewardAnimationAnchor;

		private List<UITabButton> _slotButtons;
		private List<AnchorView> _slotButtonIconAnchors;
		private Dictionary<string, CollectiblesItemView> _collectibleViews;
		private List<AnchorView> _collectibleItemIconAnchors;
		private List<CollectiblesLoadingSpinnerView> _loadingIcons;
		private UIRadioGridManager _tabButtonsManager;
		private Dictionary<string, CollectiblesScreenUIItemView> _collectibleIcons;
		/// <summary>
		/// Holds the number of slot buttons found by createSlotButtons and stays 0 until then;
		/// slotSelection takes a modulo by it, so selection must not be set before the buttons are
		/// found.
		/// </summary>
		public int NUMBER_OF_BUTTONS = 0;
		private bool _toChancePackView = false;

		[Inject] public MainViewManager _mainViewManager { get; set; }

		[Asset(library = "collectibles", name = "PanelCollectibles", pack = "collectibles")]
		public override Slingshot.Display.DisplayElement element
		{
			get
			{
				return this._element;
			}
			set
			{
				this._element = value;
			}
		}

		/// <summary>
		/// The collections are created before setup because collectiblesViewInit and the update
		/// methods add into them.
		/// </summary>
		public void setupCollectiblesView() {
			this._tabButtonsManager = new UIRadioGridManager();
			this._slotButtons = new List<UITabButton>();
			this._slotButtonIconAnchors = new List<AnchorView>();
			this._collectibleItemIconAnchors = new List<AnchorView>();
			this._loadingIcons = new List<CollectiblesLoadingSpinnerView>();
			this._collectibleViews = new Dictionary<string, CollectiblesItemView>();
			this._collectibleIcons = new Dictionary<string, CollectiblesScreenUIItemView>();
			this.setup("collectiblesDialog", false);
		}

		protected override void onInitialize() {
			base.onInitialize();
			// collectiblesViewInit is deferred through callWhenInitialized rather than run here,
			// so it touches the asset's child elements only once the view is initialized.
			this.callWhenInitialized(this.collectiblesViewInit, null);
		}

		private void collectiblesViewInit(params object[] args) {
			this.txtCollectionSlotName.hide();
			this.createSlotButtons();
			this.createCollectibleItemViews();
			this.btnClose.setClickEvent(CLOSE_BUTTON_HIT);
			this.btnTrade.setClickEvent(TRADE_BUTTON_HIT);
			this.btnComplete.setClickEvent(COMPLETE_BUTTON_HIT);
			// createSlotButtons above must run first, because NUMBER_OF_BUTTONS is read here once
			// as the page step: with 5 buttons, Next sends 5 and Previous sends -5.
			this.btnNext.setClickEvent(NAVIGATION_BUTTON_HIT, new Dictionary<string, object>(){{"navigation", this.NUMBER_OF_BUTTONS}});
			this.btnPrevious.setClickEvent(NAVIGATION_BUTTON_HIT, new Dictionary<string, object>(){{"navigation", -this.NUMBER_OF_BUTTONS}});
			this.btnTrade.appendToNodeName("collectibles_trade");
			this.btnComplete.appendToNodeName("collectibles_complete");
			this.btnChancePacks.setClickEvent(CHANCE_PACKS_BUTTON_HIT);
			// Both display states are set up now so chancePackButtonState can switch between them
			// later.
			this.chancePackContainer.setUpDisplayState("anim");
			this.chancePackContainer.setUpDisplayState("idle");
		}

		public override void onPlacedInFront() {
			base.onPlacedInFront();
		}

		/// <summary>
		/// The first branch wins, so when everything fits on one page (slotPointer 0) Next stays
		/// enabled. max is the last index here, so with 12 slots (max 11) and 5 buttons, pointer 7
		/// gives 12 &gt; 11 and disables Next.
		/// </summary>
		private void setNavigationButtonState(int min, int max, int slotPointer) {
			if(slotPointer <= min) {
				this.btnNext.enabled = true;
				this.btnPrevious.enabled = false;
			} else if(slotPointer + this.NUMBER_OF_BUTTONS > max) {
				this.btnNext.enabled = false;
				this.btnPrevious.enabled = true;
			} else {
				this.btnNext.enabled = true;
				this.btnPrevious.enabled = true;
			}
		}

		public void createSlotButtons() {
			uint count = 0;
			// Buttons are looked up as btnSlotGame0, btnSlotGame1 and so on, and the scan stops at
			// the first missing index, so a gap hides any later buttons.
			DisplayElement element = this.element.getChildElementByName(SLOT_BUTTON_SUFFIX + count, true) as DisplayElement;
			UITabButton button = this.findTabButtonByDisplayElement(element) as UITabButton;
			button.SetAsTabButton();
			while(button != null) {
				count++;
				button.appendToNodeName("collectibles_slot");
				this._slotButtons.Add(button);
				// The anchor list stays parallel to _slotButtons, with index i of each referring
				// to the same button, which updateSlotIcons relies on.
				AnchorView anchor = (AnchorView)button.getChildViewByName("anchor", true);
				this._slotButtonIconAnchors.Add(anchor);
				element = this.element.getChildElementByName(SLOT_BUTTON_SUFFIX + count, true) as DisplayElement;
				if(element != null) {
					button = this.findTabButtonByDisplayElement(element) as UITabButton;
					button.SetAsTabButton();
				} else {
					break;
				}
			}
			this.NUMBER_OF_BUTTONS = this._slotButtons.Count;
		}
		
		public void initTabButtonsManager(int currentSelectedSlotIndex) {
			foreach(UIButton button in this._slotButtons) {
				this._tabButtonsManager.addRadioButton(button);
			}
			// Applies the initial selection once all buttons are registered; updateSlotIcons
			// reapplies selection only after this has run.
			this.slotSelection = currentSelectedSlotIndex;
		}

		public UIButton findTabButtonByDisplayElement(DisplayElement element = null)
		{
			// A null element, or an element whose view is not a UIButton, yields null.
			if(element == null) { return null; }
			UIButton button = element.view as UIButton;
			return button;
		}

		public void updateSlotIcons(List<calvetra.cascade.proto.CollectiblesSlotUIConfig> slots, PlayerStatsModel playerStats, int slotPointer, int currentSelectedSlotIndex, JackpotsModel jackpotsModel) {
			// max is passed as the last slot index, not the slot count.
			this.setNavigationButtonState(0, slots.Count - 1, slotPointer);
			// Button i shows slots[slotPointer + i]. With 12 slots, 5 buttons and pointer 10,
			// buttons 0 and 1 show slots 10 and 11, and buttons 2 to 4 fall to the else branch and
			// are disabled.
			for(int i = 0; i < this._slotButtons.Count; ++i) {
				UITabButton button = this._slotButtons[i];
				AnchorView anchor = this._slotButtonIconAnchors[i];
				if(slotPointer + i < slots.Count) {
					calvetra.cascade.proto.CollectiblesSlotUIConfig slot = slots[i + slotPointer];
					String buttonAsset = "_SlotsIcons_" + slot.slotId;
					// Icons are cached per asset name, so a slot seen on an earlier page reuses
					// its view; a spinner is added only while the icon is not ready.
					CollectiblesScreenUIItemView slotIcon = this.createCollectibleScreenUIItem(buttonAsset, "slotgame_icons");
					if(!slotIcon.isReady) {
						this.addLoadingIcon(slotIcon, null, button.element);
					}
					if(button != null) {
						if(anchor.anchoredView != slotIcon) {
							anchor.setView(slotIcon);
						}
						// Only the current icon stays visible, and icons left in the anchor from
						// earlier pages are hidden; if the icon is not among the children, IndexOf
						// gives -1 and every child is hidden.
						int index = anchor.childViews.IndexOf(slotIcon);
						for(int j = 0; j < anchor.childViews.Count; j++) {
							if(index == j) {
								anchor.childViews[j].element.visible = true;
							} else {
								anchor.childViews[j].element.visible = false;
							}
						}
						String slotId = slot.slotId;
						SlotModel slotModel = playerStats.getSlot(slotId);
						// A slot counts as unlocked if its model says so, a promotion is active,
						// or an active jackpot exists for it; otherwise the icon image is tinted
						// gray and the button is disabled.
						Boolean isSlotUnlocked = slotModel.isUnlocked || slotModel.isPromotionActive() || jackpotsModel.getActiveJackpotModelBySlotId(slotId) != null;
						if(isSlotUnlocked) {
							button.getChildViewByName("_Buttons_FlipBkButtonSlotGame").show();
						}
						else {
							if(slotIcon.element.GetComponentInChildren<UnityEngine.UI.Image>() != null) {
								slotIcon.element.GetComponentInChildren<UnityEngine.UI.Image>().color = UnityEngine.Color.gray;
							}
							button.getChildViewByName("_Buttons_FlipBkButtonSlotGame").hide();
						}
						button.enabled = isSlotUnlocked;
						// The slot id travels as buttonID so the click handler knows which slot
						// was picked.
						button.setClickEvent(SLOT_BUTTON_HIT, new Dictionary<string, object>(){{"buttonID", slot.slotId}});
					}
				} else {
					if(button != null) {
						button.enabled = false;
						// Empty positions get a placeholder buttonID and hidden icons, so a page
						// with fewer slots than buttons shows blank, disabled tabs.
						button.setClickEvent(SLOT_BUTTON_HIT, new Dictionary<string, object>() { { "buttonID", "CollectibleDisabledTabButton"} });
						for(int j = 0; j < anchor.childViews.Count; j++) {
							anchor.childViews[j].element.visible = false;
						}
						button.getChildViewByName("_Buttons_FlipBkButtonSlotGame").hide();
					}
				}
				
			}
			// Selection is reapplied only once initTabButtonsManager has registered the buttons.
			if(this._tabButtonsManager.radioButtons.Count > 0) {
				this.slotSelection = currentSelectedSlotIndex;
			}
		}

		#region CollectibleItemView methods
		public void createCollectibleItemViews() {
			int i = 0;
			// Anchors are anchorCollectible0, 1 and so on up to the first missing index; their
			// count sets how many items updateCollectibleItemViews reads.
			AnchorView anchor = (AnchorView)getChildViewByName(COLLECTIBLE_ITEM_SUFFIX + i, true);
			while(anchor != null) {
				this._collectibleItemIconAnchors.Add(anchor);
				i++;
				anchor = (AnchorView)getChildViewByName(COLLECTIBLE_ITEM_SUFFIX + i, true);
			}
		}

		public void updateCollectibleItemViews(List<calvetra.cascade.proto.CollectiblesItemReq> collectibleItems, CollectiblesProgressModel collectibleProgress, uint collectibleLevel, String assetPack) {
			// The loop runs over anchors rather than items and reads collectibleItems[i], so the
			// list must hold at least as many items as there are anchors; any extra items are
			// ignored.
			for(int i = 0; i < this._collectibleItemIconAnchors.Count; ++i) {
				calvetra.cascade.proto.CollectiblesItemReq item = collectibleItems[i];
				AnchorView anchor = this._collectibleItemIconAnchors[i];
				CollectiblesItemView view;
				// Item views are cached by collectibleId. A known id gets fresh data and a status
				// refresh, while a new id gets a new view built around its cached icon, plus a
				// spinner if that icon is not ready.
				if(this._collectibleViews.ContainsKey(item.collectibleId)) {
					view = this._collectibleViews[item.collectibleId];
					view.updateCollectibleItemData(item, collectibleProgress.getCollectibleItem(item.collectibleId), collectibleLevel);
					view.updateCollectibleStatus();
				} else {
					CollectiblesScreenUIItemView screenUIItemView = this.createCollectibleScreenUIItem(ITEM_PREFIX + item.collectibleId, assetPack);
					view = DisplayElementUtils.createView<CollectiblesItemView>("CollectiblesItemView");
					view.setupCollectiblesItemView(COLLECTIBLES_LIBRARY_NAME, COLLECTIBLES_ITEM_ENABLED_NAME, COLLECTIBLES_LIBRARY_NAME, item, collectibleProgress.getCollectibleItem(item.collectibleId), collectibleLevel, screenUIItemView);
					if(!screenUIItemView.isReady) {
						this.addLoadingIcon(screenUIItemView, view, anchor.element);
					}
					this._collectibleViews.Add(item.collectibleId, view);
				}
				if(anchor.anchoredView != view) {
					anchor.addChildView(view);
				}
				int index = anchor.childViews.IndexOf(view);
				// As with slot icons, only this item's view stays visible in its anchor.
				for(int j = 0; j < anchor.childViews.Count; j++) {
					if(index == j) {
						anchor.childViews[j].element.visible = true;
					} else {
						anchor.childViews[j].element.visible = false;
					}
				}
			}
		}

		private void addLoadingIcon(CollectiblesScreenUIItemView itemView, CollectiblesItemView view, IDisplayElement hookElement) {
			// The spinner comes from the pool and is added as a child now; positioning and
			// spinning wait until the spinner itself has initialized.
			CollectiblesLoadingSpinnerView loadingViewItem = this.createLoadingIcon();
			this.addChildView(loadingViewItem);
			loadingViewItem.callWhenInitialized(this.initLoadingSpinner, loadingViewItem, hookElement, itemView, view);
		}

		private void initLoadingSpinner(params object[] args) {
			CollectiblesLoadingSpinnerView view = (CollectiblesLoadingSpinnerView)args[0];
			IDisplayElement hookElement = (IDisplayElement)args[1];
			CollectiblesScreenUIItemView itemView = args[2] as CollectiblesScreenUIItemView;
			CollectiblesItemView civ = args[3] as CollectiblesItemView;
			view.element.visible = true;
			// The spinner is placed at the hook element's coordinates, which is the tab button for
			// slot icons and the item anchor for items.
			view.element.x = hookElement.x;
			view.element.y = hookElement.y;
			view.playSpinnerAnimation("anim", null, -1);
			// The spinner stays up until the icon view it covers reports initialized.
			itemView.callWhenInitialized(this.onCollectibleIconInitialized, view, civ);
		}

		private void onCollectibleIconInitialized(params object[] args) {
			// This callback can arrive after Dispose has cleared the pools and views, so it does
			// nothing in that case.
			if(!this.isDisposed){
			CollectiblesLoadingSpinnerView view = args[0] as CollectiblesLoadingSpinnerView;
			// The item view's status is refreshed now if it is ready, or else once it initializes;
			// slot icons pass null here and skip this step.
			if(args[1] != null) {
				CollectiblesItemView civ = args[1] as CollectiblesItemView;
				if(civ.isReady) {
					civ.updateCollectibleStatus();
				} else {
					civ.callWhenInitialized(this.onCollectiblesItemViewInitialized, civ);
				}
			}
			removeChildView(view);
			view.stopSpinnerAnimation();
			view.element.visible = false;
			// The spinner is stopped, hidden and pushed back into the pool for reuse by
			// createLoadingIcon.
			this._loadingIcons.Add(view);
			}
		}

		private void onCollectiblesItemViewInitialized(params object[] args) {
			CollectiblesItemView civ = args[0] as CollectiblesItemView;
			civ.updateCollectibleStatus();
		}

		private CollectiblesLoadingSpinnerView createLoadingIcon() {
			// The pool works as a stack. When it is empty, a new spinner is created and pushed,
			// and the last entry is then always popped, so a spinner in use is never left in the
			// pool.
			if(this._loadingIcons.Count == 0) {
				CollectiblesLoadingSpinnerView loadingView = DisplayElementUtils.createView<CollectiblesLoadingSpinnerView>("CollectiblesLoadingSpinnerView");
				loadingView.setupCollectiblesLoadingSpinnerView(COLLECTIBLES_LIBRARY_NAME, "_Components_ComponentLoadSpinner", COLLECTIBLES_LIBRARY_NAME);
				this._loadingIcons.Add(loadingView);
			}
			CollectiblesLoadingSpinnerView tmpLoadingView = this._loadingIcons[this._loadingIcons.Count - 1];
			this._loadingIcons.RemoveAt(this._loadingIcons.Count - 1);
			return tmpLoadingView;
		}

		public CollectiblesScreenUIItemView createCollectibleScreenUIItem(String assetName, String assetPack) {
			// The cache is keyed only by asset name, so a later call with the same name but
			// another pack returns the view made with the first pack. Slot icons, item icons,
			// reward animations and prestige backers all share this cache.
			if(this._collectibleIcons.ContainsKey(assetName)) { return this._collectibleIcons[assetName]; }
			CollectiblesScreenUIItemView screenUIItemView = Slingshot.Display.DisplayElementUtils.createView<CollectiblesScreenUIItemView>("CollectiblesScreenUIItemView");
			screenUIItemView.setupCollectiblesScreenUIItemView(assetPack, assetName, assetPack);
			this._collectibleIcons.Add(assetName, screenUIItemView);
			return screenUIItemView;
		}
		#endregion

		public String coinsRewardTextValue {
			set { this.txtRewardCoin.text = value; }
		}

		public String diamondsRewardTextValue {
			set { this.txtRewardDiamond.text = value; }
		}

		public String slotNameTextValue {
			set {
				this.txtCollectionSlotName.setSingleLine(true);
				// The given value gets a _title suffix, so abc becomes abc_title.
				this.txtCollectionSlotName.text = value + "_title";
			}
		}

		public bool tradeButtonState {
			// Showing the trade button also starts the ready animation; hiding it leaves the
			// animation as it is, and completeButtonVisibiltyState is what stops and hides it.
			set {
				this.btnTrade.element.visible = value;
				if(value) {
					this.readyAnimation.visible = true;
					this.readyAnimation.playDisplayState("idle", null, -1);
				}
			}
		}

		public void playAnimationsOnTradeComplete(List<Award> awards) {
			this.tradeAnimation.playDisplayState("anim", null, 1);
			this.prestigeAmountContainer.playDisplayState("increment", null, 1);
			// Only awards named diamonds or coins animate, and any other name is skipped; each
			// reward view is cached, so repeated trades reuse the same view.
			foreach(Award award in awards) {
				if(award.name == "diamonds") {
					CollectiblesScreenUIItemView diamondRewardView = this.createCollectibleScreenUIItem("_Components_ComponentRewardDiamondsAnim", COLLECTIBLES_LIBRARY_NAME);
					diamondRewardView.callWhenInitialized(this.callWhenDiamondRewardItemViewReady, diamondRewardView, award);
				}
				if(award.name == "coins") {
					CollectiblesScreenUIItemView coinRewardView = this.createCollectibleScreenUIItem("_Components_ComponentRewardCoinsAnim", COLLECTIBLES_LIBRARY_NAME);
					coinRewardView.callWhenInitialized(this.callWhenCoinRewardItemViewReady, coinRewardView, award);
				}
			}
		}

		private void callWhenDiamondRewardItemViewReady(params object[] args) {
			CollectiblesScreenUIItemView rewardView = args[0] as CollectiblesScreenUIItemView;
			Award award = args[1] as Award;
			TextView amt = (TextView)rewardView.getChildViewByName("rewardAmt", true);
			// The diamond amount is shown exactly as given.
			amt.text = award.value;
			if(this.diamondsRewardAnimationAnchor.anchoredView != rewardView) {
				this.diamondsRewardAnimationAnchor.addChildView(rewardView);
			}
			int index = this.diamondsRewardAnimationAnchor.childViews.IndexOf(rewardView);
			for(int i = 0; i < this.diamondsRewardAnimationAnchor.childViews.Count; i++) {
				if(index == i) {
					this.diamondsRewardAnimationAnchor.childViews[i].element.visible = true;
				} else {
					this.diamondsRewardAnimationAnchor.childViews[i].element.visible = false;
				}
			}
			rewardView.element.playDisplayState("anim", null, 1);
		}

		private void callWhenCoinRewardItemViewReady(params object[] args) {
			CollectiblesScreenUIItemView rewardView = args[0] as CollectiblesScreenUIItemView;
			Award award = args[1] as Award;
			TextView amt = (TextView)rewardView.getChildViewByName("rewardAmt", true);
			// The coin value is parsed as an int and divided by 100 with integer division, so
			// 12345 shows as 123; a non-integer string makes int.Parse throw.
			amt.text = (int.Parse(award.value) / 100).ToString();
			if(this.coinsRewardAnimationAnchor.anchoredView != rewardView) {
				this.coinsRewardAnimationAnchor.addChildView(rewardView);
			}
			int index = this.coinsRewardAnimationAnchor.childViews.IndexOf(rewardView);
			for(int i = 0; i < this.coinsRewardAnimationAnchor.childViews.Count; i++) {
				if(index == i) {
					this.coinsRewardAnimationAnchor.childViews[i].element.visible = true;
				} else {
					this.coinsRewardAnimationAnchor.childViews[i].element.visible = false;
				}
			}
			rewardView.element.playDisplayState("anim", null, 1);
		}

		public bool completeButtonVisibiltyState {
			set {
				// Showing the complete button stops and hides the ready animation that
				// tradeButtonState started; hiding the button leaves that animation alone.
				if(value) {
					this.readyAnimation.stopCurrentDisplayState();
					this.readyAnimation.visible = false;
				}
				this.btnComplete.element.visible = value;
			}
		}

		public bool completeButtonEnabledState {
			set { this.btnComplete.enabled = value; }
		}

		public String completeButtonText {
			set {
				// The label becomes the localized complete_collections string with the value
				// filled in as diamond_cost, set after the button's own text localization is
				// turned off.
				this.btnComplete.textLocalizationEnabled = false;
				this.btnComplete.labelText = TextLocalizer.current.getTextWithNamedParameters("complete_collections", new Dictionary<string, string>() { { "diamond_cost", value } });
			}
		}

		public uint chancePackButtonState {
			set {
				// The count becomes the label. Zero disables the button and plays idle, and any
				// positive count enables it and plays anim.
				this.btnChancePacks.labelText = value.ToString();
				if(value > 0) {
					this.btnChancePacks.enabled = true;
					this.chancePackContainer.playDisplayState("anim", null, -1);
				} else {
					this.btnChancePacks.enabled = false;
					this.chancePackContainer.playDisplayState("idle", null, -1);
				}
			}
		}

		public int slotSelection {
			set {
				// The value is reduced modulo the button count to a button index, so 7 with 5
				// buttons selects button 2. A negative value leaves a negative remainder and is
				// ignored, and a disabled target button is not selected.
				int pointerValue = value % this.NUMBER_OF_BUTTONS;
				if(pointerValue < 0) { return; }
				if(this._slotButtons[pointerValue].enabled) {
					this._tabButtonsManager.setSelectedState(pointerValue);
				}
			}
		}

		public void updatePrestigeComponent(uint level, String backerAsset) {
			// Backer views are cached by asset name, and the anchor shows only the current backer,
			// so switching backer art hides the previous one.
			CollectiblesScreenUIItemView backer = this.createCollectibleScreenUIItem(backerAsset, COLLECTIBLES_LIBRARY_NAME);
			if(this.prestigeAnchor.anchoredView != backer) {
				this.prestigeAnchor.addChildView(backer);
			}
			int index = this.prestigeAnchor.childViews.IndexOf(backer);
			for(int i = 0; i < this.prestigeAnchor.childViews.Count; i++) {
				if(index == i) {
					this.prestigeAnchor.childViews[i].element.visible = true;
				} else {
					this.prestigeAnchor.childViews[i].element.visible = false;
				}
			}
			this.prestigeAmount.text = level.ToString();
		}

		public void disableButtons() {
			// Disables each UIButton that findAllChildViews returns; a null or empty result does
			// nothing.
			List<UIButton> buttons = this.findAllChildViews<UIButton>(false);
			if(buttons != null && buttons.Count > 0) {
				foreach(UIButton button in buttons) {
					button.enabled = false;
				}
			}
		}
		
		protected override void onClosed() {
			base.onClosed();
		}

		public override void Dispose(bool calledFromOnDestroy = false)
		{
			// Disposes the cached item views, pooled spinners and cached icons, clearing each
			// cache, before the base dispose runs.
			foreach(KeyValuePair<string, CollectiblesItemView> civ in this._collectibleViews) {
				civ.Value.Dispose(calledFromOnDestroy);
			}
			this._collectibleViews.Clear();
			for(int i = 0; i < this._loadingIcons.Count; i++) {
				this._loadingIcons[i].Dispose();
			}
			this._loadingIcons.Clear();
			foreach(KeyValuePair<string, CollectiblesScreenUIItemView> cui in this._collectibleIcons) {
				cui.Value.Dispose(calledFromOnDestroy);
			}
			this._collectibleIcons.Clear();
			base.Dispose(calledFromOnDestroy);
		}

		public bool toChancePackView {
			// The flag is only stored and returned here; nothing in this class reads it.
			get { return this._toChancePackView; }
			set { this._toChancePackView = value; }
		}
	}
}
