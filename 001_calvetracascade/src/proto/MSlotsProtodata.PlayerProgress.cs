/*
 * Defines eight protobuf-net message contracts for saved player progress: unclaimed wallet
 * credits, experience, slot machines, suites with board and property state, ride phases and an age
 * check. Every scalar field keeps a nullable backing value, so "never set" and "set to the type's
 * default" stay distinct. A paired Specified flag and the ShouldSerialize/Reset methods expose
 * that state to serializers. Sub-message fields are plain references that are null until assigned.
 * Repeated fields are read-only lists that callers and the deserializer fill in place. Each class
 * also keeps an extension object, so fields it does not declare can be carried through.
 */
namespace calvetra.cascade.proto
{
  /// <summary>
  /// Records one wallet credit by its source, item id, transaction id and time, plus free-form
  /// key/value pairs in extraInfo.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnclaimedCredit")]
  public class UnclaimedCredit : global::ProtoBuf.IExtensible
  {
    public UnclaimedCredit() {}
    
    /// <summary>
    /// A null value here means the field is absent; the public getter hides that by returning
    /// UNKNOWN, so check sourceSpecified to tell the two cases apart.
    /// </summary>
    private calvetra.cascade.proto.wallet.WalletCreditSource? _source;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public calvetra.cascade.proto.wallet.WalletCreditSource source
    {
      // The fallback is the named UNKNOWN member rather than default(WalletCreditSource), so an
      // unset source reads as that member whatever its numeric value.
      get { return _source ?? calvetra.cascade.proto.wallet.WalletCreditSource.UNKNOWN; }
      set { _source = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sourceSpecified
    {
      get { return _source != null; }
      // The setter only acts when the requested state differs from the current one. If _source is
      // null, setting true stores this.source, which is UNKNOWN, so the field becomes present with
      // that value. If a value is present, setting true leaves it alone. Setting false clears it
      // back to null.
      set { if (value == (_source == null)) _source = value ? this.source : (calvetra.cascade.proto.wallet.WalletCreditSource?)null; }
    }
    /// <summary>
    /// The serializer calls this to decide whether to write tag 1, so an unset source is left off
    /// the wire instead of being written as UNKNOWN.
    /// </summary>
    private bool ShouldSerializesource() { return sourceSpecified; }
    /// <summary>
    /// Reset follows the component-model naming convention and clears the field by going through
    /// the Specified setter.
    /// </summary>
    private void Resetsource() { sourceSpecified = false; }
    
    private string _itemId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string itemId
    {
      // An unset id reads as "" here, but assigning "" marks it as set, and it is then written as
      // an empty string; assigning null clears it.
      get { return _itemId ?? ""; }
      set { _itemId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool itemIdSpecified
    {
      get { return _itemId != null; }
      set { if (value == (_itemId == null)) _itemId = value ? this.itemId : (string)null; }
    }
    private bool ShouldSerializeitemId() { return itemIdSpecified; }
    private void ResetitemId() { itemIdSpecified = false; }
    
    private string _txnId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"txnId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string txnId
    {
      // This field works the same way as itemId. It is kept separate because reading "" cannot
      // show whether a transaction id was ever given.
      get { return _txnId ?? ""; }
      set { _txnId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool txnIdSpecified
    {
      get { return _txnId != null; }
      set { if (value == (_txnId == null)) _txnId = value ? this.txnId : (string)null; }
    }
    private bool ShouldSerializetxnId() { return txnIdSpecified; }
    private void ResettxnId() { txnIdSpecified = false; }
    
    private ulong? _time;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong time
    {
      // An unset time reads as 0; timeSpecified is the only way to tell it apart from an explicit
      // 0.
      get { return _time ?? default(ulong); }
      set { _time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timeSpecified
    {
      get { return _time != null; }
      set { if (value == (_time == null)) _time = value ? this.time : (ulong?)null; }
    }
    private bool ShouldSerializetime() { return timeSpecified; }
    private void Resettime() { timeSpecified = false; }
    
    /// <summary>
    /// The list is created once and can't be replaced, because the property has no setter. To
    /// change it, callers add, remove or clear items; deserialization appends into this same
    /// instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.KeyValue> _extraInfo = new global::System.Collections.Generic.List<calvetra.cascade.proto.KeyValue>();
    /// <summary>
    /// A repeated field has no presence flag: an empty list writes nothing, and the list's order is
    /// the order on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"extraInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.proto.KeyValue> extraInfo
    {
      get { return _extraInfo; }
    }
  
    /// <summary>
    /// Starts null and is created lazily through GetExtensionObject; it holds data for tags this
    /// contract does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// An explicit interface implementation, so the method is visible only through IExtensible.
    /// With createIfMissing false, a message that never held unknown fields can report that it has
    /// none without allocating.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds an experience level and a points total, each optional on its own.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"XP")]
  public class XP : global::ProtoBuf.IExtensible
  {
    public XP() {}
    
    private uint? _level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint level
    {
      // An unset level reads as 0, the same as an explicit level 0; use levelSpecified when that
      // difference matters.
      get { return _level ?? default(uint); }
      set { _level = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool levelSpecified
    {
      get { return _level != null; }
      // Example: with _level at 5, levelSpecified = true changes nothing; levelSpecified = false
      // makes _level null, after which level reads 0 and tag 1 is no longer serialized.
      set { if (value == (_level == null)) _level = value ? this.level : (uint?)null; }
    }
    private bool ShouldSerializelevel() { return levelSpecified; }
    private void Resetlevel() { levelSpecified = false; }
    
    private ulong? _points;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong points
    {
      // points is a 64-bit unsigned value written as a varint, so small totals take few bytes on
      // the wire.
      get { return _points ?? default(ulong); }
      set { _points = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pointsSpecified
    {
      get { return _points != null; }
      set { if (value == (_points == null)) _points = value ? this.points : (ulong?)null; }
    }
    private bool ShouldSerializepoints() { return pointsSpecified; }
    private void Resetpoints() { pointsSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Describes one slot machine by id, a newSlot flag and an optional nested bonus-mode state.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SlotMachine")]
  public class SlotMachine : global::ProtoBuf.IExtensible
  {
    public SlotMachine() {}
    
    private string _slotId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"slotId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string slotId
    {
      get { return _slotId ?? ""; }
      set { _slotId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool slotIdSpecified
    {
      get { return _slotId != null; }
      set { if (value == (_slotId == null)) _slotId = value ? this.slotId : (string)null; }
    }
    private bool ShouldSerializeslotId() { return slotIdSpecified; }
    private void ResetslotId() { slotIdSpecified = false; }
    
    private bool? _newSlot;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"newSlot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool newSlot
    {
      // newSlot reads false both when unset and when set to false; only newSlotSpecified separates
      // the two.
      get { return _newSlot ?? default(bool); }
      set { _newSlot = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool newSlotSpecified
    {
      get { return _newSlot != null; }
      // Setting newSlotSpecified to true on an unset field stores false, because this.newSlot
      // returns the default at that point.
      set { if (value == (_newSlot == null)) _newSlot = value ? this.newSlot : (bool?)null; }
    }
    private bool ShouldSerializenewSlot() { return newSlotSpecified; }
    private void ResetnewSlot() { newSlotSpecified = false; }
    
    /// <summary>
    /// A sub-message has no Specified flag: null means absent, and assigning an object, even an
    /// empty one, makes it present.
    /// </summary>
    private calvetra.cascade.bonus.BonusModeState _bonus_mode_state = null;
    /// <summary>
    /// Serialization skips a null value, so the nested state is written only when an object is
    /// assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bonus_mode_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public calvetra.cascade.bonus.BonusModeState bonus_mode_state
    {
      get { return _bonus_mode_state; }
      set { _bonus_mode_state = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Groups a suite id, an optional board progress, its slot machines, two harvest timestamps and a
  /// jackpot flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SuiteProgress")]
  public class SuiteProgress : global::ProtoBuf.IExtensible
  {
    public SuiteProgress() {}
    
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id ?? ""; }
      set { _id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idSpecified
    {
      get { return _id != null; }
      set { if (value == (_id == null)) _id = value ? this.id : (string)null; }
    }
    private bool ShouldSerializeid() { return idSpecified; }
    private void Resetid() { idSpecified = false; }
    
    /// <summary>
    /// Starts null; callers must create a BoardProgress before setting board fields through it.
    /// </summary>
    private BoardProgress _progress = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BoardProgress progress
    {
      get { return _progress; }
      set { _progress = value; }
    }
    
    /// <summary>
    /// Each SlotMachine element is a full sub-message, and the list order is kept across a save and
    /// load.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SlotMachine> _slots = new global::System.Collections.Generic.List<SlotMachine>();
    [global::ProtoBuf.ProtoMember(3, Name=@"slots", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SlotMachine> slots
    {
      get { return _slots; }
    }
    
    /// <summary>
    /// Tag numbers are the wire identity, so they must not be renumbered. This field and the two
    /// below use 7, 8 and 9, while 4 to 6 are not declared here; data under those tags lands in the
    /// extension object.
    /// </summary>
    private ulong? _minorlHarvestTimeStamp;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"minorlHarvestTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong minorlHarvestTimeStamp
    {
      // An unset timestamp reads as 0, so code that compares times needs to check
      // minorlHarvestTimeStampSpecified first.
      get { return _minorlHarvestTimeStamp ?? default(ulong); }
      set { _minorlHarvestTimeStamp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool minorlHarvestTimeStampSpecified
    {
      get { return _minorlHarvestTimeStamp != null; }
      set { if (value == (_minorlHarvestTimeStamp == null)) _minorlHarvestTimeStamp = value ? this.minorlHarvestTimeStamp : (ulong?)null; }
    }
    private bool ShouldSerializeminorlHarvestTimeStamp() { return minorlHarvestTimeStampSpecified; }
    private void ResetminorlHarvestTimeStamp() { minorlHarvestTimeStampSpecified = false; }
    
    private ulong? _majorHarvestTimeStamp;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"majorHarvestTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong majorHarvestTimeStamp
    {
      // This timestamp is kept apart from the minor one, and each has its own presence state.
      get { return _majorHarvestTimeStamp ?? default(ulong); }
      set { _majorHarvestTimeStamp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool majorHarvestTimeStampSpecified
    {
      get { return _majorHarvestTimeStamp != null; }
      set { if (value == (_majorHarvestTimeStamp == null)) _majorHarvestTimeStamp = value ? this.majorHarvestTimeStamp : (ulong?)null; }
    }
    private bool ShouldSerializemajorHarvestTimeStamp() { return majorHarvestTimeStampSpecified; }
    private void ResetmajorHarvestTimeStamp() { majorHarvestTimeStampSpecified = false; }
    
    private bool? _jackpotCollected;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"jackpotCollected", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool jackpotCollected
    {
      // An unset jackpotCollected reads as false, which callers can't tell from an explicit false
      // without jackpotCollectedSpecified.
      get { return _jackpotCollected ?? default(bool); }
      set { _jackpotCollected = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool jackpotCollectedSpecified
    {
      get { return _jackpotCollected != null; }
      set { if (value == (_jackpotCollected == null)) _jackpotCollected = value ? this.jackpotCollected : (bool?)null; }
    }
    private bool ShouldSerializejackpotCollected() { return jackpotCollectedSpecified; }
    private void ResetjackpotCollected() { jackpotCollectedSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds a board position string, a freeParkingBonus counter and the status of each board
  /// property.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BoardProgress")]
  public class BoardProgress : global::ProtoBuf.IExtensible
  {
    public BoardProgress() {}
    
    private string _position;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string position
    {
      // An unset position reads as ""; assigning null clears it again.
      get { return _position ?? ""; }
      set { _position = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool positionSpecified
    {
      get { return _position != null; }
      set { if (value == (_position == null)) _position = value ? this.position : (string)null; }
    }
    private bool ShouldSerializeposition() { return positionSpecified; }
    private void Resetposition() { positionSpecified = false; }
    
    private uint? _freeParkingBonus;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"freeParkingBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint freeParkingBonus
    {
      // freeParkingBonus is an unsigned 32-bit value, so it can't go below 0; subtracting past 0
      // in unchecked code wraps to a large value before it is stored.
      get { return _freeParkingBonus ?? default(uint); }
      set { _freeParkingBonus = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool freeParkingBonusSpecified
    {
      get { return _freeParkingBonus != null; }
      set { if (value == (_freeParkingBonus == null)) _freeParkingBonus = value ? this.freeParkingBonus : (uint?)null; }
    }
    private bool ShouldSerializefreeParkingBonus() { return freeParkingBonusSpecified; }
    private void ResetfreeParkingBonus() { freeParkingBonusSpecified = false; }
    
    /// <summary>
    /// A read-only repeated list of PropertyStatus entries, serialized in list order. Nothing here
    /// stops two entries from sharing an id.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PropertyStatus> _boardProperties = new global::System.Collections.Generic.List<PropertyStatus>();
    [global::ProtoBuf.ProtoMember(3, Name=@"boardProperties", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PropertyStatus> boardProperties
    {
      get { return _boardProperties; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Records one board property's id, upgrade level and last harvest timestamp.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PropertyStatus")]
  public class PropertyStatus : global::ProtoBuf.IExtensible
  {
    public PropertyStatus() {}
    
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id ?? ""; }
      set { _id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idSpecified
    {
      get { return _id != null; }
      set { if (value == (_id == null)) _id = value ? this.id : (string)null; }
    }
    private bool ShouldSerializeid() { return idSpecified; }
    private void Resetid() { idSpecified = false; }
    
    private uint? _upgradeLevel;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"upgradeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint upgradeLevel
    {
      // An unset upgradeLevel reads as 0; upgradeLevelSpecified shows whether a level was ever
      // stored.
      get { return _upgradeLevel ?? default(uint); }
      set { _upgradeLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool upgradeLevelSpecified
    {
      get { return _upgradeLevel != null; }
      // Example: with _upgradeLevel null, upgradeLevelSpecified = true stores 0 and marks the
      // field for serialization.
      set { if (value == (_upgradeLevel == null)) _upgradeLevel = value ? this.upgradeLevel : (uint?)null; }
    }
    private bool ShouldSerializeupgradeLevel() { return upgradeLevelSpecified; }
    private void ResetupgradeLevel() { upgradeLevelSpecified = false; }
    
    private ulong? _harvestTimeStamp;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"harvestTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong harvestTimeStamp
    {
      // An unset harvestTimeStamp reads as 0, so it can't be used alone to tell "never harvested"
      // from a stored 0.
      get { return _harvestTimeStamp ?? default(ulong); }
      set { _harvestTimeStamp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool harvestTimeStampSpecified
    {
      get { return _harvestTimeStamp != null; }
      set { if (value == (_harvestTimeStamp == null)) _harvestTimeStamp = value ? this.harvestTimeStamp : (ulong?)null; }
    }
    private bool ShouldSerializeharvestTimeStamp() { return harvestTimeStampSpecified; }
    private void ResetharvestTimeStamp() { harvestTimeStampSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Tracks a ride by id, its phase, an index within that phase and the coins held when the phase
  /// began.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RideStatus")]
  public class RideStatus : global::ProtoBuf.IExtensible
  {
    public RideStatus() {}
    
    private string _rideId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rideId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rideId
    {
      get { return _rideId ?? ""; }
      set { _rideId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rideIdSpecified
    {
      get { return _rideId != null; }
      set { if (value == (_rideId == null)) _rideId = value ? this.rideId : (string)null; }
    }
    private bool ShouldSerializerideId() { return rideIdSpecified; }
    private void ResetrideId() { rideIdSpecified = false; }
    
    private uint? _phase;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"phase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint phase
    {
      // phase and phaseIndex are independent optional fields; setting one does not set or reset
      // the other.
      get { return _phase ?? default(uint); }
      set { _phase = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool phaseSpecified
    {
      get { return _phase != null; }
      set { if (value == (_phase == null)) _phase = value ? this.phase : (uint?)null; }
    }
    private bool ShouldSerializephase() { return phaseSpecified; }
    private void Resetphase() { phaseSpecified = false; }
    
    private uint? _phaseIndex;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"phaseIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint phaseIndex
    {
      get { return _phaseIndex ?? default(uint); }
      set { _phaseIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool phaseIndexSpecified
    {
      get { return _phaseIndex != null; }
      // Clearing phaseIndexSpecified makes the index read as 0 again and drops tag 3 from the
      // output.
      set { if (value == (_phaseIndex == null)) _phaseIndex = value ? this.phaseIndex : (uint?)null; }
    }
    private bool ShouldSerializephaseIndex() { return phaseIndexSpecified; }
    private void ResetphaseIndex() { phaseIndexSpecified = false; }
    
    private ulong? _coinsAtStartOfPhase;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"coinsAtStartOfPhase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong coinsAtStartOfPhase
    {
      // An unset coin snapshot reads as 0, and coinsAtStartOfPhaseSpecified shows whether a
      // snapshot was taken.
      get { return _coinsAtStartOfPhase ?? default(ulong); }
      set { _coinsAtStartOfPhase = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool coinsAtStartOfPhaseSpecified
    {
      get { return _coinsAtStartOfPhase != null; }
      set { if (value == (_coinsAtStartOfPhase == null)) _coinsAtStartOfPhase = value ? this.coinsAtStartOfPhase : (ulong?)null; }
    }
    private bool ShouldSerializecoinsAtStartOfPhase() { return coinsAtStartOfPhaseSpecified; }
    private void ResetcoinsAtStartOfPhase() { coinsAtStartOfPhaseSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Stores an age value together with a timestamp, each optional on its own.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AgeCheck")]
  public class AgeCheck : global::ProtoBuf.IExtensible
  {
    public AgeCheck() {}
    
    private uint? _age;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"age", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint age
    {
      // An unset age reads as 0; ageSpecified tells whether an age was ever recorded.
      get { return _age ?? default(uint); }
      set { _age = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ageSpecified
    {
      get { return _age != null; }
      set { if (value == (_age == null)) _age = value ? this.age : (uint?)null; }
    }
    private bool ShouldSerializeage() { return ageSpecified; }
    private void Resetage() { ageSpecified = false; }
    
    private ulong? _timestamp;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong timestamp
    {
      get { return _timestamp ?? default(ulong); }
      // The timestamp has its own presence state, so an age can be stored with or without one.
      set { _timestamp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timestampSpecified
    {
      get { return _timestamp != null; }
      // As with the other flags, this setter only acts on a change: setting true stores 0 when
      // unset, and setting false clears a stored timestamp.
      set { if (value == (_timestamp == null)) _timestamp = value ? this.timestamp : (ulong?)null; }
    }
    private bool ShouldSerializetimestamp() { return timestampSpecified; }
    private void Resettimestamp() { timestampSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
