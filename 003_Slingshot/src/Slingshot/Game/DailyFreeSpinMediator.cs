/*
 * Drives the daily free spin dialog. OnRegister waits for the view to finish initializing, and
 * only then does onViewInitialized run. It wires the arrow and close events, sets featured slots
 * apart, splits the rest into pages of SLOTSPERPAGE, fills the featured anchors and adds the
 * pages. Icons load per page as the list changes page, and onIconsLoaded hides the loading overlay
 * each time a page finishes.
 */
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Display;

using strange.extensions.mediation.impl;

using calvetra.cascade.proto;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
    public class DailyFreeSpinMediator : EventMediator
    {
        [Inject]
        public DailyFreeSpinView dfsView { get; set; }

        [Inject]
        public CascadeConfigModel cascadeConfig { get; set; }

        [Inject]
        public PromotionsModel promotionConfig { get; set; }

        /// <summary>
        /// Counts finished page icon loads; only the first one forces the list to page 0.
        /// </summary>
        private int numPagesAdded;
        
        private List<List<SlotConfig>> _listOfSlotsInScrollView = new List<List<SlotConfig>>();
        private List<SlotConfig> _listOfPromotedSlots = new List<SlotConfig>();

        public override void OnRegister()
        {
            base.OnRegister();
            numPagesAdded = 0;
            dfsView.callWhenInitialized(onViewInitialized);
        }
        public override void OnRemove()
        {
            // Undoes the dispatcher subscription made in onViewInitialized.
            dispatcher.RemoveListener(DailyFreeSpinView.DAILYFREESPIN_CLOSE_EVENT, onDfsClose);
            base.OnRemove();
        }

        private void onDfsClose(IEvent event_)
        {
			dfsView.close ();
        }
			
        private void onViewInitialized(params object[] args)
        {
            dfsView.addListener (DailyFreeSpinView.DFS_SLOT_CONTAINER_BTN_LEFT_CLICK, onLeftBtnClicked);
            dfsView.addListener(DailyFreeSpinView.DFS_SLOT_CONTAINER_BTN_RIGHT_CLICK, onRightBtnClicked);
            dfsView.btnClose.addListener(DailyFreeSpinView.DAILYFREESPIN_CLOSE_EVENT, onDfsClose);
            // Also listens on the shared dispatcher, where DailyFreeSpinSlotIconMediator sends the
            // close event after a slot is picked.
            dispatcher.AddListener(DailyFreeSpinView.DAILYFREESPIN_CLOSE_EVENT, onDfsClose);
            List<string> featuredSlotIds = promotionConfig.config.dfsPromotionConfig.promotionalSlots;

            int iconCount = 0;

            for (int index = 0; index < cascadeConfig.slotsConfig.Count; index++)
            {
                bool isPreSelectedForFeature = false;
                // A slot whose id appears in the featured list goes to _listOfPromotedSlots and is
                // left off the pages; an id listed twice adds that slot twice.
                foreach (string slot in featuredSlotIds )
                {
                    if (cascadeConfig.slotsConfig[index].id.Equals(slot))
                    {
                        isPreSelectedForFeature = true;
                        _listOfPromotedSlots.Add(cascadeConfig.slotsConfig[index]);
                    }
                }
                if (isPreSelectedForFeature)
                    continue;
                // Only non-featured slots advance iconCount. With SLOTSPERPAGE 10, iconCount 0 and
                // 10 each open a new page, and 23 such slots give pages of 10, 10 and 3.
                int pagenumber = iconCount / DailyFreeSpinSlotPageView.SLOTSPERPAGE;
                if (iconCount % DailyFreeSpinSlotPageView.SLOTSPERPAGE == 0)
                    _listOfSlotsInScrollView.Add(new List<SlotConfig>());
                _listOfSlotsInScrollView[pagenumber].Add(cascadeConfig.slotsConfig[index]);
                iconCount += 1;
            }
            createPromotionalSlots();
            createPages();
            dfsView._scrollableSlotListView.pageIndicator = dfsView._pageIndicator;
        }

        private void createPromotionalSlots()
        {
            // Fills each featured anchor from promotionalSlots[i], so that list needs at least as
            // many ids as promotionalIconList holds.
            for(int i=0; i < dfsView.promotionalIconList.Count; i++)
            {
                DailyFreeSpinSlotIconView fIcon = DisplayElementUtils.createView<DailyFreeSpinSlotIconView>();
                fIcon.init(promotionConfig.config.dfsPromotionConfig.promotionalSlots[i]);
                dfsView.promotionalIconList[i].setView(fIcon);
            }
        }

		private void createPages()
		{
			for (int pageNum = 0; pageNum < _listOfSlotsInScrollView.Count; pageNum++)
			{
				dfsView.addPage(pageNum, _listOfSlotsInScrollView[pageNum]);
			}
			dfsView._scrollableSlotListView.PageChanged = onPageChanged;
			// Loads the first page's icons at once; later pages load through the PageChanged hook
			// set just above.
			onPageChanged(0);
		}

        private void onLeftBtnClicked(IEvent dataEvent)
        {
            dfsView._scrollableSlotListView.showPage--;
        }

        private void onRightBtnClicked(IEvent dataEvent)
        {
            dfsView._scrollableSlotListView.showPage++;
        }

        private void onPageChanged(int pageId)
        {
            dfsView.loadIconsOnPage(pageId, onIconsLoaded);
        }
			
		private void onIconsLoaded()
		{
            // Hides the overlay shown by DFSOpenCommand or by loadIconsOnPage.
            LoadingOverlay.hide();
            numPagesAdded ++;
            if (numPagesAdded == 1)
            {
                dfsView._scrollableSlotListView.showPage = 0;
            }
		}

    }
}
