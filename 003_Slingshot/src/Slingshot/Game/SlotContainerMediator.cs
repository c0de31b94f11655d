/*
 * Links SlotContainerView to the lobby, slot and player models. On the view's first resize, and on
 * each lobby reply, it moves each special slot listed in the lobby config to just before the
 * player's latest locked slot in slotsConfig. It then rebuilds the pages and dots, choosing a
 * starting page from the player's level. If the cached slot container config still matches, both
 * steps are skipped. The arrow buttons step the page by one, onPageChanged hides the arrow at each
 * end, and slot download events are forwarded to the slot icon.
 */
using System.Collections.Generic;
using System.Linq;
using Lanmefen.Logging;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using System;
using calvetra.cascade.proto;
using calvetra.cascade.proto.lobbyv2;

namespace Slingshot.Game
{



    /// <summary>
    /// Handles communication between the view and model layers
    /// </summary>
    public class SlotContainerMediator : EventMediator
    {
        [Inject]
        public SlotContainerView slotContainerView { get; set; }

        [Inject]
        public LobbyConfigModel lobbyConfig { get; set; }

        [Inject]
        public CascadeConfigModel cascadeConfig { get; set; }

        [Inject]
        public PlayerStatsModel playerModel { get; set; }

        [Inject]
        public Slingshot.Display.MainViewManager _mainViewManager { get; set; }

        /// <summary>
        /// Read by onPageChanged to decide when the right arrow is hidden.
        /// </summary>
        private int _numberOfPages;
        private SlotContainerConfig _currentConfig;

        public override void OnRegister()
        {
            base.OnRegister();
            dispatcher.AddListener(MachineLobbyLoader.GET_LOBBY_SUCCESS, addPromotionalSlot);
            dispatcher.AddListener( "DownloadAssetsForSlot" , DownloadAssetForThisSlot );
            
            // component events
            slotContainerView.addListener(SlotContainerView.SLOT_CONTAINER_BTN_LEFT_CLICK, onLeftBtnClicked);
            slotContainerView.addListener(SlotContainerView.SLOT_CONTAINER_BTN_RIGHT_CLICK, onRightBtnClicked);

            // AddOnce, so only the first resize triggers the initial build. Later rebuilds come
            // from GET_LOBBY_SUCCESS.
            slotContainerView.resized.AddOnce(loadSlots);
        }

        private void loadSlots()
        {
            if (lobbyConfig != null)
            {
                addPromotionalSlot();
            }
        }

        private void addPromotionalSlot()
        {
            // On the first run the config is cached without any comparison, and the reorder always
            // proceeds.
            if (_currentConfig == null)
            {
                // Use the value from the cached config if it exists
                _currentConfig = lobbyConfig.lobbyConfig.slotContainerConfig;
            }
            else
            {
                // If the config count has changed, move on and update _currentConfig with the new value
                bool configHasChanged = _currentConfig.specialSlots.Count != lobbyConfig.lobbyConfig.slotContainerConfig.specialSlots.Count;

                if (!configHasChanged)
                {

                    // Otherwise, check if the elements have changed
                    configHasChanged = !ProtobufMessageUtils.isProtoEqual( _currentConfig, lobbyConfig.lobbyConfig.slotContainerConfig);                    
                }

                if (!configHasChanged)
                {
                    // NO need to update our cascade config or recreate our pages. This is a good call since pages are expensive to create
                    return;
                }
            }

            List<String> specialSlots = lobbyConfig.lobbyConfig.slotContainerConfig.specialSlots;
            int unlockedMax = 0;

            // Find the last opened slot
            string unlockedSlotId = playerModel.getLatestLockedSlot();
            // unlockedMax becomes the latest locked slot's index minus one. If that id is not
            // found, unlockedMax keeps its start value of 0.
            for(int s = 0; s < cascadeConfig.slotsConfig.Count; s++){
                if ( unlockedSlotId == cascadeConfig.slotsConfig[s].id ){
                    unlockedMax = s-1;
                }
            }


            // Ids are processed in list order. Ids that are not in slotsConfig are skipped.
            foreach (String id in specialSlots)
            {
                bool slotExists = false;
                int targetIndex = -1;

                // Find the slot if it exists.
                for (int j = 0; j < cascadeConfig.slotsConfig.Count; j++)
                {
                    SlotConfig slot = cascadeConfig.slotsConfig[j];
                    if (slot.id == id)
                    {
                      slotExists = true;
                      targetIndex = j;
                      break;
                    }
                }

                if (slotExists)
                {
                    SlotConfig slot = cascadeConfig.slotsConfig[targetIndex];
                    // Removing the slot can shift the locked slot's index, which is why the search
                    // below is repeated.
                    cascadeConfig.slotsConfig.RemoveAt(targetIndex);

                    // The removal may have shifted the last opened slot, so find it again
                    for (int s = 0; s < cascadeConfig.slotsConfig.Count; s++)
                    {
                        if (unlockedSlotId == cascadeConfig.slotsConfig[s].id)
                        {
                            unlockedMax = s - 1;
                        }
                    }

                    // Example: slots [A, B, C, D] with C the latest locked slot and D special.
                    // Removing D leaves C at index 2, so unlockedMax is 1 and D is inserted at 2,
                    // giving [A, B, D, C].
                    cascadeConfig.slotsConfig.Insert(unlockedMax + 1, slot);
                }
            }

            _currentConfig = lobbyConfig.lobbyConfig.slotContainerConfig; // Cache our current special slot order so we can properly evaluate a change to it in this function later

            createPages();

        }

