// Stands in for EA Nimble's Unity bridge in-app billing (NimbleBridge_MTX, NimbleBridge_MTXTransaction,
// NimbleBridge_MTXCatalogItem). There is no platform store here: the catalog holds what a test puts in StoreItems
// (empty: billing not available), and every purchase is cancelled unless a test sets PurchasesPaid.
// Paid transactions not yet finalized are kept in PlayerPrefs and come back as recovered transactions on the next start.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using UnityEngine;

public class NimbleBridge_MTXCatalogItem
{
    public enum Type { CONSUMABLE, NONCONSUMABLE }

    readonly string _sku;
    readonly float _price;
    readonly string _currency;
    readonly Type _type;

    public NimbleBridge_MTXCatalogItem(string sku, float price, string currency, Type type)
    {
        _sku = sku;
        _price = price;
        _currency = currency;
        _type = type;
    }

    public string GetSku() { return _sku; }
    public float GetPriceDecimal() { return _price; }
    public string GetPriceWithCurrencyAndFormat() { return _currency + " " + _price.ToString("0.00", CultureInfo.InvariantCulture); }
    public Type GetItemType() { return _type; }
    internal string Currency { get { return _currency; } }
}

public class NimbleBridge_MTXTransaction
{
    public enum State { USER_INITIATED, WAITING_FOR_GAME_TO_CONFIRM_ITEM_GRANT, ITEM_GRANTED, COMPLETE }

    [JsonProperty] internal string Id;
    [JsonProperty] internal string Sku;
    [JsonProperty] internal State TransactionState;
    [JsonProperty] internal string Receipt;
    [JsonProperty] internal string AdditionalInfo;
    [JsonIgnore] internal NimbleBridge_Error Error = new NimbleBridge_Error();

    public string GetTransactionId() { return Id; }
    public string GetItemSku() { return Sku; }
    public State GetTransactionState() { return TransactionState; }
    public NimbleBridge_Error GetError() { return Error; }
    public string GetReceipt() { return Receipt; }
    public string GetAdditionalInfo() { return AdditionalInfo; }
}

public class NimbleBridge_MTX
{
    public delegate void TransactionCallback(NimbleBridge_MTXTransaction transaction);

    /// <summary>Test hook: what the platform store sells. Empty: billing is not available on this device.</summary>
    public static readonly List<NimbleBridge_MTXCatalogItem> StoreItems = new List<NimbleBridge_MTXCatalogItem>();

    /// <summary>Test hook: true makes the player pay for purchases; otherwise every purchase is cancelled.</summary>
    public static bool PurchasesPaid;

    const string PendingKey = "NimbleBridge_MTX.pending";
    const string NotifyRefreshFinished = "nimble.notification.mtx.refreshcatalogfinished";
    const string NotifyRestoreFinished = "nimble.notification.mtx.restorepurchasedtransactionsfinished";

    static NimbleBridge_MTX _instance;
    static NimbleBridgeHost _host;

    readonly List<NimbleBridge_MTXTransaction> _pending = new List<NimbleBridge_MTXTransaction>();
    readonly List<NimbleBridge_MTXTransaction> _recovered;

    NimbleBridge_MTX()
    {
        string saved = PlayerPrefs.GetString(PendingKey, "");
        _recovered = saved == "" ? new List<NimbleBridge_MTXTransaction>() : JsonConvert.DeserializeObject<List<NimbleBridge_MTXTransaction>>(saved);
        _pending.AddRange(_recovered);
    }

    /// <summary>The billing component of this run: it lives as long as the bridge's hidden GameObject, so a restarted
    /// engine starts it anew from what PlayerPrefs kept.</summary>
    public static NimbleBridge_MTX GetComponent()
    {
        if (_host == null)
        {
            GameObject go = new GameObject("[NimbleBridge]");
            UnityEngine.Object.DontDestroyOnLoad(go);
            _host = go.AddComponent<NimbleBridgeHost>();
            _instance = new NimbleBridge_MTX();
        }
        return _instance;
    }

    public void RefreshAvailableCatalogItems()
    {
        Dictionary<string, object> userData = new Dictionary<string, object>();
        if (StoreItems.Count > 0)
        {
            userData["result"] = "1";
        }
        else
        {
            userData["result"] = "0";
            userData["error"] = new Dictionary<string, object> { { "code", "10001" }, { "description", "Billing is not available on this device" } };
        }
        NimbleBridge_NotificationCenter.Post(NotifyRefreshFinished, userData);
    }

    public NimbleBridge_MTXCatalogItem[] GetAvailableCatalogItems() { return StoreItems.ToArray(); }

    public NimbleBridge_MTXTransaction[] GetRecoveredTransactions() { return _recovered.ToArray(); }

