/*
 * Opens a direct-purchase popup for a product named in the event data. Execute first makes sure
 * the store catalog is loaded, waiting once on catalogReady if getProductCatalog returns null.
 * onProductCatalogReady then reads productId and the optional text fields from the event, looks
 * the product up in the cached catalog, and opens the popup behind the current dialogs.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Game;
using Lanmefen.Logging;

namespace Slingshot.Game
{
	public class DirectPurchaseCommand: EventCommand
	{
		[Inject] public MainViewManager mainViewManager { get; set; }
		[Inject] public MTXService mtxService { get; set; }

		/// <summary>
		/// Filled from the catalog in Execute. findDirectPurchaseItem scans it, so it has to be set
		/// before onProductCatalogReady runs.
		/// </summary>
		private List<StoreProductImpl> _listOfStoreItems;

		public override void Execute()
		{
			_listOfStoreItems = mtxService.getProductCatalog();
			if (_listOfStoreItems == null)
			{
				mtxService.catalogReady.AddOnce(delegate () 
				{
					_listOfStoreItems = mtxService.getProductCatalog();
					onProductCatalogReady();
				});
			}
			else
			{
				onProductCatalogReady();
			}
		}


		/// <summary>
		/// Linear scan by exact id, and the first match wins. When nothing matches it logs an error
		/// and returns null, and that null is passed on to the popup's init as it is.
		/// </summary>
		private StoreProductImpl findDirectPurchaseItem(string productId)
		{
			foreach (StoreProductImpl item in _listOfStoreItems)
			{
				if(item.id.Equals(productId))
				{
					return item;
				}
			}
			Logger.LogError(LogGroups.MTX, "Direct Purchase item not found in store catalog.");
			return null;
		}

		private void onProductCatalogReady()
		{
			// evt.data must be a Dictionary<string, string>. Any other type, or null, becomes null
			// here and the command stops after logging.
			Dictionary<string, string> directPurchaseEvtData = evt.data as Dictionary<string, string>;
			if(directPurchaseEvtData == null)
			{
				Logger.LogError(LogGroups.MTX, "Cannot initiate direct purchase without passing Product Id to the DirectPurchaseCommand.");
				return;
			}
			
			string productId = directPurchaseEvtData.ContainsKey("productId") ? directPurchaseEvtData["productId"] : null;
			if(productId == null)
			{
				Logger.LogError(LogGroups.MTX, "Data passed to DirectPurchaseCommand is of the wrong format, requries Dictionary with key value productId");
				return;
			}

			// These keys are optional; a missing one gives null instead of throwing.
			string title = directPurchaseEvtData.ContainsKey("title") ? directPurchaseEvtData["title"] : null;
			string description = directPurchaseEvtData.ContainsKey("description") ? directPurchaseEvtData["description"] : null;	
			string promotion = directPurchaseEvtData.ContainsKey("promotion") ? directPurchaseEvtData["promotion"] : null;
			string saleEndTime = directPurchaseEvtData.ContainsKey("saleEndTime") ? directPurchaseEvtData["saleEndTime"] : null;

			DirectPurchasePopupView directPurchasePopup = DisplayElementUtils.createView<DirectPurchasePopupView>("DirectPurchasePopupView");
			directPurchasePopup.init(findDirectPurchaseItem(productId), title, description, promotion, saleEndTime);
			mainViewManager.dialogManager.openDialogInBack(directPurchasePopup);
		}
	}
}
