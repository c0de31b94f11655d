/*
 * Holds four optional text settings as a protocol buffer message that protobuf-net reads and
 * writes. Each field is stored in a nullable backing string, so null means the field was absent
 * from the message. The public property hides that by reading an absent field as an empty string.
 * The matching Specified flag, ShouldSerialize and Reset members expose and control presence, and
 * the serializer calls them to decide which fields go on the wire.
 */
namespace calvetra.cascade.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BurstlyBootConfig")]
  public class BurstlyBootConfig : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null here means the field was not present or was cleared; the property, its Specified flag,
    /// ShouldSerialize and Reset all read or write only this one field.
    /// </summary>
    private string _easqZoneSetup;
    private string _lobbyIntZoneSetup;
    private string _postSlotIntZoneSetup;
    private string _postBonusIntZoneSetup;
    private global::ProtoBuf.IExtension extensionObject;
    public BurstlyBootConfig() {}
    
    /// <summary>
    /// Tag 1 is this field's wire identity, so renaming the property is harmless but changing the
    /// number breaks reading existing data. Assigning null clears the field, and the getter then
    /// returns "" again.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"easqZoneSetup", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string easqZoneSetup
    {
      get { return _easqZoneSetup ?? ""; }
      set { _easqZoneSetup = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool easqZoneSetupSpecified
    {
      get { return _easqZoneSetup != null; }
      // Acts only when presence actually changes. Setting true on an absent field stores the
      // getter's "", so an empty string is then written. Setting false drops the value, and
      // setting the current state does nothing, so true never overwrites an existing string.
      set { if (value == (_easqZoneSetup == null)) _easqZoneSetup = value ? easqZoneSetup : (string)null; }
    }
    /// <summary>
    /// protobuf-net skips the field when this returns false, so an unset string is left out rather
    /// than sent empty.
    /// </summary>
    private bool ShouldSerializeeasqZoneSetup() { return easqZoneSetupSpecified; }
    private void ReseteasqZoneSetup() { easqZoneSetupSpecified = false; }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lobbyIntZoneSetup", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string lobbyIntZoneSetup
    {
      get { return _lobbyIntZoneSetup ?? ""; }
      set { _lobbyIntZoneSetup = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lobbyIntZoneSetupSpecified
    {
      get { return _lobbyIntZoneSetup != null; }
      set { if (value == (_lobbyIntZoneSetup == null)) _lobbyIntZoneSetup = value ? lobbyIntZoneSetup : (string)null; }
    }
    private bool ShouldSerializelobbyIntZoneSetup() { return lobbyIntZoneSetupSpecified; }
    private void ResetlobbyIntZoneSetup() { lobbyIntZoneSetupSpecified = false; }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"postSlotIntZoneSetup", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string postSlotIntZoneSetup
    {
      get { return _postSlotIntZoneSetup ?? ""; }
      set { _postSlotIntZoneSetup = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool postSlotIntZoneSetupSpecified
    {
      get { return _postSlotIntZoneSetup != null; }
      set { if (value == (_postSlotIntZoneSetup == null)) _postSlotIntZoneSetup = value ? postSlotIntZoneSetup : (string)null; }
    }
    private bool ShouldSerializepostSlotIntZoneSetup() { return postSlotIntZoneSetupSpecified; }
    private void ResetpostSlotIntZoneSetup() { postSlotIntZoneSetupSpecified = false; }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"postBonusIntZoneSetup", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string postBonusIntZoneSetup
    {
      get { return _postBonusIntZoneSetup ?? ""; }
      set { _postBonusIntZoneSetup = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool postBonusIntZoneSetupSpecified
    {
      get { return _postBonusIntZoneSetup != null; }
      set { if (value == (_postBonusIntZoneSetup == null)) _postBonusIntZoneSetup = value ? postBonusIntZoneSetup : (string)null; }
    }
    private bool ShouldSerializepostBonusIntZoneSetup() { return postBonusIntZoneSetupSpecified; }
    private void ResetpostBonusIntZoneSetup() { postBonusIntZoneSetupSpecified = false; }
    
    /// <summary>
    /// Keeps fields with tags this class does not declare, so they survive a read followed by a
    /// write; the store is created on request only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
