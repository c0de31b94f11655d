/*
 * Sends one stored receipt through the RestServiceCommand request pipeline. populate takes form
 * data from PendingReceiptsModel, places it as Payload_Form unless that is already set, reports an
 * analytics event from it and adds the protobuf accept header. Nothing here removes the receipt
 * from the model.
 */
using System;
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using Slingshot.Core;

namespace Slingshot.Game
{
	public class SubmitPendingReceiptCommand : RestServiceCommand
	{
		[Inject]
		public BuildConfigModel _buildConfigModel { get; set; }

		[Inject]
		public PendingReceiptsModel _pendingReceiptsModel { get; set; }

		[Inject]
		public AnalyticsService _analyticsService{ get; set;}

		public SubmitPendingReceiptCommand ()
		{
		}

		protected override void populate ()
		{
			base.populate ();
			
			string formData = _pendingReceiptsModel.getLastPendingReceiptData ();

			// An existing Payload_Form is kept and no analytics event is sent; with no stored
			// receipt the request carries no form payload.
			if (!_requestData.ContainsKey("Payload_Form") && formData != null)
			{
				_requestData ["Payload_Form"] = formData;
				sendPurchaseAnalyticsFromFormData(formData);
			}

			populateRequestDataWithProtobufAcceptHeader();
		}

		//just needed to take care of the use case when we resume after losing our pending purchase
		private void sendPurchaseAnalyticsFromFormData(string formData)
		{	
			if (formData == null)
			{
				return;
			}
			
			// Splitting on both = and & gives alternating names and values, e.g.
			// "invoice_id=T1&product_id=S2" becomes [invoice_id, T1, product_id, S2], so each
			// value follows its name at i + 1. A name that is absent leaves its field empty.
			char[] delimiters = new char[] { '=', '&' };
			string[] splitString = formData.Split(delimiters);

			string transactionId = string.Empty;
			string sku = string.Empty;

			for (int i = 0; i < splitString.Length; ++i)
			{
				switch (splitString[i])
				{
					case "invoice_id":
						transactionId = splitString[i + 1];
						break;

					case "product_id":
						sku = splitString[i + 1];
						break;

					default:
						break;
				}
			}

			List<AnalyticsData> eventParameters = new List<AnalyticsData>();
			eventParameters.Add(new AnalyticsData(transactionId, "pending_transaction_id"));
			eventParameters.Add(new AnalyticsData(sku, "pending_transaction_sku"));
			_analyticsService.submitEventWithAutoParameters("offline_purchase_tracking_event",
				new List<string>{"level", "coins", "diamonds"}, eventParameters);
		}
	}
}
