/*
 * In-app store contract: initialize, request product info, request a purchase, read unconsumed
 * purchases and consume receipts, with listeners added through addStoreServiceListener.
 */
using System;
using System.Collections.Generic;
namespace Slingshot.Game
{
	interface IStoreService 
	{
		void initialize();
		void requestProductInfo(List<String> productIds); 
		void requestPurchaseProduct(String productId);
		void addStoreServiceListener (IStoreServiceListener listener);
		String getUnconsumedPurchases();
		void consumeReceiptAndPurchase( String receipt );
	}
}