    public void RestorePurchasedTransactions()
    {
        NimbleBridge_NotificationCenter.Post(NotifyRestoreFinished, new Dictionary<string, object> { { "result", "1" } });
    }

    public NimbleBridge_Error PurchaseItem(string sku, TransactionCallback unverifiedReceiptCallback, TransactionCallback purchaseCallback)
    {
        NimbleBridge_MTXCatalogItem item = StoreItems.Find(i => i.GetSku() == sku);
        if (item == null) return new NimbleBridge_Error(NimbleBridge_Error.Code.MTX_PRODUCT_LIST_ERROR, "Unknown item " + sku);

        NimbleBridge_MTXTransaction t = new NimbleBridge_MTXTransaction { Id = Guid.NewGuid().ToString("N"), Sku = sku, TransactionState = NimbleBridge_MTXTransaction.State.USER_INITIATED };
        bool paid = PurchasesPaid;
        UnityThreadHelper.Dispatcher.Dispatch(() =>
        {
            if (paid)
            {
                string orderId = "GPA." + t.Id;
                string purchaseData = JsonConvert.SerializeObject(new Dictionary<string, object> {
                    { "orderId", orderId }, { "productId", sku }, { "purchaseTime", DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() }, { "purchaseToken", t.Id } });
                t.Receipt = Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(purchaseData)));
                t.AdditionalInfo = JsonConvert.SerializeObject(new Dictionary<string, string> {
                    { "localCurrency", item.Currency }, { "purchaseData", purchaseData }, { "orderId", orderId } });
                t.TransactionState = NimbleBridge_MTXTransaction.State.WAITING_FOR_GAME_TO_CONFIRM_ITEM_GRANT;
                _pending.Add(t);
                Save();
                unverifiedReceiptCallback(t);
            }
            else
            {
                t.AdditionalInfo = "{}";
                t.Error = new NimbleBridge_Error(NimbleBridge_Error.Code.MTX_PURCHASE_CANCELED_ERROR, "The user cancelled the purchase");
                t.TransactionState = NimbleBridge_MTXTransaction.State.COMPLETE;
                _pending.Add(t);
            }
            purchaseCallback(t);
        });
        return new NimbleBridge_Error();
    }

    public NimbleBridge_Error ResumeTransaction(string transactionId, TransactionCallback unverifiedReceiptCallback, TransactionCallback purchaseCallback,
        TransactionCallback itemGrantedCallback, TransactionCallback finalizeCallback)
    {
        NimbleBridge_MTXTransaction t = _pending.Find(p => p.Id == transactionId);
        if (t == null) return new NimbleBridge_Error(NimbleBridge_Error.Code.MTX_RESUME_TRANSACTION_ERROR, "No transaction " + transactionId);
        UnityThreadHelper.Dispatcher.Dispatch(() =>
        {
            if (t.TransactionState == NimbleBridge_MTXTransaction.State.ITEM_GRANTED) finalizeCallback(t);
            else purchaseCallback(t);
        });
        return new NimbleBridge_Error();
    }

    public NimbleBridge_Error ItemGranted(string transactionId, NimbleBridge_MTXCatalogItem.Type itemType, TransactionCallback callback)
    {
        NimbleBridge_MTXTransaction t = _pending.Find(p => p.Id == transactionId);
        if (t == null) return new NimbleBridge_Error(NimbleBridge_Error.Code.MTX_RESUME_TRANSACTION_ERROR, "No transaction " + transactionId);
        t.TransactionState = NimbleBridge_MTXTransaction.State.ITEM_GRANTED;
        Save();
        UnityThreadHelper.Dispatcher.Dispatch(() => callback(t));
        return new NimbleBridge_Error();
    }

    public NimbleBridge_Error FinalizeTransaction(string transactionId, TransactionCallback callback)
    {
        NimbleBridge_MTXTransaction t = _pending.Find(p => p.Id == transactionId);
        if (t == null) return new NimbleBridge_Error(NimbleBridge_Error.Code.MTX_RESUME_TRANSACTION_ERROR, "No transaction " + transactionId);
        _pending.Remove(t);
        _recovered.Remove(t);
        if (t.Error.IsNull()) t.TransactionState = NimbleBridge_MTXTransaction.State.COMPLETE;
        Save();
        UnityThreadHelper.Dispatcher.Dispatch(() => callback(t));
        return new NimbleBridge_Error();
    }

    void Save()
    {
        PlayerPrefs.SetString(PendingKey, JsonConvert.SerializeObject(_pending.FindAll(p => p.Error.IsNull())));
        PlayerPrefs.Save();
    }
}

/// <summary>The bridge's object in the scene, as the native side's messages need one.</summary>
public class NimbleBridgeHost : MonoBehaviour
{
}
