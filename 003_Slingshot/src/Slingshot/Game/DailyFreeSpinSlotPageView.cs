/*
 * One page of the daily free spin slot list, holding up to ten icon anchors. init stores the page
 * id and slots and starts asset setup, and onInitialize adds a transparent Image and gathers the
 * anchors in order. loadSlotIcons creates an icon view for each slot in its matching anchor. A
 * CountBarrier calls back once every icon has initialized, and after that iconsLoaded reports
 * true.
 */
using System;
using System.Collections.Generic;

using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Assets;

using calvetra.cascade.proto;

using strange.extensions.dispatcher.eventdispatcher.api;

using UnityEngine;
using UnityEngine.UI;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class DailyFreeSpinSlotPageView : MediatedUILayoutEntry
    {

        private const string PACK = "DFS_UI";
        private const string NAME = "_MovieClips_icon_holder";
        /// <summary>
        /// Matches the ten anchors below; DailyFreeSpinMediator uses it to split slots into pages.
        /// </summary>
        public const int SLOTSPERPAGE = 10;
        public AssetReference assetRef;

        [Asset(name = "icon1", parent = "element")]
        public AnchorView icon1;

        [Asset(name = "icon2", parent = "element")]
        public AnchorView icon2;

        [Asset(name = "icon3", parent = "element")]
        public AnchorView icon3;

        [Asset(name = "icon4", parent = "element")]
        public AnchorView icon4;

        [Asset(name = "icon5", parent = "element")]
        public AnchorView icon5;

        [Asset(name = "icon6", parent = "element")]
        public AnchorView icon6;

        [Asset(name = "icon7", parent = "element")]
        public AnchorView icon7;

        [Asset(name = "icon8", parent = "element")]
        public AnchorView icon8;

        [Asset(name = "icon9", parent = "element")]
        public AnchorView icon9;

        [Asset(name = "icon10", parent = "element")]
        public AnchorView icon10;

        private List<AnchorView> _iconList = new List<AnchorView>();
        /// <summary>
        /// Stays -1 until init assigns the real page index.
        /// </summary>
        public int _pageId = -1;
        public List<SlotConfig> _slotsToBeShown;
        private Action _onAllSlotIconsLoadedCallback;
        private CountBarrier _slotIconsLoadingBarrier;
        private bool _iconsLoaded;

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

        public bool iconsLoaded
        {
            get
            {
                return _iconsLoaded;
            }
        }

        public void init(int pageId, List<SlotConfig> slotsToBeShown)
        {
            _pageId = pageId;
            _slotsToBeShown = slotsToBeShown;

            assetRef = new AssetReference(PACK, NAME, PACK);
            // Suffixing the page id gives each page its own name, so page 2 becomes
            // "_MovieClips_icon_holder2".
            setup(NAME + pageId.ToString(), true);

        }

        protected override void onInitialize()
        {
            base.onInitialize();

            // Adds an Image with an all-zero color, giving the page a Graphic that draws nothing
            // visible.
            element.addComponent<Image>().color = new Color (0, 0, 0, 0);

            // Order matters: slot i of _slotsToBeShown goes into _iconList[i], so icon1 holds the
            // first slot.
            _iconList.Add(icon1);
            _iconList.Add(icon2);
            _iconList.Add(icon3);
            _iconList.Add(icon4);
            _iconList.Add(icon5);
            _iconList.Add(icon6);
            _iconList.Add(icon7);
            _iconList.Add(icon8);
            _iconList.Add(icon9);
            _iconList.Add(icon10);
        }

        public void loadSlotIcons(Action onAllSlotIconsLoadedCallback)
        {
            _onAllSlotIconsLoadedCallback = onAllSlotIconsLoadedCallback;

            markStartOfAddingIcons();

            // Assumes at most ten slots, one per anchor, because the loop indexes _iconList by
            // slot position.
            for (int i = 0; i < _slotsToBeShown.Count; i++)
            {
                addSlotIcon(_iconList[i], (_slotsToBeShown[i]).id);
            }

            markEndOfAddingIcons();
        }

        private void markStartOfAddingIcons()
        {
            // Each call makes a new barrier and opens one guard task that only
            // markEndOfAddingIcons closes. With 3 slots the barrier holds 4 tasks, so the count
            // cannot return to its start before the loop ends, even if icons initialize during it.
            _slotIconsLoadingBarrier = new CountBarrier();
            _slotIconsLoadingBarrier.addPendingTask();
            _slotIconsLoadingBarrier.onComplete = (IEvent evt) =>
            {
                // iconsLoaded turns true only when a callback was given.
                if (_onAllSlotIconsLoadedCallback != null)
                {
                    _iconsLoaded = true;
                    _onAllSlotIconsLoadedCallback();
                }
            };
        }
			
        private void addSlotIcon(AnchorView iconAnchor, string slotId)
        {
            _slotIconsLoadingBarrier.addPendingTask();

            DailyFreeSpinSlotIconView slotIconView = DisplayElementUtils.createView<DailyFreeSpinSlotIconView>(slotId);
            slotIconView.init(slotId);

            slotIconView.callWhenInitialized(
                (args) =>
                {
                    _slotIconsLoadingBarrier.completePendingTask();
                }
            );

            iconAnchor.setView(slotIconView);
        }

        private void markEndOfAddingIcons()
        {
            _slotIconsLoadingBarrier.completePendingTask();
        }

    }
}
