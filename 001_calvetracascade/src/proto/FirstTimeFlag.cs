/*
 * Defines a protobuf-net message with an optional unsigned 32-bit ft_enum under tag 1 and an
 * optional bool has_seen under tag 2. Both are nullable underneath, so a stored false or 0 differs
 * from a value that was never set.
 */
namespace calvetra.cascade.proto
{

	
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FirstTimeFlag")]
  public class FirstTimeFlag : global::ProtoBuf.IExtensible
  {
    
    private uint? _ft_enum;
    private bool? _has_seen;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ft_enum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint ft_enum
    {
      get { return _ft_enum ?? default(uint); }
      set { _ft_enum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ft_enumSpecified
    {
      get { return _ft_enum != null; }
      set { if (value == (_ft_enum == null)) _ft_enum = value ? ft_enum : (uint?)null; }
    }
    private bool ShouldSerializeft_enum() { return ft_enumSpecified; }
    private void Resetft_enum() { ft_enumSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"has_seen", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool has_seen
    {
      // Absent reads as false, the same as an explicit false; check has_seenSpecified when the two
      // must be told apart.
      get { return _has_seen ?? false; }
      set { _has_seen = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool has_seenSpecified
    {
      get { return _has_seen != null; }
      // Setting this true on an absent field stores false, so tag 2 is then written as false;
      // setting it false removes the value entirely.
      set { if (value == (_has_seen == null)) _has_seen = value ? has_seen : (bool?)null; }
    }
    private bool ShouldSerializehas_seen() { return has_seenSpecified; }
    private void Resethas_seen() { has_seenSpecified = false; }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
