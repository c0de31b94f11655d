/*
 * Carries thirteen optional on/off flags as a protocol buffer message handled by protobuf-net,
 * tagged 1 through 13 in declaration order. Each flag lives in a nullable bool so the object
 * remembers whether the message contained it. The public bool getter folds absence into false, so
 * code that must tell "sent as false" from "not sent" has to read the matching Specified property.
 * The Specified setter, ShouldSerialize and Reset members all act on that same backing field, and
 * the serializer uses them so only flags that hold a value are written back out.
 */
namespace calvetra.cascade.proto
{
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KillSwitchConfig")]
  public class KillSwitchConfig : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A null value means the flag was absent or reset; a non-null false is an explicit false and
    /// is still written on output.
    /// </summary>
    private bool? _tntAuthEnabled;
    private bool? _collectiblesEnabled;
    private bool? _googleGamesBrowserLoginEnabled;
    private bool? _tournamentsEnabled;
    private bool? _playhavenEnabled;
    private bool? _questsEnabled;
    private bool? _wwceEnabled;
    private bool? _gpgsSigninFtueEnabled;
    private bool? _ministoreEnabled;
    private bool? _softRestartEnabled;
    private bool? _rateMyAppEnabled;
    private bool? _videoAdEnabled;    
    private bool? _mSafeEnabled;
    /// <summary>
    /// Holds fields with undeclared tags for round-tripping; it is reached only through the
    /// GetExtensionObject member at the end of the class.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public KillSwitchConfig() {}
    
