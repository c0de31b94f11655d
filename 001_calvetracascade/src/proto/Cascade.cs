/*
 * Defines protobuf-net contracts for game configuration, with CascadeConfig as the root message.
 * The root holds repeated lists of XP levels, suites, movers and resources, plus a few optional
 * scalar settings; Resource, MoverConfig and XPLevelConfig are the leaf messages it refers to.
 * Repeated members are getter-only lists that are filled in place. Optional scalars use a nullable
 * backing field whose getter falls back to zero or an empty string, paired with a Specified flag
 * and a ShouldSerialize method so that only values that were set are written. MoverConfig and
 * XPLevelConfig also have required members, which are serialized even when they hold their default
 * value.
 */
namespace calvetra.cascade.proto
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CascadeConfig")]
    public class CascadeConfig : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Entries are kept in the order they arrive on the wire. Nothing here sorts them or checks
        /// that level numbers are contiguous or unique, so a lookup by level has to scan or index
        /// the list itself.
        /// </summary>
        private readonly System.Collections.Generic.List<XPLevelConfig> _xpLevels = new System.Collections.Generic.List<XPLevelConfig>();
        [global::ProtoBuf.ProtoMember(1, Name="xpLevels", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<XPLevelConfig> xpLevels
        {
            get { return _xpLevels; }
        }
        
        /// <summary>
        /// A getter-only list like the others in this message: it is never null, and
        /// deserialization appends SuiteConfig items to it in wire order.
        /// </summary>
        private readonly System.Collections.Generic.List<SuiteConfig> _suites = new System.Collections.Generic.List<SuiteConfig>();
        [global::ProtoBuf.ProtoMember(2, Name="suites", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<SuiteConfig> suites
        {
            get { return _suites; }
        }
        
        private readonly System.Collections.Generic.List<MoverConfig> _movers = new System.Collections.Generic.List<MoverConfig>();
        [global::ProtoBuf.ProtoMember(3, Name="movers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<MoverConfig> movers
        {
            get { return _movers; }
        }
        
        /// <summary>
        /// globalResourceFiles, suite1ResourceFiles and backgroundResourceFiles are three separate
        /// lists of the same Resource type, told apart only by field numbers 4, 5 and 9. A resource
        /// added to one of them does not appear in the others.
        /// </summary>
        private readonly System.Collections.Generic.List<Resource> _globalResourceFiles = new System.Collections.Generic.List<Resource>();
        [global::ProtoBuf.ProtoMember(4, Name="globalResourceFiles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<Resource> globalResourceFiles
        {
            get { return _globalResourceFiles; }
        }
        
        private readonly System.Collections.Generic.List<Resource> _suite1ResourceFiles = new System.Collections.Generic.List<Resource>();
        [global::ProtoBuf.ProtoMember(5, Name="suite1ResourceFiles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<Resource> suite1ResourceFiles
        {
            get { return _suite1ResourceFiles; }
        }
        
        /// <summary>
        /// Stored on the wire as a 32-bit fixed-size float (FixedSize). An absent value reads as
        /// 0f, which cannot be told apart from an explicit 0 unless globalXPMultiplierSpecified is
        /// checked.
        /// </summary>
        private float? _globalXPMultiplier;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="globalXPMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float globalXPMultiplier
        {
            get { return _globalXPMultiplier ?? default(float); }
            set { _globalXPMultiplier = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool globalXPMultiplierSpecified
        {
            get { return _globalXPMultiplier != null; }
            // Setting true while unset stores 0f explicitly, so the field will then be serialized.
            // Setting false clears it, and a repeated call with the same value changes nothing.
            set { if (value == (_globalXPMultiplier == null)) _globalXPMultiplier = value ? this.globalXPMultiplier : (float?)null; }
        }
        private bool ShouldSerializeglobalXPMultiplier() { return globalXPMultiplierSpecified; }
        private void ResetglobalXPMultiplier() { globalXPMultiplierSpecified = false; }
        
        private uint? _numDailyFreeSpins;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="numDailyFreeSpins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint numDailyFreeSpins
        {
            // A varint-encoded unsigned count. An absent value reads as 0, the same as an explicit
            // zero.
            get { return _numDailyFreeSpins ?? default(uint); }
            set { _numDailyFreeSpins = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numDailyFreeSpinsSpecified
        {
            get { return _numDailyFreeSpins != null; }
            set { if (value == (_numDailyFreeSpins == null)) _numDailyFreeSpins = value ? this.numDailyFreeSpins : (uint?)null; }
        }
        private bool ShouldSerializenumDailyFreeSpins() { return numDailyFreeSpinsSpecified; }
        private void ResetnumDailyFreeSpins() { numDailyFreeSpinsSpecified = false; }
        
        /// <summary>
        /// Independent of numDailyFreeSpins: either may be present without the other, and each has
        /// its own presence flag and ShouldSerialize method.
        /// </summary>
        private uint? _globalBetMultiplierDailyFreeSpins;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="globalBetMultiplierDailyFreeSpins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint globalBetMultiplierDailyFreeSpins
        {
            get { return _globalBetMultiplierDailyFreeSpins ?? default(uint); }
            set { _globalBetMultiplierDailyFreeSpins = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool globalBetMultiplierDailyFreeSpinsSpecified
        {
            get { return _globalBetMultiplierDailyFreeSpins != null; }
            set { if (value == (_globalBetMultiplierDailyFreeSpins == null)) _globalBetMultiplierDailyFreeSpins = value ? this.globalBetMultiplierDailyFreeSpins : (uint?)null; }
        }
        private bool ShouldSerializeglobalBetMultiplierDailyFreeSpins() { return globalBetMultiplierDailyFreeSpinsSpecified; }
        private void ResetglobalBetMultiplierDailyFreeSpins() { globalBetMultiplierDailyFreeSpinsSpecified = false; }
        
        /// <summary>
        /// Field 9 comes after the scalar fields 6 to 8 in tag order. Tag numbers, not member
        /// order, define the wire format, so existing data only decodes correctly while these
        /// numbers stay the same.
        /// </summary>
        private readonly System.Collections.Generic.List<Resource> _backgroundResourceFiles = new System.Collections.Generic.List<Resource>();
        [global::ProtoBuf.ProtoMember(9, Name="backgroundResourceFiles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<Resource> backgroundResourceFiles
        {
            get { return _backgroundResourceFiles; }
        }
    
        /// <summary>
        /// Stays null until protobuf-net asks to store a field with an unknown tag. Keeping that
        /// field lets a newer sender's extra data survive a read-and-rewrite cycle.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Resource")]
    public class Resource : global::ProtoBuf.IExtensible
    {
        private string _name;
        private string _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            // name and type are both optional and read as "" when absent. Nothing here checks the
            // type string against a fixed set of values.
            get { return _name ?? ""; }
            set { _name = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
            get { return _name != null; }
            // Requesting the state the field is already in does nothing. Otherwise the setter
            // either stores "" explicitly or clears the field to null, and the latter drops it
            // from the output.
            set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
        }
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string type
        {
            get { return _type ?? ""; }
            set { _type = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            set { if (value == (_type == null)) _type = value ? this.type : (string)null; }
        }
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MoverConfig")]
    public class MoverConfig : global::ProtoBuf.IExtensible
    {
        private string _id;
        /// <summary>
        /// IsRequired makes protobuf-net always write id, unlike the optional members elsewhere.
        /// The getter has no fallback, so a MoverConfig built without an id returns null here
        /// rather than "".
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private uint _unlockLevel;
        /// <summary>
        /// unlockLevel is required as well, so a value of 0 is still written explicitly instead of
        /// being omitted as a default. The field has no Specified flag to check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="unlockLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint unlockLevel
        {
            get { return _unlockLevel; }
            set { _unlockLevel = value; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="XPLevelConfig")]
    public class XPLevelConfig : global::ProtoBuf.IExtensible
    {
        private uint _level;
        /// <summary>
        /// level is required and has no presence flag, so 0 is a legitimate written value and
        /// always appears in the output.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        private ulong? _xpToNextLevel;
        /// <summary>
        /// A 64-bit unsigned varint. An absent value reads as 0, so an entry with no threshold
        /// looks the same as one needing zero XP unless xpToNextLevelSpecified is checked.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="xpToNextLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong xpToNextLevel
        {
            get { return _xpToNextLevel ?? default(ulong); }
            set { _xpToNextLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool xpToNextLevelSpecified
        {
            get { return _xpToNextLevel != null; }
            // Worked case: on a fresh entry, xpToNextLevelSpecified = true stores 0UL and marks
            // the field for output. Setting it false afterwards restores null, so the field is
            // omitted again.
            set { if (value == (_xpToNextLevel == null)) _xpToNextLevel = value ? this.xpToNextLevel : (ulong?)null; }
        }
        private bool ShouldSerializexpToNextLevel() { return xpToNextLevelSpecified; }
        private void ResetxpToNextLevel() { xpToNextLevelSpecified = false; }
        
        private uint? _coinsToAward;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="coinsToAward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint coinsToAward
        {
            // An absent value reads as 0 coins; coinsToAwardSpecified tells that apart from an
            // explicit award of 0.
            get { return _coinsToAward ?? default(uint); }
            set { _coinsToAward = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool coinsToAwardSpecified
        {
            get { return _coinsToAward != null; }
            set { if (value == (_coinsToAward == null)) _coinsToAward = value ? this.coinsToAward : (uint?)null; }
        }
        private bool ShouldSerializecoinsToAward() { return coinsToAwardSpecified; }
        private void ResetcoinsToAward() { coinsToAwardSpecified = false; }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
