/*
 * Carries one repeated string list, asset_buckets, as field 1 of a protobuf-net message; the list
 * is created once and exposed without a setter, so decoding appends into it, and undeclared wire
 * fields are kept in the instance's extension object.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace calvetra.cascade.debug {
  #region Messages
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"DebugConfig")]
  public class DebugConfig : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<string> _asset_buckets = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"asset_buckets", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> asset_buckets
    {
      get { return _asset_buckets; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
  
}

#endregion Designer generated code