    /// <summary>
    /// Any assignment, including false, makes the flag present, so ShouldSerializetntAuthEnabled
    /// then returns true and the value is sent. Tag 1 must stay fixed for existing payloads to keep
    /// decoding into this property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tntAuthEnabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool tntAuthEnabled
    {
      get { return _tntAuthEnabled ?? default(bool); }
      set { _tntAuthEnabled = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this presence flag out of XML output and property grids,
    /// so only the value property shows there.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tntAuthEnabledSpecified
    {
      get { return _tntAuthEnabled != null; }
      // With _tntAuthEnabled null, setting true compares true with (null == null), which is true,
      // so it stores the getter's false and the flag becomes present as false. With the field
      // already true, setting true compares true with false and leaves it alone. Setting false on
      // a present field stores null.
      set { if (value == (_tntAuthEnabled == null)) _tntAuthEnabled = value ? tntAuthEnabled : (bool?)null; }
    }
    private bool ShouldSerializetntAuthEnabled() { return tntAuthEnabledSpecified; }
    /// <summary>
    /// Reset goes through the Specified setter, so it empties the field only when it holds a value
    /// and does nothing otherwise.
    /// </summary>
    private void ResettntAuthEnabled() { tntAuthEnabledSpecified = false; }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"collectiblesEnabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool collectiblesEnabled
    {
      get { return _collectiblesEnabled ?? default(bool); }
      set { _collectiblesEnabled = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool collectiblesEnabledSpecified
    {
      get { return _collectiblesEnabled != null; }
      set { if (value == (_collectiblesEnabled == null)) _collectiblesEnabled = value ? collectiblesEnabled : (bool?)null; }
    }
    private bool ShouldSerializecollectiblesEnabled() { return collectiblesEnabledSpecified; }
    private void ResetcollectiblesEnabled() { collectiblesEnabledSpecified = false; }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"googleGamesBrowserLoginEnabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool googleGamesBrowserLoginEnabled
    {
      get { return _googleGamesBrowserLoginEnabled ?? default(bool); }
      set { _googleGamesBrowserLoginEnabled = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool googleGamesBrowserLoginEnabledSpecified
    {
      get { return _googleGamesBrowserLoginEnabled != null; }
      set { if (value == (_googleGamesBrowserLoginEnabled == null)) _googleGamesBrowserLoginEnabled = value ? googleGamesBrowserLoginEnabled : (bool?)null; }
    }
    private bool ShouldSerializegoogleGamesBrowserLoginEnabled() { return googleGamesBrowserLoginEnabledSpecified; }
    private void ResetgoogleGamesBrowserLoginEnabled() { googleGamesBrowserLoginEnabledSpecified = false; }
    /// <summary>
    /// Tags here are consecutive; a new flag needs an unused number rather than one taken from a
    /// removed flag, so older payloads are not read into the wrong property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tournamentsEnabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool tournamentsEnabled
    {
      get { return _tournamentsEnabled ?? default(bool); }
      set { _tournamentsEnabled = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tournamentsEnabledSpecified
    {
      get { return _tournamentsEnabled != null; }
      // Turning presence on for an unset tournaments flag records an explicit false, not true;
      // assign the value property to enable it.
      set { if (value == (_tournamentsEnabled == null)) _tournamentsEnabled = value ? tournamentsEnabled : (bool?)null; }
    }
    private bool ShouldSerializetournamentsEnabled() { return tournamentsEnabledSpecified; }
    private void ResettournamentsEnabled() { tournamentsEnabledSpecified = false; }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"playhavenEnabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool playhavenEnabled
    {
      get { return _playhavenEnabled ?? default(bool); }
      set { _playhavenEnabled = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool playhavenEnabledSpecified
    {
      get { return _playhavenEnabled != null; }
      set { if (value == (_playhavenEnabled == null)) _playhavenEnabled = value ? playhavenEnabled : (bool?)null; }
    }
    private bool ShouldSerializeplayhavenEnabled() { return playhavenEnabledSpecified; }
    private void ResetplayhavenEnabled() { playhavenEnabledSpecified = false; }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"questsEnabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool questsEnabled
    {
      get { return _questsEnabled ?? default(bool); }
      set { _questsEnabled = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool questsEnabledSpecified
    {
      get { return _questsEnabled != null; }
      set { if (value == (_questsEnabled == null)) _questsEnabled = value ? questsEnabled : (bool?)null; }
    }
    private bool ShouldSerializequestsEnabled() { return questsEnabledSpecified; }
    private void ResetquestsEnabled() { questsEnabledSpecified = false; }
    /// <summary>
    /// Tag 7 follows the same rules: an absent value reads as false and is omitted on output.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"wwceEnabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool wwceEnabled
    {
      get { return _wwceEnabled ?? default(bool); }
      set { _wwceEnabled = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool wwceEnabledSpecified
    {
      get { return _wwceEnabled != null; }
      set { if (value == (_wwceEnabled == null)) _wwceEnabled = value ? wwceEnabled : (bool?)null; }
    }
    private bool ShouldSerializewwceEnabled() { return wwceEnabledSpecified; }
    private void ResetwwceEnabled() { wwceEnabledSpecified = false; }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"gpgsSigninFtueEnabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool gpgsSigninFtueEnabled
    {
      get { return _gpgsSigninFtueEnabled ?? default(bool); }
      set { _gpgsSigninFtueEnabled = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gpgsSigninFtueEnabledSpecified
    {
      get { return _gpgsSigninFtueEnabled != null; }
      set { if (value == (_gpgsSigninFtueEnabled == null)) _gpgsSigninFtueEnabled = value ? gpgsSigninFtueEnabled : (bool?)null; }
    }
    private bool ShouldSerializegpgsSigninFtueEnabled() { return gpgsSigninFtueEnabledSpecified; }
    private void ResetgpgsSigninFtueEnabled() { gpgsSigninFtueEnabledSpecified = false; }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ministoreEnabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool ministoreEnabled
    {
      get { return _ministoreEnabled ?? default(bool); }
      set { _ministoreEnabled = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ministoreEnabledSpecified
    {
      get { return _ministoreEnabled != null; }
      // Setting this to true on an unset flag and then reading ministoreEnabled gives false, and
      // the message now carries an explicit false under tag 9.
      set { if (value == (_ministoreEnabled == null)) _ministoreEnabled = value ? ministoreEnabled : (bool?)null; }
    }
    private bool ShouldSerializeministoreEnabled() { return ministoreEnabledSpecified; }
    private void ResetministoreEnabled() { ministoreEnabledSpecified = false; }
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"softRestartEnabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool softRestartEnabled
    {
      get { return _softRestartEnabled ?? default(bool); }
      set { _softRestartEnabled = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool softRestartEnabledSpecified
    {
      get { return _softRestartEnabled != null; }
      set { if (value == (_softRestartEnabled == null)) _softRestartEnabled = value ? softRestartEnabled : (bool?)null; }
    }
    private bool ShouldSerializesoftRestartEnabled() { return softRestartEnabledSpecified; }
    private void ResetsoftRestartEnabled() { softRestartEnabledSpecified = false; }
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"rateMyAppEnabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool rateMyAppEnabled
    {
      get { return _rateMyAppEnabled ?? default(bool); }
      set { _rateMyAppEnabled = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rateMyAppEnabledSpecified
    {
      get { return _rateMyAppEnabled != null; }
      // Setting false on a flag that was explicitly false clears it, so the next serialization
      // drops tag 11 while the getter still returns false.
      set { if (value == (_rateMyAppEnabled == null)) _rateMyAppEnabled = value ? rateMyAppEnabled : (bool?)null; }
    }
    private bool ShouldSerializerateMyAppEnabled() { return rateMyAppEnabledSpecified; }
    private void ResetrateMyAppEnabled() { rateMyAppEnabledSpecified = false; }
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"videoAdEnabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool videoAdEnabled
    {
      get { return _videoAdEnabled ?? default(bool); }
      set { _videoAdEnabled = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool videoAdEnabledSpecified
    {
      get { return _videoAdEnabled != null; }
      set { if (value == (_videoAdEnabled == null)) _videoAdEnabled = value ? videoAdEnabled : (bool?)null; }
    }
    private bool ShouldSerializevideoAdEnabled() { return videoAdEnabledSpecified; }
    private void ResetvideoAdEnabled() { videoAdEnabledSpecified = false; }
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"mSafeEnabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool mSafeEnabled
    {
      // Last declared flag, tag 13; like the others, an unset value reads as false and is left off
      // the wire.
      get { return _mSafeEnabled ?? default(bool); }
      set { _mSafeEnabled = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mSafeEnabledSpecified
    {
      get { return _mSafeEnabled != null; }
      set { if (value == (_mSafeEnabled == null)) _mSafeEnabled = value ? mSafeEnabled : (bool?)null; }
    }
    private bool ShouldSerializemSafeEnabled() { return mSafeEnabledSpecified; }
    /// <summary>
    /// Leaves mSafeEnabled reading false and, because the backing field is null again, omits tag 13
    /// from the next serialization.
    /// </summary>
    private void ResetmSafeEnabled() { mSafeEnabledSpecified = false; }
    
    /// <summary>
    /// Explicit interface member that protobuf-net uses to store and fetch fields whose tags this
    /// class does not declare. The holder in extensionObject is created only when createIfMissing
    /// is true, so a message with no unknown fields keeps it null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
