/*
 * Handles the event that carries a recovered transaction under "transaction". It looks up the
 * matching store product by SKU, records it as _mtxService.purchasedProduct, sends an analytics
 * event and calls onPurchaseStart, and only then asks NimbleManager to resume the transaction. If
 * the SKU is not in the catalog, onPurchaseItemNotFound runs and nothing is resumed.
 */
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using Slingshot.Core;

namespace Slingshot.Game
{
	public class ResumePendingTransactionCommand : EventCommand
	{
		[Inject]
		public MTXService _mtxService{ get; set;}

		[Inject]
		public AnalyticsService _analyticsService{ get; set;}

		public ResumePendingTransactionCommand ()
		{
		}

		public override void Execute ()
		{
			if (_mtxService != null) {
				// evt.data must be a dictionary holding the "transaction" key, as built by
				// checkAndRecoverPendingTransactions.
				Dictionary<string, object> dataDict = evt.data as Dictionary<string, object>;
				NimbleBridge_MTXTransaction pendingTransaction = dataDict ["transaction"] as NimbleBridge_MTXTransaction;
				StoreProductImpl productForPurchase = null;
				
				if( pendingTransaction != null )
				{
					productForPurchase = _mtxService.findPurchaseItemInCatalog(pendingTransaction.GetItemSku());
					
					if( productForPurchase == null )
					{
						_mtxService.onPurchaseItemNotFound();
						return;
					}
					
					_mtxService.purchasedProduct = productForPurchase;

					sendPendingPurchaseAnalytics(pendingTransaction);

					_mtxService.onPurchaseStart(productForPurchase, null);

					NimbleManager.GetInstance().resumePendingTransaction(pendingTransaction);
				}
			}
		}

		/// <summary>
		/// Reports the id, SKU and state of the pending transaction, with level, coins and diamonds
		/// passed as the automatic parameter names.
		/// </summary>
		private void sendPendingPurchaseAnalytics(NimbleBridge_MTXTransaction transaction)
		{
			List<AnalyticsData> eventParameters = new List<AnalyticsData>();
			eventParameters.Add(new AnalyticsData(transaction.GetTransactionId(), "pending_transaction_id"));
			eventParameters.Add(new AnalyticsData(transaction.GetItemSku(), "pending_transaction_sku"));
			eventParameters.Add(new AnalyticsData(transaction.GetTransactionState().ToString(), "pending_transaction_status"));
			_analyticsService.submitEventWithAutoParameters("pending_purchase_tracking_event",
				new List<string>{"level", "coins", "diamonds"}, eventParameters);

		}
	}
}
