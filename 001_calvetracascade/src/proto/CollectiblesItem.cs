/*
 * Models one protobuf-net message that pairs an optional string under tag 1 with an optional
 * unsigned 32-bit count under tag 2, both nullable underneath so that absence survives a round
 * trip.
 */
namespace calvetra.cascade.proto
{

	
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CollectiblesItem")]
  public class CollectiblesItem : global::ProtoBuf.IExtensible
  {
    
    private string _itemId;
    private uint? _count;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string itemId
    {
      get { return _itemId ?? ""; }
      set { _itemId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool itemIdSpecified
    {
      get { return _itemId != null; }
      // The guard fires only when the flag would change: with itemId absent, setting true stores
      // "" from the getter; with it present, setting false nulls it; repeating either is a no-op.
      set { if (value == (_itemId == null)) _itemId = value ? itemId : (string)null; }
    }
    private bool ShouldSerializeitemId() { return itemIdSpecified; }
    private void ResetitemId() { itemIdSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint count
    {
      get { return _count ?? default(uint); }
      set { _count = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool countSpecified
    {
      get { return _count != null; }
      set { if (value == (_count == null)) _count = value ? count : (uint?)null; }
    }
    private bool ShouldSerializecount() { return countSpecified; }
    private void Resetcount() { countSpecified = false; }
    /// <summary>
    /// Unknown tags met while reading are kept in extensionObject, which is created only when
    /// createIfMissing is true, so they can be written back out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
