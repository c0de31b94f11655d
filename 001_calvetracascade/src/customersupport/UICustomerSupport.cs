/*
 * Defines customer-support text as protobuf-net messages: a CustomerServiceLocalisedText holds a
 * repeated list of LocalisedText entries and an optional default language code. Each LocalisedText
 * carries an optional key, language code and value. Every optional string stores null for "unset"
 * and reads back as "", and a paired Specified property and ShouldSerialize method let the
 * serializer leave unset fields off the wire. Each message keeps fields it does not declare in its
 * own extension object.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace calvetra.cascade.customersupport {
  #region Messages

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CustomerServiceLocalisedText")]
  public class CustomerServiceLocalisedText : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is read-only, so protobuf-net appends decoded entries into this instance; decoding
    /// into an object that already has entries adds to them rather than replacing them. Nothing
    /// here rejects two entries with the same key and language.
    /// </summary>
    private readonly global::System.Collections.Generic.List<calvetra.cascade.customersupport.LocalisedText> _localisedTexts = new global::System.Collections.Generic.List<calvetra.cascade.customersupport.LocalisedText>();
    [global::ProtoBuf.ProtoMember(1, Name=@"localisedTexts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.customersupport.LocalisedText> localisedTexts
    {
      get { return _localisedTexts; }
    }
  
    private string _defaultLanguageCode;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"defaultLanguageCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string defaultLanguageCode
    {
      // Returns "" when unset, so this getter alone can't tell unset from an explicit empty code;
      // defaultLanguageCodeSpecified tells them apart.
      get { return _defaultLanguageCode ?? ""; }
      set { _defaultLanguageCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool defaultLanguageCodeSpecified
    {
      get { return _defaultLanguageCode != null; }
      // Acts only when the flag changes: true on a null field stores the getter's "" so the field
      // counts as set, and false on a set field clears it to null. Example: on a fresh object,
      // true gives "" with Specified true, and a second true does nothing.
      set { if (value == (_defaultLanguageCode == null)) _defaultLanguageCode = value ? defaultLanguageCode : (string)null; }
    }
    /// <summary>
    /// protobuf-net asks this whether to write field 2, so an unset code is left out of the output.
    /// </summary>
    private bool ShouldSerializedefaultLanguageCode() { return defaultLanguageCodeSpecified; }
    private void ResetdefaultLanguageCode() { defaultLanguageCodeSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"LocalisedText")]
  public class LocalisedText : global::ProtoBuf.IExtensible
  {
    private string _key;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string key
    {
      get { return _key ?? ""; }
      set { _key = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool keySpecified
    {
      get { return _key != null; }
      set { if (value == (_key == null)) _key = value ? key : (string)null; }
    }
    private bool ShouldSerializekey() { return keySpecified; }
    private void Resetkey() { keySpecified = false; }
    
    private string _languageCode;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"languageCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string languageCode
    {
      get { return _languageCode ?? ""; }
      set { _languageCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool languageCodeSpecified
    {
      get { return _languageCode != null; }
      set { if (value == (_languageCode == null)) _languageCode = value ? languageCode : (string)null; }
    }
    private bool ShouldSerializelanguageCode() { return languageCodeSpecified; }
    private void ResetlanguageCode() { languageCodeSpecified = false; }
    
    private string _value;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string value
    {
      get { return _value ?? ""; }
      set { _value = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool valueSpecified
    {
      get { return _value != null; }
      // this.value is needed because inside this setter plain value is the bool argument, not the
      // text property.
      set { if (value == (_value == null)) _value = value ? this.value : (string)null; }
    }
    private bool ShouldSerializevalue() { return valueSpecified; }
    private void Resetvalue() { valueSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
  
}

#endregion Designer generated code
