/*
 * Defines protobuf-net message contracts for a list of per-app configurations. Each configuration
 * holds an app identifier, a region, a platform and a list of name-to-zone-id pairs.
 * BurstlyConfigs wraps a repeated BurstlyConfig, which in turn holds a repeated ZoneMap, so a
 * deserialized tree is reached by walking configs and then zoneMap. Optional scalars keep a
 * nullable backing field: reads return a fallback when the value is unset, the Specified flag and
 * the ShouldSerialize method report whether a value was present, and only present values are
 * written. Fields with unrecognised tags that are seen while reading are kept in each message's
 * extension object.
 */
namespace calvetra.cascade.config.burstly
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="BurstlyConfigs")]
    public class BurstlyConfigs : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is getter-only and created up front, so it is never null. protobuf-net appends
        /// decoded items to this same instance, and callers add or clear entries in place because
        /// there is no setter to replace the list.
        /// </summary>
        private readonly System.Collections.Generic.List<BurstlyConfig> _configs = new System.Collections.Generic.List<BurstlyConfig>();
        [global::ProtoBuf.ProtoMember(1, Name="configs", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<BurstlyConfig> configs
        {
            get { return _configs; }
        }
    
        /// <summary>
        /// Created lazily through GetExtensionObject when createIfMissing is true. It holds fields
        /// with unrecognised tags so they can be written back out after a read-modify-write round
        /// trip; it stays null until such a field has to be stored.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="BurstlyConfig")]
    public class BurstlyConfig : global::ProtoBuf.IExtensible
    {
        private string _appId;
        private Region? _region;
        private AppPlatform? _platform;
        private readonly System.Collections.Generic.List<ZoneMap> _zoneMap = new System.Collections.Generic.List<ZoneMap>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="appId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string appId
        {
            // An absent app id reads as an empty string, so only appIdSpecified can tell a value
            // that was never sent from one that was sent empty.
            get { return _appId ?? ""; }
            set { _appId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool appIdSpecified
        {
            get { return _appId != null; }
            // Acts only when the request differs from the current state. Setting true on an unset
            // field stores the current fallback (""), which turns it into an explicit value that
            // will be serialized. Setting false on a set field clears it to null. Any other call
            // leaves the field unchanged.
            set { if (value == (_appId == null)) _appId = value ? this.appId : (string)null; }
        }
        /// <summary>
        /// protobuf-net and ComponentModel find the ShouldSerialize and Reset methods by this
        /// naming pattern, so the presence check is lost if the property is renamed without
        /// renaming these methods.
        /// </summary>
        private bool ShouldSerializeappId() { return appIdSpecified; }
        private void ResetappId() { appIdSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Region region
        {
            // An unset region reads as Region.US. The enum travels as a varint (TwosComplement),
            // so the stored value is its numeric value, not its name.
            get { return _region ?? Region.US; }
            set { _region = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool regionSpecified
        {
            get { return _region != null; }
            // Worked case: on a fresh instance, regionSpecified = true finds _region null, the
            // comparison true == true holds, and _region becomes Region.US. A second true changes
            // nothing, and a later false resets the field to null.
            set { if (value == (_region == null)) _region = value ? this.region : (Region?)null; }
        }
        private bool ShouldSerializeregion() { return regionSpecified; }
        private void Resetregion() { regionSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AppPlatform platform
        {
            // Falls back to AppPlatform.IOS when unset, so an unspecified platform looks the same
            // as an explicit IOS unless platformSpecified is checked.
            get { return _platform ?? AppPlatform.IOS; }
            set { _platform = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool platformSpecified
        {
            get { return _platform != null; }
            set { if (value == (_platform == null)) _platform = value ? this.platform : (AppPlatform?)null; }
        }
        private bool ShouldSerializeplatform() { return platformSpecified; }
        private void Resetplatform() { platformSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(4, Name="zoneMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<ZoneMap> zoneMap
        {
            // Follows the same in-place list rule as configs. Zone entries keep the order in which
            // they were read or added.
            get { return _zoneMap; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ZoneMap")]
    public class ZoneMap : global::ProtoBuf.IExtensible
    {
        private string _name;
        private string _zoneId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            // name and zoneId are independent optional strings. An entry may carry either, both or
            // neither, and each one reads as "" when absent.
            get { return _name ?? ""; }
            set { _name = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
            get { return _name != null; }
            set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
        }
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="zoneId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string zoneId
        {
            get { return _zoneId ?? ""; }
            set { _zoneId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool zoneIdSpecified
        {
            get { return _zoneId != null; }
            set { if (value == (_zoneId == null)) _zoneId = value ? this.zoneId : (string)null; }
        }
        private bool ShouldSerializezoneId() { return zoneIdSpecified; }
        private void ResetzoneId() { zoneIdSpecified = false; }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
