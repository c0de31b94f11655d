/*
 * Turns a finalized transaction into form data and stores it in PendingReceiptsModel under its
 * transaction id. Execute reads the transaction from the event key "Transaction", finds its
 * catalog product by SKU and sets it as _mtxService.purchasedProduct. GetFormFormat then builds
 * the fields from the transaction, product, build config and purchase start time. Because
 * GetFormFormat reads the product's cost and id and the transaction's additional info, both must
 * be present.
 */
using System;
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using Slingshot.Core;
using Newtonsoft.Json;

//used when a purchase completes and the receipt needs to be stored for offline processing
namespace Slingshot.Game
{
	public class SerializeMTXReceiptCommand : EventCommand
	{
		[Inject]
		public BuildConfigModel _buildConfigModel { get; set; }

		[Inject]
		public PendingReceiptsModel _pendingReceiptsModel { get; set; }

		[Inject]
		public MTXService _mtxService{ get; set;}

		public SerializeMTXReceiptCommand ()
		{
		}

		public override void Execute ()
		{
			if (_mtxService != null) {
				StoreProductImpl product = null;
				Dictionary<string, object> dataDict = evt.data as Dictionary<string, object>;
				NimbleBridge_MTXTransaction transaction = dataDict ["Transaction"] as NimbleBridge_MTXTransaction;

				if (transaction != null && !string.IsNullOrEmpty(transaction.GetItemSku())) {
					product = _mtxService.findPurchaseItemInCatalog(transaction.GetItemSku());
					if (product != null) {
						_mtxService.purchasedProduct = product;
					}
				}

				if (product == null) {
					Lanmefen.Logging.Logger.LogError (Lanmefen.Logging.LogGroups.MTX, "MTXDebug: SerializeMTX Purchase product is null.");
				}

				string formData = GetFormFormat(transaction, product);
				// SaveReceiptToFile ignores an invoice id that is already stored, so a repeated
				// finalize does not duplicate the receipt.
				_pendingReceiptsModel.SaveReceiptToFile (transaction.GetTransactionId (), formData);
			}
		}

		/// <summary>
		/// Builds key=value pairs joined by &amp; without encoding the values, e.g.
		/// receipt=...&amp;platform=...&amp;orderId=abc. The purchase text joins the localized
		/// reward amount and the localized currency name, such as a reward of 500 with currency
		/// COINS giving the localized 500, a space and the localized text for coins.
		/// </summary>
		private string GetFormFormat(NimbleBridge_MTXTransaction transaction, StoreProductImpl product)
		{
			string formData = string.Empty;
			string receiptString = string.Empty;

			string reward = TextLocalizer.current.getTextForNumber (product.cost.rewardAmount);
			string currency = TextLocalizer.current.getText (product.cost.rewardCurrency.ToLower ());
			string purchaseText = reward + " " + currency;

			string purchaseType = "GOODS";

			string price = product.cost.priceAmount.ToString();
			string devicePlatform = RestServiceCommand.getDevicePlatform ();
			string additionalTransactionInfo = transaction.GetAdditionalInfo ();

			// Additional info must be a JSON object of string values; localCurrency and orderId
			// are optional and default to empty.
			Dictionary<string, string> transactionInfo = JsonConvert.DeserializeObject<Dictionary<string, string>> (additionalTransactionInfo);
			string localCurrency = string.Empty;
			if( transactionInfo.ContainsKey("localCurrency") )
			{
				localCurrency = transactionInfo ["localCurrency"];
			}

			string orderId = string.Empty;
			// When isKindle is set, the receipt JSON holds the amazonUid entry as userId and the
			// transaction receipt as purchaseToken. Otherwise the purchaseData entry is UTF-8
			// encoded to Base64 as receipt and the transaction receipt becomes receiptSignature.
			// The entry each branch reads must exist.
			if (BuildGlobalProperties.isKindle)
			{
				Dictionary<string, string> kindleReceipt = new Dictionary<string, string>();
				kindleReceipt["userId"] = transactionInfo["amazonUid"];
				kindleReceipt["purchaseToken"] = transaction.GetReceipt();
				receiptString = JsonConvert.SerializeObject(kindleReceipt);
			}
		    else
		    {
				byte[] encBytes = System.Text.Encoding.UTF8.GetBytes(transactionInfo["purchaseData"]);
				string encCoded = System.Convert.ToBase64String(encBytes);
				Dictionary<string, string> receiptData = new Dictionary<string, string>();
				receiptData["receipt"] = encCoded;
				receiptData["receiptSignature"] = transaction.GetReceipt();
				receiptString = JsonConvert.SerializeObject(receiptData);
			}

			if (transactionInfo.ContainsKey("orderId"))
			{
				orderId = transactionInfo["orderId"];
			}

			formData += "receipt=" + receiptString + "&";
			formData += "platform=" + devicePlatform + "&";
			formData += "device_region=" + _buildConfigModel.devicePlatformRegion + "&";
			formData += "currency_code=" + localCurrency + "&";
			formData += "amount=" + price + "&";
			formData += "purchase_type=" + purchaseType + "&";
			formData += "product_id=" + transaction.GetItemSku() + "&";
			formData += "invoice_id=" + transaction.GetTransactionId() + "&";
			// server_time is the purchase start stamp held by _mtxService, not the time of saving.
			formData += "server_time=" + _mtxService.purchaseInitiatedTimeStamp + "&";
			formData += "purchasetext=" + purchaseText + "&";
			formData += "item_id=" + product.id + "&";
			formData += "orderId=" + orderId;
			return formData;
		}
	}
}
