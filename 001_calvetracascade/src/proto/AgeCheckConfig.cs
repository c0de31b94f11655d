/*
 * Carries age-check settings as a protobuf-net message. It holds an optional minimum age, three
 * repeated URL lists, an offline check interval, two disable switches and an attempt limit. Each
 * scalar uses the same pattern: a nullable backing field, a getter that falls back to the type's
 * default (0 or false), and a Specified flag with a private ShouldSerialize/Reset pair that let
 * the serializer tell unset from explicit. The URL lists have no setter and start empty, so
 * reading fills them in place.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using System;
namespace calvetra.cascade.proto {
  
  #region Messages
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AgeCheckConfig")]
  public partial class AgeCheckConfig : global::ProtoBuf.IExtensible {

    /// <summary>
    /// Minimum age for playing the game in years
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"minimumAge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint minimumAge {
      // Unset reads as 0, so code that only looks at minimumAge cannot tell a missing value from
      // an explicit 0. minimumAgeSpecified makes that distinction.
      get { return _minimumAge ?? default(uint); }
      set { _minimumAge = value; }
    }
    private uint? _minimumAge;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool minimumAgeSpecified {
      get { return this._minimumAge != null; }
      // Example: with _minimumAge null, setting minimumAgeSpecified to true stores 0 and marks the
      // field for output, and setting it false returns it to null. Assigning minimumAge = 18 sets
      // the value and the flag in one step.
      set { if (value == (this._minimumAge == null)) this._minimumAge = value ? this.minimumAge : (uint?)null; }
    }
    private bool ShouldSerializeminimumAge() { return this.minimumAgeSpecified; }
    private void ResetminimumAge() { this.minimumAgeSpecified = false; }
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"eaPrivacyPolicyUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<string> eaPrivacyPolicyUrl { get { return _eaPrivacyPolicyUrl; } }
    /// <summary>
    /// The three URL lists are repeated and getter-only. They start empty, are never replaced, and
    /// write no field when empty. The code does not check that entries are well-formed URLs.
    /// </summary>
    private readonly System.Collections.Generic.List<string> _eaPrivacyPolicyUrl = new System.Collections.Generic.List<string>{};
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"eaTermsOfServiceUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<string> eaTermsOfServiceUrl { get { return _eaTermsOfServiceUrl; } }
    private readonly System.Collections.Generic.List<string> _eaTermsOfServiceUrl = new System.Collections.Generic.List<string>{};
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"eaEndUserLicenceAgreementUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<string> eaEndUserLicenceAgreementUrl { get { return _eaEndUserLicenceAgreementUrl; } }
    private readonly System.Collections.Generic.List<string> _eaEndUserLicenceAgreementUrl = new System.Collections.Generic.List<string>{};

    /// <summary>
    /// Used for offline check
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"checkMinutesDelta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint checkMinutesDelta {
      // As a uint it cannot hold a negative interval. Unset reads as 0, and this class gives 0 no
      // special meaning.
      get { return _checkMinutesDelta ?? default(uint); }
      set { _checkMinutesDelta = value; }
    }
    private uint? _checkMinutesDelta;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool checkMinutesDeltaSpecified {
      get { return this._checkMinutesDelta != null; }
      set { if (value == (this._checkMinutesDelta == null)) this._checkMinutesDelta = value ? this.checkMinutesDelta : (uint?)null; }
    }
    private bool ShouldSerializecheckMinutesDelta() { return this.checkMinutesDeltaSpecified; }
    private void ResetcheckMinutesDelta() { this.checkMinutesDeltaSpecified = false; }

    /// <summary>
    /// Disables age gate
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"ageGateDisabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool ageGateDisabled {
      // Reads as false when unset, the same as an explicit false. ageGateDisabledSpecified shows
      // whether the data carried a value at all.
      get { return _ageGateDisabled ?? default(bool); }
      set { _ageGateDisabled = value; }
    }
    private bool? _ageGateDisabled;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ageGateDisabledSpecified {
      get { return this._ageGateDisabled != null; }
      set { if (value == (this._ageGateDisabled == null)) this._ageGateDisabled = value ? this.ageGateDisabled : (bool?)null; }
    }
    private bool ShouldSerializeageGateDisabled() { return this.ageGateDisabledSpecified; }
    private void ResetageGateDisabled() { this.ageGateDisabledSpecified = false; }

    /// <summary>
    /// Disables simple gate
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"simpleGateDisabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool simpleGateDisabled {
      // Follows the same rule as ageGateDisabled: unset and explicit false both read as false.
      get { return _simpleGateDisabled ?? default(bool); }
      set { _simpleGateDisabled = value; }
    }
    private bool? _simpleGateDisabled;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool simpleGateDisabledSpecified {
      get { return this._simpleGateDisabled != null; }
      set { if (value == (this._simpleGateDisabled == null)) this._simpleGateDisabled = value ? this.simpleGateDisabled : (bool?)null; }
    }
    private bool ShouldSerializesimpleGateDisabled() { return this.simpleGateDisabledSpecified; }
    private void ResetsimpleGateDisabled() { this.simpleGateDisabledSpecified = false; }

    /// <summary>
    /// Max allowed age gate attempts
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"maxAllowedAttempts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint maxAllowedAttempts {
      // Unset reads as 0 and the value cannot be negative. Whether 0 means no attempts or no limit
      // is left to the code that reads it.
      get { return _maxAllowedAttempts ?? default(uint); }
      set { _maxAllowedAttempts = value; }
    }
    private uint? _maxAllowedAttempts;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool maxAllowedAttemptsSpecified {
      get { return this._maxAllowedAttempts != null; }
      set { if (value == (this._maxAllowedAttempts == null)) this._maxAllowedAttempts = value ? this.maxAllowedAttempts : (uint?)null; }
    }
    private bool ShouldSerializemaxAllowedAttempts() { return this.maxAllowedAttemptsSpecified; }
    private void ResetmaxAllowedAttempts() { this.maxAllowedAttemptsSpecified = false; }
    /// <summary>
    /// Holds fields with tags this contract does not declare, created on demand, so they are kept
    /// when the message is written again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
  
}

#endregion
#pragma warning restore 1591, 0612
