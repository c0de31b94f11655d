/*
 * Defines protobuf-net message contracts for slot configuration. SuiteConfig lists SlotConfig
 * entries, and each SlotConfig can nest a RainingMoneyConfig, an ATWPickerConfig and a free-spin
 * SlotConfig. CollectionsConfig nests minor, major and jackpot settings, and the minor settings go
 * down to per-level CollectLevelConfig awards. The classes only store data, and the serializer
 * matches members by ProtoMember tag number. Optional scalars and strings share one pattern: a
 * nullable backing field, a getter with a fallback, a Specified flag, and ShouldSerialize/Reset
 * hooks that decide whether the field is written. Repeated fields are getter-only lists filled in
 * place.
 */
#pragma warning disable CS1591, CS0612, NETSDK1206, NETSDK1202
#region Designer generated code

using pb = global::ProtoBuf;
using System;
using System.Collections.Generic;

namespace calvetra.cascade.proto {
  #region Messages
  /// <summary>
  /// Root message of the tree. It holds the slot list, one transition entry, two resource lists and
  /// a suite-wide XP multiplier, and it reaches nested messages only through those members.
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name=@"SuiteConfig")]
  public class SuiteConfig : pb::IExtensible {
    public SuiteConfig() {}

    private string _id;
    /// <summary>
    /// IsRequired makes protobuf-net treat the id as mandatory, so it is written even when it holds
    /// a default. The id has no Specified flag or null fallback, so an unset id reads back as null
    /// rather than an empty string.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// The list is created with the object and has no setter, so deserialization appends SlotConfig
    /// items into this instance. Callers must add to or clear it, since a replacement list cannot
    /// be assigned.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SlotConfig> _slots = new global::System.Collections.Generic.List<SlotConfig>();
    [global::ProtoBuf.ProtoMember(2, Name=@"slots", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SlotConfig> slots {
      get { return _slots; }
    }

    /// <summary>
    /// A missing transitionElement stays null, and the DefaultValue of null lets the serializer
    /// skip writing it, so readers must check for null before using it.
    /// </summary>
    private ComingSoonConfig _transitionElement = default(ComingSoonConfig);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"transitionElement", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(ComingSoonConfig))]
    public ComingSoonConfig transitionElement {
      get { return _transitionElement; }
      set { _transitionElement = value; }
    }

    private string _avatarPack;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"avatarPack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string avatarPack {
      get { return _avatarPack; }
      set { _avatarPack = value; }
    }

    /// <summary>
    /// Plain strings are stored here, while dlcResources below holds Resource messages. Each
    /// repeated element is written under its own tag 5 entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _cachedResources = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(5, Name=@"cachedResources", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> cachedResources {
      get { return _cachedResources; }
    }

    private readonly global::System.Collections.Generic.List<Resource> _dlcResources = new global::System.Collections.Generic.List<Resource>();
    [global::ProtoBuf.ProtoMember(6, Name=@"dlcResources", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Resource> dlcResources {
      get { return _dlcResources; }
    }

    /// <summary>
    /// A null backing field means absent on the wire, which keeps an explicit 0 distinct from a
    /// value that was never set.
    /// </summary>
    private float? _suiteXPMultiplier;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"suiteXPMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float suiteXPMultiplier {
      // An unset multiplier reads as 0 even though suiteXPMultiplierSpecified is false, so a
      // caller multiplying by it without checking the flag gets zero.
      get { return _suiteXPMultiplier ?? default(float); }
      set { _suiteXPMultiplier = value; }
    }
    /// <summary>
    /// The flag is kept out of XML output and property editors because it only mirrors whether the
    /// backing field is null.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool suiteXPMultiplierSpecified {
      get { return _suiteXPMultiplier != null; }
      set {
        // The check acts only when the flag would change. Setting true on an unset field stores
        // the getter's fallback, so the field becomes an explicit 0 and is then written. Setting
        // false clears it back to null. Setting true on a field that already holds a value leaves
        // that value unchanged.
        if (value == (_suiteXPMultiplier == null))
          _suiteXPMultiplier = value ? suiteXPMultiplier : (float?)null;
      }
    }
    /// <summary>
    /// These hooks are found by their names. ShouldSerialize tells the serializer to write field 7
    /// only when a value is stored, and Reset returns it to the absent state.
    /// </summary>
    private bool ShouldSerializesuiteXPMultiplier() { return suiteXPMultiplierSpecified; }
    private void ResetsuiteXPMultiplier() { suiteXPMultiplierSpecified = false; }

    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare. Each class in this
    /// set keeps its own such holder.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Delegates to protobuf-net, which creates the holder lazily only when createIfMissing is
    /// true. Otherwise the result can be null for a message that carried no unknown fields.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Per-slot settings. Fields 1 and 3 to 6 are required strings; the rest are optional scalars,
  /// strings, or nested messages that are null when absent.
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name=@"SlotConfig")]
  public class SlotConfig : pb::IExtensible {
    public SlotConfig() {}

    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    private uint? _unlockLevel;
    /// <summary>
    /// TwosComplement on a uint writes a plain varint, so small unlock levels take few bytes. The
    /// getter reports 0 when the level was never set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"unlockLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint unlockLevel {
      get { return _unlockLevel ?? default(uint); }
      set { _unlockLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool unlockLevelSpecified {
      get { return _unlockLevel != null; }
      set {
        if (value == (_unlockLevel == null))
          _unlockLevel = value ? unlockLevel : (uint?)null;
      }
    }
    private bool ShouldSerializeunlockLevel() { return unlockLevelSpecified; }
    private void ResetunlockLevel() { unlockLevelSpecified = false; }

    private string _audioPack;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"audioPack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string audioPack {
      get { return _audioPack; }
      set { _audioPack = value; }
    }

    private string _resourcesPack;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"resourcesPack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string resourcesPack {
      get { return _resourcesPack; }
      set { _resourcesPack = value; }
    }

    private string _betcontrolsPack;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"betcontrolsPack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string betcontrolsPack {
      get { return _betcontrolsPack; }
      set { _betcontrolsPack = value; }
    }

    private string _layoutPack;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"layoutPack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string layoutPack {
      get { return _layoutPack; }
      set { _layoutPack = value; }
    }

    private string _themeColor;
    /// <summary>
    /// Tag 10 sits here between tags 6 and 7 in the class. The wire identity comes from the tag
    /// number, not the member's position, so moving members around does not change the format, but
    /// renumbering does.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"themeColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string themeColor {
      // An absent color reads as an empty string, not null, so callers cannot tell an empty color
      // from a missing one without checking themeColorSpecified.
      get { return _themeColor ?? ""; }
      set { _themeColor = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool themeColorSpecified {
      get { return _themeColor != null; }
      set {
        if (value == (_themeColor == null))
          _themeColor = value ? themeColor : (string)null;
      }
    }
    private bool ShouldSerializethemeColor() { return themeColorSpecified; }
    private void ResetthemeColor() { themeColorSpecified = false; }

    /// <summary>
    /// The free-spin configuration is another SlotConfig, so the structure can nest to any depth.
    /// It stays null and unwritten unless assigned.
    /// </summary>
    private SlotConfig _freespinSlotConfig = default(SlotConfig);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"freespinSlotConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(SlotConfig))]
    public SlotConfig freespinSlotConfig {
      get { return _freespinSlotConfig; }
      set { _freespinSlotConfig = value; }
    }

    private string _bonusPanelsPack;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"bonusPanelsPack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string bonusPanelsPack {
      // This pack is optional here but required in RainingMoneyConfig, so a SlotConfig may omit it
      // while the raining-money message must carry one.
      get { return _bonusPanelsPack ?? ""; }
      set { _bonusPanelsPack = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bonusPanelsPackSpecified {
      get { return _bonusPanelsPack != null; }
      set {
        if (value == (_bonusPanelsPack == null))
          _bonusPanelsPack = value ? bonusPanelsPack : (string)null;
      }
    }
    private bool ShouldSerializebonusPanelsPack() { return bonusPanelsPackSpecified; }
    private void ResetbonusPanelsPack() { bonusPanelsPackSpecified = false; }

    /// <summary>
    /// Nested messages like this one have no Specified flag; null alone marks them as absent.
    /// </summary>
    private RainingMoneyConfig _rainingMoneyConfig = default(RainingMoneyConfig);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"rainingMoneyConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(RainingMoneyConfig))]
    public RainingMoneyConfig rainingMoneyConfig {
      get { return _rainingMoneyConfig; }
      set { _rainingMoneyConfig = value; }
    }

    /// <summary>
    /// Tag 11 again follows tag 9 in the class and comes after tag 10, which was declared earlier.
    /// </summary>
    private ATWPickerConfig _atwPickerConfig = default(ATWPickerConfig);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"atwPickerConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(ATWPickerConfig))]
    public ATWPickerConfig atwPickerConfig {
      get { return _atwPickerConfig; }
      set { _atwPickerConfig = value; }
    }

    private string _freeSpinType;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"freeSpinType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string freeSpinType {
      get { return _freeSpinType ?? ""; }
      set { _freeSpinType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool freeSpinTypeSpecified {
      get { return _freeSpinType != null; }
      set {
        if (value == (_freeSpinType == null))
          _freeSpinType = value ? freeSpinType : (string)null;
      }
    }
    private bool ShouldSerializefreeSpinType() { return freeSpinTypeSpecified; }
    private void ResetfreeSpinType() { freeSpinTypeSpecified = false; }

    private float? _slotXPMultiplier;
    /// <summary>
    /// FixedSize writes the float as four fixed bytes rather than a varint. An absent value reads
    /// as 0, as with suiteXPMultiplier.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"slotXPMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float slotXPMultiplier {
      get { return _slotXPMultiplier ?? default(float); }
      set { _slotXPMultiplier = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool slotXPMultiplierSpecified {
      get { return _slotXPMultiplier != null; }
      set {
        if (value == (_slotXPMultiplier == null))
          _slotXPMultiplier = value ? slotXPMultiplier : (float?)null;
      }
    }
    private bool ShouldSerializeslotXPMultiplier() { return slotXPMultiplierSpecified; }
    private void ResetslotXPMultiplier() { slotXPMultiplierSpecified = false; }

    private SlotType? _slotType;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"slotType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public SlotType slotType {
      // When tag 14 is absent the slot type reads as SlotType.BASIC. For example, a freshly built
      // SlotConfig reports BASIC with slotTypeSpecified false, and it writes nothing for tag 14
      // until the type is set or the flag is turned on.
      get { return _slotType ?? SlotType.BASIC; }
      set { _slotType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool slotTypeSpecified {
      get { return _slotType != null; }
      set {
        if (value == (_slotType == null))
          _slotType = value ? slotType : (SlotType?)null;
      }
    }
    private bool ShouldSerializeslotType() { return slotTypeSpecified; }
    private void ResetslotType() { slotTypeSpecified = false; }

    private bool? _isActive;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"isActive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isActive {
      // The fallback here is true, so a slot whose message omits tag 15 counts as active, and only
      // an explicit false turns it off.
      get { return _isActive ?? true; }
      set { _isActive = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isActiveSpecified {
      get { return _isActive != null; }
      set {
        // On an unset field, setting isActiveSpecified to true stores the fallback true, so the
        // message then carries an explicit true on the wire.
        if (value == (_isActive == null))
          _isActive = value ? isActive : (bool?)null;
      }
    }
    private bool ShouldSerializeisActive() { return isActiveSpecified; }
    private void ResetisActive() { isActiveSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds only an id and an optional unlock level, using the same absent-reads-as-0 rule as
  /// SlotConfig.unlockLevel.
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name=@"ComingSoonConfig")]
  public class ComingSoonConfig : pb::IExtensible {
    public ComingSoonConfig() {}

    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    private uint? _unlockLevel;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"unlockLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint unlockLevel {
      get { return _unlockLevel ?? default(uint); }
      set { _unlockLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool unlockLevelSpecified {
      get { return _unlockLevel != null; }
      set {
        if (value == (_unlockLevel == null))
          _unlockLevel = value ? unlockLevel : (uint?)null;
      }
    }
    private bool ShouldSerializeunlockLevel() { return unlockLevelSpecified; }
    private void ResetunlockLevel() { unlockLevelSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Every field of this message is required and has no fallback, so any unset string reads back as
  /// null.
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name=@"RainingMoneyConfig")]
  public class RainingMoneyConfig : pb::IExtensible {
    public RainingMoneyConfig() {}

    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    private string _audioPack;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"audioPack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string audioPack {
      get { return _audioPack; }
      set { _audioPack = value; }
    }

    private string _collectionsPack;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"collectionsPack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string collectionsPack {
      get { return _collectionsPack; }
      set { _collectionsPack = value; }
    }

    private string _resourcesPack;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"resourcesPack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string resourcesPack {
      get { return _resourcesPack; }
      set { _resourcesPack = value; }
    }

    private string _bonusPanelsPack;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"bonusPanelsPack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string bonusPanelsPack {
      get { return _bonusPanelsPack; }
      set { _bonusPanelsPack = value; }
    }

    private string _layoutPack;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"layoutPack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string layoutPack {
      get { return _layoutPack; }
      set { _layoutPack = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Only the id is required here; all four pack strings are optional and read as empty strings
  /// when absent.
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name=@"ATWPickerConfig")]
  public class ATWPickerConfig : pb::IExtensible {
    public ATWPickerConfig() {}

    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    private readonly global::System.Collections.Generic.List<ATWPickerModes> _modes = new global::System.Collections.Generic.List<ATWPickerModes>();
    /// <summary>
    /// Each enum value in the list is written as its own varint entry under tag 2, because the
    /// member does not request packed encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"modes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ATWPickerModes> modes {
      get { return _modes; }
    }

    private string _audioPack;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"audioPack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string audioPack {
      get { return _audioPack ?? ""; }
      set { _audioPack = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool audioPackSpecified {
      get { return _audioPack != null; }
      set {
        if (value == (_audioPack == null))
          _audioPack = value ? audioPack : (string)null;
      }
    }
    private bool ShouldSerializeaudioPack() { return audioPackSpecified; }
    private void ResetaudioPack() { audioPackSpecified = false; }

    private string _layoutPack;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"layoutPack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string layoutPack {
      // Like audioPack above, an absent layout reads as an empty string, so layoutPackSpecified is
      // the only way to tell missing from empty.
      get { return _layoutPack ?? ""; }
      set { _layoutPack = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool layoutPackSpecified {
      get { return _layoutPack != null; }
      set {
        if (value == (_layoutPack == null))
          _layoutPack = value ? layoutPack : (string)null;
      }
    }
    private bool ShouldSerializelayoutPack() { return layoutPackSpecified; }
    private void ResetlayoutPack() { layoutPackSpecified = false; }

    private string _resourcesPack;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"resourcesPack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string resourcesPack {
      get { return _resourcesPack ?? ""; }
      set { _resourcesPack = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool resourcesPackSpecified {
      get { return _resourcesPack != null; }
      set {
        if (value == (_resourcesPack == null))
          _resourcesPack = value ? resourcesPack : (string)null;
      }
    }
    private bool ShouldSerializeresourcesPack() { return resourcesPackSpecified; }
    private void ResetresourcesPack() { resourcesPackSpecified = false; }

    private string _avatarPack;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"avatarPack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string avatarPack {
      get { return _avatarPack ?? ""; }
      set { _avatarPack = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool avatarPackSpecified {
      get { return _avatarPack != null; }
      set {
        if (value == (_avatarPack == null))
          _avatarPack = value ? avatarPack : (string)null;
      }
    }
    private bool ShouldSerializeavatarPack() { return avatarPackSpecified; }
    private void ResetavatarPack() { avatarPackSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Groups deed entries with three tier settings. Any tier not present in the data stays null.
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name=@"CollectionsConfig")]
  public class CollectionsConfig : pb::IExtensible {
    public CollectionsConfig() {}

    /// <summary>
    /// Filled in place during deserialization like the other repeated fields, so callers must add
    /// to or clear it rather than replace it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DeedConfig> _deeds = new global::System.Collections.Generic.List<DeedConfig>();
    [global::ProtoBuf.ProtoMember(1, Name=@"deeds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DeedConfig> deeds {
      get { return _deeds; }
    }

    /// <summary>
    /// The DefaultValue of null means an unassigned tier is skipped when writing.
    /// </summary>
    private MinorCollectConfig _minorConfig = default(MinorCollectConfig);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"minorConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MinorCollectConfig))]
    public MinorCollectConfig minorConfig {
      get { return _minorConfig; }
      set { _minorConfig = value; }
    }

    private MajorCollectConfig _majorConfig = default(MajorCollectConfig);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"majorConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MajorCollectConfig))]
    public MajorCollectConfig majorConfig {
      get { return _majorConfig; }
      set { _majorConfig = value; }
    }

    private JackpotCollectConfig _jackpotConfig = default(JackpotCollectConfig);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"jackpotConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(JackpotCollectConfig))]
    public JackpotCollectConfig jackpotConfig {
      get { return _jackpotConfig; }
      set { _jackpotConfig = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Settings for the minor tier: a required duration, the per-level entries, and an optional cost.
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name=@"MinorCollectConfig")]
  public class MinorCollectConfig : pb::IExtensible {
    public MinorCollectConfig() {}

    private uint _harvestDuration;
    /// <summary>
    /// This field is not nullable and has no Specified flag. Because it is required, it is written
    /// even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"harvestDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint harvestDuration {
      get { return _harvestDuration; }
      set { _harvestDuration = value; }
    }

    /// <summary>
    /// Holds one CollectLevelConfig per entry. Nothing here orders the entries by level or rejects
    /// duplicate levels.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CollectLevelConfig> _levelConfig = new global::System.Collections.Generic.List<CollectLevelConfig>();
    [global::ProtoBuf.ProtoMember(2, Name=@"levelConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CollectLevelConfig> levelConfig {
      get { return _levelConfig; }
    }

    private uint? _hurryUpCost;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hurryUpCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint hurryUpCost {
      // An absent cost reads as 0, unlike levelHurryUpCost in CollectLevelConfig, which falls back
      // to 3.
      get { return _hurryUpCost ?? default(uint); }
      set { _hurryUpCost = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool hurryUpCostSpecified {
      get { return _hurryUpCost != null; }
      set {
        if (value == (_hurryUpCost == null))
          _hurryUpCost = value ? hurryUpCost : (uint?)null;
      }
    }
    private bool ShouldSerializehurryUpCost() { return hurryUpCostSpecified; }
    private void ResethurryUpCost() { hurryUpCostSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One level's entry: a required level number, a required award, and an optional per-level cost.
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name=@"CollectLevelConfig")]
  public class CollectLevelConfig : pb::IExtensible {
    public CollectLevelConfig() {}

    private uint _level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint level {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// The award type comes from another namespace. It is required on the wire but holds null until
    /// assigned.
    /// </summary>
    private calvetra.cascade.config.award.Award _award;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public calvetra.cascade.config.award.Award award {
      get { return _award; }
      set { _award = value; }
    }

    private uint? _levelHurryUpCost;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"levelHurryUpCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint levelHurryUpCost {
      // When tag 3 is absent the cost reads as 3. For example, an entry read without tag 3 reports
      // levelHurryUpCost 3 and levelHurryUpCostSpecified false, and writing it back leaves tag 3
      // out again.
      get { return _levelHurryUpCost ?? ((uint)3); }
      set { _levelHurryUpCost = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool levelHurryUpCostSpecified {
      get { return _levelHurryUpCost != null; }
      set {
        // On an unset field, setting levelHurryUpCostSpecified to true stores 3, so the entry is
        // then written with an explicit cost of 3.
        if (value == (_levelHurryUpCost == null))
          _levelHurryUpCost = value ? levelHurryUpCost : (uint?)null;
      }
    }
    private bool ShouldSerializelevelHurryUpCost() { return levelHurryUpCostSpecified; }
    private void ResetlevelHurryUpCost() { levelHurryUpCostSpecified = false; }

    /// <summary>
    /// Holds any fields with undeclared tags read for this level entry, following the same lazy
    /// scheme as the other classes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion

}

#endregion Designer generated code
