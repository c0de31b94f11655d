/*
 * Defines protobuf-net message contracts that hold two trees of configuration. ResultActions fans
 * out into TriggerActions, then CategorizedResultActions, each holding CategoryRequirement entries
 * and three ordered lists of ResultAction with name/value properties. RideConfigBundle holds
 * RideConfig entries, whose PhaseConfig items carry outcome sequences and guards, and
 * PatternConfig stands alone with four offsets. Each optional scalar uses a nullable backing
 * field, a getter that supplies a default, a Specified flag, and ShouldSerialize/Reset methods
 * that protobuf-net finds by name to decide whether to write the field. Each class keeps an
 * extension object so unmapped fields are kept across a read and a write.
 */
namespace calvetra.cascade.proto
{
  /// <summary>
  /// Carries an id plus four optional integer offsets; no other class here refers to it, so it
  /// travels as its own message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PatternConfig")]
  public class PatternConfig : global::ProtoBuf.IExtensible
  {
    public PatternConfig() {}
    
    private string _id;
    /// <summary>
    /// Marked required, so it is always written rather than skipped as a default; the four offsets
    /// below use the optional pattern instead.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The nullable backing field records presence: null means the offset was never set or read,
    /// and the getter turns that into 0, so an unset offset and an explicit 0 look the same unless
    /// leadOffsetXSpecified is checked.
    /// </summary>
    private int? _leadOffsetX;
    /// <summary>
    /// TwosComplement writes the int as a plain varint, not ZigZag, so -1 costs ten bytes on the
    /// wire while 0 to 127 cost one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"leadOffsetX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int leadOffsetX
    {
      get { return _leadOffsetX ?? default(int); }
      // Any assignment, including 0, makes the field present, so it is written from then on.
      set { _leadOffsetX = value; }
    }

    /// <summary>
    /// XmlIgnore keeps the flag from being written as its own XML element and Browsable(false)
    /// hides it from property grids; it exists only to expose presence.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool leadOffsetXSpecified
    {
      get { return _leadOffsetX != null; }
      // Acts only when the request differs from the current state. Setting true while null stores
      // the getter's default 0, making the field present; setting false while present stores null;
      // setting true while present or false while absent changes nothing, so an existing value is
      // never overwritten here.
      set { if (value == (_leadOffsetX== null)) _leadOffsetX = value ? this.leadOffsetX : (int?)null; }
    }
    /// <summary>
    /// protobuf-net calls this by name before writing field 2, so the offset is emitted only when
    /// present; the Reset method beside it sets the field back to absent.
    /// </summary>
    private bool ShouldSerializeleadOffsetX() { return leadOffsetXSpecified; }
    private void ResetleadOffsetX() { leadOffsetXSpecified = false; }

