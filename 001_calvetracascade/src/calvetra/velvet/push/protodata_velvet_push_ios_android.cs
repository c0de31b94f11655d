/*
 * Defines the protobuf-net message classes for mobile push templates: an iOS layout, an Android
 * layout, and a container that holds a list of templates. Each repeated field is a get-only list
 * that is created with its owner. Each optional scalar is kept as a nullable or reference backing
 * field, with a matching Specified flag that tells an unset value apart from an empty one. The
 * serializer discovers the private ShouldSerialize and Reset helpers by their names. It uses them
 * to skip unset fields when writing and to clear them on reset.
 */
namespace calvetra.velvet.push {

  /// <summary>
  /// The iOS shape has three fields: a repeated alert at tag 1, an optional sound at tag 2 and an
  /// optional badge at tag 3. The tag numbers fix the wire layout, so renumbering a member breaks
  /// data already written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IOSPushTemplate")]
  public class IOSPushTemplate : global::ProtoBuf.IExtensible
  {
    public IOSPushTemplate() {}
    
    /// <summary>
    /// The list is readonly and has no setter, so it is never null. Deserialization must add items
    /// into this existing instance, and callers fill it with Add rather than by assigning a new
    /// list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::calvetra.velvet.push.LocalizableString> _alert = new global::System.Collections.Generic.List<global::calvetra.velvet.push.LocalizableString>();
    [global::ProtoBuf.ProtoMember(1, Name=@"alert", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::calvetra.velvet.push.LocalizableString> alert
    {
      get { return _alert; }
    }
  
    /// <summary>
    /// A null value means the field is unset. The getter hides this by returning an empty string,
    /// so soundSpecified is the only way to tell unset from an empty value.
    /// </summary>
    private string _sound;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sound", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sound
    {
      get { return _sound ?? ""; }
      set { _sound = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool soundSpecified
    {
      get { return this._sound != null; }
      // The assignment runs only when the requested state differs from the current one. Setting
      // true on a null field stores the getter's fallback, so an unset sound becomes an empty
      // string. Setting false on a set field stores null. Repeating the current state changes
      // nothing.
      set { if (value == (this._sound == null)) _sound = value ? this.sound : (string)null; }
    }
    /// <summary>
    /// Writing skips sound while it is unset. Resetsound clears the field back to null through the
    /// Specified setter.
    /// </summary>
    private bool ShouldSerializesound() { return soundSpecified; }
    private void Resetsound() { soundSpecified = false; }
  
    private int? _badge;
    /// <summary>
    /// A null backing value keeps "no badge" distinct from a badge of 0. The getter returns 0 in
    /// both cases, so check badgeSpecified.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"badge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int badge
    {
      get { return _badge ?? default(int); }
      set { _badge = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool badgeSpecified
    {
      get { return this._badge != null; }
      set { if (value == (this._badge == null)) _badge = value ? this.badge : (int?)null; }
    }
    private bool ShouldSerializebadge() { return badgeSpecified; }
    private void Resetbadge() { badgeSpecified = false; }
  
    /// <summary>
    /// Lazily created storage used by protobuf-net's Extensible helper. It keeps fields that this
    /// class does not declare, so they survive a read followed by a write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AndroidPushTemplate")]
  public class AndroidPushTemplate : global::ProtoBuf.IExtensible
  {
    public AndroidPushTemplate() {}
    
    /// <summary>
    /// The Android layout adds a repeated title ahead of alert, which shifts alert to tag 2 where
    /// the iOS class uses tag 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::calvetra.velvet.push.LocalizableString> _title = new global::System.Collections.Generic.List<global::calvetra.velvet.push.LocalizableString>();
    [global::ProtoBuf.ProtoMember(1, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::calvetra.velvet.push.LocalizableString> title
    {
      get { return _title; }
    }
  
    private readonly global::System.Collections.Generic.List<global::calvetra.velvet.push.LocalizableString> _alert = new global::System.Collections.Generic.List<global::calvetra.velvet.push.LocalizableString>();
    [global::ProtoBuf.ProtoMember(2, Name=@"alert", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::calvetra.velvet.push.LocalizableString> alert
    {
      get { return _alert; }
    }
  
    /// <summary>
    /// type and id follow the same optional pattern as sound. Each is null until set, reads back as
    /// an empty string, and is written only when its Specified flag is true.
    /// </summary>
    private string _type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string type
    {
      get { return _type ?? ""; }
      set { _type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified
    {
      get { return this._type != null; }
      set { if (value == (this._type == null)) _type = value ? this.type : (string)null; }
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }
  
    private string _id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id ?? ""; }
      set { _id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idSpecified
    {
      get { return this._id != null; }
      set { if (value == (this._id == null)) _id = value ? this.id : (string)null; }
    }
    private bool ShouldSerializeid() { return idSpecified; }
    private void Resetid() { idSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PushTemplates")]
  public class PushTemplates : global::ProtoBuf.IExtensible
  {
    public PushTemplates() {}
    
    /// <summary>
    /// Wraps any number of templates as repeated tag 1. An empty list writes no entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::calvetra.velvet.push.PushTemplate> _pushTemplates = new global::System.Collections.Generic.List<global::calvetra.velvet.push.PushTemplate>();
    [global::ProtoBuf.ProtoMember(1, Name=@"pushTemplates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::calvetra.velvet.push.PushTemplate> pushTemplates
    {
      get { return _pushTemplates; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
