using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Rest;
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;

namespace Slingshot.Game
{
    internal class BoosterPacksInventoryView : Slingshot.Display.View
    {       
        public const string INVENTORY_REFRESHED = "Inventory_Refreshed";
        private const string STORE_PACK = "store";
        private const string SWIPER_INVENTORY = "SwiperInventory";

		public BoosterPacksInventoryView()
		{
		}

        [Asset(manual="true")]
        public override DisplayElement element
        {
            get { return _element; }
            set { _element = value; }
        }

        [Asset(name="anchorInventory_new", parent="element")]
        public BoostersGridView inventoryItemsList { get; set; }

        [Asset(name="txtEmptyInventory", parent="element")]
        public TextView inventoryEmptyText { get; set; }

        [Inject]
        public PlayerStatsModel _playerStats { get; set; }

        [Inject]
        public BasePlayerModel _basePlayerModel { get; set; }

        protected override void onInitialize()
        {
            inventoryItemsList.init();
            inventoryItemsList.element.width = element.width;
            inventoryItemsList.element.height = element.height;
        }

        /// <summary>
        /// True only when boosters are available to the player, none are unused and none is active.
        /// </summary>
        public bool isInventoryEmpty
        {
            get
            {
                // The accessibility check comes first, so this is false for a player who is not
                // eligible.
                return isInventoryAccessible && (!_basePlayerModel.hasUnusedBoosters && string.IsNullOrEmpty(_playerStats.activeBoosterId));
            }
        }

        public bool isInventoryAccessible
        {
            get{return _playerStats.isEligibleForBoosters;}
        }

        /// <summary>
        /// Rebuilds the list, or shows the empty notice, and either way leads to
        /// INVENTORY_REFRESHED: the grid raises it after its last entry initializes, and
        /// showEmptyInventory raises it directly.
        /// </summary>
        public void refreshInventoryView()
        {
            // Ineligible players keep whatever is already shown; nothing is cleared.
            if (!isInventoryAccessible) 
                return;
            
            if (isInventoryEmpty)
                showEmptyInventory();
            else
            {
                hideEmptyInventory();
                inventoryItemsList.refreshInventoryList();
            }
        }

        public void resetInventoryView()
        {
            inventoryItemsList.removeAllEntries();
            hideEmptyInventory();
        }

        private void showEmptyInventory() 
        {
            // The grid raises INVENTORY_REFRESHED only when an added entry initializes, so an
            // empty list must raise the event here itself.
            resetInventoryView();
            triggerEvent(INVENTORY_REFRESHED);
            inventoryEmptyText.show();
        }

        private void hideEmptyInventory() 
        {
            inventoryEmptyText.hide();
        }
    }
}
