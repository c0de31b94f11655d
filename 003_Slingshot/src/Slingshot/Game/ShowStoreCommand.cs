/*
 * Opens the store on a requested tab. Execute reads "tab" from the event data, falling back to
 * coins, and defers the work until the store view is initialized. The deferred step selects the
 * tab, switching from an empty inventory to boosters, then refreshes the catalog items,
 * re-initializes the view, opens it as a dialog and plays its intro.
 */
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Assets;
using UnityEngine;
using Slingshot.Social;
using Slingshot;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
    class ShowStoreCommand : strange.extensions.command.impl.EventCommand
	{
		[Inject]
		public MainViewManager _mainViewManager { get; set; }
		[Inject]
        public BoostersModel _boosterModel { get; set; }
        [Inject]
        public StoreModel _model { get; set; }
        [Inject]
        public StoreView _storeView { get; set; }
		
		private string evtType = string.Empty;

		public override void Execute()
		{
			if (_storeView == null)
			{
			    return;
			}
            // Null data would throw at TryGetValue below.
            Dictionary<string, object> reward = evt.data as Dictionary<string, object>;
            object tab;
            // A missing "tab" opens the coins tab, as a store link without one does.
            if (!reward.TryGetValue("tab", out tab))
            {
                tab = StoreModel.storeCategories.coins;
            }
            // The store may still be loading (a deep link right after start): its inventory view exists once it is initialized.
            _storeView.callWhenInitialized(selectTabAndOpenStore, tab);
        }

        private void selectTabAndOpenStore(params object[] args)
        {
			// The value is unboxed to int and then cast to the enum. This accepts a boxed int or a
			// boxed int-based enum such as the coins default; other types throw
			// InvalidCastException.
			_model.selectedTab = (StoreModel.storeCategories) (int) args[0];

            // An empty inventory tab is replaced by boosters.
            if (_model.selectedTab == StoreModel.storeCategories.inventory && _storeView.inventoryView.isInventoryEmpty)
            {
                _model.selectedTab = StoreModel.storeCategories.boosters;
            }
            
            reInitializeAndOpenStore();
        }

        /// <summary>
        /// The catalog refresh and generalInit run on every open, not only the first, and happen
        /// before the dialog opens and the intro plays.
        /// </summary>
        private void reInitializeAndOpenStore()
		{
			var mtx = NimbleBridge_MTX.GetComponent();
			mtx.RefreshAvailableCatalogItems();
			_storeView.generalInit();
			_mainViewManager.dialogManager.openDialog(_storeView, false, 0.85f);
			_storeView.playIntro();
		}
	}
}
