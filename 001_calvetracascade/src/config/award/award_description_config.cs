#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using System;
namespace calvetra.cascade.config.award {
  
  #region Messages
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AwardDescription")]
  public partial class AwardDescription : global::ProtoBuf.IExtensible {

    /// <summary>
    /// type makes sense only for Slot Machine GameMode
    /// if type is AWARD than awardId is id of Slot Machine award from PPT scatter reel slots
    /// if type is MODE than awardId is mode_id from feature list
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"awardId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string awardId {
      get { return _awardId; }
      set { _awardId = value; }
    }
    private string _awardId;
    /// <summary>
    /// The field is required, so it is written even at 0; as a signed int sent TwosComplement, a
    /// negative delta takes a ten-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"delta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int delta {
      get { return _delta; }
      set { _delta = value; }
    }
    private int _delta;

    /// <summary>
    /// type is AWARD by default
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public AwardType type {
      // An unset type reads as AWARD, the enum's 0; typeSpecified tells an explicit AWARD apart.
      get { return _type ?? AwardType.AWARD; }
      set { _type = value; }
    }
    private AwardType? _type;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified {
      get { return this._type != null; }
      set { if (value == (this._type == null)) this._type = value ? this.type : (AwardType?)null; }
    }
    private bool ShouldSerializetype() { return this.typeSpecified; }
    private void Resettype() { this.typeSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    #region Nested Enums
    [global::ProtoBuf.ProtoContract(Name=@"AwardType")]
    public enum AwardType {
      
      /// <summary>
      /// The ProtoEnum values are the wire numbers; renumbering changes how stored descriptions
      /// decode.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"AWARD", Value=0)]
      AWARD = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"MODE", Value=1)]
      MODE = 1
    }
  
    #endregion
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Award")]
  public partial class Award : global::ProtoBuf.IExtensible {
    /// <summary>
    /// This class has the same contract name and field layout as calvetra.cascade.award.Award, so the
    /// two stay wire-compatible only while they match.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    private string _name;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string value {
      get { return _value; }
      set { _value = value; }
    }
    private string _value;
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
  
}

#endregion
#pragma warning restore 1591, 0612
