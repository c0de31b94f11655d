/*
 * Defines message contracts serialized with protobuf-net for reel positions, patterns, symbol
 * combinations with their evaluation strategies, safe configuration and runtime safe state,
 * navigation, options and pay table pages. Each class keeps private backing fields behind
 * properties tagged with wire field numbers. Optional scalars use nullable backing fields, paired
 * with a Specified flag and with ShouldSerialize and Reset methods that protobuf-net finds by
 * name, so an unset value is left out rather than written as its default. Repeated fields are
 * readonly lists created with the object, and the deserializer adds to them in place. Every class
 * implements IExtensible so that unknown fields read from the wire can be kept in a lazily created
 * extension object.
 */
namespace calvetra.cascade.proto {

  /// <summary>
  /// A symbol id paired with an unsigned weight. Both members are marked required, so protobuf-net
  /// writes them even when the weight is 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReelPositionDescription")]
  public class ReelPositionDescription : global::ProtoBuf.IExtensible
  {
    public ReelPositionDescription() {}
    
    /// <summary>
    /// Starts as null on a new instance until it is assigned or read from the wire.
    /// </summary>
    private string _symbolId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"symbolId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string symbolId
    {
      get { return _symbolId; }
      set { _symbolId = value; }
    }
    private uint _weight;
    /// <summary>
    /// TwosComplement stores the uint as a plain varint with no zigzag step, which suits a value
    /// that can never be negative.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint weight
    {
      get { return _weight; }
      set { _weight = value; }
    }
    /// <summary>
    /// Holds fields that the contract does not declare. The Extensible helper creates the object
    /// only when createIfMissing is true, so it can stay null when no unknown data has been seen.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// An id plus an ordered list of window id strings. The list is empty, not null, when field 2 is
  /// absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PatternDescription")]
  public class PatternDescription : global::ProtoBuf.IExtensible
  {
    public PatternDescription() {}
    
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The list is readonly and has no setter, so callers change its contents rather than replacing
    /// it. Deserializing or merging into an existing instance adds to whatever entries are already
    /// there.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _windowIds = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name=@"windowIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> windowIds
    {
      get { return _windowIds; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A combination record holding an id, the symbol strings it covers, the evaluation strategies
  /// and awards to apply, and two optional settings: priority and winCycler.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SymbolCombinationDescription")]
  public class SymbolCombinationDescription : global::ProtoBuf.IExtensible
  {
    public SymbolCombinationDescription() {}
    
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private readonly global::System.Collections.Generic.List<string> _symbols = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name=@"symbols", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> symbols
    {
      get { return _symbols; }
    }

    /// <summary>
    /// Each entry pairs a direction with pattern strings. The list can hold several strategies and
    /// keeps wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::calvetra.cascade.proto.EvaluationStrategy> _evaluation = new global::System.Collections.Generic.List<global::calvetra.cascade.proto.EvaluationStrategy>();
    [global::ProtoBuf.ProtoMember(3, Name=@"evaluation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.proto.EvaluationStrategy> evaluation
    {
      get { return _evaluation; }
    }

    /// <summary>
    /// The element type comes from the config.award namespace. This class only stores and
    /// serializes the entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::calvetra.cascade.config.award.AwardDescription> _award = new global::System.Collections.Generic.List<global::calvetra.cascade.config.award.AwardDescription>();
    [global::ProtoBuf.ProtoMember(4, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::calvetra.cascade.config.award.AwardDescription> award
    {
      get { return _award; }
    }

  /// <summary>
  /// Null means field 5 was not present. The getter then reports 0, so use prioritySpecified to
  /// tell an absent priority from an explicit 0.
  /// </summary>
  private uint? _priority;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint priority
    {
      get { return _priority ?? default(uint); }
      set { _priority = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool prioritySpecified
    {
      get { return _priority != null; }
      // Acts only when the requested state differs from the current one. For example, if _priority
      // is null, setting this to true stores priority (0) and makes the field present. If
      // _priority is 5, setting it to false clears it to null. Setting true while 5 is stored
      // changes nothing.
      set { if (value == (_priority == null)) _priority = value ? priority : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net calls this by naming convention, even though it is private, to skip writing
    /// field 5 while it is unset.
    /// </summary>
    private bool ShouldSerializepriority() { return prioritySpecified; }
    /// <summary>
    /// Follows the component-model Reset convention and returns the member to the absent state
    /// through the Specified setter.
    /// </summary>
    private void Resetpriority() { prioritySpecified = false; }
    
    private bool? _winCycler;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"winCycler", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool winCycler
    {
      // Unlike the other optional members in this file, an absent value reads as true. An unset
      // winCycler therefore reports true while winCyclerSpecified is false and field 6 is not
      // written.
      get { return _winCycler ?? true; }
      set { _winCycler = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool winCyclerSpecified
    {
      get { return _winCycler != null; }
      // Turning this on for an unset value stores the getter's fallback, so the field becomes
      // present with true rather than false.
      set { if (value == (_winCycler == null)) _winCycler = value ? winCycler : (bool?)null; }
    }
    private bool ShouldSerializewinCycler() { return winCyclerSpecified; }
    private void ResetwinCycler() { winCyclerSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pairs a required direction with a list of pattern strings. A new instance starts at
  /// LEFT_TO_RIGHT, because that member has the value 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EvaluationStrategy")]
  public class EvaluationStrategy : global::ProtoBuf.IExtensible
  {
    public EvaluationStrategy() {}
    
    private global::calvetra.cascade.proto.EvaluationStrategy.Direction _dir;
    /// <summary>
    /// The enum is written as a varint of its numeric value, so the numbers in Direction define
    /// what the stored data means.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"dir", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::calvetra.cascade.proto.EvaluationStrategy.Direction dir
    {
      get { return _dir; }
      set { _dir = value; }
    }
    private readonly global::System.Collections.Generic.List<string> _patterns = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name=@"patterns", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> patterns
    {
      get { return _patterns; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
      /// <summary>
      /// Wire values are fixed by ProtoEnum. Renumbering a member would change how data that is
      /// already stored gets read.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"Direction")]
    public enum Direction
    {
      
      [global::ProtoBuf.ProtoEnum(Name=@"LEFT_TO_RIGHT", Value=0)]
      LEFT_TO_RIGHT = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RIGHT_TO_LEFT", Value=1)]
      RIGHT_TO_LEFT = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DONT_CARE", Value=2)]
      DONT_CARE = 2
    }
    
  }
}
namespace calvetra.cascade.msafe {

  /// <summary>
  /// The top level of the safe configuration: a required uint level value plus a list of Safe
  /// entries, which may be empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MSafeConfig")]
  public class MSafeConfig : global::ProtoBuf.IExtensible
  {
    public MSafeConfig() {}
    
    private uint _enabledAtLevel;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"enabledAtLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint enabledAtLevel
    {
      get { return _enabledAtLevel; }
      set { _enabledAtLevel = value; }
    }
    /// <summary>
    /// Contents change through the list itself, because the property exposes no setter.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::calvetra.cascade.msafe.MSafeConfig.Safe> _safe = new global::System.Collections.Generic.List<global::calvetra.cascade.msafe.MSafeConfig.Safe>();
    [global::ProtoBuf.ProtoMember(2, Name=@"safe", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.msafe.MSafeConfig.Safe> safe
    {
      get { return _safe; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// One configured safe, holding a name, an item id, required mtxMultiplier and fillRate
    /// doubles, an optional isDefaultSafe flag, an optional mtxFillRate and a list of SafeCap
    /// records.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Safe")]
    public class Safe : global::ProtoBuf.IExtensible
    {
      public Safe() {}
      
    /// <summary>
    /// Required: written on every serialization, and null until assigned on a new instance.
    /// </summary>
    private string _name;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string name
      {
        get { return _name; }
        set { _name = value; }
      }
      private string _itemId;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string itemId
      {
        get { return _itemId; }
        set { _itemId = value; }
      }
      private double _mtxMultiplier;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"mtxMultiplier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public double mtxMultiplier
      {
        get { return _mtxMultiplier; }
        set { _mtxMultiplier = value; }
      }
      private double _fillRate;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"fillRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public double fillRate
      {
        get { return _fillRate; }
        set { _fillRate = value; }
      }
    /// <summary>
    /// When field 5 is absent this reads as false, the same as an explicit false. Only
    /// isDefaultSafeSpecified tells the two cases apart.
    /// </summary>
    private bool? _isDefaultSafe;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"isDefaultSafe", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool isDefaultSafe
      {
        get { return _isDefaultSafe ?? default(bool); }
        set { _isDefaultSafe = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool isDefaultSafeSpecified
      {
        get { return _isDefaultSafe != null; }
        // Setting this to true on an unset value stores false and makes field 5 present. Setting
        // it to false clears the field back to absent.
        set { if (value == (_isDefaultSafe == null)) _isDefaultSafe = value ? isDefaultSafe : (bool?)null; }
      }
      private bool ShouldSerializeisDefaultSafe() { return isDefaultSafeSpecified; }
      private void ResetisDefaultSafe() { isDefaultSafeSpecified = false; }
      
      /// <summary>
      /// When field 6 is absent the getter returns 0.0. Check mtxFillRateSpecified before treating
      /// 0.0 as a configured rate.
      /// </summary>
      private double? _mtxFillRate;
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mtxFillRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public double mtxFillRate
      {
        get { return _mtxFillRate ?? default(double); }
        set { _mtxFillRate = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool mtxFillRateSpecified
      {
        get { return _mtxFillRate != null; }
        set { if (value == (_mtxFillRate == null)) _mtxFillRate = value ? mtxFillRate : (double?)null; }
      }
      private bool ShouldSerializemtxFillRate() { return mtxFillRateSpecified; }
      private void ResetmtxFillRate() { mtxFillRateSpecified = false; }
      
      /// <summary>
      /// Uses the same SafeCap type as MSafe.safeCap, so entries can be copied between the two
      /// messages object by object.
      /// </summary>
      private readonly global::System.Collections.Generic.List<global::calvetra.cascade.msafe.SafeCap> _safeCap = new global::System.Collections.Generic.List<global::calvetra.cascade.msafe.SafeCap>();
      [global::ProtoBuf.ProtoMember(7, Name=@"safeCap", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<calvetra.cascade.msafe.SafeCap> safeCap
      {
        get { return _safeCap; }
      }
    
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }

  /// <summary>
  /// Two required ulong values: capMultiplier and fixedFillAmount. Both are written as plain
  /// varints.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SafeCap")]
  public class SafeCap : global::ProtoBuf.IExtensible
  {
    public SafeCap() {}
    
    private ulong _capMultiplier;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"capMultiplier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong capMultiplier
    {
      get { return _capMultiplier; }
      set { _capMultiplier = value; }
    }
    private ulong _fixedFillAmount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"fixedFillAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong fixedFillAmount
    {
      get { return _fixedFillAmount; }
      set { _fixedFillAmount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A record carrying enabledAtLevel, itemId, fillRate, coins, an optional seed, a safeCap list
  /// and an optional mtxFillRate. Its field numbers differ from Safe's, for example fillRate is 3
  /// here and 4 there, and mtxFillRate is 7 here and 6 there, so one message cannot be read as the
  /// other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MSafe")]
  public class MSafe : global::ProtoBuf.IExtensible
  {
    public MSafe() {}
    
    private uint _enabledAtLevel;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"enabledAtLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint enabledAtLevel
    {
      get { return _enabledAtLevel; }
      set { _enabledAtLevel = value; }
    }
    private string _itemId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string itemId
    {
      get { return _itemId; }
      set { _itemId = value; }
    }
    private double _fillRate;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"fillRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double fillRate
    {
      get { return _fillRate; }
      set { _fillRate = value; }
    }
    /// <summary>
    /// Required ulong, written as a varint even when it is 0.
    /// </summary>
    private ulong _coins;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"coins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong coins
    {
      get { return _coins; }
      set { _coins = value; }
    }
    /// <summary>
    /// Null means no seed was given. The getter then returns 0, so seedSpecified is the only way to
    /// tell a real seed of 0 from an absent one.
    /// </summary>
    private ulong? _seed;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"seed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong seed
    {
      get { return _seed ?? default(ulong); }
      set { _seed = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool seedSpecified
    {
      get { return _seed != null; }
      // For example, setting this to true while _seed is null stores 0 as a present seed. Setting
      // it to false while a seed is held drops the seed.
      set { if (value == (_seed == null)) _seed = value ? seed : (ulong?)null; }
    }
    private bool ShouldSerializeseed() { return seedSpecified; }
    private void Resetseed() { seedSpecified = false; }
    
    /// <summary>
    /// Field 6 here, while mtxFillRate takes 7. Wire field order does not follow the order of the
    /// members in source.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::calvetra.cascade.msafe.SafeCap> _safeCap = new global::System.Collections.Generic.List<global::calvetra.cascade.msafe.SafeCap>();
    [global::ProtoBuf.ProtoMember(6, Name=@"safeCap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.msafe.SafeCap> safeCap
    {
      get { return _safeCap; }
    }

  private double? _mtxFillRate;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mtxFillRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double mtxFillRate
    {
      get { return _mtxFillRate ?? default(double); }
      set { _mtxFillRate = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mtxFillRateSpecified
    {
      get { return _mtxFillRate != null; }
      set { if (value == (_mtxFillRate == null)) _mtxFillRate = value ? mtxFillRate : (double?)null; }
    }
    private bool ShouldSerializemtxFillRate() { return mtxFillRateSpecified; }
    private void ResetmtxFillRate() { mtxFillRateSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    
}

namespace calvetra.cascade.proto {

  /// <summary>
  /// Holds a required home string, a list of template key entries and a list of connections. Both
  /// lists are empty when absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NavigationContextConfig")]
  public class NavigationContextConfig : global::ProtoBuf.IExtensible
  {
    public NavigationContextConfig() {}
    
    private string _home;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"home", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string home
    {
      get { return _home; }
      set { _home = value; }
    }
    private readonly global::System.Collections.Generic.List<global::calvetra.cascade.proto.NavigationTemplateKeys> _templateKeys = new global::System.Collections.Generic.List<global::calvetra.cascade.proto.NavigationTemplateKeys>();
    [global::ProtoBuf.ProtoMember(2, Name=@"templateKeys", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.proto.NavigationTemplateKeys> templateKeys
    {
      get { return _templateKeys; }
    }

    /// <summary>
    /// Each connection is a triple of strings: origin, direction and destination. Nothing here
    /// checks that these refer to each other or to home.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::calvetra.cascade.proto.NavigationConnection> _connections = new global::System.Collections.Generic.List<global::calvetra.cascade.proto.NavigationConnection>();
    [global::ProtoBuf.ProtoMember(3, Name=@"connections", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.proto.NavigationConnection> connections
    {
      get { return _connections; }
    }

  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A required key with three optional strings: content, ui and loader. Each reads as an empty
  /// string when absent, and each has its own Specified flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NavigationTemplateKeys")]
  public class NavigationTemplateKeys : global::ProtoBuf.IExtensible
  {
    public NavigationTemplateKeys() {}
    
    private string _key;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string key
    {
      get { return _key; }
      set { _key = value; }
    }
    private string _content;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string content
    {
      // Absent content reads as "" rather than null, so code that needs to detect absence must use
      // contentSpecified.
      get { return _content ?? ""; }
      set { _content = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool contentSpecified
    {
      get { return _content != null; }
      // Setting this to true on an absent value stores "" and makes field 2 present as an empty
      // string. Setting it to false nulls the field.
      set { if (value == (_content == null)) _content = value ? content : null; }
    }
    private bool ShouldSerializecontent() { return contentSpecified; }
    private void Resetcontent() { contentSpecified = false; }
    
    private string _ui;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ui", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ui
    {
      get { return _ui ?? ""; }
      set { _ui = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool uiSpecified
    {
      get { return _ui != null; }
      // Same pattern as contentSpecified: switching it on stores "" and switching it off nulls ui.
      set { if (value == (_ui == null)) _ui = value ? ui : null; }
    }
    private bool ShouldSerializeui() { return uiSpecified; }
    private void Resetui() { uiSpecified = false; }
    
    private string _loader;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"loader", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string loader
    {
      get { return _loader ?? ""; }
      set { _loader = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool loaderSpecified
    {
      get { return _loader != null; }
      // Same pattern again: switching it on makes loader present as "" and switching it off nulls
      // it.
      set { if (value == (_loader == null)) _loader = value ? loader : null; }
    }
    private bool ShouldSerializeloader() { return loaderSpecified; }
    private void Resetloader() { loaderSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A directed edge between two strings. Direction here is free text, not the
  /// EvaluationStrategy.Direction enum.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NavigationConnection")]
  public class NavigationConnection : global::ProtoBuf.IExtensible
  {
    public NavigationConnection() {}
    
    private string _origin;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"origin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string origin
    {
      get { return _origin; }
      set { _origin = value; }
    }
    private string _direction;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"direction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string direction
    {
      get { return _direction; }
      set { _direction = value; }
    }
    private string _destination;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"destination", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string destination
    {
      get { return _destination; }
      set { _destination = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Every member is optional, so an empty message reads as volume 0 and both flags false, and all
  /// the Specified properties report false.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OptionsConfig")]
  public class OptionsConfig : global::ProtoBuf.IExtensible
  {
    public OptionsConfig() {}
    
    private float? _volume;
    /// <summary>
    /// FixedSize writes the float as a 4-byte fixed32 value instead of a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"volume", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float volume
    {
      get { return _volume ?? default(float); }
      set { _volume = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool volumeSpecified
    {
      get { return _volume != null; }
      // For example, setting this to true on an unset volume stores 0.0 and makes field 1 present.
      set { if (value == (_volume == null)) _volume = value ? volume : (float?)null; }
    }
    private bool ShouldSerializevolume() { return volumeSpecified; }
    private void Resetvolume() { volumeSpecified = false; }
    
    private bool? _shareUsage;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shareUsage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool shareUsage
    {
      // An absent value reads as false, the same as an explicit false. shareUsageSpecified
      // separates the two.
      get { return _shareUsage ?? default(bool); }
      set { _shareUsage = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool shareUsageSpecified
    {
      get { return _shareUsage != null; }
      set { if (value == (_shareUsage == null)) _shareUsage = value ? shareUsage : (bool?)null; }
    }
    private bool ShouldSerializeshareUsage() { return shareUsageSpecified; }
    private void ResetshareUsage() { shareUsageSpecified = false; }
    
    private bool? _pushNotes;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pushNotes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool pushNotes
    {
      // An absent value reads as false. pushNotesSpecified tells whether field 3 was actually
      // present.
      get { return _pushNotes ?? default(bool); }
      set { _pushNotes = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pushNotesSpecified
    {
      get { return _pushNotes != null; }
      set { if (value == (_pushNotes == null)) _pushNotes = value ? pushNotes : (bool?)null; }
    }
    private bool ShouldSerializepushNotes() { return pushNotesSpecified; }
    private void ResetpushNotes() { pushNotesSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two required nested page messages. Both references are null on a new instance until they are
  /// assigned or deserialized.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PayTableConfig")]
  public class PayTableConfig : global::ProtoBuf.IExtensible
  {
    public PayTableConfig() {}
    
    /// <summary>
    /// The nested message is embedded as a length-delimited submessage under field 1.
    /// </summary>
    private global::calvetra.cascade.proto.PayTablePaysPageConfig _paysPage;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"paysPage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::calvetra.cascade.proto.PayTablePaysPageConfig paysPage
    {
      get { return _paysPage; }
      set { _paysPage = value; }
    }
    private global::calvetra.cascade.proto.PayTableSpecialPageConfig _specialPage;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"specialPage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::calvetra.cascade.proto.PayTableSpecialPageConfig specialPage
    {
      get { return _specialPage; }
      set { _specialPage = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
