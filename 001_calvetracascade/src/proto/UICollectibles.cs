/*
 * Describes collectible cards and slots for the UI as protobuf-net messages: a card front with a
 * type and asset, a card back with a slot and asset, slot settings with a list of prestige levels,
 * item settings, and a generic key/value pair. Every scalar member is optional: a null backing
 * field means unset, the getter falls back to a default ("", BRONZE for card type, 0 for
 * timesCollected), and a Specified property with ShouldSerialize and Reset methods lets unset
 * members be skipped. Lists are read-only and filled by appending. Each message keeps undeclared
 * wire fields in its own extension object.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace calvetra.cascade.proto {
  #region Messages
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CollectiblesCardFront")]
  public class CollectiblesCardFront : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Nullable so that unset stays distinct from BRONZE; without the ? an explicit BRONZE and a
    /// missing field could not be told apart.
    /// </summary>
    private calvetra.cascade.proto.CollectiblesCardType? _cardType;
    /// <summary>
    /// TwosComplement sends the enum's numeric value as a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public calvetra.cascade.proto.CollectiblesCardType cardType
    {
      // Unset reads as BRONZE, so check cardTypeSpecified when the difference matters.
      get { return _cardType ?? calvetra.cascade.proto.CollectiblesCardType.BRONZE; }
      set { _cardType = value; }
    }
    /// <summary>
    /// XmlIgnore keeps this flag out of XmlSerializer output, and Browsable(false) hides it from
    /// property grids; it only tracks presence.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cardTypeSpecified
    {
      get { return _cardType != null; }
      // True on an unset card type stores BRONZE explicitly so it is then written; false clears it
      // to null. A call that doesn't change the flag does nothing.
      set { if (value == (_cardType == null)) _cardType = value ? cardType : (calvetra.cascade.proto.CollectiblesCardType?)null; }
    }
    /// <summary>
    /// ShouldSerialize&lt;name&gt; and Reset&lt;name&gt; follow the System.ComponentModel naming
    /// pattern, which protobuf-net also reads for ShouldSerialize; being private, they are found by
    /// name through reflection, so renaming the property without them breaks the pairing.
    /// </summary>
    private bool ShouldSerializecardType() { return cardTypeSpecified; }
    private void ResetcardType() { cardTypeSpecified = false; }
    
    private string _asset;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"asset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string asset
    {
      get { return _asset ?? ""; }
      set { _asset = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool assetSpecified
    {
      get { return _asset != null; }
      // True on an unset asset stores "", so an empty asset string is then written.
      set { if (value == (_asset == null)) _asset = value ? asset : (string)null; }
    }
    private bool ShouldSerializeasset() { return assetSpecified; }
    private void Resetasset() { assetSpecified = false; }
    
    /// <summary>
    /// Per-instance store for undeclared wire fields, filled by protobuf-net during decode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CollectiblesSlotUIConfig")]
  public class CollectiblesSlotUIConfig : global::ProtoBuf.IExtensible
  {
    private string _slotId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"slotId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string slotId
    {
      // Getter gives "" when unset, so an unset slotId and an explicit empty one read the same;
      // slotIdSpecified distinguishes them.
      get { return _slotId ?? ""; }
      set { _slotId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool slotIdSpecified
    {
      get { return _slotId != null; }
      // Same toggle as cardTypeSpecified, but the stored default is "": slotIdSpecified = true on
      // a fresh object makes slotId "" and the flag true.
      set { if (value == (_slotId == null)) _slotId = value ? slotId : (string)null; }
    }
    private bool ShouldSerializeslotId() { return slotIdSpecified; }
    private void ResetslotId() { slotIdSpecified = false; }
    
    private string _assetPack;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"assetPack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string assetPack
    {
      get { return _assetPack ?? ""; }
      set { _assetPack = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool assetPackSpecified
    {
      get { return _assetPack != null; }
      set { if (value == (_assetPack == null)) _assetPack = value ? assetPack : (string)null; }
    }
    private bool ShouldSerializeassetPack() { return assetPackSpecified; }
    private void ResetassetPack() { assetPackSpecified = false; }
    
    /// <summary>
    /// backAsset, slotIcon and foilAsset follow the same null-means-unset pattern under tags 3, 4
    /// and 5.
    /// </summary>
    private string _backAsset;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"backAsset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string backAsset
    {
      get { return _backAsset ?? ""; }
      set { _backAsset = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool backAssetSpecified
    {
      get { return _backAsset != null; }
      set { if (value == (_backAsset == null)) _backAsset = value ? backAsset : (string)null; }
    }
    private bool ShouldSerializebackAsset() { return backAssetSpecified; }
    private void ResetbackAsset() { backAssetSpecified = false; }
    
    private string _slotIcon;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"slotIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string slotIcon
    {
      get { return _slotIcon ?? ""; }
      set { _slotIcon = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool slotIconSpecified
    {
      get { return _slotIcon != null; }
      set { if (value == (_slotIcon == null)) _slotIcon = value ? slotIcon : (string)null; }
    }
    private bool ShouldSerializeslotIcon() { return slotIconSpecified; }
    private void ResetslotIcon() { slotIconSpecified = false; }
    
    private string _foilAsset;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"foilAsset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string foilAsset
    {
      get { return _foilAsset ?? ""; }
      set { _foilAsset = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool foilAssetSpecified
    {
      get { return _foilAsset != null; }
      set { if (value == (_foilAsset == null)) _foilAsset = value ? foilAsset : (string)null; }
    }
    private bool ShouldSerializefoilAsset() { return foilAssetSpecified; }
    private void ResetfoilAsset() { foilAssetSpecified = false; }
    
    /// <summary>
    /// Prestige levels in wire order, appended on decode; nothing sorts them by timesCollected or
    /// rejects two entries with the same count.
    /// </summary>
    private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.PrestigeLevelUIConfig> _prestigeLevels = new global::System.Collections.Generic.List<calvetra.cascade.proto.PrestigeLevelUIConfig>();
    [global::ProtoBuf.ProtoMember(6, Name=@"prestigeLevels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.proto.PrestigeLevelUIConfig> prestigeLevels
    {
      // Returned by reference, so callers that add to it change what this config serializes.
      get { return _prestigeLevels; }
    }
  
    private string _artAssetString;
    /// <summary>
    /// Tag 100, not 7: the wire number must stay 100 for data written with this contract to decode
    /// into this member, and new members may use any free number.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(100, IsRequired = false, Name=@"artAssetString", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string artAssetString
    {
      get { return _artAssetString ?? ""; }
      set { _artAssetString = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool artAssetStringSpecified
    {
      get { return _artAssetString != null; }
      // As with the other flags, true on an unset field stores "" and false clears it to null.
      set { if (value == (_artAssetString == null)) _artAssetString = value ? artAssetString : (string)null; }
    }
    private bool ShouldSerializeartAssetString() { return artAssetStringSpecified; }
    private void ResetartAssetString() { artAssetStringSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Card back message with an optional slotId and asset under tags 1 and 2; reusing numbers used
  /// by other messages is fine because tags need only be unique within one message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CollectiblesCardBack")]
  public class CollectiblesCardBack : global::ProtoBuf.IExtensible
  {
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
      set { if (value == (_slotId == null)) _slotId = value ? slotId : (string)null; }
    }
    private bool ShouldSerializeslotId() { return slotIdSpecified; }
    private void ResetslotId() { slotIdSpecified = false; }
    
    private string _asset;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"asset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string asset
    {
      get { return _asset ?? ""; }
      set { _asset = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool assetSpecified
    {
      // Tracks the card back's asset, independent of the asset in CollectiblesCardFront.
      get { return _asset != null; }
      set { if (value == (_asset == null)) _asset = value ? asset : (string)null; }
    }
    private bool ShouldSerializeasset() { return assetSpecified; }
    private void Resetasset() { assetSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pairs an optional timesCollected count with an optional backerAsset string.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PrestigeLevelUIConfig")]
  public class PrestigeLevelUIConfig : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// uint? lets a count of 0 that was sent be told apart from no count; the getter returns 0 in
    /// both cases.
    /// </summary>
    private uint? _timesCollected;
    /// <summary>
    /// Encoded as a varint; a count of 0 that is set still costs two bytes, the tag byte 0x08 and
    /// the value byte 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"timesCollected", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      // Example: on a fresh object, timesCollectedSpecified = true stores 0 and marks it set, so 0
      // is written; setting it false again returns it to null.
      set { if (value == (_timesCollected == null)) _timesCollected = value ? timesCollected : (uint?)null; }
    }
    private bool ShouldSerializetimesCollected() { return timesCollectedSpecified; }
    private void ResettimesCollected() { timesCollectedSpecified = false; }
    
    private string _backerAsset;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"backerAsset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string backerAsset
    {
      get { return _backerAsset ?? ""; }
      set { _backerAsset = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool backerAssetSpecified
    {
      // Tracks presence only; backerAsset itself never returns null.
      get { return _backerAsset != null; }
      set { if (value == (_backerAsset == null)) _backerAsset = value ? backerAsset : (string)null; }
    }
    private bool ShouldSerializebackerAsset() { return backerAssetSpecified; }
    private void ResetbackerAsset() { backerAssetSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pairs an optional itemId with an optional assetPack, tags 1 and 2, in the same
  /// null-means-unset form as the slot config.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CollectiblesItemUIConfig")]
  public class CollectiblesItemUIConfig : global::ProtoBuf.IExtensible
  {
    private string _itemId;
    /// <summary>
    /// Optional tag 1; an unset itemId reads as "", just like an empty one.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string itemId
    {
      get { return _itemId ?? ""; }
      set { _itemId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool itemIdSpecified
    {
      get { return _itemId != null; }
      set { if (value == (_itemId == null)) _itemId = value ? itemId : (string)null; }
    }
    private bool ShouldSerializeitemId() { return itemIdSpecified; }
    private void ResetitemId() { itemIdSpecified = false; }
    
    private string _assetPack;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"assetPack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string assetPack
    {
      get { return _assetPack ?? ""; }
      set { _assetPack = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool assetPackSpecified
    {
      get { return _assetPack != null; }
      // Setting true stores "" for an unset pack, so an empty assetPack is then sent.
      set { if (value == (_assetPack == null)) _assetPack = value ? assetPack : (string)null; }
    }
    private bool ShouldSerializeassetPack() { return assetPackSpecified; }
    private void ResetassetPack() { assetPackSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Generic string pair; nothing in this class enforces unique keys when several pairs are kept in
  /// a list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"KeyValue")]
  public class KeyValue : global::ProtoBuf.IExtensible
  {
    private string _key;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string key
    {
      get { return _key ?? ""; }
      set { _key = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool keySpecified
    {
      // Checks the backing field rather than the getter, since the getter never returns null.
      get { return _key != null; }
      set { if (value == (_key == null)) _key = value ? key : (string)null; }
    }
    private bool ShouldSerializekey() { return keySpecified; }
    private void Resetkey() { keySpecified = false; }
    
    private string _value;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string value
    {
      get { return _value ?? ""; }
      set { _value = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool valueSpecified
    {
      get { return _value != null; }
      // this.value reads the string property, because plain value here is the bool argument to the
      // setter.
      set { if (value == (_value == null)) _value = value ? this.value : (string)null; }
    }
    /// <summary>
    /// When valueSpecified is false, protobuf-net leaves tag 2 out, so a reader sees value as ""
    /// and valueSpecified as false.
    /// </summary>
    private bool ShouldSerializevalue() { return valueSpecified; }
    private void Resetvalue() { valueSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Holds wire fields whose tags this class does not declare, created on first use when
    /// createIfMissing is true, so they are kept through a decode and re-encode.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion
  
}

#endregion Designer generated code
