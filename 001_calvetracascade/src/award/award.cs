#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using System;
namespace calvetra.cascade.award {
  
  #region Messages
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Award")]
  public partial class Award : global::ProtoBuf.IExtensible {
    /// <summary>
    /// This contract shares the name "Award" and tags 1 and 2 (both required strings) with
    /// calvetra.cascade.config.award.Award, so bytes from one read into the other; change both
    /// together.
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
