/*
 * Represents a protobuf-net message with optional strings under tags 1 and 3 and an optional
 * unsigned 64-bit varint under tag 2. Every field follows the same presence scheme: a nullable
 * backing field, a getter that substitutes "" or 0, a Specified flag that reports or toggles
 * presence, and ShouldSerialize and Reset methods built on that flag so unset fields are skipped
 * when written.
 */
namespace calvetra.cascade.proto
{

	
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestStatus")]
  public class QuestStatus : global::ProtoBuf.IExtensible
  {
    
    private string _quest_id;
    private ulong? _end_time;
    private string _status;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"quest_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string quest_id
    {
      // The null-coalescing getter means callers never get null back from quest_id, even when tag
      // 1 was missing from the input.
      get { return _quest_id ?? ""; }
      set { _quest_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool quest_idSpecified
    {
      get { return _quest_id != null; }
      set { if (value == (_quest_id == null)) _quest_id = value ? quest_id : (string)null; }
    }
    private bool ShouldSerializequest_id() { return quest_idSpecified; }
    private void Resetquest_id() { quest_idSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong end_time
    {
      // TwosComplement encodes the value as a plain varint; an absent end_time and one set to 0
      // both read as 0, but only the latter is written.
      get { return _end_time ?? default(ulong); }
      set { _end_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool end_timeSpecified
    {
      get { return _end_time != null; }
      set { if (value == (_end_time == null)) _end_time = value ? end_time : (ulong?)null; }
    }
    private bool ShouldSerializeend_time() { return end_timeSpecified; }
    private void Resetend_time() { end_timeSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string status
    {
      get { return _status ?? ""; }
      set { _status = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool statusSpecified
    {
      get { return _status != null; }
      set { if (value == (_status == null)) _status = value ? status : (string)null; }
    }
    private bool ShouldSerializestatus() { return statusSpecified; }
    private void Resetstatus() { statusSpecified = false; }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
