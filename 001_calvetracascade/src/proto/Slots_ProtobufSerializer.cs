/*
 * Defines protobuf-net message contracts for a gamble pick, for jackpot configuration sets, for
 * live jackpot state with winners, and for account link data, spread over two namespaces. Each
 * class exposes its fields as properties tagged with a field number, and protobuf-net reads these
 * attributes to map each property to its wire tag. Required scalars are plain fields that are
 * written on every serialize, even when zero. Optional scalars use a nullable backing field, a
 * Specified flag and private ShouldSerialize/Reset methods, so an unset value is left off the wire
 * but reads back as a default. Repeated fields are getter-only lists that protobuf-net fills in
 * place. Nesting runs MultipleJackpotConfigs, JackpotConfigs, JackpotConfig, TriggerDistribution,
 * TriggerPeriod, and separately Jackpots, Jackpot, JackpotWinner, with CommunityAward used by both
 * chains.
 */
namespace calvetra.cascade.proto {
  /// <summary>
  /// A single gamble choice made of a numeric value and a GambleType; both members are required, so
  /// both are written on every serialize even when they hold zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GamblePick")]
  public class GamblePick : global::ProtoBuf.IExtensible {
    private uint _val;
    /// <summary>
    /// Tag 1 is what identifies this field on the wire; renaming the property leaves encoded data
    /// readable, but changing the number does not.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint val {
      get { return _val; }
      set { _val = value; }
    }
    private GambleType _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GambleType type {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare;
    /// Extensible.GetExtensionObject creates it on first need only when createIfMissing is true, so
    /// it stays null for messages without unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace calvetra.cascade.jackpot {
  /// <summary>
  /// A named award amount; JackpotConfig and Jackpot both hold lists of these in their
  /// communityBonusAwards fields, so a change here affects both messages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommunityAward")]
  public class CommunityAward : global::ProtoBuf.IExtensible {
    private string _name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    private ulong _value;
    /// <summary>
    /// Required, so a value of 0 is still written rather than omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong value {
      get { return _value; }
      set { _value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One set of jackpot configurations sharing a required startTime, optionally limited by endTime
  /// and tagged with trackNumber; MultipleJackpotConfigs carries a list of these sets.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JackpotConfigs")]
  public class JackpotConfigs : global::ProtoBuf.IExtensible {
    private ulong _startTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong startTime {
      get { return _startTime; }
      set { _startTime = value; }
    }
    /// <summary>
    /// The list is created once and has no setter; protobuf-net adds decoded items to this same
    /// instance, so deserializing into an object that already holds entries appends to them instead
    /// of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig> _jackpotConfig = new global::System.Collections.Generic.List<calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig>();
    [global::ProtoBuf.ProtoMember(2, Name=@"jackpotConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig> jackpotConfig {
      get { return _jackpotConfig; }
    }
  
    /// <summary>
    /// Null here means the field was absent on the wire; the getter turns that into 0, so only
    /// trackNumberSpecified tells an absent number from an explicit 0.
    /// </summary>
    private uint? _trackNumber;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"trackNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint trackNumber {
      get { return _trackNumber ?? default(uint); }
      set { _trackNumber = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool trackNumberSpecified {
      get { return _trackNumber != null; }
      // Acts only when the requested state differs from the current one: setting true while null
      // stores the getter's default, so trackNumberSpecified = true on a new object makes
      // trackNumber serialize as 0; setting false clears it to null; setting true when a value is
      // already stored keeps that value.
      set { if (value == (_trackNumber == null)) _trackNumber = value ? this.trackNumber : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerializeX and ResetX by name through reflection, so these private
    /// methods decide whether tag 3 is written and how it is cleared; renaming them or the property
    /// breaks that pairing.
    /// </summary>
    private bool ShouldSerializetrackNumber() { return trackNumberSpecified; }
    private void ResettrackNumber() { trackNumberSpecified = false; }
    
    /// <summary>
    /// Same absent-versus-zero pattern as trackNumber: an unset endTime reads as 0 and is left out
    /// of the output, unlike the required startTime above.
    /// </summary>
    private ulong? _endTime;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong endTime {
      get { return _endTime ?? default(ulong); }
      set { _endTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool endTimeSpecified {
      get { return _endTime != null; }
      set { if (value == (_endTime == null)) _endTime = value ? this.endTime : (ulong?)null; }
    }
    private bool ShouldSerializeendTime() { return endTimeSpecified; }
    private void ResetendTime() { endTimeSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
      /// <summary>
      /// Settings for one named jackpot: the slots it applies to, required numeric limits and
      /// rates, a required refreshTime and TriggerDistribution, and optional hashBucketSize,
      /// bonusTimeWindow and configId.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JackpotConfig")]
    public class JackpotConfig : global::ProtoBuf.IExtensible {
      private string _name;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string name {
        get { return _name; }
        set { _name = value; }
      }
      /// <summary>
      /// Slot identifiers as plain strings; an empty list encodes as no tag 2 entries at all.
      /// </summary>
      private readonly global::System.Collections.Generic.List<string> _slots = new global::System.Collections.Generic.List<string>();
      [global::ProtoBuf.ProtoMember(2, Name=@"slots", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<string> slots {
        get { return _slots; }
      }
    
      private ulong _minQualifyingBet;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"minQualifyingBet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong minQualifyingBet {
        get { return _minQualifyingBet; }
        set { _minQualifyingBet = value; }
      }
      private double _betContribution;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"betContribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public double betContribution {
        get { return _betContribution; }
        set { _betContribution = value; }
      }
      private ulong _minJackpotAmount;
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"minJackpotAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong minJackpotAmount {
        get { return _minJackpotAmount; }
        set { _minJackpotAmount = value; }
      }
      private uint _minTickerIncrementRate;
      [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"minTickerIncrementRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint minTickerIncrementRate {
        get { return _minTickerIncrementRate; }
        set { _minTickerIncrementRate = value; }
      }
      /// <summary>
      /// Starts null because it refers to a nested message; a new JackpotConfig has no distribution
      /// until one is assigned or decoded, even though tag 7 is marked required.
      /// </summary>
      private calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerDistribution _triggerDistribution;
      [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"triggerDistribution", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerDistribution triggerDistribution {
        get { return _triggerDistribution; }
        set { _triggerDistribution = value; }
      }
    
      /// <summary>
      /// Optional like the other nullable fields: unset reads as 0 and is omitted, so check
      /// hashBucketSizeSpecified before treating 0 as a real size.
      /// </summary>
      private uint? _hashBucketSize;
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"hashBucketSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint hashBucketSize {
        get { return _hashBucketSize ?? default(uint); }
        set { _hashBucketSize = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool hashBucketSizeSpecified {
        get { return _hashBucketSize != null; }
        set { if (value == (_hashBucketSize == null)) _hashBucketSize = value ? this.hashBucketSize : (uint?)null; }
      }
      private bool ShouldSerializehashBucketSize() { return hashBucketSizeSpecified; }
      private void ResethashBucketSize() { hashBucketSizeSpecified = false; }
      
      /// <summary>
      /// Unset reads as 0 and is not written; bonusTimeWindowSpecified is the only way to see
      /// whether a window was sent.
      /// </summary>
      private uint? _bonusTimeWindow;
      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"bonusTimeWindow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint bonusTimeWindow {
        get { return _bonusTimeWindow ?? default(uint); }
        set { _bonusTimeWindow = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool bonusTimeWindowSpecified {
        get { return _bonusTimeWindow != null; }
        set { if (value == (_bonusTimeWindow == null)) _bonusTimeWindow = value ? this.bonusTimeWindow : (uint?)null; }
      }
      private bool ShouldSerializebonusTimeWindow() { return bonusTimeWindowSpecified; }
      private void ResetbonusTimeWindow() { bonusTimeWindowSpecified = false; }
      
      /// <summary>
      /// Required and 32-bit, unlike the 64-bit time fields of JackpotConfigs; it is written even
      /// when 0.
      /// </summary>
      private uint _refreshTime;
      [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"refreshTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint refreshTime {
        get { return _refreshTime; }
        set { _refreshTime = value; }
      }
      /// <summary>
      /// Same CommunityAward type as Jackpot.communityBonusAwards but under tag 11 here, not tag
      /// 13.
      /// </summary>
      private readonly global::System.Collections.Generic.List<calvetra.cascade.jackpot.CommunityAward> _communityBonusAwards = new global::System.Collections.Generic.List<calvetra.cascade.jackpot.CommunityAward>();
      [global::ProtoBuf.ProtoMember(11, Name=@"communityBonusAwards", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<calvetra.cascade.jackpot.CommunityAward> communityBonusAwards {
        get { return _communityBonusAwards; }
      }
    
      /// <summary>
      /// For strings the backing field itself is the presence flag: null means absent and the
      /// getter substitutes an empty string, so compare through configIdSpecified rather than the
      /// getter when absence matters.
      /// </summary>
      private string _configId;
      [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"configId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string configId {
        get { return _configId ?? ""; }
        set { _configId = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool configIdSpecified {
        get { return _configId != null; }
        // Setting configIdSpecified = true on an unset id stores the empty string so the field
        // will be written; setting it false drops whatever id was stored; assigning configId =
        // null has the same effect as setting it false.
        set { if (value == (_configId == null)) _configId = value ? this.configId : (string)null; }
      }
      private bool ShouldSerializeconfigId() { return configIdSpecified; }
      private void ResetconfigId() { configIdSpecified = false; }
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// One weighted time slice inside a TriggerDistribution; its start and end are 32-bit,
        /// narrower than the 64-bit times used by JackpotConfigs and Jackpot.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TriggerPeriod")]
      public class TriggerPeriod : global::ProtoBuf.IExtensible {
        private uint _startTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint startTime {
          get { return _startTime; }
          set { _startTime = value; }
        }
        private uint _endTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint endTime {
          get { return _endTime; }
          set { _endTime = value; }
        }
        private float _weight;
        /// <summary>
        /// DataFormat.FixedSize makes the float go out as a fixed 32-bit value rather than a
        /// varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"weight", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float weight {
          get { return _weight; }
          set { _weight = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
        /// <summary>
        /// Declares gracePeriod under tag 2 before triggerPeriods under tag 1; protobuf-net matches
        /// fields by tag, not by declaration order, so reordering these members is harmless but
        /// swapping the numbers is not.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TriggerDistribution")]
      public class TriggerDistribution : global::ProtoBuf.IExtensible {
        private uint _gracePeriod;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gracePeriod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint gracePeriod {
          get { return _gracePeriod; }
          set { _gracePeriod = value; }
        }
        /// <summary>
        /// Any number of periods, including none; like every list here it is never null, so callers
        /// can iterate it without a null check.
        /// </summary>
        private readonly global::System.Collections.Generic.List<calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerPeriod> _triggerPeriods = new global::System.Collections.Generic.List<calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerPeriod>();
        [global::ProtoBuf.ProtoMember(1, Name=@"triggerPeriods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerPeriod> triggerPeriods {
          get { return _triggerPeriods; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
    }
  
  }
  
  /// <summary>
  /// Top-level container holding any number of JackpotConfigs sets; since its only field is
  /// repeated, an empty message decodes to an empty list, never to null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MultipleJackpotConfigs")]
  public class MultipleJackpotConfigs : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<calvetra.cascade.jackpot.JackpotConfigs> _allConfigs = new global::System.Collections.Generic.List<calvetra.cascade.jackpot.JackpotConfigs>();
    [global::ProtoBuf.ProtoMember(1, Name=@"allConfigs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.jackpot.JackpotConfigs> allConfigs {
      get { return _allConfigs; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Container for live jackpot state, one Jackpot per entry in the repeated tag 1 field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Jackpots")]
  public class Jackpots : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<calvetra.cascade.jackpot.Jackpots.Jackpot> _jackpot = new global::System.Collections.Generic.List<calvetra.cascade.jackpot.Jackpots.Jackpot>();
    [global::ProtoBuf.ProtoMember(1, Name=@"jackpot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.jackpot.Jackpots.Jackpot> jackpot {
      get { return _jackpot; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      /// <summary>
      /// Identifies the winner of a Jackpot: tntId is required, while facebookId, winnerName and
      /// notificationExpirationTime are optional and each is omitted while unset.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JackpotWinner")]
    public class JackpotWinner : global::ProtoBuf.IExtensible {
      private string _tntId;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tntId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string tntId {
        get { return _tntId; }
        set { _tntId = value; }
      }
    
      private string _facebookId;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"facebookId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string facebookId {
        // An unset facebookId reads as an empty string, not null; facebookIdSpecified reports
        // whether one was actually stored.
        get { return _facebookId ?? ""; }
        set { _facebookId = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool facebookIdSpecified {
        get { return _facebookId != null; }
        set { if (value == (_facebookId == null)) _facebookId = value ? this.facebookId : (string)null; }
      }
      private bool ShouldSerializefacebookId() { return facebookIdSpecified; }
      private void ResetfacebookId() { facebookIdSpecified = false; }
      
      private string _winnerName;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"winnerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string winnerName {
        get { return _winnerName ?? ""; }
        set { _winnerName = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool winnerNameSpecified {
        get { return _winnerName != null; }
        // Follows the same rule as facebookIdSpecified: true on an unset name stores the empty
        // string, false discards the stored name.
        set { if (value == (_winnerName == null)) _winnerName = value ? this.winnerName : (string)null; }
      }
      private bool ShouldSerializewinnerName() { return winnerNameSpecified; }
      private void ResetwinnerName() { winnerNameSpecified = false; }
      
      /// <summary>
      /// Optional 64-bit value: unset reads as 0 and is left out, so 0 from the getter does not by
      /// itself mean a value was sent.
      /// </summary>
      private ulong? _notificationExpirationTime;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"notificationExpirationTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong notificationExpirationTime {
        get { return _notificationExpirationTime ?? default(ulong); }
        set { _notificationExpirationTime = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool notificationExpirationTimeSpecified {
        get { return _notificationExpirationTime != null; }
        set { if (value == (_notificationExpirationTime == null)) _notificationExpirationTime = value ? this.notificationExpirationTime : (ulong?)null; }
      }
      /// <summary>
      /// Picked up by protobuf-net by name, like the other ShouldSerialize methods, to skip tag 4
      /// while no value is stored.
      /// </summary>
      private bool ShouldSerializenotificationExpirationTime() { return notificationExpirationTimeSpecified; }
      private void ResetnotificationExpirationTime() { notificationExpirationTimeSpecified = false; }
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
      /// <summary>
      /// State of one running jackpot: required id, name, pool and player counts and ticker size,
      /// fields sharing names with JackpotConfig, an optional winner and an optional endTime.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Jackpot")]
    public class Jackpot : global::ProtoBuf.IExtensible {
      private string _id;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string id {
        get { return _id; }
        set { _id = value; }
      }
      private string _name;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string name {
        get { return _name; }
        set { _name = value; }
      }
      private readonly global::System.Collections.Generic.List<string> _slots = new global::System.Collections.Generic.List<string>();
      [global::ProtoBuf.ProtoMember(3, Name=@"slots", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<string> slots {
        get { return _slots; }
      }
    
      private ulong _minQualifyingBet;
      /// <summary>
      /// Same name as JackpotConfig.minQualifyingBet but tag 4 instead of 3; the two messages
      /// number their shared fields differently, so one cannot be decoded as the other.
      /// </summary>
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"minQualifyingBet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong minQualifyingBet {
        get { return _minQualifyingBet; }
        set { _minQualifyingBet = value; }
      }
      private double _betContribution;
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"betContribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public double betContribution {
        get { return _betContribution; }
        set { _betContribution = value; }
      }
      private uint _minTickerIncrementRate;
      [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"minTickerIncrementRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint minTickerIncrementRate {
        get { return _minTickerIncrementRate; }
        set { _minTickerIncrementRate = value; }
      }
      private ulong _startTime;
      [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong startTime {
        get { return _startTime; }
        set { _startTime = value; }
      }
      private ulong _poolSize;
      [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"poolSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong poolSize {
        get { return _poolSize; }
        set { _poolSize = value; }
      }
      private uint _totalPlayers;
      [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"totalPlayers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint totalPlayers {
        get { return _totalPlayers; }
        set { _totalPlayers = value; }
      }
      /// <summary>
      /// An optional nested message whose presence is the reference itself: null means no winner,
      /// tag 10 is then skipped, and no Specified flag exists for it.
      /// </summary>
      private calvetra.cascade.jackpot.Jackpots.JackpotWinner _jackpotWinner = null;
      [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"jackpotWinner", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(calvetra.cascade.jackpot.Jackpots.JackpotWinner))]
      public calvetra.cascade.jackpot.Jackpots.JackpotWinner jackpotWinner {
        get { return _jackpotWinner; }
        set { _jackpotWinner = value; }
      }
      private ulong _tickerIncrementSize;
      /// <summary>
      /// Required, so it is written on every serialize, even when it is 0.
      /// </summary>
      [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"tickerIncrementSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong tickerIncrementSize {
        get { return _tickerIncrementSize; }
        set { _tickerIncrementSize = value; }
      }
      /// <summary>
      /// Optional, unlike the required startTime; an unset endTime reads as 0 and is not written.
      /// </summary>
      private ulong? _endTime;
      [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong endTime {
        get { return _endTime ?? default(ulong); }
        set { _endTime = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool endTimeSpecified {
        get { return _endTime != null; }
        set { if (value == (_endTime == null)) _endTime = value ? this.endTime : (ulong?)null; }
      }
      private bool ShouldSerializeendTime() { return endTimeSpecified; }
      private void ResetendTime() { endTimeSpecified = false; }
      
      /// <summary>
      /// Reuses CommunityAward under tag 13; an empty list writes nothing for that tag.
      /// </summary>
      private readonly global::System.Collections.Generic.List<calvetra.cascade.jackpot.CommunityAward> _communityBonusAwards = new global::System.Collections.Generic.List<calvetra.cascade.jackpot.CommunityAward>();
      [global::ProtoBuf.ProtoMember(13, Name=@"communityBonusAwards", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<calvetra.cascade.jackpot.CommunityAward> communityBonusAwards {
        get { return _communityBonusAwards; }
      }
    
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  }
  
}

namespace calvetra.cascade.proto {
  /// <summary>
  /// Describes a link from an account to an external network; all three fields are optional, so an
  /// empty message is valid and each getter falls back to a default.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AccountLinkDefinition")]
  public class AccountLinkDefinition : global::ProtoBuf.IExtensible {
    private string _externalId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"externalId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string externalId {
      get { return _externalId ?? ""; }
      set { _externalId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool externalIdSpecified {
      get { return _externalId != null; }
      set { if (value == (_externalId == null)) _externalId = value ? this.externalId : (string)null; }
    }
    private bool ShouldSerializeexternalId() { return externalIdSpecified; }
    private void ResetexternalId() { externalIdSpecified = false; }
    
    /// <summary>
    /// Nullable so that absence can be recorded; the enum itself has no value meaning unset.
    /// </summary>
    private global::calvetra.cascade.proto.AccountLinkDefinition.Network? _networkName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"networkName", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::calvetra.cascade.proto.AccountLinkDefinition.Network networkName {
      // When unset the getter returns FACEBOOK, the same result as an explicit Network value 0, so
      // only networkNameSpecified distinguishes the two cases.
      get { return _networkName ?? AccountLinkDefinition.Network.FACEBOOK; }
      set { _networkName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool networkNameSpecified {
      get { return _networkName != null; }
      // Setting networkNameSpecified = true on an unset field stores FACEBOOK, which is then
      // written as 0; setting it false removes any stored network.
      set { if (value == (_networkName == null)) _networkName = value ? this.networkName : (global::calvetra.cascade.proto.AccountLinkDefinition.Network?)null; }
    }
    private bool ShouldSerializenetworkName() { return networkNameSpecified; }
    private void ResetnetworkName() { networkNameSpecified = false; }
    
    private string _tntId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tntId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string tntId {
      // Returns an empty string when no id is stored; tntIdSpecified tells whether one was stored.
      get { return _tntId ?? ""; }
      set { _tntId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tntIdSpecified {
      get { return _tntId != null; }
      set { if (value == (_tntId == null)) _tntId = value ? this.tntId : (string)null; }
    }
    private bool ShouldSerializetntId() { return tntIdSpecified; }
    private void ResettntId() { tntIdSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      /// <summary>
      /// ProtoEnum maps each member to its wire number; the numbers are what is sent, so renaming a
      /// member keeps data readable while renumbering one changes the meaning of stored values.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"Network")]
    public enum Network {
            
      [global::ProtoBuf.ProtoEnum(Name=@"FACEBOOK", Value=0)]
      FACEBOOK = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GOOGLE_PLAY", Value=1)]
      GOOGLE_PLAY = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ANONYMOUS", Value=2)]
      ANONYMOUS = 2
    }
    
  }
  
}
