/*
 * Holds a protobuf-net message with two repeated fields, fanPages under tag 1 and appStores under
 * tag 2, each a list of nested settings messages. Deserialization fills the lists in place. The
 * extension object keeps unknown tags so they survive a read and rewrite.
 */
namespace calvetra.cascade.config.viral
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ViralSettings")]
  public class ViralSettings : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly and created with the object, so fanPages is never null and has no setter; an empty
    /// list writes nothing for tag 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::calvetra.cascade.config.viral.FanPageSettings> _fanPages = new global::System.Collections.Generic.List<global::calvetra.cascade.config.viral.FanPageSettings>();
    [global::ProtoBuf.ProtoMember(1, Name=@"fanPages", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::calvetra.cascade.config.viral.FanPageSettings> fanPages
    {
      get { return _fanPages; }
    }

    private readonly global::System.Collections.Generic.List<global::calvetra.cascade.config.viral.AppStoreSettings> _appStores = new global::System.Collections.Generic.List<global::calvetra.cascade.config.viral.AppStoreSettings>();
    [global::ProtoBuf.ProtoMember(2, Name=@"appStores", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::calvetra.cascade.config.viral.AppStoreSettings> appStores
    {
      get { return _appStores; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
