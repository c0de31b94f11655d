/*
 * Describes one protobuf-net message with an optional string under tag 1 and two optional unsigned
 * 32-bit varints under tags 2 and 3. Each is held in a nullable field: the getter turns null into
 * "" or 0, while the Specified property, and the ShouldSerialize method that returns it, decide
 * whether the tag is written at all.
 */
namespace calvetra.cascade.proto
{

	
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CollectiblesSlotStatus")]
  public class CollectiblesSlotStatus : global::ProtoBuf.IExtensible
  {
    
    private string _slotId;
    private uint? _unopenedPacks;
    private uint? _timesCollected;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"slotId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string slotId
    {
      // An absent slotId and an empty one read the same here; only slotIdSpecified tells them
      // apart.
      get { return _slotId ?? ""; }
      set { _slotId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool slotIdSpecified
    {
      get { return _slotId != null; }
      set { if (value == (_slotId == null)) _slotId = value ? slotId : (string)null; }
    }
    private bool ShouldSerializeslotId() { return slotIdSpecified; }
    private void ResetslotId() { slotIdSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"unopenedPacks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint unopenedPacks
    {
      get { return _unopenedPacks ?? default(uint); }
      // Any assignment, 0 included, marks the field present, so setting unopenedPacks = 0 writes
      // tag 2 with value 0 rather than omitting it.
      set { _unopenedPacks = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool unopenedPacksSpecified
    {
      get { return _unopenedPacks != null; }
      set { if (value == (_unopenedPacks == null)) _unopenedPacks = value ? unopenedPacks : (uint?)null; }
    }
    private bool ShouldSerializeunopenedPacks() { return unopenedPacksSpecified; }
    /// <summary>
    /// Reset routes through the Specified setter with false, which sets the backing field to null,
    /// so the count reverts to absent and reads as 0.
    /// </summary>
    private void ResetunopenedPacks() { unopenedPacksSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"timesCollected", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint timesCollected
    {
      get { return _timesCollected ?? default(uint); }
      set { _timesCollected = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timesCollectedSpecified
    {
      get { return _timesCollected != null; }
      set { if (value == (_timesCollected == null)) _timesCollected = value ? timesCollected : (uint?)null; }
    }
    private bool ShouldSerializetimesCollected() { return timesCollectedSpecified; }
    private void ResettimesCollected() { timesCollectedSpecified = false; }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
