/*
 * Wraps the Nimble bridge's purchase API as a single scene object that other code reaches through
 * GetInstance. Awake keeps only the first instance, registers one listener for four notifications
 * and asks for a catalog refresh. A purchase runs PurchaseItem, then OnPurchaseComplete, which
 * either grants the item through GrantItem and OnItemGranted or goes straight to
 * finalizeTransaction. The callback chain ends in OnFinalize, which dispatches mtx_savereceiptdata
 * or mtx_purchasecancelled. Recovered transactions are announced with mtx_purchaseresume and
 * restarted through resumePendingTransaction, which reuses the same callbacks; setDispatcher must
 * run first because _dispatcher is assigned only there.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class NimbleManager : MonoBehaviour
{
    /// <summary>
    /// One listener object backs all four registrations, and Hide passes this same object to
    /// UnregisterListener, so it is kept in a field rather than a local.
    /// </summary>
    private NimbleBridge_NotificationListener m_notificationListener;
    private bool m_restoreTransactions;

	[Inject]
	public Slingshot.Game.ErrorHandlingService _errorHandlingService{get;set;}

	/// <summary>
	/// Static handle to the first NimbleManager that ran Awake; nothing in this class clears it.
	/// </summary>
	private static NimbleManager Instance = null;

    private strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher _dispatcher;

	void Awake()
	{
		// A second copy destroys its own game object, so only the first one registers listeners
		// and triggers a catalog refresh.
		if (Instance != null)
		{
			Destroy(gameObject);
		}
		else
		{
			Instance = this;

            m_notificationListener = new NimbleBridge_NotificationListener(MTXNotificationCallback);
            NimbleBridge_NotificationCenter.RegisterListener("nimble.notification.mtx.refreshcatalogfinished", m_notificationListener);
            NimbleBridge_NotificationCenter.RegisterListener("nimble.notification.mtx.restorepurchasedtransactionsfinished", m_notificationListener);
            NimbleBridge_NotificationCenter.RegisterListener("nimble.notification.mtx.transactionsrecovered", m_notificationListener);
            NimbleBridge_NotificationCenter.RegisterListener("nimble.environment.notification.startup_requests_finished", m_notificationListener);

			// The refresh is requested only when the bridge's MTX component exists; its result
			// arrives later as the refreshcatalogfinished notification handled in
			// MTXNotificationCallback.
			if (NimbleBridge_MTX.GetComponent() != null)
			{
				NimbleBridge_MTX.GetComponent().RefreshAvailableCatalogItems();
            }
		}
	}

	// Use this for initialization
	void Start ()
    {

	}

	/// <summary>
	/// Returns null until some NimbleManager has run Awake.
	/// </summary>
	public static NimbleManager GetInstance()
	{
		return Instance;
	}

	//callback for notifications from nimble
	private void MTXNotificationCallback(string name, Dictionary<string, object> userData, NimbleBridge_NotificationListener listener)
    {
		// Every branch below reads userData, so a notification without it is dropped. Each
		// notification name is matched by its own if, and only a result value of "0" is acted on;
		// the registered transactionsrecovered notification has no branch here.
		if (userData == null) {
			return;
		}

		if (name == "nimble.notification.mtx.refreshcatalogfinished") {
			// The cast requires result to be a string value. The error dictionary needs a code
			// entry to be logged at all, and description is optional, defaulting to an empty
			// message. Code 10001 gets a fixed billing message, any other parsed code is logged
			// with its description, and an unparsable code logs nothing.
			if (userData.ContainsKey("result") && (string) userData["result"] == "0") {
				Dictionary<string, object> error = userData["error"] as Dictionary<string, object>;
				if (error != null) {
					if (error.ContainsKey("code")) {
						int errorCode = 10001;
						string message = string.Empty;

						if (error.ContainsKey("description")) {
							message = error["description"].ToString();
						}

						if (int.TryParse(error["code"].ToString(), out errorCode)) {
							switch (errorCode) {
								case 10001:
									Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.MTX, "NIMBLEPRINT Billing is not available on this device.");
									break;
								default:
									Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.MTX, "NIMBLEPRINT Refresh catalog items error: " + errorCode + ", Description: " + message);
									break;
							}
						}
					}
                }
			}
		}

		// A failed restore is only logged, with the error entry turned into text by string
		// concatenation.
		if (name == "nimble.notification.mtx.restorepurchasedtransactionsfinished") {
			if (userData.ContainsKey("result") && (string) userData["result"] == "0") {
				Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.MTX, "Restore purchases error: " + userData["error"]);
			}
		}

		// A failed startup becomes a player-facing error through _errorHandlingService. The listed
		// identity and registration codes show the network error, -1202 has its own handler, and
		// any other parsed code shows the internal error. A missing error entry, a non-dictionary
		// error, a missing code or an unparsable code only logs the relaunch message.
		if (name == "nimble.environment.notification.startup_requests_finished") {
			//either success or error
			if (userData.ContainsKey("result") && (string) userData["result"] == "0") {
				if (userData.ContainsKey("error")) {
					Dictionary<string, object> error = userData["error"] as Dictionary<string, object>;
					int errorCodeId = 100;
					if (error != null && error.ContainsKey("code") && int.TryParse(error["code"].ToString(), out errorCodeId)) {
						switch (errorCodeId) {

							// A parsed OK code needs no dialog.
							case (int)NimbleBridge_Error.Code.NB_OK:
								break;
							
							case (int) NimbleBridge_Error.Code.NB_ERROR_GBA_IDENTITY_NETWORK:
							case (int) NimbleBridge_Error.Code.NB_ERROR_GBA_IDENTITY_HTTP:
							case (int) NimbleBridge_Error.Code.NB_ERROR_GBA_IDENTITY_TIMEOUT:
							case (int) NimbleBridge_Error.Code.NB_ERROR_GBA_IDENTITY_CANCELLED:
							case (int) NimbleBridge_Error.Code.NB_ERROR_GBA_IDENTITY_PAYLOAD:
							case (int) NimbleBridge_Error.Code.NB_ERROR_GBA_IDENTITY_UNAVAILABLE:
							case (int) NimbleBridge_Error.Code.NB_ERROR_GBA_IDENTITY_DISABLED:
							case (int) NimbleBridge_Error.Code.NB_ERROR_GBA_REGISTRATION_NETWORK:
							case (int) NimbleBridge_Error.Code.NB_ERROR_GBA_REGISTRATION_PAYLOAD:
								_errorHandlingService.displayNetworkError(new Slingshot.Core.DataEvent("NimbleConnectionFailed",false,null), null);
								break;

							//Date out of sync
							case -1202:
								_errorHandlingService.displayNimbleDateOutOfSyncError(null);
								break;

							default:
								_errorHandlingService.displayNimbleInternalError(null);
								break;
						}
					} else {
						Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Gameplay, "Something went wrong please relaunch the game.");
					}
				} else {
					Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Gameplay, "Something went wrong please relaunch the game.");
				}
			}
		}
	}

	/// <summary>
	/// True when the bridge reports at least one recovered transaction; a null array counts as
	/// none.
	/// </summary>
	public bool checkIfPendingTransactionsExist()
	{
		NimbleBridge_MTXTransaction[] transactions = NimbleBridge_MTX.GetComponent().GetRecoveredTransactions();

		if (transactions == null || transactions.Length == 0) {
			return false;
		} else {
			return true;
		}
	}

	/// <summary>
	/// Returns 0 when the MTX component is missing; otherwise it returns the number of recovered
	/// transactions.
	/// </summary>
	public int getPendingTransactionCount() {
		if (NimbleBridge_MTX.GetComponent () != null) {
			return NimbleBridge_MTX.GetComponent ().GetRecoveredTransactions ().Length;
		}
		return 0;
	}

	/// <summary>
	/// Only the first recovered transaction is sent out with mtx_purchaseresume, under the key
	/// "transaction" that ResumePendingTransactionCommand reads. Returns true only when an event
	/// was dispatched.
	/// </summary>
	public bool checkAndRecoverPendingTransactions()
	{
		NimbleBridge_MTXTransaction[] transactions = NimbleBridge_MTX.GetComponent().GetRecoveredTransactions();
		if( transactions == null || transactions.Length == 0 )
		{
			return false;
		}
		else
		{
			if (transactions.Length > 0)
			{ //we should only ever have one pending receipt on the nimble side
				Dictionary<string, object> eventData = new Dictionary<string, object>();
				eventData.Add("transaction",transactions.First());

                _dispatcher.Dispatch("mtx_purchaseresume",new Slingshot.Core.DataEvent("mtx_purchaseresume",false,eventData));

				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Asks the bridge to resume by transaction id with the fresh-purchase callbacks plus
	/// OnItemGranted and OnFinalize, so the outcome flows through OnPurchaseComplete and the
	/// finalize path. This method only logs a returned error, together with the transaction state.
	/// </summary>
	public void resumePendingTransaction(NimbleBridge_MTXTransaction transaction)
	{
		NimbleBridge_Error error = null;
		error = NimbleBridge_MTX.GetComponent().ResumeTransaction(transaction.GetTransactionId(),
			OnUnverifiedReceiptReceived, OnPurchaseComplete, OnItemGranted, OnFinalize);

		if (!error.IsNull())
		{
			Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.MTX, "MTXDebug: NIMBLEPRINT ResumeTransaction transaction returned error: " + error.GetReason()+ " state after ResumeTransaction: " + transaction.GetTransactionState());
			return;
		}
	}

	//After the receipt has been verified, grant the item to the user
	public void grantPendingItemForTransaction(NimbleBridge_MTXTransaction transaction)
	{
		// Goes straight to finalizeTransaction without an ItemGranted call; the result reaches
		// OnFinalize.
		finalizeTransaction(transaction);
	}

	/// <summary>
	/// Logs under a fixed custom event name and does nothing when the tracking component is
	/// missing.
	/// </summary>
	public void logEACustomEvent(Dictionary<string,string> parameters)
	{
		if(NimbleBridge_Tracking.GetComponent() != null)
		{
			NimbleBridge_Tracking.GetComponent().LogEvent("SYNERGYTRACKING::CUSTOM", parameters);
		}
	}

	/// <summary>
	/// Removing this one listener stops all four notifications, since it backs every registration.
	/// </summary>
	public void Hide()
    {
        NimbleBridge_NotificationCenter.UnregisterListener(m_notificationListener);
    }

	/// <summary>
	/// The store counts as available only when the MTX component exists and its catalog is non-null
	/// and non-empty.
	/// </summary>
	public bool isStoreAvailable()
	{
        if (NimbleBridge_MTX.GetComponent() == null)
        {
			return false;
		}

		if (NimbleBridge_MTX.GetComponent().GetAvailableCatalogItems() == null ||
            NimbleBridge_MTX.GetComponent().GetAvailableCatalogItems().Length == 0)
        {
            return false;
        }

		return true;
	}

	/// <summary>
	/// Both checks log and return before any request is made. On success the outcome arrives as the
	/// restorepurchasedtransactionsfinished notification, and m_restoreTransactions is set.
	/// </summary>
	public void RestorePurchases()
	{
        //assume we can't restore if there is no internet or there is no billing
        if (!Slingshot.Game.NetworkCheckManager.isConnected)
        {
			Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.MTX, "NIMBLEPRINT There is no internet access");
            return;
        }

        if (!isStoreAvailable())
        {
			Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.MTX, "NIMBLEPRINT Store not available");
            return;
        }

        NimbleBridge_MTX.GetComponent ().RestorePurchasedTransactions();
        m_restoreTransactions = true;
    }

    //Get a list of items that can be purchased
    public NimbleBridge_MTXCatalogItem[] GetCatalogItems()
    {
		// Returns null, not an empty array, when the store is unavailable.
		if (!isStoreAvailable())
		{
			return null;
		}

		NimbleBridge_MTXCatalogItem[] items = NimbleBridge_MTX.GetComponent().GetAvailableCatalogItems();
		return items;
	}

    /// <summary>
    /// Linear search by SKU that returns the first match or null. Unlike GetCatalogItems it does
    /// not check isStoreAvailable, so the MTX component and its catalog must be present.
    /// </summary>
    public NimbleBridge_MTXCatalogItem GetCatalogItem(string sellid)
    {
		NimbleBridge_MTXCatalogItem[] items =  NimbleBridge_MTX.GetComponent().GetAvailableCatalogItems();
		foreach ( NimbleBridge_MTXCatalogItem item in items )
		{
			if( item.GetSku() == sellid )
			{
                return item;
			}
		}
		return null;
    }

	/// <summary>
	/// Starts a purchase by SKU; the bridge reports back through OnUnverifiedReceiptReceived and
	/// OnPurchaseComplete. A returned error is only logged.
	/// </summary>
	public void PurchaseItem(NimbleBridge_MTXCatalogItem item)
	{
		if (item == null)
		{
            Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.MTX, "NIMBLEPRINT PurchaseItem : ERROR item == null");
			return;
		}

        NimbleBridge_Error error = NimbleBridge_MTX.GetComponent().PurchaseItem(item.GetSku(), OnUnverifiedReceiptReceived, OnPurchaseComplete);

		if (!error.IsNull())
		{
			Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.MTX, "NIMBLEPRINT Purchase item call returns error: " + error.GetReason());
		}
	}

	/// <summary>
	/// Takes no action; the purchase is handled in OnPurchaseComplete.
	/// </summary>
	void OnUnverifiedReceiptReceived(NimbleBridge_MTXTransaction transaction)
	{
	}

	/// <summary>
	/// Decides between granting and finalizing.
	/// </summary>
	void OnPurchaseComplete(NimbleBridge_MTXTransaction transaction)
	{
		// Any error is logged first, whatever branch follows.
		if (!transaction.GetError().IsNull()) {
			Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.MTX, "NIMBLEPRINT OnPurchaseComplete finished with errorcode : " + transaction.GetError().GetCode() + " decription "+ transaction.GetError().GetReason() + " status is: " + transaction.GetTransactionState() );
		}

		// The grant path is taken when the transaction waits for the game to confirm the grant, or
		// when the error is the local receipt code or the resumable-verify code. It returns here,
		// and finalization happens later through GrantItem. Every other case logs the errors it
		// knows and finalizes at once; OnFinalize then reports a cancellation unless the error is
		// empty or the resumable-verify code.
		if (transaction.GetTransactionState() == NimbleBridge_MTXTransaction.State.WAITING_FOR_GAME_TO_CONFIRM_ITEM_GRANT ||
		    transaction.GetError().GetCode() == NimbleBridge_Error.Code.MTX_RECEIPT_GET_LOCAL_ERROR ||
		    transaction.GetError().GetCode() == NimbleBridge_Error.Code.MTX_VERIFY_TRANS_RESUMABLE_PUR_ERROR) {

			GrantItem(transaction);
			return;
        }
		else if( transaction.GetError().GetCode() == NimbleBridge_Error.Code.MTX_PRODUCT_LIST_EMPTY_ERROR)
		{
			Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.MTX, "NIMBLEPRINT Billing is not available on this device.");
		}
		else if( transaction.GetError().GetCode() == NimbleBridge_Error.Code.MTX_PURCHASE_CANCELED_ERROR)
		{
			Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.MTX, "NIMBLEPRINT User canceled the Current Purchase.");
		}
		else if( transaction.GetError().GetCode() == NimbleBridge_Error.Code.MTX_PRODUCT_LIST_ERROR ||
				 transaction.GetError().GetCode() == NimbleBridge_Error.Code.MTX_RESUME_TRANSACTION_ERROR ) {
			Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.MTX, "NIMBLEPRINT verification error or transaction not resumable: " + transaction.GetError().GetReason());
		}

		finalizeTransaction(transaction);
	}

	/// <summary>
	/// ItemGranted needs the item type, so it is looked up in the available catalog by the
	/// transaction's SKU, and a SKU not in the catalog is reported as CONSUMABLE. If ItemGranted
	/// returns an error, the transaction is finalized here instead of through OnItemGranted.
	/// </summary>
	void GrantItem(NimbleBridge_MTXTransaction transaction)
	{
		NimbleBridge_MTXCatalogItem catalogItem = null;
		string transactionItemSku = transaction.GetItemSku();

		//find out item type for catalog item related to transaction
		foreach (NimbleBridge_MTXCatalogItem item in NimbleBridge_MTX.GetComponent().GetAvailableCatalogItems())
        {
			if (item.GetSku() == transactionItemSku)
			{
				catalogItem = item;
				break;
			}
		}

		NimbleBridge_MTXCatalogItem.Type itemType = (catalogItem == null ? NimbleBridge_MTXCatalogItem.Type.CONSUMABLE : catalogItem.GetItemType());


		NimbleBridge_Error error = NimbleBridge_MTX.GetComponent ().ItemGranted(transaction.GetTransactionId(), itemType, OnItemGranted);
		if (!error.IsNull())
		{
			Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.MTX, "NIMBLEPRINT Error making itemGranted call, " + error.GetReason());
			finalizeTransaction(transaction);
		}
	}

	/// <summary>
	/// Every grant ends in finalization, whether or not it succeeded.
	/// </summary>
	void OnItemGranted(NimbleBridge_MTXTransaction transaction)
	{
		finalizeTransaction(transaction);
	}

	/// <summary>
	/// Finalizes by transaction id; the bridge answers through OnFinalize.
	/// </summary>
	private void finalizeTransaction(NimbleBridge_MTXTransaction transaction)
	{
		NimbleBridge_MTX.GetComponent().FinalizeTransaction(transaction.GetTransactionId(),OnFinalize);
	}

	void OnFinalize(NimbleBridge_MTXTransaction transaction)
	{
		// No error, or the resumable-verify code, dispatches mtx_savereceiptdata so the receipt
		// gets stored; any other error dispatches mtx_purchasecancelled. Both events carry the
		// transaction under the key "Transaction", which SerializeMTXReceiptCommand reads.
		if (transaction.GetError().IsNull() || transaction.GetError().GetCode() == NimbleBridge_Error.Code.MTX_VERIFY_TRANS_RESUMABLE_PUR_ERROR)
		{
			Dictionary<string,object> eventData = new Dictionary<string, object>();
			eventData.Add("Transaction",transaction);

			_dispatcher.Dispatch("mtx_savereceiptdata",new Slingshot.Core.DataEvent("mtx_savereceiptdata",false,eventData));
		}
        else
        {
			Dictionary<string, object> eventData = new Dictionary<string, object>();
			eventData.Add("Transaction",transaction);

			_dispatcher.Dispatch("mtx_purchasecancelled",new Slingshot.Core.DataEvent("mtx_purchasecancelled",false,eventData));
        }
	}

	/// <summary>
	/// Must be called before any purchase or resume flow that reaches a dispatch.
	/// </summary>
	public void setDispatcher(strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher dispatcher)
	{
		_dispatcher = dispatcher;
	}

	/// <summary>
	/// Requires the tracking component to be present.
	/// </summary>
	public void TrackEvent(string type, Dictionary<string, string> parameters)
    {
        NimbleBridge_Tracking.GetComponent().LogEvent(type, parameters);
    }
}
