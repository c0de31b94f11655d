/*
 * Lists achievements as protobuf-net messages. AchievementConfig holds a repeated list of
 * Achievement entries, each with a required id, target count, type string and category, plus
 * optional Google Play ids for two regions. Tags set the wire format, so category keeps tag 5 and
 * googlePlayIdNA keeps tag 4 even though they are declared in the other order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using System;
namespace calvetra.cascade.proto {
  
  #region Messages
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AchievementConfig")]
  public partial class AchievementConfig : global::ProtoBuf.IExtensible {
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"achievements", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<Achievement> achievements { get { return _achievements; } }
    /// <summary>
    /// Getter-only list that starts empty. Reading appends entries in wire order, and nothing here
    /// rejects two entries with the same id.
    /// </summary>
    private readonly System.Collections.Generic.List<Achievement> _achievements = new System.Collections.Generic.List<Achievement>{};
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Achievement")]
  public partial class Achievement : global::ProtoBuf.IExtensible {
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    private string _id;

    /// <summary>
    /// The amount of `incrementalCount` needed to get an achievement
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"incrementalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint incrementalCount {
      // Required unsigned count written as a varint, so it cannot be negative. 0 is a storable
      // value that this class does not treat specially.
      get { return _incrementalCount; }
      set { _incrementalCount = value; }
    }
    private uint _incrementalCount;

    /// <summary>
    /// Configured by GLUE-team
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"achievementType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string achievementType {
      // Required free-form string. Nothing in this class limits it to a fixed set of values.
      get { return _achievementType; }
      set { _achievementType = value; }
    }
    private string _achievementType;

    /// <summary>
    /// Used for client analytics
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"category", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string category {
      // Declared after achievementType but carries tag 5, after the tag-4 googlePlayIdNA, so the
      // tag decides its place on the wire.
      get { return _category; }
      set { _category = value; }
    }
    private string _category;

    /// <summary>
    /// Google id for north america users
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"googlePlayIdNA", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string googlePlayIdNA {
      // Unset reads as an empty string rather than null. Code that must know whether an id was
      // given should check googlePlayIdNASpecified. The ROW id below works the same way, and
      // neither id falls back to the other.
      get { return _googlePlayIdNA ?? ""; }
      set { _googlePlayIdNA = value; }
    }
    private string _googlePlayIdNA;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool googlePlayIdNASpecified {
      get { return _googlePlayIdNA != null; }
      // Example: setting googlePlayIdNASpecified to true while unset stores the empty string, so
      // the field is written. Setting it false clears it back to null, and repeating a call
      // changes nothing.
      set { if (value == (_googlePlayIdNA == null)) _googlePlayIdNA = value ? this.googlePlayIdNA : null; }
    }
    private bool ShouldSerializegooglePlayIdNA() { return googlePlayIdNASpecified; }
    private void ResetgooglePlayIdNA() { googlePlayIdNASpecified = false; }

    /// <summary>
    /// Google id for rest of world users
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"googlePlayIdROW", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string googlePlayIdROW {
      // Same default and Specified handling as googlePlayIdNA, under tag 6.
      get { return _googlePlayIdROW ?? ""; }
      set { _googlePlayIdROW = value; }
    }
    private string _googlePlayIdROW;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool googlePlayIdROWSpecified {
      get { return _googlePlayIdROW != null; }
      set { if (value == (_googlePlayIdROW == null)) _googlePlayIdROW = value ? this.googlePlayIdROW : null; }
    }
    private bool ShouldSerializegooglePlayIdROW() { return googlePlayIdROWSpecified; }
    private void ResetgooglePlayIdROW() { googlePlayIdROWSpecified = false; }
    /// <summary>
    /// Keeps unknown fields from the wire for this Achievement so a round trip does not drop them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
  
}

#endregion
#pragma warning restore 1591, 0612
