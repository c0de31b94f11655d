/*
 * Describes a protobuf-net message with a repeated list of PrizeCategory messages (tag 1) and an
 * optional unsigned scoreDivisor (tag 2). The list is never null and is filled in place by
 * deserialization. scoreDivisor sits in a nullable field, so unset and 0 are distinct, as
 * scoreDivisorSpecified reports.
 */
namespace calvetra.cascade.tournaments.entity
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PrizeConfig")]
  public class PrizeConfig : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<global::calvetra.cascade.tournaments.entity.PrizeCategory> _categories = new global::System.Collections.Generic.List<global::calvetra.cascade.tournaments.entity.PrizeCategory>();
    [global::ProtoBuf.ProtoMember(1, Name=@"categories", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::calvetra.cascade.tournaments.entity.PrizeCategory> categories
    {
      get { return _categories; }
    }

    private uint? _scoreDivisor;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"scoreDivisor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint scoreDivisor
    {
      // An unset scoreDivisor reads as 0, so code reading it must check scoreDivisorSpecified to
      // tell an absent divisor from an explicit 0.
      get { return _scoreDivisor ?? default(uint); }
      set { _scoreDivisor = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool scoreDivisorSpecified
    {
      get { return _scoreDivisor != null; }
      set
      {
        if (value == (_scoreDivisor == null))
          _scoreDivisor = value ? scoreDivisor : (uint?)null;
      }
    }
    private bool ShouldSerializescoreDivisor() { return scoreDivisorSpecified; }
    private void ResetscoreDivisor() { scoreDivisorSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
