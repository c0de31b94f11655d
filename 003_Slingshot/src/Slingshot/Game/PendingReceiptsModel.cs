/*
 * Keeps the receipts of purchases awaiting submission as a map from invoice id to form data, both
 * in memory and in a file named from _tntId. initialize must run first: it builds the file path,
 * loads any saved entries and then marks the model initialized. Each add or remove rewrites the
 * whole file from the map.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Slingshot.Game
{
	public class PendingReceiptsModel : BaseModel
	{
		/// <summary>
		/// Maps invoice id to form data; null until initialize runs.
		/// </summary>
		private Dictionary<string,string> invoiceFormdataMap;
		private string purchaseSaveFileName;

		public PendingReceiptsModel ()
		{
		}

		[Inject]
		public TntId _tntId{ get; set;}

		[Inject]
		public CascadeFilePaths _filePaths { get; set;}

		public void initialize()
		{
			invoiceFormdataMap = new Dictionary<string, string> ();
			// Example: a directory of /data and an id value of 42 give /data/42_failedpurchases.
			purchaseSaveFileName = _filePaths.appDataDirectory + "/" + _tntId.value + "_failedpurchases";
			deserializePendingReceipts ();

			setInitialized ();
		}

		public bool hasPurchasesOnDisk()
		{
			return invoiceFormdataMap.Count > 0 ? true : false;
		}

		public int getPurchaseCountOnDisk ()
		{
			return invoiceFormdataMap.Count;
		}

		/// <summary>
		/// A duplicate invoice id is refused with a log and the stored form data is kept, so saving
		/// the same transaction twice writes nothing.
		/// </summary>
		public void SaveReceiptToFile(string invoiceId, string formData)
		{
			if (invoiceFormdataMap.ContainsKey(invoiceId)) {
				Lanmefen.Logging.Logger.LogError (Lanmefen.Logging.LogGroups.MTX, "MTXDebug: invoice already exists");
				return;
			}

			invoiceFormdataMap.Add (invoiceId, formData);

			serializePendingReceipts ();
		}

		/// <summary>
		/// Unknown ids are ignored; a removal triggers a full rewrite of the file.
		/// </summary>
		public void DeleteReceiptFromFile(string invoiceId)
		{
			if (invoiceFormdataMap == null) {
				Lanmefen.Logging.Logger.LogError (Lanmefen.Logging.LogGroups.MTX, "MTXDebug: DeleteReceiptFromFile invoiceformdatamap is null ");
			}
			if (invoiceFormdataMap.ContainsKey (invoiceId)) {
				invoiceFormdataMap.Remove (invoiceId);
				serializePendingReceipts ();
			}
		}

		public string getFormDataForInvoice(string invoiceId)
		{
			if (invoiceFormdataMap.ContainsKey (invoiceId)) {
				return invoiceFormdataMap [invoiceId];
			} else {
				return null;
			}				
		}

		public bool hasInvoiceId(string invoiceId)
		{
			return invoiceFormdataMap.ContainsKey (invoiceId);
		}

		/// <summary>
		/// Returns the value of the first entry the dictionary enumerates, or null when the map is
		/// empty; with one entry that is the only receipt.
		/// </summary>
		public string getLastPendingReceiptData()
		{
			foreach (KeyValuePair<string, string> kvp in invoiceFormdataMap) {
				return kvp.Value;
			}
			return null;
		}

		/// <summary>
		/// Flattens the map into alternating key and value strings, e.g. {a: x, b: y} becomes [a,
		/// x, b, y]. Errors are logged, not thrown.
		/// </summary>
		private void serializePendingReceipts()
		{
			using(var fileStream = FileUtils.createFileStreamForWriting(purchaseSaveFileName))
			{
				try {
					var invoiceIdAndFormDataList = new List<string> ();

					//serialize this way to get around the fact that protobuf can't
					//serialzize dictionaries
					foreach (KeyValuePair<string, string> kvp in invoiceFormdataMap) {
						invoiceIdAndFormDataList.Add (kvp.Key);
						invoiceIdAndFormDataList.Add (kvp.Value);
					}

					MSlotsProtoSerializer serializer = new MSlotsProtoSerializer();
					serializer.Serialize(fileStream, invoiceIdAndFormDataList);
				} catch (Exception e) {
					Lanmefen.Logging.Logger.LogError (Lanmefen.Logging.LogGroups.MTX, "MTXDebug: Unable to serialize failed receipts " + e.ToString ());
				}
				finally
				{
					fileStream.Close();
				}
			}
		}

		/// <summary>
		/// Reads the alternating list back two at a time and replaces the map's contents, so the
		/// list needs an even count. Exceptions are logged and not rethrown.
		/// </summary>
		private void deserializePendingReceipts()
		{
			using(var fileStream = FileUtils.createFileStreamForReading(purchaseSaveFileName))
			{
				try
				{

					var invoiceIdAndFormDataList = new List<string>();
					MSlotsProtoSerializer serializer = new MSlotsProtoSerializer();
					serializer.Deserialize(fileStream, invoiceIdAndFormDataList,typeof(List<string>));

					invoiceFormdataMap.Clear ();
					for (int x = 0; x < invoiceIdAndFormDataList.Count; x += 2) {
						invoiceFormdataMap.Add (invoiceIdAndFormDataList[x], invoiceIdAndFormDataList[x + 1]);
					}
				} catch (Exception e) {
					Lanmefen.Logging.Logger.LogError (Lanmefen.Logging.LogGroups.MTX, "MTXDebug: Unable to deserialize failed receipts " + e.ToString ());
				}
				finally
				{
					fileStream.Close();
				}
			}
		}

        //Can only call this function after we have submitted all the receipts to make sure we are no longer holding on to any stale pending receipts
        private void clearOutReceiptData()
        {
            // Copies the keys first because DeleteReceiptFromFile removes entries from the map
            // being iterated; each delete rewrites the file.
            List<string> invoiceIds = new List<string>(invoiceFormdataMap.Keys);
            foreach (string invoiceId in invoiceIds)
            {
                DeleteReceiptFromFile(invoiceId);
            }
        }
	}
}
