/*
 * Describes the protobuf-net message for one tournament definition, combining optional scalar
 * options, three repeated lists and the nested Activation and PrizeConfig messages. Scalars use
 * nullable backing fields so an unset option differs from its default. Their Specified flags and
 * ShouldSerialize methods read the same field, and the serializer writes an option only while it
 * is set. Lists are created with the object and filled in place during deserialization, while the
 * nested messages start as null. Tags, not declaration order, place each member on the wire.
 */
namespace calvetra.cascade.tournaments.entity
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TournamentConfig")]
  public class TournamentConfig : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Nullable backing fields for the scalar options; null means the option was never set or was
    /// cleared through its Specified flag.
    /// </summary>
    private string _name;
    private uint? _duration;
    private uint? _refreshTime;
    private ulong? _minimumCoinPrizePool;
    private ulong? _minimumScoreToWin;
    private uint? _weight;
    private double? _prizePoolMultiplier;
    private uint? _bucketSize;
    /// <summary>
    /// The three lists are readonly and created here, so their getters never return null and
    /// deserialization appends into them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _slotMachineIds = new global::System.Collections.Generic.List<string>();
    private readonly global::System.Collections.Generic.List<global::calvetra.cascade.tournaments.entity.LevelConfig> _levelConfig = new global::System.Collections.Generic.List<global::calvetra.cascade.tournaments.entity.LevelConfig>();
    /// <summary>
    /// Nested messages start as null and stay null unless assigned or read from input; unlike the
    /// lists, they are not created on access.
    /// </summary>
    private global::calvetra.cascade.tournaments.entity.Activation _activation = null;
    private global::calvetra.cascade.tournaments.entity.PrizeConfig _prize = null;
    private readonly global::System.Collections.Generic.List<string> _applicableVersions = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      // An unset name reads as the empty string; assigning null through the setter clears it,
      // making nameSpecified false.
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      set
      {
        // The assignment runs only when the flag changes state: true on null stores the getter's
        // default (the empty string), and false on a set field stores null.
        if (value == (_name == null))
          _name = value ? name : (string)null;
      }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint duration
    {
      // Unset reads as 0; assigning 0 still marks duration present, so it is written.
      get { return _duration ?? default(uint); }
      set { _duration = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool durationSpecified
    {
      get { return _duration != null; }
      set
      {
        if (value == (_duration == null))
          _duration = value ? duration : (uint?)null;
      }
    }
    private bool ShouldSerializeduration() { return durationSpecified; }
    private void Resetduration() { durationSpecified = false; }

    /// <summary>
    /// Tag 3 is declared between duration and refreshTime. Protobuf matches members by tag, so
    /// reordering the code changes nothing on the wire, while renumbering would misread data
    /// already serialized with these tags.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"slotMachineIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> slotMachineIds
    {
      get { return _slotMachineIds; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"refreshTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint refreshTime
    {
      get { return _refreshTime ?? default(uint); }
      set { _refreshTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool refreshTimeSpecified
    {
      get { return _refreshTime != null; }
      set
      {
        if (value == (_refreshTime == null))
          _refreshTime = value ? refreshTime : (uint?)null;
      }
    }
    private bool ShouldSerializerefreshTime() { return refreshTimeSpecified; }
    private void ResetrefreshTime() { refreshTimeSpecified = false; }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"minimumCoinPrizePool", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong minimumCoinPrizePool
    {
      // Unset reads as 0, the same as an explicit 0, so callers needing to know whether a minimum
      // was configured must check minimumCoinPrizePoolSpecified.
      get { return _minimumCoinPrizePool ?? default(ulong); }
      set { _minimumCoinPrizePool = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool minimumCoinPrizePoolSpecified
    {
      get { return _minimumCoinPrizePool != null; }
      set
      {
        // Example: on a fresh instance, minimumCoinPrizePoolSpecified = true stores 0 and the
        // field becomes written; a second true does nothing because the field is no longer null.
        if (value == (_minimumCoinPrizePool == null))
          _minimumCoinPrizePool = value ? minimumCoinPrizePool : (ulong?)null;
      }
    }
    private bool ShouldSerializeminimumCoinPrizePool() { return minimumCoinPrizePoolSpecified; }
    private void ResetminimumCoinPrizePool() { minimumCoinPrizePoolSpecified = false; }

    /// <summary>
    /// Each element is a LevelConfig message with its own optional bounds; an empty list writes
    /// nothing for tag 6.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"levelConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::calvetra.cascade.tournaments.entity.LevelConfig> levelConfig
    {
      get { return _levelConfig; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"minimumScoreToWin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong minimumScoreToWin
    {
      get { return _minimumScoreToWin ?? default(ulong); }
      set { _minimumScoreToWin = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool minimumScoreToWinSpecified
    {
      get { return _minimumScoreToWin != null; }
      set
      {
        if (value == (_minimumScoreToWin == null))
          _minimumScoreToWin = value ? minimumScoreToWin : (ulong?)null;
      }
    }
    private bool ShouldSerializeminimumScoreToWin() { return minimumScoreToWinSpecified; }
    private void ResetminimumScoreToWin() { minimumScoreToWinSpecified = false; }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint weight
    {
      get { return _weight ?? default(uint); }
      set { _weight = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool weightSpecified
    {
      get { return _weight != null; }
      set
      {
        if (value == (_weight == null))
          _weight = value ? weight : (uint?)null;
      }
    }
    private bool ShouldSerializeweight() { return weightSpecified; }
    private void Resetweight() { weightSpecified = false; }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"prizePoolMultiplier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double prizePoolMultiplier
    {
      // An unset multiplier reads as 0.0; check prizePoolMultiplierSpecified to tell it from an
      // explicit 0.0.
      get { return _prizePoolMultiplier ?? default(double); }
      set { _prizePoolMultiplier = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool prizePoolMultiplierSpecified
    {
      get { return _prizePoolMultiplier != null; }
      set
      {
        if (value == (_prizePoolMultiplier == null))
          _prizePoolMultiplier = value ? prizePoolMultiplier : (double?)null;
      }
    }
    private bool ShouldSerializeprizePoolMultiplier() { return prizePoolMultiplierSpecified; }
    private void ResetprizePoolMultiplier() { prizePoolMultiplierSpecified = false; }
    /// <summary>
    /// DefaultValue(null) marks null as the default for ComponentModel consumers; a null activation
    /// is not written to the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"activation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::calvetra.cascade.tournaments.entity.Activation activation
    {
      get { return _activation; }
      set { _activation = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"prize", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::calvetra.cascade.tournaments.entity.PrizeConfig prize
    {
      // Returns the stored reference as is, so callers must handle null when no prize was set or
      // received.
      get { return _prize; }
      set { _prize = value; }
    }
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"bucketSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint bucketSize
    {
      get { return _bucketSize ?? default(uint); }
      set { _bucketSize = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bucketSizeSpecified
    {
      get { return _bucketSize != null; }
      set
      {
        if (value == (_bucketSize == null))
          _bucketSize = value ? bucketSize : (uint?)null;
      }
    }
    private bool ShouldSerializebucketSize() { return bucketSizeSpecified; }
    private void ResetbucketSize() { bucketSizeSpecified = false; }

    /// <summary>
    /// Repeated strings under tag 13; duplicates and order are kept as given, and an empty list
    /// writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, Name=@"applicableVersions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> applicableVersions
    {
      get { return _applicableVersions; }
    }

    /// <summary>
    /// Holds fields read from input whose tags this class does not declare, so they are written
    /// back on reserialization; it is created lazily, only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
