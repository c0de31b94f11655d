/*
 * Holds four optional unsigned counts and intervals as a protocol buffer message for protobuf-net,
 * each encoded as a plain varint. Nullable backing fields record whether a value arrived, and the
 * uint getters report an absent value as 0. The Specified, ShouldSerialize and Reset members read
 * or change that presence, so the serializer writes only values that are set.
 */
namespace calvetra.cascade.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TournamentsBootConfig")]
  public class TournamentsBootConfig : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null means the value was not sent. An explicit 0 is stored as non-null, and only
    /// autoFullRefreshMinIntervalSpecified tells it apart from an absent value.
    /// </summary>
    private uint? _autoFullRefreshMinInterval;
    private uint? _autoSlotOnlyRefreshMinInterval;
    private uint? _autoHistoryRefreshMinInterval;
    private uint? _spinCountRefreshThreshold;
    private global::ProtoBuf.IExtension extensionObject;
    public TournamentsBootConfig() {}
    
    /// <summary>
    /// TwosComplement writes the uint as a standard varint, so small values take few bytes; 300,
    /// for example, takes two. Switching to ZigZag or a fixed format would change the wire encoding
    /// and break reading existing data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"autoFullRefreshMinInterval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint autoFullRefreshMinInterval
    {
      get { return _autoFullRefreshMinInterval ?? default(uint); }
      set { _autoFullRefreshMinInterval = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool autoFullRefreshMinIntervalSpecified
    {
      get { return _autoFullRefreshMinInterval != null; }
      // Setting true on an unset interval stores 0 from the getter, so a literal 0 is then
      // serialized. Setting true again when a value exists keeps it, and setting false clears it.
      set { if (value == (_autoFullRefreshMinInterval == null)) _autoFullRefreshMinInterval = value ? autoFullRefreshMinInterval : (uint?)null; }
    }
    private bool ShouldSerializeautoFullRefreshMinInterval() { return autoFullRefreshMinIntervalSpecified; }
    private void ResetautoFullRefreshMinInterval() { autoFullRefreshMinIntervalSpecified = false; }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"autoSlotOnlyRefreshMinInterval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint autoSlotOnlyRefreshMinInterval
    {
      get { return _autoSlotOnlyRefreshMinInterval ?? default(uint); }
      set { _autoSlotOnlyRefreshMinInterval = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool autoSlotOnlyRefreshMinIntervalSpecified
    {
      get { return _autoSlotOnlyRefreshMinInterval != null; }
      set { if (value == (_autoSlotOnlyRefreshMinInterval == null)) _autoSlotOnlyRefreshMinInterval = value ? autoSlotOnlyRefreshMinInterval : (uint?)null; }
    }
    private bool ShouldSerializeautoSlotOnlyRefreshMinInterval() { return autoSlotOnlyRefreshMinIntervalSpecified; }
    private void ResetautoSlotOnlyRefreshMinInterval() { autoSlotOnlyRefreshMinIntervalSpecified = false; }
    /// <summary>
    /// Tag 3 keeps its own backing field; changing the other intervals never touches it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"autoHistoryRefreshMinInterval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint autoHistoryRefreshMinInterval
    {
      get { return _autoHistoryRefreshMinInterval ?? default(uint); }
      set { _autoHistoryRefreshMinInterval = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool autoHistoryRefreshMinIntervalSpecified
    {
      get { return _autoHistoryRefreshMinInterval != null; }
      set { if (value == (_autoHistoryRefreshMinInterval == null)) _autoHistoryRefreshMinInterval = value ? autoHistoryRefreshMinInterval : (uint?)null; }
    }
    private bool ShouldSerializeautoHistoryRefreshMinInterval() { return autoHistoryRefreshMinIntervalSpecified; }
    private void ResetautoHistoryRefreshMinInterval() { autoHistoryRefreshMinIntervalSpecified = false; }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"spinCountRefreshThreshold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint spinCountRefreshThreshold
    {
      // A message without tag 4 reads 0 here, the same as one that sent 0; check
      // spinCountRefreshThresholdSpecified when that difference matters.
      get { return _spinCountRefreshThreshold ?? default(uint); }
      set { _spinCountRefreshThreshold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool spinCountRefreshThresholdSpecified
    {
      get { return _spinCountRefreshThreshold != null; }
      set { if (value == (_spinCountRefreshThreshold == null)) _spinCountRefreshThreshold = value ? spinCountRefreshThreshold : (uint?)null; }
    }
    private bool ShouldSerializespinCountRefreshThreshold() { return spinCountRefreshThresholdSpecified; }
    /// <summary>
    /// Clears the threshold through the Specified setter, so it then reads 0 and tag 4 is left out
    /// of the output.
    /// </summary>
    private void ResetspinCountRefreshThreshold() { spinCountRefreshThresholdSpecified = false; }
    
    /// <summary>
    /// Lets protobuf-net keep fields with unknown tags across a read and write; extensionObject
    /// stays null until a caller asks for it with createIfMissing true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
