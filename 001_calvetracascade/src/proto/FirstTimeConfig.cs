/*
 * Describes first-time events as protobuf-net messages. FirstTimeConfig holds two repeated lists:
 * enum_map entries pair a numeric enum_value with an event_type string, and events entries each
 * name a type and carry a list of FirstTimeResult, each with a required result_type and an
 * optional data string. These classes do no matching of event_type to an item's type and no
 * uniqueness checks. Each message keeps undeclared wire fields in its own extension object.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace calvetra.cascade.proto {
  #region Messages

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"FirstTimeConfig")]
  public class FirstTimeConfig : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Repeated field 1; decoding appends each mapping to this single read-only list in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.FirstTimeEventMapping> _enum_map = new global::System.Collections.Generic.List<calvetra.cascade.proto.FirstTimeEventMapping>();
    [global::ProtoBuf.ProtoMember(1, Name=@"enum_map", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.proto.FirstTimeEventMapping> enum_map
    {
      get { return _enum_map; }
    }
  
    private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.FirstTimeEventItem> _events = new global::System.Collections.Generic.List<calvetra.cascade.proto.FirstTimeEventItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"events", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.proto.FirstTimeEventItem> events
    {
      get { return _events; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net calls this to store fields with tags the class does not declare, creating the
    /// holder only when createIfMissing is true, so those fields survive a decode and re-encode.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"FirstTimeResult")]
  public class FirstTimeResult : global::ProtoBuf.IExtensible
  {
    private string _result_type;
    /// <summary>
    /// Required member with no empty-string fallback: the getter returns null until a value is set,
    /// unlike data below.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string result_type
    {
      get { return _result_type; }
      set { _result_type = value; }
    }
  
    private string _data;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string data
    {
      get { return _data ?? ""; }
      set { _data = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dataSpecified
    {
      get { return _data != null; }
      // True on an unset data stores "" so an empty string is then written; false returns it to
      // null so ShouldSerializedata skips field 2.
      set { if (value == (_data == null)) _data = value ? data : (string)null; }
    }
    private bool ShouldSerializedata() { return dataSpecified; }
    private void Resetdata() { dataSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"FirstTimeEventItem")]
  public class FirstTimeEventItem : global::ProtoBuf.IExtensible
  {
    private string _type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Results for this event type in wire order; the list may be empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.FirstTimeResult> _results = new global::System.Collections.Generic.List<calvetra.cascade.proto.FirstTimeResult>();
    [global::ProtoBuf.ProtoMember(2, Name=@"results", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.proto.FirstTimeResult> results
    {
      get { return _results; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"FirstTimeEventMapping")]
  public class FirstTimeEventMapping : global::ProtoBuf.IExtensible
  {
    private uint _enum_value;
    /// <summary>
    /// TwosComplement writes the uint as a plain varint, so small values take one byte; for example
    /// 5 is the single byte 0x05.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"enum_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint enum_value
    {
      get { return _enum_value; }
      set { _enum_value = value; }
    }
    private string _event_type;
    /// <summary>
    /// Required, and like type and result_type its getter has no null fallback.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"event_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string event_type
    {
      get { return _event_type; }
      set { _event_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion
  
}

#endregion Designer generated code