    private int? _leadOffsetY;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"leadOffsetY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int leadOffsetY
    {
      get { return _leadOffsetY ?? default(int); }
      set { _leadOffsetY = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool leadOffsetYSpecified
    {
      get { return _leadOffsetY != null; }
      set { if (value == (_leadOffsetY== null)) _leadOffsetY = value ? this.leadOffsetY : (int?)null; }
    }
    private bool ShouldSerializeleadOffsetY() { return leadOffsetYSpecified; }
    private void ResetleadOffsetY() { leadOffsetYSpecified = false; }

    private int? _trailOffsetX;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"trailOffsetX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int trailOffsetX
    {
      get { return _trailOffsetX ?? default(int); }
      set { _trailOffsetX = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool trailOffsetXSpecified
    {
      get { return _trailOffsetX != null; }
      set { if (value == (_trailOffsetX== null)) _trailOffsetX = value ? this.trailOffsetX : (int?)null; }
    }
    private bool ShouldSerializetrailOffsetX() { return trailOffsetXSpecified; }
    private void ResettrailOffsetX() { trailOffsetXSpecified = false; }

    private int? _trailOffsetY;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"trailOffsetY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int trailOffsetY
    {
      get { return _trailOffsetY ?? default(int); }
      set { _trailOffsetY = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool trailOffsetYSpecified
    {
      get { return _trailOffsetY != null; }
      set { if (value == (_trailOffsetY== null)) _trailOffsetY = value ? this.trailOffsetY : (int?)null; }
    }
    private bool ShouldSerializetrailOffsetY() { return trailOffsetYSpecified; }
    private void ResettrailOffsetY() { trailOffsetYSpecified = false; }

    /// <summary>
    /// Holds wire fields whose numbers this class does not map; GetExtensionObject creates the
    /// store only when createIfMissing is true, so messages without unknown fields never allocate
    /// one.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Root of the action tree: two idle timing bounds and a list of TriggerActions. Field numbers
  /// start at 2, so a field 1 arriving on the wire has no member and lands in the extension object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResultActions")]
  public class ResultActions : global::ProtoBuf.IExtensible
  {
    public ResultActions() {}
    
    private float? _idleMinTriggerTime;
    /// <summary>
    /// FixedSize writes the float as four raw bytes (wire type fixed32) whatever its value.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"idleMinTriggerTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float idleMinTriggerTime
    {
      // When absent this reads 1f and the max below reads 2f, so even an empty message yields a
      // 1-to-2 range; these defaults are never written, because ShouldSerialize checks the backing
      // field, not the value. Nothing here compares the two bounds.
      get { return _idleMinTriggerTime ?? 1f; }
      set { _idleMinTriggerTime = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idleMinTriggerTimeSpecified
    {
      get { return _idleMinTriggerTime != null; }
      // The setter copies the getter's value, so turning this flag on for an unset field stores 1f
      // here and 2f for idleMaxTriggerTime, not 0.
      set { if (value == (_idleMinTriggerTime== null)) _idleMinTriggerTime = value ? this.idleMinTriggerTime : (float?)null; }
    }
    private bool ShouldSerializeidleMinTriggerTime() { return idleMinTriggerTimeSpecified; }
    private void ResetidleMinTriggerTime() { idleMinTriggerTimeSpecified = false; }

    private float? _idleMaxTriggerTime;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"idleMaxTriggerTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float idleMaxTriggerTime
    {
      get { return _idleMaxTriggerTime ?? 2f; }
      set { _idleMaxTriggerTime = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idleMaxTriggerTimeSpecified
    {
      get { return _idleMaxTriggerTime != null; }
      set { if (value == (_idleMaxTriggerTime== null)) _idleMaxTriggerTime = value ? this.idleMaxTriggerTime : (float?)null; }
    }
    private bool ShouldSerializeidleMaxTriggerTime() { return idleMaxTriggerTimeSpecified; }
    private void ResetidleMaxTriggerTime() { idleMaxTriggerTimeSpecified = false; }

    /// <summary>
    /// Readonly with no setter: protobuf-net appends decoded items to this existing list, so
    /// reading into an instance that already has entries keeps them and adds the new ones after. An
    /// empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TriggerActions> _triggerActions = new global::System.Collections.Generic.List<TriggerActions>();
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"triggerActions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TriggerActions> triggerActions
    {
      get { return _triggerActions; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One required trigger string with the categorized action groups that belong to it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TriggerActions")]
  public class TriggerActions : global::ProtoBuf.IExtensible
  {
    public TriggerActions() {}
    
    private string _trigger;
    /// <summary>
    /// Required and without a presence flag; if never set it stays null.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"trigger", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string trigger
    {
      get { return _trigger; }
      set { _trigger = value; }
    }
    /// <summary>
    /// Categories are kept in wire order; nothing in this class sorts them by priority or removes
    /// duplicates.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CategorizedResultActions> _categories = new global::System.Collections.Generic.List<CategorizedResultActions>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"categories", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CategorizedResultActions> categories
    {
      get { return _categories; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Groups one category's requirements with actions split into pre-pattern, pattern and
  /// post-pattern lists at fields 4, 5 and 6; each list keeps its own order and holds its own
  /// entries.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CategorizedResultActions")]
  public class CategorizedResultActions : global::ProtoBuf.IExtensible
  {
    public CategorizedResultActions() {}
    
    private string _category;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"category", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string category
    {
      get { return _category; }
      set { _category = value; }
    }
    /// <summary>
    /// Reads as 0 when absent, the same as an explicit 0, so prioritySpecified is the only way to
    /// tell the two apart.
    /// </summary>
    private uint? _priority;
    /// <summary>
    /// A uint with TwosComplement is written as an unsigned varint; values up to 127 take one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_priority== null)) _priority = value ? this.priority : (uint?)null; }
    }
    private bool ShouldSerializepriority() { return prioritySpecified; }
    private void Resetpriority() { prioritySpecified = false; }

    /// <summary>
    /// Requirement entries in wire order; because the list is created with the object, a message
    /// with none reads back as an empty list, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CategoryRequirement> _requirements = new global::System.Collections.Generic.List<CategoryRequirement>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"requirements", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CategoryRequirement> requirements
    {
      get { return _requirements; }
    }

    /// <summary>
    /// All three action lists are created with the object, so they are never null even when the
    /// message carried no actions.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ResultAction> _prePatternActions = new global::System.Collections.Generic.List<ResultAction>();
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"prePatternActions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ResultAction> prePatternActions
    {
      get { return _prePatternActions; }
    }

    private readonly global::System.Collections.Generic.List<ResultAction> _patternActions = new global::System.Collections.Generic.List<ResultAction>();
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"patternActions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ResultAction> patternActions
    {
      get { return _patternActions; }
    }

    private readonly global::System.Collections.Generic.List<ResultAction> _postPatternActions = new global::System.Collections.Generic.List<ResultAction>();
    [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"postPatternActions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ResultAction> postPatternActions
    {
      get { return _postPatternActions; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A requirement keyed by a required awardId, with an optional level and two optional unsigned
  /// deltas.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CategoryRequirement")]
  public class CategoryRequirement : global::ProtoBuf.IExtensible
  {
    public CategoryRequirement() {}
    
    private string _awardId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"awardId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string awardId
    {
      get { return _awardId; }
      set { _awardId = value; }
    }
    private uint? _level;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint level
    {
      // An absent level reads as 1, while both deltas read as 0; setting levelSpecified true on an
      // unset level therefore stores 1.
      get { return _level ?? 1; }
      set { _level = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool levelSpecified
    {
      get { return _level != null; }
      set { if (value == (_level== null)) _level = value ? this.level : (uint?)null; }
    }
    private bool ShouldSerializelevel() { return levelSpecified; }
    private void Resetlevel() { levelSpecified = false; }

    private uint? _patternDelta;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"patternDelta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint patternDelta
    {
      // As with the other uint fields, 0 from this getter may mean absent or explicit;
      // patternDeltaSpecified and totalDeltaSpecified tell them apart.
      get { return _patternDelta ?? default(uint); }
      set { _patternDelta = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool patternDeltaSpecified
    {
      get { return _patternDelta != null; }
      set { if (value == (_patternDelta== null)) _patternDelta = value ? this.patternDelta : (uint?)null; }
    }
    private bool ShouldSerializepatternDelta() { return patternDeltaSpecified; }
    private void ResetpatternDelta() { patternDeltaSpecified = false; }

    private uint? _totalDelta;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"totalDelta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint totalDelta
    {
      get { return _totalDelta ?? default(uint); }
      set { _totalDelta = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool totalDeltaSpecified
    {
      get { return _totalDelta != null; }
      set { if (value == (_totalDelta== null)) _totalDelta = value ? this.totalDelta : (uint?)null; }
    }
    private bool ShouldSerializetotalDelta() { return totalDeltaSpecified; }
    private void ResettotalDelta() { totalDeltaSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A named action with an optional float duration and an ordered list of string name/value
  /// properties.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResultAction")]
  public class ResultAction : global::ProtoBuf.IExtensible
  {
    public ResultAction() {}
    
    private string _name;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private float? _duration;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"duration", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float duration
    {
      // An absent duration reads as 0f; durationSpecified separates that from a stored 0f.
      get { return _duration ?? default(float); }
      set { _duration = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool durationSpecified
    {
      get { return _duration != null; }
      set { if (value == (_duration== null)) _duration = value ? this.duration : (float?)null; }
    }
    private bool ShouldSerializeduration() { return durationSpecified; }
    private void Resetduration() { durationSpecified = false; }

    /// <summary>
    /// Properties keep wire order and nothing here checks names, so two entries with the same name
    /// are both kept.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ResultActionPropertyValue> _properties = new global::System.Collections.Generic.List<ResultActionPropertyValue>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"properties", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ResultActionPropertyValue> properties
    {
      get { return _properties; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Both strings are required and have no presence flags; the value stays text, with no type
  /// conversion in this class.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResultActionPropertyValue")]
  public class ResultActionPropertyValue : global::ProtoBuf.IExtensible
  {
    public ResultActionPropertyValue() {}
    
    private string _name;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _value;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string value
    {
      get { return _value; }
      set { _value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Top-level container for rides, outcome mappings and one optional eventMappings message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RideConfigBundle")]
  public class RideConfigBundle : global::ProtoBuf.IExtensible
  {
    public RideConfigBundle() {}
    
    /// <summary>
    /// Rides and mappings are separate lists; no index or id in this class ties a ride to a
    /// mapping.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RideConfig> _rides = new global::System.Collections.Generic.List<RideConfig>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"rides", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RideConfig> rides
    {
      get { return _rides; }
    }

    private readonly global::System.Collections.Generic.List<OutcomeMapping> _mappings = new global::System.Collections.Generic.List<OutcomeMapping>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"mappings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OutcomeMapping> mappings
    {
      get { return _mappings; }
    }

    /// <summary>
    /// A nested message, so presence is just non-null: DefaultValue(null) keeps a null value from
    /// being written, and reading a message without field 3 leaves it null.
    /// </summary>
    private OutcomeEventMappings _eventMappings = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"eventMappings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public OutcomeEventMappings eventMappings
    {
      get { return _eventMappings; }
      set { _eventMappings = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One ride: a required id, required priority and triggerProbability, then a phase sequence and a
  /// list of phases.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RideConfig")]
  public class RideConfig : global::ProtoBuf.IExtensible
  {
    public RideConfig() {}
    
    private string _id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Unlike the optional fields, priority and triggerProbability have no nullable backing or
    /// Specified flag; they always hold a value, 0 by default, and IsRequired writes them even when
    /// 0.
    /// </summary>
    private uint _priority;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint priority
    {
      get { return _priority; }
      set { _priority = value; }
    }
    private uint _triggerProbability;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"triggerProbability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint triggerProbability
    {
      get { return _triggerProbability; }
      set { _triggerProbability = value; }
    }
    /// <summary>
    /// A list of strings kept apart from the phases list below; nothing in this class links entries
    /// of one to the other.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _phaseSequence = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"phaseSequence", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> phaseSequence
    {
      get { return _phaseSequence; }
    }

    private readonly global::System.Collections.Generic.List<PhaseConfig> _phases = new global::System.Collections.Generic.List<PhaseConfig>();
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"phases", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PhaseConfig> phases
    {
      get { return _phases; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A phase with a required id, optional min and max coin delta thresholds, outcome sequence
  /// strings and guards.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PhaseConfig")]
  public class PhaseConfig : global::ProtoBuf.IExtensible
  {
    public PhaseConfig() {}
    
    private string _id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Both thresholds read as 0 when absent and nothing here checks that min does not exceed max;
    /// the Specified flags tell an unset bound from a bound of 0.
    /// </summary>
    private uint? _minCoinDeltaThreshold;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"minCoinDeltaThreshold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint minCoinDeltaThreshold
    {
      get { return _minCoinDeltaThreshold ?? default(uint); }
      set { _minCoinDeltaThreshold = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool minCoinDeltaThresholdSpecified
    {
      get { return _minCoinDeltaThreshold != null; }
      set { if (value == (_minCoinDeltaThreshold== null)) _minCoinDeltaThreshold = value ? this.minCoinDeltaThreshold : (uint?)null; }
    }
    private bool ShouldSerializeminCoinDeltaThreshold() { return minCoinDeltaThresholdSpecified; }
    private void ResetminCoinDeltaThreshold() { minCoinDeltaThresholdSpecified = false; }

    private uint? _maxCoinDeltaThreshold;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"maxCoinDeltaThreshold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint maxCoinDeltaThreshold
    {
      get { return _maxCoinDeltaThreshold ?? default(uint); }
      set { _maxCoinDeltaThreshold = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool maxCoinDeltaThresholdSpecified
    {
      get { return _maxCoinDeltaThreshold != null; }
      set { if (value == (_maxCoinDeltaThreshold== null)) _maxCoinDeltaThreshold = value ? this.maxCoinDeltaThreshold : (uint?)null; }
    }
    private bool ShouldSerializemaxCoinDeltaThreshold() { return maxCoinDeltaThresholdSpecified; }
    private void ResetmaxCoinDeltaThreshold() { maxCoinDeltaThresholdSpecified = false; }

    private readonly global::System.Collections.Generic.List<string> _outcomeSequences = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"outcomeSequences", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> outcomeSequences
    {
      get { return _outcomeSequences; }
    }

    /// <summary>
    /// Guards are GuardRail messages in wire order; an empty list means none were sent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GuardRail> _guards = new global::System.Collections.Generic.List<GuardRail>();
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"guards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GuardRail> guards
    {
      get { return _guards; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
