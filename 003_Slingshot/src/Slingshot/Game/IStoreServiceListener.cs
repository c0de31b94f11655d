/*
 * Callbacks for store outcomes: construction, initialization, billing unavailable, catalog success
 * or failure, and purchase success, cancel, failure or end. Purchase success carries the order id,
 * product id and JSON receipt.
 */
using System;
namespace Slingshot.Game
{
	interface IStoreServiceListener
	{
		void storeServiceConstructedResponse();
		void storeServiceInitializedResponse();
		void billingServiceUnavailableResponse();
		void storeCatalogResponse (Object deviceProductMapping);
		void storeCatalogFailedResponse(String errorMsg);
		void purchaseSuccessfulResponse(String orderId, String productId, String jsonReceipt);
		void purchaseCanceledResponse();
		void purchaseFailedResponse(String errorMsg);
		void purchaseEndResponse();
	}
}
