// Stands in for EA Nimble's Unity bridge error (NimbleBridge_Error): a code and a reason; IsNull() when there is no error.
public class NimbleBridge_Error
{
    public enum Code
    {
        NB_OK = 0,
        NB_ERROR_GBA_IDENTITY_NETWORK = 1001,
        NB_ERROR_GBA_IDENTITY_HTTP = 1002,
        NB_ERROR_GBA_IDENTITY_TIMEOUT = 1003,
        NB_ERROR_GBA_IDENTITY_CANCELLED = 1004,
        NB_ERROR_GBA_IDENTITY_PAYLOAD = 1005,
        NB_ERROR_GBA_IDENTITY_UNAVAILABLE = 1006,
        NB_ERROR_GBA_IDENTITY_DISABLED = 1007,
        NB_ERROR_GBA_REGISTRATION_NETWORK = 1008,
        NB_ERROR_GBA_REGISTRATION_PAYLOAD = 1009,
        MTX_PRODUCT_LIST_ERROR = 20001,
        MTX_PRODUCT_LIST_EMPTY_ERROR = 20002,
        MTX_PURCHASE_CANCELED_ERROR = 20003,
        MTX_RECEIPT_GET_LOCAL_ERROR = 20004,
        MTX_VERIFY_TRANS_RESUMABLE_PUR_ERROR = 20005,
        MTX_RESUME_TRANSACTION_ERROR = 20006,
    }

    readonly Code _code;
    readonly string _reason;

    /// <summary>No error.</summary>
    public NimbleBridge_Error() : this(Code.NB_OK, null) { }

    public NimbleBridge_Error(Code code, string reason)
    {
        _code = code;
        _reason = reason;
    }

    public bool IsNull() { return _code == Code.NB_OK; }
    public Code GetCode() { return _code; }
    public string GetReason() { return _reason; }
}