        private void createPages()
        {
            
            List<String> specialSlots = lobbyConfig.lobbyConfig.slotContainerConfig.specialSlots;
            // Calculate the page to show
            int slotToShow = cascadeConfig.slotsConfig.Count - 1;
            SlotConfig config;

            int specialSlotStringIndex = specialSlots.Count - 1;

            // The walk runs from the last slot backward. Locked slots are passed over, and so are
            // unlocked slots that match the special ids, consumed from the end of the list. It
            // stops at the first other unlocked slot, or at -1.
            while (slotToShow > -1)
            {
                config = cascadeConfig.slotsConfig[slotToShow];
                if (playerModel.getLevel >= config.unlockLevel)
                {
                    if (specialSlots.Count > 0 && config.id == specialSlots[specialSlotStringIndex])
                    {
                        // The index is clamped at 0, so once it reaches 0 the first special id
                        // keeps matching.
                        specialSlotStringIndex = specialSlotStringIndex - 1 < 0 ? 0 : specialSlotStringIndex - 1;
                    }
                    else
                    {
                        break;
                    }
                }

                slotToShow--;
            }

            // Example: with 6 slots per page and a stop at index 8, floor(8/6) = 1, so the second
            // page is shown. A result of -1 gives page -1, and then no page is marked as the
            // starting page.
            int pageToShow = Convert.ToInt32(Math.Floor((double)slotToShow / SlotContainerView.SLOTSPERPAGE));

            slotContainerView._pageIndicator.removeAllEntries();

            // Create the pages
            slotContainerView.emptySlotsContainer();
            // The +1 leaves room for the extra "CommingSoon" icon the pages add after the last
            // slot. For example, 12 slots at 6 per page gives ceil(13/6) = 3 pages.
            _numberOfPages = Convert.ToInt32(Math.Ceiling((double)(cascadeConfig.slotsConfig.Count + 1) / SlotContainerView.SLOTSPERPAGE));
            slotContainerView._numPages = _numberOfPages;

            for (int i = 0; i < _numberOfPages; i++)
            {
                // Only the starting page loads its icons immediately. SlotContainerView defers
                // icon loading for every other page.
                slotContainerView.addPage(i, i == pageToShow);
            }

            slotContainerView._pageContainer.pageIndicator = slotContainerView._pageIndicator;
            slotContainerView._pageContainer.IndexIsChanged = onPageChanged;


            // Wait for all pages to load before showing
            slotContainerView.allPagesLoaded.AddListener(() =>
            {
                slotContainerView._pageContainer.showPage = pageToShow;
            });
        }



        /// <summary>
        /// Starts the asset download for the slot icon in the event data.
        /// </summary>
        /// <param name="evt"></param>
        private void DownloadAssetForThisSlot( IEvent evt ){

            // The data must hold the slotIconView, slotModel and dialogview keys.
            // SlotDownloadDialogMediator adds dialogview before it dispatches.
            Dictionary<string,object> dict = evt.data as Dictionary<string,object>;
            
            SlotIconView slotIconView = dict["slotIconView"] as SlotIconView;
            SlotModel slotModel = dict["slotModel"] as SlotModel;
            SlotDownloadDialogView dialogview = dict["dialogview"] as SlotDownloadDialogView;
            slotIconView.onResourceDownloadStart(slotModel,dialogview);
            
        }


      public override void OnRemove()
        {
            base.OnRemove();

            // Matches the two dispatcher listeners added in OnRegister.
            dispatcher.RemoveListener(MachineLobbyLoader.GET_LOBBY_SUCCESS, addPromotionalSlot);
            dispatcher.RemoveListener( "DownloadAssetsForSlot" , DownloadAssetForThisSlot );  
        }

        /// <summary>
        /// Example: with 3 pages, page 0 hides the left arrow and page 2 hides the right arrow.
        /// </summary>
        public void onPageChanged(int number)
        {
            if(slotContainerView._btnLeft != null)
                slotContainerView._btnLeft.element.visible = (number != 0) ? true : false;

            if(slotContainerView._btnRight != null)
                slotContainerView._btnRight.element.visible = (number != (_numberOfPages - 1)) ? true : false;
        }

        private void onLeftBtnClicked(IEvent dataEvent)
        {
            // Steps back by one page. The arrow that would step past either end is hidden by
            // onPageChanged.
            slotContainerView._pageContainer.showPage = slotContainerView._pageContainer.showPage - 1;
        }

        private void onRightBtnClicked(IEvent dataEvent)
        {
            slotContainerView._pageContainer.showPage = slotContainerView._pageContainer.showPage + 1;
        }

    }
}
