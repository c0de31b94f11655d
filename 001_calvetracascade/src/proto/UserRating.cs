/*
 * Maps a protobuf-net message with an optional bool under tag 1, an optional string under tag 2,
 * an optional unsigned 64-bit varint under tag 3 and another optional bool under tag 4. Presence
 * is carried by nullable backing fields rather than by the values, so false, "" and 0 can be sent
 * explicitly or left out. The ShouldSerialize methods consult the Specified flags to decide which
 * tags to write.
 */
namespace calvetra.cascade.proto
{

	
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserRating")]
  public class UserRating : global::ProtoBuf.IExtensible
  {
    
    private bool? _is_rated;
    private string _app_version;
    private ulong? _timestamp;
    private bool? _is_liked;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_rated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_rated
    {
      // An unset is_rated and an explicit false both read false; only is_ratedSpecified
      // distinguishes them.
      get { return _is_rated ?? false; }
      set { _is_rated = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_ratedSpecified
    {
      get { return _is_rated != null; }
      set { if (value == (_is_rated == null)) _is_rated = value ? is_rated : (bool?)null; }
    }
    private bool ShouldSerializeis_rated() { return is_ratedSpecified; }
    private void Resetis_rated() { is_ratedSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"app_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string app_version
    {
      get { return _app_version ?? ""; }
      set { _app_version = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool app_versionSpecified
    {
      get { return _app_version != null; }
      // If app_version is present, setting this false discards its string; setting it true on an
      // absent field stores "" rather than restoring an earlier value.
      set { if (value == (_app_version == null)) _app_version = value ? app_version : (string)null; }
    }
    private bool ShouldSerializeapp_version() { return app_versionSpecified; }
    private void Resetapp_version() { app_versionSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong timestamp
    {
      get { return _timestamp ?? default(ulong); }
      set { _timestamp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timestampSpecified
    {
      get { return _timestamp != null; }
      // Clearing and re-enabling loses the old value: a timestamp of 5, after timestampSpecified =
      // false and then true, reads 0, because the getter's default is what gets stored.
      set { if (value == (_timestamp == null)) _timestamp = value ? timestamp : (ulong?)null; }
    }
    private bool ShouldSerializetimestamp() { return timestampSpecified; }
    private void Resettimestamp() { timestampSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_liked", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_liked
    {
      // The same rule holds for tag 4: is_liked falls back to false when never set or after a
      // reset.
      get { return _is_liked ?? false; }
      set { _is_liked = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_likedSpecified
    {
      get { return _is_liked != null; }
      set { if (value == (_is_liked == null)) _is_liked = value ? is_liked : (bool?)null; }
    }
    private bool ShouldSerializeis_liked() { return is_likedSpecified; }
    private void Resetis_liked() { is_likedSpecified = false; }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
