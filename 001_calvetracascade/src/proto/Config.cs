/*
 * Configuration messages read through protobuf-net: a booster catalogue, game thresholds, save
 * intervals, and asset and config base URLs. BoostersConfig is the root of the booster data. Each
 * BoosterPack owns one BoosterContent whose guaranteed and variable lists hold ContentPart
 * entries, and each ContentPart pairs a quantity with weighted DropSource entries that name a
 * booster by id string. The other classes are flat groups of optional scalar or string fields.
 * Each such field has a nullable backing store, a Specified flag, and a ShouldSerialize/Reset
 * pair, so absent values are left out of the output. No class holds logic beyond these accessors.
 */
namespace calvetra.cascade.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BoostersConfig")]
  public class BoostersConfig : global::ProtoBuf.IExtensible {
    public BoostersConfig() {}
    
    /// <summary>
    /// Both lists exist from construction and have no setters; deserialization appends to them, so
    /// callers add or clear items in place rather than assigning a new list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Booster> _boosters = new global::System.Collections.Generic.List<Booster>();
    [global::ProtoBuf.ProtoMember(1, Name=@"boosters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Booster> boosters {
      get { return _boosters; }
    }
  
    private readonly global::System.Collections.Generic.List<BoosterPack> _packs = new global::System.Collections.Generic.List<BoosterPack>();
    /// <summary>
    /// Packs and boosters are separate lists; the only tie between them in this data is the booster
    /// id strings held in DropSource entries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"packs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BoosterPack> packs {
      get { return _packs; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it is reachable only through an IExtensible reference, which is
    /// how protobuf-net calls it.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Booster")]
  public class Booster : global::ProtoBuf.IExtensible {
    public Booster() {}
    
    /// <summary>
    /// Unlike the optional strings further down, this getter does not turn null into an empty
    /// string, so a Booster built in code reports null until id is assigned.
    /// </summary>
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The enum is written as a varint of its numeric value.
    /// </summary>
    private BoosterType _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public BoosterType type {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Unsigned, so zero is the smallest value it can hold; being required, it is written even when
    /// zero.
    /// </summary>
    private uint _multiplier;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"multiplier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint multiplier {
      get { return _multiplier; }
      set { _multiplier = value; }
    }
    private string _machineIconName;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"machineIconName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string machineIconName {
      get { return _machineIconName; }
      set { _machineIconName = value; }
    }
    private string _inventoryIconName;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"inventoryIconName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string inventoryIconName {
      get { return _inventoryIconName; }
      set { _inventoryIconName = value; }
    }
    private string _cardFrontName;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"cardFrontName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string cardFrontName {
      get { return _cardFrontName; }
      set { _cardFrontName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BoosterPack")]
  public class BoosterPack : global::ProtoBuf.IExtensible {
    public BoosterPack() {}
    
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Starts null; the pack's contents are reached through content.guaranteed and
    /// content.variable, so a BoosterContent must be assigned before they are used.
    /// </summary>
    private BoosterContent _content;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public BoosterContent content {
      get { return _content; }
      set { _content = value; }
    }
    private string _descTextID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"descTextID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string descTextID {
      get { return _descTextID; }
      set { _descTextID = value; }
    }
    /// <summary>
    /// No member in this contract uses field number 4. Data sent under that number binds to no
    /// property and is kept in extensionObject instead.
    /// </summary>
    private string _packImageName;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"packImageName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string packImageName {
      get { return _packImageName; }
      set { _packImageName = value; }
    }
    private string _powerIconName;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"powerIconName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string powerIconName {
      get { return _powerIconName; }
      set { _powerIconName = value; }
    }
    private string _storeIconName;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"storeIconName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string storeIconName {
      get { return _storeIconName; }
      set { _storeIconName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BoosterContent")]
  public class BoosterContent : global::ProtoBuf.IExtensible {
    public BoosterContent() {}
    
    /// <summary>
    /// Guaranteed and variable entries share the ContentPart type, so which list an entry sits in
    /// is the only difference the data records between them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ContentPart> _guaranteed = new global::System.Collections.Generic.List<ContentPart>();
    [global::ProtoBuf.ProtoMember(1, Name=@"guaranteed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ContentPart> guaranteed {
      get { return _guaranteed; }
    }
  
    private readonly global::System.Collections.Generic.List<ContentPart> _variable = new global::System.Collections.Generic.List<ContentPart>();
    [global::ProtoBuf.ProtoMember(2, Name=@"variable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ContentPart> variable {
      get { return _variable; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ContentPart")]
  public class ContentPart : global::ProtoBuf.IExtensible {
    public ContentPart() {}
    
    /// <summary>
    /// Numbered 2 though declared first; quantity is field 1 and comes first on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DropSource> _sources = new global::System.Collections.Generic.List<DropSource>();
    [global::ProtoBuf.ProtoMember(2, Name=@"sources", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DropSource> sources {
      get { return _sources; }
    }
  
    /// <summary>
    /// Required and unsigned, so a part carries a count of zero or more, and that count is written
    /// even when zero.
    /// </summary>
    private uint _quantity;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint quantity {
      get { return _quantity; }
      set { _quantity = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DropSource")]
  public class DropSource : global::ProtoBuf.IExtensible {
    public DropSource() {}
    
    /// <summary>
    /// Holds an id string rather than a Booster reference, so any link to a Booster.id has to be
    /// made by comparing strings.
    /// </summary>
    private string _boosterId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"boosterId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string boosterId {
      get { return _boosterId; }
      set { _boosterId = value; }
    }
    private float _weight;
    /// <summary>
    /// FixedSize writes the float as 4 raw bytes, the standard protobuf encoding for a 32-bit
    /// float.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"weight", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float weight {
      get { return _weight; }
      set { _weight = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameProperties")]
  public class GameProperties : global::ProtoBuf.IExtensible {
    public GameProperties() {}
    
    /// <summary>
    /// The four settings in this class share one pattern: a nullable backing field, a getter that
    /// maps null to 0, and a Specified flag that reports whether a value is present.
    /// </summary>
    private uint? _gpgsMinLevel;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gpgsMinLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint gpgsMinLevel {
      get { return _gpgsMinLevel ?? default(uint); }
      set { _gpgsMinLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gpgsMinLevelSpecified {
      get { return _gpgsMinLevel != null; }
      // With gpgsMinLevel unset, setting gpgsMinLevelSpecified = true stores 0 and makes the field
      // serialized, and setting it false restores null. Assigning gpgsMinLevel = 0 directly also
      // marks it specified.
      set { if (value == (_gpgsMinLevel== null)) _gpgsMinLevel = value ? gpgsMinLevel : (uint?)null; }
    }
    /// <summary>
    /// Protobuf-net ties this method to its field only by the name suffix, so the method and the
    /// property must be renamed together.
    /// </summary>
    private bool ShouldSerializegpgsMinLevel() { return gpgsMinLevelSpecified; }
    private void ResetgpgsMinLevel() { gpgsMinLevelSpecified = false; }
  
    /// <summary>
    /// The only 64-bit field here; it is still written as a varint, so values above uint.MaxValue
    /// fit.
    /// </summary>
    private ulong? _gpgsNextAttemptGap;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gpgsNextAttemptGap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong gpgsNextAttemptGap {
      get { return _gpgsNextAttemptGap ?? default(ulong); }
      set { _gpgsNextAttemptGap = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gpgsNextAttemptGapSpecified {
      get { return _gpgsNextAttemptGap != null; }
      set { if (value == (_gpgsNextAttemptGap== null)) _gpgsNextAttemptGap = value ? gpgsNextAttemptGap : (ulong?)null; }
    }
    private bool ShouldSerializegpgsNextAttemptGap() { return gpgsNextAttemptGapSpecified; }
    private void ResetgpgsNextAttemptGap() { gpgsNextAttemptGapSpecified = false; }
  
    private uint? _rmaMinLevel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rmaMinLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint rmaMinLevel {
      get { return _rmaMinLevel ?? default(uint); }
      set { _rmaMinLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rmaMinLevelSpecified {
      get { return _rmaMinLevel != null; }
      set { if (value == (_rmaMinLevel== null)) _rmaMinLevel = value ? rmaMinLevel : (uint?)null; }
    }
    private bool ShouldSerializermaMinLevel() { return rmaMinLevelSpecified; }
    private void ResetrmaMinLevel() { rmaMinLevelSpecified = false; }
  
    private uint? _lobbyStatsSaveDurationInDays;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lobbyStatsSaveDurationInDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint lobbyStatsSaveDurationInDays {
      get { return _lobbyStatsSaveDurationInDays ?? default(uint); }
      set { _lobbyStatsSaveDurationInDays = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lobbyStatsSaveDurationInDaysSpecified {
      get { return _lobbyStatsSaveDurationInDays != null; }
      set { if (value == (_lobbyStatsSaveDurationInDays== null)) _lobbyStatsSaveDurationInDays = value ? lobbyStatsSaveDurationInDays : (uint?)null; }
    }
    private bool ShouldSerializelobbyStatsSaveDurationInDays() { return lobbyStatsSaveDurationInDaysSpecified; }
    private void ResetlobbyStatsSaveDurationInDays() { lobbyStatsSaveDurationInDaysSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SaveIntervalConfig")]
  public class SaveIntervalConfig : global::ProtoBuf.IExtensible {
    public SaveIntervalConfig() {}
    
    /// <summary>
    /// Both save intervals read as 0 when absent; test the Specified flag to tell a configured 0
    /// from a missing one.
    /// </summary>
    private uint? _secondsBetweenSavesInterval;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"secondsBetweenSavesInterval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint secondsBetweenSavesInterval {
      get { return _secondsBetweenSavesInterval ?? default(uint); }
      set { _secondsBetweenSavesInterval = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool secondsBetweenSavesIntervalSpecified {
      get { return _secondsBetweenSavesInterval != null; }
      set { if (value == (_secondsBetweenSavesInterval== null)) _secondsBetweenSavesInterval = value ? secondsBetweenSavesInterval : (uint?)null; }
    }
    private bool ShouldSerializesecondsBetweenSavesInterval() { return secondsBetweenSavesIntervalSpecified; }
    private void ResetsecondsBetweenSavesInterval() { secondsBetweenSavesIntervalSpecified = false; }
  
    private uint? _transactionsBetweenSavesInterval;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"transactionsBetweenSavesInterval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transactionsBetweenSavesInterval {
      get { return _transactionsBetweenSavesInterval ?? default(uint); }
      set { _transactionsBetweenSavesInterval = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool transactionsBetweenSavesIntervalSpecified {
      get { return _transactionsBetweenSavesInterval != null; }
      // The setter acts only when the flag changes. Setting
      // transactionsBetweenSavesIntervalSpecified = true while the field holds 30 keeps 30 rather
      // than resetting it to 0.
      set { if (value == (_transactionsBetweenSavesInterval== null)) _transactionsBetweenSavesInterval = value ? transactionsBetweenSavesInterval : (uint?)null; }
    }
    private bool ShouldSerializetransactionsBetweenSavesInterval() { return transactionsBetweenSavesIntervalSpecified; }
    private void ResettransactionsBetweenSavesInterval() { transactionsBetweenSavesIntervalSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AssetConfig")]
  public class AssetConfig : global::ProtoBuf.IExtensible {
    public AssetConfig() {}
    
    /// <summary>
    /// Strings use null as the unset marker, and the getter returns "" in its place, so this never
    /// reads as null. An empty string read back can mean either unset or set to empty.
    /// </summary>
    private string _client_asset_base_url;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"client_asset_base_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_asset_base_url {
      get { return _client_asset_base_url ?? ""; }
      set { _client_asset_base_url = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_asset_base_urlSpecified {
      get { return _client_asset_base_url != null; }
      // Setting the flag true on an unset URL stores "", the getter's result, which is then
      // serialized as an explicit empty string. Setting it false discards any stored URL.
      set { if (value == (_client_asset_base_url== null)) _client_asset_base_url = value ? client_asset_base_url : (string)null; }
    }
    private bool ShouldSerializeclient_asset_base_url() { return client_asset_base_urlSpecified; }
    private void Resetclient_asset_base_url() { client_asset_base_urlSpecified = false; }
  
    private string _server_asset_base_url;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"server_asset_base_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string server_asset_base_url {
      get { return _server_asset_base_url ?? ""; }
      set { _server_asset_base_url = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool server_asset_base_urlSpecified {
      get { return _server_asset_base_url != null; }
      set { if (value == (_server_asset_base_url== null)) _server_asset_base_url = value ? server_asset_base_url : (string)null; }
    }
    private bool ShouldSerializeserver_asset_base_url() { return server_asset_base_urlSpecified; }
    private void Resetserver_asset_base_url() { server_asset_base_urlSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ConfigSettings")]
  public class ConfigSettings : global::ProtoBuf.IExtensible {
    public ConfigSettings() {}
    
    /// <summary>
    /// Field numbers here start at 3. Data under numbers 1 and 2 binds to no property and is held
    /// in extensionObject.
    /// </summary>
    private string _config_base_url;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"config_base_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string config_base_url {
      get { return _config_base_url ?? ""; }
      set { _config_base_url = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool config_base_urlSpecified {
      get { return _config_base_url != null; }
      set { if (value == (_config_base_url== null)) _config_base_url = value ? config_base_url : (string)null; }
    }
    private bool ShouldSerializeconfig_base_url() { return config_base_urlSpecified; }
    private void Resetconfig_base_url() { config_base_urlSpecified = false; }
  
    /// <summary>
    /// The three wwce_ URLs follow the same null-to-empty pattern as config_base_url, under fields
    /// 4, 5 and 6.
    /// </summary>
    private string _wwce_url;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"wwce_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string wwce_url {
      get { return _wwce_url ?? ""; }
      set { _wwce_url = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool wwce_urlSpecified {
      get { return _wwce_url != null; }
      set { if (value == (_wwce_url== null)) _wwce_url = value ? wwce_url : (string)null; }
    }
    private bool ShouldSerializewwce_url() { return wwce_urlSpecified; }
    private void Resetwwce_url() { wwce_urlSpecified = false; }
  
    private string _wwce_faq_url;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"wwce_faq_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string wwce_faq_url {
      get { return _wwce_faq_url ?? ""; }
      set { _wwce_faq_url = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool wwce_faq_urlSpecified {
      get { return _wwce_faq_url != null; }
      set { if (value == (_wwce_faq_url== null)) _wwce_faq_url = value ? wwce_faq_url : (string)null; }
    }
    private bool ShouldSerializewwce_faq_url() { return wwce_faq_urlSpecified; }
    private void Resetwwce_faq_url() { wwce_faq_urlSpecified = false; }
  
    private string _wwce_forum_url;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"wwce_forum_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string wwce_forum_url {
      get { return _wwce_forum_url ?? ""; }
      set { _wwce_forum_url = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool wwce_forum_urlSpecified {
      get { return _wwce_forum_url != null; }
      set { if (value == (_wwce_forum_url== null)) _wwce_forum_url = value ? wwce_forum_url : (string)null; }
    }
    private bool ShouldSerializewwce_forum_url() { return wwce_forum_urlSpecified; }
    private void Resetwwce_forum_url() { wwce_forum_urlSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
