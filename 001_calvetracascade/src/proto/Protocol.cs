/*
 * Defines protobuf-net contracts for startup configuration. BootStrapConfig bundles nine optional
 * sub-messages, and one of them, BoosterSeedConfig, is defined here with two optional level values
 * and two optional strings. The sub-message members are plain references that stay null when their
 * field is absent. BoosterSeedConfig's scalar members instead use a nullable backing field, a
 * fallback getter, a Specified flag and a ShouldSerialize method, so only values that were set are
 * written. Both messages keep fields with unrecognised tags in an extension object so they can be
 * round-tripped.
 */
namespace calvetra.cascade.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="BoosterSeedConfig")]
    public class BoosterSeedConfig : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// An absent value reads as 0, the same as an explicit minimum of 0;
        /// minEligibleLevelSpecified tells the two apart.
        /// </summary>
        private uint? _minEligibleLevel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="minEligibleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint minEligibleLevel
        {
            get { return _minEligibleLevel ?? default(uint); }
            set { _minEligibleLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool minEligibleLevelSpecified
        {
            get { return _minEligibleLevel != null; }
            // Worked case: on a fresh instance, minEligibleLevelSpecified = true finds
            // _minEligibleLevel null and stores 0 explicitly. Setting it false afterwards restores
            // null, and the field is omitted again.
            set { if (value == (_minEligibleLevel == null)) _minEligibleLevel = value ? this.minEligibleLevel : (uint?)null; }
        }
        private bool ShouldSerializeminEligibleLevel() { return minEligibleLevelSpecified; }
        private void ResetminEligibleLevel() { minEligibleLevelSpecified = false; }
        
        private string _ftuePackName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="ftuePackName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ftuePackName
        {
            // ftuePackName falls back to an empty string when unset, so an empty name and a
            // missing name read the same.
            get { return _ftuePackName ?? ""; }
            set { _ftuePackName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ftuePackNameSpecified
        {
            get { return _ftuePackName != null; }
            set { if (value == (_ftuePackName == null)) _ftuePackName = value ? this.ftuePackName : (string)null; }
        }
        private bool ShouldSerializeftuePackName() { return ftuePackNameSpecified; }
        private void ResetftuePackName() { ftuePackNameSpecified = false; }
        
        /// <summary>
        /// boosterSeeds is carried as one opaque string. Nothing here splits or parses it, so any
        /// structure inside it is left to whatever code reads it.
        /// </summary>
        private string _boosterSeeds;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="boosterSeeds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string boosterSeeds
        {
            get { return _boosterSeeds ?? ""; }
            set { _boosterSeeds = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool boosterSeedsSpecified
        {
            get { return _boosterSeeds != null; }
            set { if (value == (_boosterSeeds == null)) _boosterSeeds = value ? this.boosterSeeds : (string)null; }
        }
        private bool ShouldSerializeboosterSeeds() { return boosterSeedsSpecified; }
        private void ResetboosterSeeds() { boosterSeedsSpecified = false; }
        
        /// <summary>
        /// boosterFTUEAtLevel and minEligibleLevel are separate optional levels, and no ordering
        /// between them is enforced. Each reads as 0 when absent.
        /// </summary>
        private uint? _boosterFTUEAtLevel;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="boosterFTUEAtLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint boosterFTUEAtLevel
        {
            get { return _boosterFTUEAtLevel ?? default(uint); }
            set { _boosterFTUEAtLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool boosterFTUEAtLevelSpecified
        {
            get { return _boosterFTUEAtLevel != null; }
            set { if (value == (_boosterFTUEAtLevel == null)) _boosterFTUEAtLevel = value ? this.boosterFTUEAtLevel : (uint?)null; }
        }
        private bool ShouldSerializeboosterFTUEAtLevel() { return boosterFTUEAtLevelSpecified; }
        private void ResetboosterFTUEAtLevel() { boosterFTUEAtLevelSpecified = false; }
    
        /// <summary>
        /// Same extension pattern as the other messages: unknown fields are kept here and can be
        /// written back on output.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="BootStrapConfig")]
    public class BootStrapConfig : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Every sub-message reference starts null and is assigned only when its field appears on
        /// the wire or a caller sets it. Code reading a BootStrapConfig therefore has to null-check
        /// each section before use.
        /// </summary>
        private global::calvetra.cascade.proto.SaveIntervalConfig _saveIntervalConfig = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="saveIntervalConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::calvetra.cascade.proto.SaveIntervalConfig saveIntervalConfig
        {
            get { return _saveIntervalConfig; }
            set { _saveIntervalConfig = value; }
        }
        private global::calvetra.cascade.proto.AssetConfig _asset_config = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="asset_config", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::calvetra.cascade.proto.AssetConfig asset_config
        {
            get { return _asset_config; }
            set { _asset_config = value; }
        }
        private global::calvetra.cascade.proto.ConfigSettings _config_settings = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="config_settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::calvetra.cascade.proto.ConfigSettings config_settings
        {
            get { return _config_settings; }
            set { _config_settings = value; }
        }
        private global::calvetra.cascade.proto.KillSwitchConfig _killSwitchConfig = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="killSwitchConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::calvetra.cascade.proto.KillSwitchConfig killSwitchConfig
        {
            get { return _killSwitchConfig; }
            set { _killSwitchConfig = value; }
        }
        /// <summary>
        /// The setter stores the reference it is given. Assigning one section instance to two
        /// BootStrapConfig objects means both share it, and a change through either is seen by
        /// both.
        /// </summary>
        private global::calvetra.cascade.proto.BurstlyBootConfig _burstlyBootConfig = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="burstlyBootConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::calvetra.cascade.proto.BurstlyBootConfig burstlyBootConfig
        {
            get { return _burstlyBootConfig; }
            set { _burstlyBootConfig = value; }
        }
        private global::calvetra.cascade.proto.TournamentsBootConfig _tournamentsBootConfig = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="tournamentsBootConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::calvetra.cascade.proto.TournamentsBootConfig tournamentsBootConfig
        {
            get { return _tournamentsBootConfig; }
            set { _tournamentsBootConfig = value; }
        }
        private global::calvetra.cascade.proto.AgeCheckConfig _ageCheckConfig = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="ageCheckConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::calvetra.cascade.proto.AgeCheckConfig ageCheckConfig
        {
            get { return _ageCheckConfig; }
            set { _ageCheckConfig = value; }
        }
        /// <summary>
        /// Refers to the BoosterSeedConfig defined above. Even when the section is present, each of
        /// its own fields may still be unset individually.
        /// </summary>
        private global::calvetra.cascade.proto.BoosterSeedConfig _boosterSeedConfig = null;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="boosterSeedConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::calvetra.cascade.proto.BoosterSeedConfig boosterSeedConfig
        {
            get { return _boosterSeedConfig; }
            set { _boosterSeedConfig = value; }
        }
        /// <summary>
        /// Field 9 is the highest tag in use here. A new section needs an unused tag so that data
        /// already written keeps decoding.
        /// </summary>
        private global::calvetra.cascade.proto.GameProperties _gameProperties = null;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="gameProperties", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::calvetra.cascade.proto.GameProperties gameProperties
        {
            get { return _gameProperties; }
            set { _gameProperties = value; }
        }
        /// <summary>
        /// protobuf-net reaches this through the IExtensible interface when it meets an unknown
        /// tag. extensionObject therefore stays null for messages that carried only known fields.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
