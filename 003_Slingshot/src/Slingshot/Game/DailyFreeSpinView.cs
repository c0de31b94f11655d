/*
 * The daily free spin dialog. setup(int) records the spin count and starts asset setup.
 * onInitialize puts a black full-screen overlay behind the content, gathers the four featured
 * anchors and writes the spin count. It also builds a horizontal scroll list sized to the slot
 * container, and the arrow and close buttons raise events for DailyFreeSpinMediator. The mediator
 * then calls addPage for each page and loadIconsOnPage as pages come into view.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using Slingshot.Core;
using Slingshot.Display;

using calvetra.cascade.proto;
using Slingshot.Assets;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class DailyFreeSpinView : UIDialogView
    {
        /// <summary>
        /// Raised by the close button and by slot icon clicks; DailyFreeSpinMediator closes the
        /// dialog when it arrives.
        /// </summary>
        public const string DAILYFREESPIN_CLOSE_EVENT = "DailyFreeSpinView_Close_Event";

        private const string PACK = "DFS_UI";
        private const string NAME = "PanelDFS";
        public const string DFS_SLOT_CONTAINER_BTN_LEFT_CLICK = "DFS_SlotContainerBtnLeftClick";
        public const string DFS_SLOT_CONTAINER_BTN_RIGHT_CLICK = "DFS_SlotContainerBtnRightClick";
        public AssetReference assetRef;

        [Asset(name = "txtfreeSpinNum", parent = "element")]
        public TextView labelNumberOfSpins;

        [Asset(name = "FeaturedIcon1", parent = "element")]
        public AnchorView featuredSlotIcon1;

        [Asset(name = "FeaturedIcon2", parent = "element")]
        public AnchorView featuredSlotIcon2;

        [Asset(name = "FeaturedIcon3", parent = "element")]
        public AnchorView featuredSlotIcon3;

        [Asset(name = "FeaturedIcon4", parent = "element")]
        public AnchorView featuredSlotIcon4;

        [Asset(name = "DfsContainer_slot", parent = "element")]
        public UIView slotContainerBase;

        [Asset(parent = "slotContainerBase", name = "button_r")]
        public UIButton _btnRight;

        [Asset(parent = "slotContainerBase", name = "button_l")]
        public UIButton _btnLeft;

        [Asset(parent = "element", name = "rays")]
        public IDisplayElement _rays;

        [Asset(parent = "element", name = "List_GenericPageDots")]
        public PageDotIndicatorView _pageIndicator;
        /// <summary>
        /// Filled in onInitialize with the four featured anchors in order; DailyFreeSpinMediator
        /// fills them by index.
        /// </summary>
        public List<AnchorView> promotionalIconList = new List<AnchorView>();

        [Asset(parent = "element", name = "btnClose")]
        public UIButton btnClose;

        public ScrollableUIListView _scrollableSlotListView;
        private List<DailyFreeSpinSlotPageView> _dailyFreeSpinSlotPages;
        /// <summary>
        /// Held from setup until onInitialize writes it to the label.
        /// </summary>
        private int _numDailyFreeSpins;


        [Asset(reference = "assetRef")]
        public override DisplayElement element
        {
            get
            {
                return _element;
            }
            set
            {
                _element = value;
            }
        }
        public void setup(int numDailyFreeSpins)
        {
            // assetRef is set before the base setup because the element property's Asset attribute
            // names it as its reference.
            assetRef = new AssetReference (PACK, NAME, PACK);	
            _numDailyFreeSpins = numDailyFreeSpins;
            setup (NAME, true);
        }
        protected override void onInitialize()
        {
            base.onInitialize();

            DisplayElement overlay = DisplayGlobalContext.createFilledDisplayElement(Color.black, ScreenManager.width, ScreenManager.height);
            // Index 0 places the full-screen black overlay beneath every other child.
            element.addChildAt(overlay, 0);
            promotionalIconList.Add(featuredSlotIcon1);
            promotionalIconList.Add(featuredSlotIcon2);
            promotionalIconList.Add(featuredSlotIcon3);
            promotionalIconList.Add(featuredSlotIcon4);

            labelNumberOfSpins.setTextWithNumber(_numDailyFreeSpins);

            _scrollableSlotListView = DisplayElementUtils.createView<ScrollableUIListView>("pageContainer");
            _scrollableSlotListView.setupList(0, UIListView.Direction.Horizontal, "pageContainer" );
            _scrollableSlotListView.element.width = slotContainerBase.element.width;
            _scrollableSlotListView.element.height = slotContainerBase.element.height;
            // Pivot (0, 0.5) anchors each page at its left edge, centred vertically.
            _scrollableSlotListView.setEntriesPivot (new Vector2 (0f, 0.5f));

            slotContainerBase.addChildView(_scrollableSlotListView);

            // Allows horizontal paging only by turning vertical scrolling off.
            _scrollableSlotListView.scrollRect.vertical = false;
            _scrollableSlotListView.init (0.25f, false, 0f);

            _btnLeft.setClickEvent(DFS_SLOT_CONTAINER_BTN_LEFT_CLICK);
            _btnRight.setClickEvent (DFS_SLOT_CONTAINER_BTN_RIGHT_CLICK);
            // Moving both arrows to the end of their sibling list draws them above the scroll
            // list, which was added to the same container after them.
            _btnLeft.element.gameObject.transform.SetAsLastSibling();
            _btnRight.element.gameObject.transform.SetAsLastSibling();

            _rays.playDisplayState("idle");

            _dailyFreeSpinSlotPages = new List<DailyFreeSpinSlotPageView>();

            btnClose.setClickEvent(DAILYFREESPIN_CLOSE_EVENT);
        }

        public DailyFreeSpinSlotPageView addPage(int pageId, List<SlotConfig> slotsToBeShown, System.Action onPageAddedCallback = null)
        {
            DailyFreeSpinSlotPageView page = DisplayElementUtils.createView<DailyFreeSpinSlotPageView>();
            page.init(pageId, slotsToBeShown);
            page.element.width = slotContainerBase.element.width;
            page.element.height = slotContainerBase.element.height;

            // Pages are kept in add order, so loadIconsOnPage can index them by id as long as ids
            // start at 0 and count upward, as DailyFreeSpinMediator adds them.
            _dailyFreeSpinSlotPages.Add(page);

            _scrollableSlotListView.addEntry(page);
            _pageIndicator.addPage(onPageAddedCallback);
            return page;
        }
        public void loadIconsOnPage(int pageId, System.Action onAllSlotIconsLoadedCallback)
        {
            // A page that has already loaded returns at once without calling the callback, so the
            // overlay is not shown again.
            if (_dailyFreeSpinSlotPages [pageId].iconsLoaded)
                return;
            LoadingOverlay.show (0.7f);

            // Icons load only after the page itself has initialized; the overlay shown above is
            // hidden by the caller's callback.
            _dailyFreeSpinSlotPages[pageId].callWhenInitialized((args) =>
                {
                    _dailyFreeSpinSlotPages[pageId].loadSlotIcons(onAllSlotIconsLoadedCallback);
                });
        }

    }
}
