/*
 * Describes a protobuf-net message with three optional fields, from, immediate and till, each kept
 * in a nullable backing field so an unset field differs from one set to its default. Each value
 * property, its Specified flag and its private ShouldSerialize and Reset methods all read or write
 * that same field. The serializer writes a field only while that field is non-null.
 */
namespace calvetra.cascade.tournaments.entity
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Activation")]
  public class Activation : global::ProtoBuf.IExtensible
  {
    private string _from;
    private bool? _immediate;
    private string _till;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"from", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string from
    {
      // An absent from reads as the empty string, so callers must check fromSpecified to tell
      // absent from an explicit empty value; assigning null clears it.
      get { return _from ?? ""; }
      set { _from = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fromSpecified
    {
      get { return _from != null; }
      set
      {
        // The assignment runs only when the flag would change: true on a null field stores the
        // getter's current value (the empty string), false on a set field clears it to null, and
        // any other case does nothing.
        if (value == (_from == null))
          _from = value ? from : (string)null;
      }
    }
    private bool ShouldSerializefrom() { return fromSpecified; }
    private void Resetfrom() { fromSpecified = false; }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"immediate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool immediate
    {
      get { return _immediate ?? default(bool); }
      set { _immediate = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool immediateSpecified
    {
      get { return _immediate != null; }
      set
      {
        if (value == (_immediate == null))
          _immediate = value ? immediate : (bool?)null;
      }
    }
    private bool ShouldSerializeimmediate() { return immediateSpecified; }
    private void Resetimmediate() { immediateSpecified = false; }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"till", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string till
    {
      get { return _till ?? ""; }
      set { _till = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tillSpecified
    {
      get { return _till != null; }
      set
      {
        if (value == (_till == null))
          _till = value ? till : (string)null;
      }
    }
    private bool ShouldSerializetill() { return tillSpecified; }
    private void Resettill() { tillSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
