/*
 * Holds a protobuf-net message of three optional strings under tags 1 to 3 and an optional
 * unsigned 64-bit varint under tag 4. Each value lives in a nullable field whose null state means
 * absent. The getters return "" or 0 for absent values, the Specified flags expose presence, and
 * the ShouldSerialize methods read those flags to omit unset tags, while the extension object
 * keeps tags this class does not declare.
 */
namespace calvetra.cascade.proto
{

	
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnclaimedBoosterPack")]
  public class UnclaimedBoosterPack : global::ProtoBuf.IExtensible
  {
    
    private string _platformId;
    private string _itemId;
    private string _invoiceId;
    private ulong? _purchasedTime;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"platformId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string platformId
    {
      get { return _platformId ?? ""; }
      set { _platformId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool platformIdSpecified
    {
      get { return _platformId != null; }
      set { if (value == (_platformId == null)) _platformId = value ? platformId : (string)null; }
    }
    private bool ShouldSerializeplatformId() { return platformIdSpecified; }
    private void ResetplatformId() { platformIdSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string itemId
    {
      get { return _itemId ?? ""; }
      // Assigning null here, unlike assigning "", clears the field, after which itemIdSpecified is
      // false and tag 2 is omitted.
      set { _itemId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool itemIdSpecified
    {
      get { return _itemId != null; }
      set { if (value == (_itemId == null)) _itemId = value ? itemId : (string)null; }
    }
    private bool ShouldSerializeitemId() { return itemIdSpecified; }
    private void ResetitemId() { itemIdSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"invoiceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string invoiceId
    {
      get { return _invoiceId ?? ""; }
      set { _invoiceId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool invoiceIdSpecified
    {
      get { return _invoiceId != null; }
      // Example: with invoiceId absent, invoiceIdSpecified = true stores "" and tag 3 is written
      // empty; a later invoiceIdSpecified = false sets it back to null; setting true again while
      // present changes nothing.
      set { if (value == (_invoiceId == null)) _invoiceId = value ? invoiceId : (string)null; }
    }
    private bool ShouldSerializeinvoiceId() { return invoiceIdSpecified; }
    private void ResetinvoiceId() { invoiceIdSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"purchasedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong purchasedTime
    {
      get { return _purchasedTime ?? default(ulong); }
      set { _purchasedTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool purchasedTimeSpecified
    {
      get { return _purchasedTime != null; }
      set { if (value == (_purchasedTime == null)) _purchasedTime = value ? purchasedTime : (ulong?)null; }
    }
    private bool ShouldSerializepurchasedTime() { return purchasedTimeSpecified; }
    /// <summary>
    /// Same presence reset as the other fields: purchasedTime becomes null, reads as 0, and tag 4
    /// is dropped from the next write.
    /// </summary>
    private void ResetpurchasedTime() { purchasedTimeSpecified = false; }
    /// <summary>
    /// Delegates to protobuf-net, which keeps the unknown-field store in extensionObject and
    /// creates it only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
