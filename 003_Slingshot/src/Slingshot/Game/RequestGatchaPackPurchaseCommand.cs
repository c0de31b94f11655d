/*
 * Handles the reply to a gatcha pack purchase. processResponse signals the end of the purchase
 * before branching on the status. A successful reply leads to a wallet update followed by
 * unpacking the bought pack, and a NotAcceptable reply opens the store's diamonds tab. Exception
 * goes to the network error path, and any unlisted status goes to the failure handler.
 */
using System.Collections.Generic;
using calvetra.velvet.store;
using ProtoBuf;
using Lanmefen.Logging;
using Lanmefen.Web;
using Slingshot.Core;
using Slingshot.Rest;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;

using LogGroup=Lanmefen.Logging.LogGroups;
using Logger=Lanmefen.Logging.Logger;

namespace Slingshot.Game
{
	public class RequestGatchaPackPurchaseCommand : RestServiceCommand
	{
		public const string PURCHASE_GATCHA_PACK = "PURCHASE_GATCHA_PACK";

		[Inject] public GatchaPackUnpackManager _gatchaPackUnpackManager { get; set; }	
		[Inject] public GatchaPackPurchaseService _gatchaPackPurchaseService { get; set; }
		
		public RequestGatchaPackPurchaseCommand () 
		{
		}	

		protected override void populate() 
		{
			base.populate();
			populateRequestDataWithProtobufAcceptHeader();
		}
		
		protected override void onSuccessHandler(IEvent result) 
		{
			base.onSuccessHandler(result);

			RequestData rd = result.data as RequestData;
			
			RewardList rewardList = rd.parsedResponse as RewardList;
			
			// Unpacking starts only when the reply carries an invoice id, which is passed along
			// with the item id to the unpack manager.
			if(rewardList != null && rewardList.invoiceIdSpecified && rewardList != null)
			{
				_gatchaPackPurchaseService.updateWallet();
				//start the gatch unpack
				_gatchaPackUnpackManager.unpackGatchPack(rewardList.itemId, rewardList.invoiceId, false);
				
			}
		}
		
		protected override void processResponse(IEvent result) 
		{
			// Dispatched before the switch, so listeners hear that the purchase ended whatever
			// status follows.
			_gatchaPackPurchaseService.purchaseEnded.Dispatch();
			switch(httpResponseCode(result))
			{
			case StatusCodes.OK : 
			case StatusCodes.Accepted :
				onSuccessHandler(result);
				break;
			case StatusCodes.Exception : 
				processNetworkError(result);
				break;
			case StatusCodes.BadRequest : 
				onItemNotFound(result);
				break;
			// NotAcceptable is treated as too small a balance, so the store opens on the diamonds
			// tab.
			case StatusCodes.NotAcceptable :
				onNotEnoughBalance(result);
				break;
			default :
				onFailureHandler(result);
				break;
			}
		}
		
		protected override void onFailureHandler(IEvent error) 
		{
			base.onFailureHandler(error);
		}		

		private void onItemNotFound(IEvent response)
		{
			if(response != null)
			{
			}
		}

		private void onNotEnoughBalance(IEvent response) 
		{
			dispatcher.Dispatch("StoreEvents_showStore", new DataEvent("StoreEvents_showStore",false,new Dictionary<string,object> {
				{"tab",StoreModel.storeCategories.diamonds }
			}));
		}
	}
}
