/*
 * Describes a protobuf-net message with three optional fields: unsigned minPosition and
 * maxPosition (tags 1 and 2) and a double percentageOfPrizePool (tag 3). Each lives in a nullable
 * backing field read by its value property, its Specified flag and its ShouldSerialize method. A
 * field set to 0 is therefore still written while an unset one is skipped. The class checks
 * neither that minPosition is at most maxPosition nor any range for the percentage.
 */
namespace calvetra.cascade.tournaments.entity
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PrizeRank")]
  public class PrizeRank : global::ProtoBuf.IExtensible
  {
    private uint? _minPosition;
    private uint? _maxPosition;
    private double? _percentageOfPrizePool;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"minPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint minPosition
    {
      // Unset reads as 0; an explicit 0 looks the same here, so use minPositionSpecified to tell
      // them apart.
      get { return _minPosition ?? default(uint); }
      set { _minPosition = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool minPositionSpecified
    {
      get { return _minPosition != null; }
      set
      {
        if (value == (_minPosition == null))
          _minPosition = value ? minPosition : (uint?)null;
      }
    }
    private bool ShouldSerializeminPosition() { return minPositionSpecified; }
    private void ResetminPosition() { minPositionSpecified = false; }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint maxPosition
    {
      get { return _maxPosition ?? default(uint); }
      set { _maxPosition = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool maxPositionSpecified
    {
      get { return _maxPosition != null; }
      set
      {
        if (value == (_maxPosition == null))
          _maxPosition = value ? maxPosition : (uint?)null;
      }
    }
    private bool ShouldSerializemaxPosition() { return maxPositionSpecified; }
    private void ResetmaxPosition() { maxPositionSpecified = false; }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"percentageOfPrizePool", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double percentageOfPrizePool
    {
      // Unset reads as 0.0; assigning any value, 0.0 included, marks the field present.
      get { return _percentageOfPrizePool ?? default(double); }
      set { _percentageOfPrizePool = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool percentageOfPrizePoolSpecified
    {
      get { return _percentageOfPrizePool != null; }
      set
      {
        // Turning the flag on while the field is null stores 0.0, and turning it off clears it to
        // null; a flag that already matches the current state does nothing.
        if (value == (_percentageOfPrizePool == null))
          _percentageOfPrizePool = value ? percentageOfPrizePool : (double?)null;
      }
    }
    private bool ShouldSerializepercentageOfPrizePool() { return percentageOfPrizePoolSpecified; }
    private void ResetpercentageOfPrizePool() { percentageOfPrizePoolSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
