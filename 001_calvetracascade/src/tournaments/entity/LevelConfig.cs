/*
 * Describes a protobuf-net message holding two optional unsigned bounds, minLevel (tag 1) and
 * maxLevel (tag 2), written as varints. Each sits in a nullable field so absence differs from
 * zero, and the class never compares the two bounds.
 */
namespace calvetra.cascade.tournaments.entity
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LevelConfig")]
  public class LevelConfig : global::ProtoBuf.IExtensible
  {
    private uint? _minLevel;
    private uint? _maxLevel;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"minLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint minLevel
    {
      // Unset reads as 0, the same as an explicit 0; only minLevelSpecified tells them apart.
      get { return _minLevel ?? default(uint); }
      set { _minLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool minLevelSpecified
    {
      get { return _minLevel != null; }
      set
      {
        // Example: with _minLevel null, minLevelSpecified = true stores 0 and the field is then
        // written; setting it false afterwards returns it to null so it is skipped.
        if (value == (_minLevel == null))
          _minLevel = value ? minLevel : (uint?)null;
      }
    }
    private bool ShouldSerializeminLevel() { return minLevelSpecified; }
    private void ResetminLevel() { minLevelSpecified = false; }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint maxLevel
    {
      get { return _maxLevel ?? default(uint); }
      set { _maxLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool maxLevelSpecified
    {
      get { return _maxLevel != null; }
      set
      {
        if (value == (_maxLevel == null))
          _maxLevel = value ? maxLevel : (uint?)null;
      }
    }
    private bool ShouldSerializemaxLevel() { return maxLevelSpecified; }
    private void ResetmaxLevel() { maxLevelSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
