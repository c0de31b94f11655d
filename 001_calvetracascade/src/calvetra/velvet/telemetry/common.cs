/*
 * Describes how each telemetry event is configured: TelemetryEventConfig names the event and holds
 * an optional SynergyEventConfig block and an optional KontagentEventConfig block. Both blocks
 * describe event values with the shared Parameter message. SynergyEventConfig keeps a list of
 * SynergyParameter entries, each pairing a position and key type with a Parameter, while
 * KontagentEventConfig has fixed named Parameter slots. All classes are protobuf-net contracts
 * whose ProtoMember tags define the format. Optional scalars pair a nullable backing field with a
 * Specified flag, which tells an unset value from one set to its default.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using proto = global::calvetra.velvet.telemetry;
using System;
namespace calvetra.velvet.telemetry {
  
  #region Messages
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TelemetryEventConfig")]
  public partial class TelemetryEventConfig : global::ProtoBuf.IExtensible {

    /// <summary>
    /// Actual Event title
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name { get { return _name;} set {_name = value;} }
    private string _name;

    /// <summary>
    /// All available from the BI-Game design Excel workbook settings for a specified in the name event for the Synergy backend
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"synergyEventConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SynergyEventConfig synergyEventConfig {
      get { return _synergyEventConfig;}
      set { _synergyEventConfig = value;}
    }
    /// <summary>
    /// Both blocks are optional and null by default, so an event may carry either, both or neither.
    /// A null block is not written.
    /// </summary>
    private SynergyEventConfig _synergyEventConfig = null;

    /// <summary>
    /// All available from the BI-Game design Excel workbook settings for a specified in the name event for the Kontagent backend
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"kontagentEventConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public KontagentEventConfig kontagentEventConfig {
      get { return _kontagentEventConfig;}
      set { _kontagentEventConfig = value;}
    }
    private KontagentEventConfig _kontagentEventConfig = null;
    /// <summary>
    /// Each class here keeps its own extension object for tags it does not declare, so unknown
    /// fields survive a read-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Parameter")]
  public partial class Parameter : global::ProtoBuf.IExtensible {

    /// <summary>
    /// Type of the parameter
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public proto::ParameterType type {
      // Reads as ParameterType.PARAMETERS when _type is null, so an unset type and an explicit
      // PARAMETERS look the same through this getter. Only typeSpecified tells them apart.
      get { return _type ?? proto::ParameterType.PARAMETERS; }
      set { _type = value; }
    }
    private proto::ParameterType? _type;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified {
      get { return this._type != null; }
      // Acts only when the requested state differs from the current one, as tested by value ==
      // (_type == null). Setting true while unset stores the current default, PARAMETERS, so the
      // field gets written. Setting false clears _type to null. Repeating either call changes
      // nothing.
      set { if (value == (this._type == null)) this._type = value ? this.type : (proto::ParameterType?)null; }
    }
    /// <summary>
    /// These private methods follow the ShouldSerialize/Reset naming pattern that protobuf-net
    /// looks up by reflection, which is why nothing in this class calls them. Renaming the property
    /// without renaming them would detach them.
    /// </summary>
    private bool ShouldSerializetype() { return this.typeSpecified; }
    private void Resettype() { this.typeSpecified = false; }

    /// <summary>
    /// Text format for preprocessed parameter value, e.g. for float like score "%.2f"
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"format", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string format {
      // Unset reads as "%s". The string is only carried in the config, and nothing in this class
      // applies it as a format.
      get { return _format ?? "%s"; }
      set { _format = value; }
    }
    private string _format;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool formatSpecified {
      get { return _format != null; }
      // Example: with _format null, format reads "%s". Setting formatSpecified to true copies "%s"
      // into _format, so it becomes part of the output. Setting it false then returns _format to
      // null.
      set { if (value == (_format == null)) _format = value ? this.format : null; }
    }
    private bool ShouldSerializeformat() { return formatSpecified; }
    private void Resetformat() { formatSpecified = false; }

    /// <summary>
    /// Names actual configuration rule for the parameter aggregation (usable only by MATINEE)
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"parameterNames", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<string> parameterNames { get { return _parameterNames; } }
    /// <summary>
    /// Repeated field with only a getter: the list starts empty and is never replaced, so reading a
    /// message adds its items to this same list. An empty list writes no field.
    /// </summary>
    private readonly System.Collections.Generic.List<string> _parameterNames = new System.Collections.Generic.List<string>{};
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KontagentEventConfig")]
  public partial class KontagentEventConfig : global::ProtoBuf.IExtensible {

    /// <summary>
    /// Parameter for an event quantity (numeric parametr value) processing
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"n", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Parameter n {
      // Declaration order does not follow the wire. n, v and l use tags 6, 7 and 8, st1 to st3 use
      // 3 to 5, and s and eventTitle use 1 and 2, so keep each tag with its member when
      // reordering. All six slots are optional Parameter messages that are omitted when null.
      get { return _n;}
      set { _n = value;}
    }
    private Parameter _n = null;

    /// <summary>
    /// Parameter for an event revenue (in USD) processing
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"v", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Parameter v {
      get { return _v;}
      set { _v = value;}
    }
    private Parameter _v = null;

    /// <summary>
    /// Level parameter for an event processing
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"l", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Parameter l {
      get { return _l;}
      set { _l = value;}
    }
    private Parameter _l = null;

    /// <summary>
    /// Subtype1 parameter for an event level
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"st1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Parameter st1 {
      get { return _st1;}
      set { _st1 = value;}
    }
    private Parameter _st1 = null;

    /// <summary>
    /// Subtype2 parameter for an event level
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"st2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Parameter st2 {
      get { return _st2;}
      set { _st2 = value;}
    }
    private Parameter _st2 = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"st3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Parameter st3 {
      get { return _st3;}
      set { _st3 = value;}
    }
    private Parameter _st3 = null;

    /// <summary>
    /// Default is "TNT"
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"s", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string s {
      // Unset reads as "TNT" rather than null. sSpecified is the only way to tell an unset s from
      // one explicitly set to that text, and setting it true copies "TNT" into _s.
      get { return _s ?? "TNT"; }
      set { _s = value; }
    }
    private string _s;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sSpecified {
      get { return _s != null; }
      set { if (value == (_s == null)) _s = value ? this.s : null; }
    }
    private bool ShouldSerializes() { return sSpecified; }
    private void Resets() { sSpecified = false; }

    /// <summary>
    /// Default is event name
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"eventTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string eventTitle {
      // Unset reads as an empty string, never null, so an empty title and a missing one look alike
      // unless eventTitleSpecified is checked.
      get { return _eventTitle ?? ""; }
      set { _eventTitle = value; }
    }
    private string _eventTitle;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eventTitleSpecified {
      get { return _eventTitle != null; }
      set { if (value == (_eventTitle == null)) _eventTitle = value ? this.eventTitle : null; }
    }
    private bool ShouldSerializeeventTitle() { return eventTitleSpecified; }
    private void ReseteventTitle() { eventTitleSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SynergyEventConfig")]
  public partial class SynergyEventConfig : global::ProtoBuf.IExtensible {

    /// <summary>
    /// Synergy event ID. Reguired. MATINEE service appends pure event name if event doesn`t exist. Value is equal to the configuration event name by default
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"eventId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string eventId {
      // Required, with no fallback in this class: it stays null until assigned, and it has no
      // Specified flag.
      get { return _eventId; }
      set { _eventId = value; }
    }
    private string _eventId;
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<SynergyParameter> parameters { get { return _parameters; } }
    /// <summary>
    /// Entries keep wire order. Nothing here checks for two entries with the same position, and an
    /// empty list writes nothing.
    /// </summary>
    private readonly System.Collections.Generic.List<SynergyParameter> _parameters = new System.Collections.Generic.List<SynergyParameter>{};
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SynergyParameter")]
  public partial class SynergyParameter : global::ProtoBuf.IExtensible {

    /// <summary>
    /// Parameter position
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public proto::ParameterPosition position {
      get { return _position; }
      set { _position = value; }
    }
    private proto::ParameterPosition _position;

    /// <summary>
    /// Key type for the parameter.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"keyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint keyType {
      // Unset reads as 15. The value is only passed through, and keyTypeSpecified is what
      // separates an explicit 15 from no value.
      get { return _keyType ?? 15; }
      set { _keyType = value; }
    }
    private uint? _keyType;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool keyTypeSpecified {
      get { return this._keyType != null; }
      set { if (value == (this._keyType == null)) this._keyType = value ? this.keyType : (uint?)null; }
    }
    private bool ShouldSerializekeyType() { return this.keyTypeSpecified; }
    private void ResetkeyType() { this.keyTypeSpecified = false; }

    /// <summary>
    /// Parameter description
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"parameter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Parameter parameter {
      get { return _parameter;}
      set { _parameter = value;}
    }
    /// <summary>
    /// Marked required, yet the field starts null, so a SynergyParameter built in code has no
    /// Parameter until one is assigned.
    /// </summary>
    private Parameter _parameter = null;
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
  
}

#endregion
#pragma warning restore 1591, 0612
