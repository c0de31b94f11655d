/*
 * Carries a protobuf-net message with an optional string under tag 1 and an optional unsigned
 * 64-bit varint under tag 2. Each value sits in a nullable field, so null marks it absent while
 * the public getter still returns a default. The Specified properties report or toggle that
 * presence, and the ShouldSerialize methods use it to leave absent fields out of the output.
 */
namespace calvetra.cascade.proto
{

	
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BoosterState")]
  public class BoosterState : global::ProtoBuf.IExtensible
  {
    
    private string _id;
    private ulong? _deploymentTime;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id ?? ""; }
      set { _id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idSpecified
    {
      get { return _id != null; }
      set { if (value == (_id == null)) _id = value ? id : (string)null; }
    }
    private bool ShouldSerializeid() { return idSpecified; }
    private void Resetid() { idSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"deploymentTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong deploymentTime
    {
      get { return _deploymentTime ?? default(ulong); }
      set { _deploymentTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool deploymentTimeSpecified
    {
      get { return _deploymentTime != null; }
      // Turning this on while the field is absent stores the getter's default of 0, so the field
      // is then written as an explicit 0; turning it off drops the value.
      set { if (value == (_deploymentTime == null)) _deploymentTime = value ? deploymentTime : (ulong?)null; }
    }
    private bool ShouldSerializedeploymentTime() { return deploymentTimeSpecified; }
    private void ResetdeploymentTime() { deploymentTimeSpecified = false; }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
