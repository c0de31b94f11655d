/*
 * Declares protobuf-net message contracts: PlayerInfo with its nested SpendInfo,
 * BoosterCreditHistory, ApplyOn, and LimitedSlotConfig, which holds a list of ApplyOn filters.
 * Every optional scalar is stored in a nullable backing field, so the class can tell a value that
 * was never set from one that was set to its default. A matching Specified property and a pair of
 * ShouldSerialize/Reset methods expose that state to the serializer. Repeated fields are
 * getter-only lists created empty, so they are never null. Each class also keeps an extension
 * object that holds wire fields with no matching member.
 */
namespace calvetra.cascade.proto
{
  using System;
  
  using global::System.Collections.Generic;
    /// <summary>
    /// Player record sent over the wire. Nineteen of its members are optional scalars that share
    /// one null-backed pattern, linkedTnts is a single nested message, and associatedTnts,
    /// metaValues and spendinfo are repeated fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerInfo")]
  public class PlayerInfo : global::ProtoBuf.IExtensible
  {
    public PlayerInfo() {}
    
    /// <summary>
    /// A null backing field means "not present". It is the only state that keeps the field off the
    /// wire, because the getter below never returns null.
    /// </summary>
    private string _synergyId;
    /// <summary>
    /// The number 1 is the protobuf field tag that identifies this value on the wire. Renumbering
    /// or reusing a tag breaks compatibility with data already written, while renaming the property
    /// does not.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"synergyId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string synergyId
    {
      // Reads never see null: an unset field reads as "", the same as an explicitly empty string.
      // Use synergyIdSpecified when the two cases must be told apart.
      get { return _synergyId ?? ""; }
      set { _synergyId = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this presence flag out of XML output and property grids,
    /// so only the value itself shows there.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool synergyIdSpecified
    {
      get { return _synergyId != null; }
      // Acts only when the request differs from the current state. Example: with _synergyId null,
      // setting true stores this.synergyId, which is "", so the field becomes present but empty.
      // With _synergyId "abc", setting true is a no-op and setting false nulls it. Assigning null
      // to synergyId directly has the same effect as setting false.
      set { if(value == (_synergyId == null)) _synergyId = value ? this.synergyId : (string)null; }
    }
    /// <summary>
    /// protobuf-net looks for a ShouldSerialize{Name} method and calls it to decide whether to
    /// write the field, so a field that was set to "" is still written.
    /// </summary>
    private bool ShouldSerializesynergyId() { return synergyIdSpecified; }
    /// <summary>
    /// Reset{Name} is the System.ComponentModel convention for restoring a default. Here it clears
    /// the field back to "not present" rather than to "".
    /// </summary>
    private void ResetsynergyId() { synergyIdSpecified = false; }
  
    private string _eaDeviceId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"eaDeviceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string eaDeviceId
    {
      get { return _eaDeviceId ?? ""; }
      set { _eaDeviceId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eaDeviceIdSpecified
    {
      get { return _eaDeviceId != null; }
      set { if(value == (_eaDeviceId == null)) _eaDeviceId = value ? this.eaDeviceId : (string)null; }
    }
    private bool ShouldSerializeeaDeviceId() { return eaDeviceIdSpecified; }
    private void ReseteaDeviceId() { eaDeviceIdSpecified = false; }
  
    private string _platform;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string platform
    {
      get { return _platform ?? ""; }
      set { _platform = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool platformSpecified
    {
      get { return _platform != null; }
      set { if(value == (_platform == null)) _platform = value ? this.platform : (string)null; }
    }
    private bool ShouldSerializeplatform() { return platformSpecified; }
    private void Resetplatform() { platformSpecified = false; }
  
    /// <summary>
    /// Nullable bool keeps three states: absent, explicitly false and explicitly true. The wire
    /// format can only tell absent from false through this null.
    /// </summary>
    private bool? _isSpender;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"isSpender", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isSpender
    {
      // An unset flag reads as false, the same as an explicit false. Check isSpenderSpecified to
      // tell them apart.
      get { return _isSpender ?? default(bool); }
      set { _isSpender = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isSpenderSpecified
    {
      get { return _isSpender != null; }
      // Setting the flag to true on an unset field stores an explicit false, because the getter
      // returns false when the backing field is null.
      set { if(value == (_isSpender == null)) _isSpender = value ? this.isSpender : (bool?)null; }
    }
    private bool ShouldSerializeisSpender() { return isSpenderSpecified; }
    private void ResetisSpender() { isSpenderSpecified = false; }
  
    private string _lastClientIp;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"lastClientIp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string lastClientIp
    {
      get { return _lastClientIp ?? ""; }
      set { _lastClientIp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lastClientIpSpecified
    {
      get { return _lastClientIp != null; }
      set { if(value == (_lastClientIp == null)) _lastClientIp = value ? this.lastClientIp : (string)null; }
    }
    private bool ShouldSerializelastClientIp() { return lastClientIpSpecified; }
    private void ResetlastClientIp() { lastClientIpSpecified = false; }
  
    private string _version;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string version
    {
      get { return _version ?? ""; }
      set { _version = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool versionSpecified
    {
      get { return _version != null; }
      set { if(value == (_version == null)) _version = value ? this.version : (string)null; }
    }
    private bool ShouldSerializeversion() { return versionSpecified; }
    private void Resetversion() { versionSpecified = false; }
  
    /// <summary>
    /// Nested message with no Specified pair: null means absent, and DefaultValue(null) marks null
    /// as the value not to write. Callers must null-check this getter, unlike the string getters.
    /// </summary>
    private AccountLinkDefinitions _linkedTnts = null;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"linkedTnts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AccountLinkDefinitions linkedTnts
    {
      get { return _linkedTnts; }
      set { _linkedTnts = value; }
    }
    /// <summary>
    /// Readonly, with no setter, so the list instance stays the same for the object's lifetime.
    /// Callers fill it with Add or Clear rather than by replacing it. An empty list writes nothing,
    /// and an empty list is all a reader gets back when the field was absent.
    /// </summary>
    private readonly List<string> _associatedTnts = new List<string>();
    /// <summary>
    /// Repeated fields have no IsRequired or Specified members because presence is just whether the
    /// list has entries. Duplicate strings are kept as separate entries in order.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(8, Name=@"associatedTnts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> associatedTnts
    {
      get { return _associatedTnts; }
    }
  
    private string _deviceRegion;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"deviceRegion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string deviceRegion
    {
      get { return _deviceRegion ?? ""; }
      set { _deviceRegion = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool deviceRegionSpecified
    {
      get { return _deviceRegion != null; }
      set { if(value == (_deviceRegion == null)) _deviceRegion = value ? this.deviceRegion : (string)null; }
    }
    private bool ShouldSerializedeviceRegion() { return deviceRegionSpecified; }
    private void ResetdeviceRegion() { deviceRegionSpecified = false; }
  
    private string _androidId;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"androidId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string androidId
    {
      get { return _androidId ?? ""; }
      set { _androidId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool androidIdSpecified
    {
      get { return _androidId != null; }
      set { if(value == (_androidId == null)) _androidId = value ? this.androidId : (string)null; }
    }
    private bool ShouldSerializeandroidId() { return androidIdSpecified; }
    private void ResetandroidId() { androidIdSpecified = false; }
  
    private string _advertiserId;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"advertiserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string advertiserId
    {
      get { return _advertiserId ?? ""; }
      set { _advertiserId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool advertiserIdSpecified
    {
      get { return _advertiserId != null; }
      set { if(value == (_advertiserId == null)) _advertiserId = value ? this.advertiserId : (string)null; }
    }
    private bool ShouldSerializeadvertiserId() { return advertiserIdSpecified; }
    private void ResetadvertiserId() { advertiserIdSpecified = false; }
  
    private string _vendorId;
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"vendorId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string vendorId
    {
      get { return _vendorId ?? ""; }
      set { _vendorId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool vendorIdSpecified
    {
      get { return _vendorId != null; }
      set { if(value == (_vendorId == null)) _vendorId = value ? this.vendorId : (string)null; }
    }
    private bool ShouldSerializevendorId() { return vendorIdSpecified; }
    private void ResetvendorId() { vendorIdSpecified = false; }
  
    private string _language;
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string language
    {
      get { return _language ?? ""; }
      set { _language = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool languageSpecified
    {
      get { return _language != null; }
      set { if(value == (_language == null)) _language = value ? this.language : (string)null; }
    }
    private bool ShouldSerializelanguage() { return languageSpecified; }
    private void Resetlanguage() { languageSpecified = false; }
  
    private string _hardwareVersion;
    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"hardwareVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string hardwareVersion
    {
      get { return _hardwareVersion ?? ""; }
      set { _hardwareVersion = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool hardwareVersionSpecified
    {
      get { return _hardwareVersion != null; }
      set { if(value == (_hardwareVersion == null)) _hardwareVersion = value ? this.hardwareVersion : (string)null; }
    }
    private bool ShouldSerializehardwareVersion() { return hardwareVersionSpecified; }
    private void ResethardwareVersion() { hardwareVersionSpecified = false; }
  
    private string _firmwareVersion;
    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"firmwareVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string firmwareVersion
    {
      get { return _firmwareVersion ?? ""; }
      set { _firmwareVersion = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool firmwareVersionSpecified
    {
      get { return _firmwareVersion != null; }
      set { if(value == (_firmwareVersion == null)) _firmwareVersion = value ? this.firmwareVersion : (string)null; }
    }
    private bool ShouldSerializefirmwareVersion() { return firmwareVersionSpecified; }
    private void ResetfirmwareVersion() { firmwareVersionSpecified = false; }
  
    private string _buildId;
    [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"buildId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string buildId
    {
      get { return _buildId ?? ""; }
      set { _buildId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool buildIdSpecified
    {
      get { return _buildId != null; }
      set { if(value == (_buildId == null)) _buildId = value ? this.buildId : (string)null; }
    }
    private bool ShouldSerializebuildId() { return buildIdSpecified; }
    private void ResetbuildId() { buildIdSpecified = false; }
  
    private bool? _isMigrated;
    [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"isMigrated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isMigrated
    {
      get { return _isMigrated ?? default(bool); }
      set { _isMigrated = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isMigratedSpecified
    {
      get { return _isMigrated != null; }
      set { if(value == (_isMigrated == null)) _isMigrated = value ? this.isMigrated : (bool?)null; }
    }
    private bool ShouldSerializeisMigrated() { return isMigratedSpecified; }
    private void ResetisMigrated() { isMigratedSpecified = false; }
  
    private string _migratedFrom;
    [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name=@"migratedFrom", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string migratedFrom
    {
      get { return _migratedFrom ?? ""; }
      set { _migratedFrom = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool migratedFromSpecified
    {
      get { return _migratedFrom != null; }
      set { if(value == (_migratedFrom == null)) _migratedFrom = value ? this.migratedFrom : (string)null; }
    }
    private bool ShouldSerializemigratedFrom() { return migratedFromSpecified; }
    private void ResetmigratedFrom() { migratedFromSpecified = false; }
  
    private string _anonSynergyId;
    [global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name=@"anonSynergyId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string anonSynergyId
    {
      get { return _anonSynergyId ?? ""; }
      set { _anonSynergyId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool anonSynergyIdSpecified
    {
      get { return _anonSynergyId != null; }
      set { if(value == (_anonSynergyId == null)) _anonSynergyId = value ? this.anonSynergyId : (string)null; }
    }
    private bool ShouldSerializeanonSynergyId() { return anonSynergyIdSpecified; }
    private void ResetanonSynergyId() { anonSynergyIdSpecified = false; }
  
    /// <summary>
    /// Repeated KeyValue messages under tag 20. Like the other lists, it is created empty and
    /// exposed without a setter.
    /// </summary>
    private readonly List<KeyValue> _metaValues = new List<KeyValue>();
    [global::ProtoBuf.ProtoMemberAttribute(20, Name=@"metaValues", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<KeyValue> metaValues
    {
      get { return _metaValues; }
    }
  
    /// <summary>
    /// Each entry is a SpendInfo message. Nothing in this class limits entries to one per
    /// currencyCode, so duplicates are kept as sent.
    /// </summary>
    private readonly List<PlayerInfo.SpendInfo> _spendinfo = new List<PlayerInfo.SpendInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(21, Name=@"spendinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<PlayerInfo.SpendInfo> spendinfo
    {
      get { return _spendinfo; }
    }
  
    /// <summary>
    /// Starts null and is created by protobuf-net only when needed. It holds fields read from the
    /// wire whose tags match no member here, so they can be written back when the object is
    /// serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so the method is reachable only through IExtensible.
    /// Passing createIfMissing false lets a caller check for unknown fields without allocating
    /// storage.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// Nested message used only as the element type of PlayerInfo.spendinfo. It pairs a required
    /// currencyCode with an optional totalSpend.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpendInfo")]
    public class SpendInfo : global::ProtoBuf.IExtensible
    {
      public SpendInfo() {}
      
      private string _currencyCode;
      /// <summary>
      /// IsRequired = true marks this field as mandatory in the contract. It has no Specified pair
      /// and no ShouldSerialize method.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"currencyCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string currencyCode
      {
        // Unlike the optional strings, this getter has no "" fallback, so it returns null until a
        // value is assigned.
        get { return _currencyCode; }
        set { _currencyCode = value; }
      }
    
      /// <summary>
      /// An unset total reads as 0.0, the same as an explicit zero. totalSpendSpecified is the only
      /// way to tell them apart.
      /// </summary>
      private double? _totalSpend;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"totalSpend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public double totalSpend
      {
        get { return _totalSpend ?? default(double); }
        set { _totalSpend = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool totalSpendSpecified
      {
        get { return _totalSpend != null; }
        // Setting true on an unset total stores an explicit 0.0, and setting false clears it back
        // to absent. Any other call leaves the field unchanged.
        set { if(value == (_totalSpend == null)) _totalSpend = value ? this.totalSpend : (double?)null; }
      }
      private bool ShouldSerializetotalSpend() { return totalSpendSpecified; }
      private void ResettotalSpend() { totalSpendSpecified = false; }
    
      /// <summary>
      /// Storage for unknown wire fields, kept separately from the one on the outer PlayerInfo,
      /// since each message is extended on its own.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
  }
  
    /// <summary>
    /// Record of one invoice together with the boosters attached to it. It has two optional scalars
    /// and one repeated list of KeyValue entries.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BoosterCreditHistory")]
  public class BoosterCreditHistory : global::ProtoBuf.IExtensible
  {
    public BoosterCreditHistory() {}
    
    private string _invoiceId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"invoiceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string invoiceId
    {
      get { return _invoiceId ?? ""; }
      set { _invoiceId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool invoiceIdSpecified
    {
      get { return _invoiceId != null; }
      set { if(value == (_invoiceId == null)) _invoiceId = value ? this.invoiceId : (string)null; }
    }
    private bool ShouldSerializeinvoiceId() { return invoiceIdSpecified; }
    private void ResetinvoiceId() { invoiceIdSpecified = false; }
  
    /// <summary>
    /// Unsigned 64-bit value stored as nullable, so 0 and "not set" stay distinct on the wire.
    /// </summary>
    private ulong? _timestamp;
    /// <summary>
    /// TwosComplement asks for the plain varint encoding rather than ZigZag or fixed-width. For an
    /// unsigned value that encoding is compact for small numbers.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong timestamp
    {
      get { return _timestamp ?? default(ulong); }
      set { _timestamp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timestampSpecified
    {
      get { return _timestamp != null; }
      // Same toggle rule as the string flags. Setting true while unset stores 0, and setting false
      // discards whatever value was held.
      set { if(value == (_timestamp == null)) _timestamp = value ? this.timestamp : (ulong?)null; }
    }
    private bool ShouldSerializetimestamp() { return timestampSpecified; }
    private void Resettimestamp() { timestampSpecified = false; }
  
    /// <summary>
    /// Getter-only list that is never null. Entries are kept in the order they were added or read,
    /// and duplicates are kept.
    /// </summary>
    private readonly List<KeyValue> _boosters = new List<KeyValue>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"boosters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<KeyValue> boosters
    {
      get { return _boosters; }
    }
  
    /// <summary>
    /// Holds unknown fields so they survive a read followed by a write of this message.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Pairs one required platform string with a list of version strings. It is used as an element
    /// of LimitedSlotConfig.filters.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ApplyOn")]
  public class ApplyOn : global::ProtoBuf.IExtensible
  {
    public ApplyOn() {}
    
    private string _platform;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string platform
    {
      // Required field with no fallback, so it reads null until set, and no Specified pair exists
      // to test presence.
      get { return _platform; }
      set { _platform = value; }
    }
    /// <summary>
    /// An empty list is indistinguishable from an absent one on the wire. Code that reads this list
    /// cannot tell "no versions listed" from "versions not sent".
    /// </summary>
    private readonly List<string> _versions = new List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"versions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> versions
    {
      get { return _versions; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Slot record with two optional string identifiers, three optional unsigned time values, and a
    /// list of ApplyOn filters. The time values share the nullable pattern, so each can be absent
    /// on its own.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LimitedSlotConfig")]
  public class LimitedSlotConfig : global::ProtoBuf.IExtensible
  {
    public LimitedSlotConfig() {}
    
    private string _slotId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"slotId", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
      set { if(value == (_slotId == null)) _slotId = value ? this.slotId : (string)null; }
    }
    private bool ShouldSerializeslotId() { return slotIdSpecified; }
    private void ResetslotId() { slotIdSpecified = false; }
  
    private string _suiteId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"suiteId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string suiteId
    {
      get { return _suiteId ?? ""; }
      set { _suiteId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool suiteIdSpecified
    {
      get { return _suiteId != null; }
      set { if(value == (_suiteId == null)) _suiteId = value ? this.suiteId : (string)null; }
    }
    private bool ShouldSerializesuiteId() { return suiteIdSpecified; }
    private void ResetsuiteId() { suiteIdSpecified = false; }
  
    /// <summary>
    /// Each time value reads as 0 when unset. Callers comparing times should check the matching
    /// Specified flag first, or an absent bound will look like 0.
    /// </summary>
    private ulong? _startTime;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong startTime
    {
      get { return _startTime ?? default(ulong); }
      set { _startTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool startTimeSpecified
    {
      get { return _startTime != null; }
      set { if(value == (_startTime == null)) _startTime = value ? this.startTime : (ulong?)null; }
    }
    private bool ShouldSerializestartTime() { return startTimeSpecified; }
    private void ResetstartTime() { startTimeSpecified = false; }
  
    /// <summary>
    /// This class does not check that endTime is later than startTime. Any ordering between the
    /// times is left to the code that reads them.
    /// </summary>
    private ulong? _endTime;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong endTime
    {
      // An unset endTime returns 0, which would compare as earlier than any set startTime.
      get { return _endTime ?? default(ulong); }
      set { _endTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool endTimeSpecified
    {
      get { return _endTime != null; }
      set { if(value == (_endTime == null)) _endTime = value ? this.endTime : (ulong?)null; }
    }
    private bool ShouldSerializeendTime() { return endTimeSpecified; }
    private void ResetendTime() { endTimeSpecified = false; }
  
    /// <summary>
    /// Independent of startTime and endTime, with its own presence flag and tag 5.
    /// </summary>
    private ulong? _countdownStartTime;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"countdownStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong countdownStartTime
    {
      get { return _countdownStartTime ?? default(ulong); }
      set { _countdownStartTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool countdownStartTimeSpecified
    {
      get { return _countdownStartTime != null; }
      set { if(value == (_countdownStartTime == null)) _countdownStartTime = value ? this.countdownStartTime : (ulong?)null; }
    }
    private bool ShouldSerializecountdownStartTime() { return countdownStartTimeSpecified; }
    private void ResetcountdownStartTime() { countdownStartTimeSpecified = false; }
  
    /// <summary>
    /// Repeated ApplyOn messages under tag 6. The list starts empty, is never null, and keeps
    /// entries in wire order.
    /// </summary>
    private readonly List<ApplyOn> _filters = new List<ApplyOn>();
    [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"filters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ApplyOn> filters
    {
      get { return _filters; }
    }
  
    /// <summary>
    /// Unknown-field storage for this message, handled the same way as in the other classes above.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
