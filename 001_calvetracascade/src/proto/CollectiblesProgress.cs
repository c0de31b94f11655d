/*
 * Groups two repeated protobuf-net fields, CollectiblesItem entries under tag 1 and
 * CollectiblesSlotStatus entries under tag 2, with no scalar state of its own.
 */
namespace calvetra.cascade.proto
{

	
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CollectiblesProgress")]
  public class CollectiblesProgress : global::ProtoBuf.IExtensible
  {
    
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Readonly and created with the object, so items never returns null; with no setter, the
    /// deserializer appends into this list, and an empty list writes nothing for tag 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CollectiblesItem> _items = new global::System.Collections.Generic.List<CollectiblesItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CollectiblesItem> items
    {
      get { return _items; }
    }

    private readonly global::System.Collections.Generic.List<CollectiblesSlotStatus> _slotStatus = new global::System.Collections.Generic.List<CollectiblesSlotStatus>();
    [global::ProtoBuf.ProtoMember(2, Name=@"slotStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CollectiblesSlotStatus> slotStatus
    {
      get { return _slotStatus; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
