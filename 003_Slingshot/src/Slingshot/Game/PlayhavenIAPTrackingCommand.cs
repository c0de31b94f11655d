using System.Collections.Generic;
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using Lanmefen.Logging;

using Slingshot;
using Slingshot.Core;
using Slingshot.Save;
using Slingshot.Game;

using Upsight;

using ICommand = strange.extensions.command.api.ICommand;

namespace Slingshot.Game
{	
	class PlayhavenIAPTrackingCommand : EventCommand
	{
		private StoreProductImpl _product;
		private int _purchaseResolution;
		private string _orderID;
		private string _store;

	    [Inject]
		public PlayhavenModel _playhavenModel { get; set; }	

		public PlayhavenIAPTrackingCommand() : base()
		{
		}

		public override void Execute()
		{
            Dictionary<string, object> _playhaven_transaction = evt.data as Dictionary<string, object>;
			_product = _playhaven_transaction["product"] as StoreProductImpl; 
			string _purchaseResolution = _playhaven_transaction["purchaseResolution"] as string; 
			_orderID = string.Empty;
			if(_playhaven_transaction.ContainsKey("orderId"))
			{
				_orderID = _playhaven_transaction["orderId"] as string;
			}
			if(_playhavenModel != null)
			{
				if(_playhavenModel.inited)
				{	
					if(_product != null)
					{
						string productIdentifier = _product.platformProductId;

						
                        #if UNITY_ANDROID || UNITY_ANDROID_WINPHONE
						if(BuildGlobalProperties.isKindle)
						{
							_store = "Amazon";
						}
						else
						{
							_store = "Google";
						}
						#endif
						
						UpsightAndroidPurchaseResolution resolution = GetANDROIDPurchaseResolution(_purchaseResolution);
						double priceAmount = 0;

						priceAmount = _product.cost.priceAmount;

						Upsight.Upsight.trackInAppPurchase(productIdentifier, 1, resolution, priceAmount, _orderID, _store); // native IAP tracking should use this function
					}
				}
			}
		}

		private UpsightAndroidPurchaseResolution GetANDROIDPurchaseResolution(string purchaseResolution)
		{
			UpsightAndroidPurchaseResolution result;
			switch (purchaseResolution) 
			{
			    case "Bought":
					result = UpsightAndroidPurchaseResolution.Bought;
					break;
			    case "Cancelled":
					result = UpsightAndroidPurchaseResolution.Cancelled;
					break;
			    case "Invalid":
					result = UpsightAndroidPurchaseResolution.Invalid;
					break;
			    case "Owned":
					result = UpsightAndroidPurchaseResolution.Owned;
					break;
			    case "Error":
					result = UpsightAndroidPurchaseResolution.Error;
					break;
                default:
					result = UpsightAndroidPurchaseResolution.Unset;
                    break;
			}
			
			return result;
		}
	}
}
