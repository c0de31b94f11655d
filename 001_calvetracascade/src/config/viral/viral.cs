/*
 * Defines protobuf-net message classes for viral settings: per-store and per-fan-page entries,
 * plus a ViralConfig that holds lists of those entries and two reminder durations. Each optional
 * scalar sits in a nullable backing field. The public property can then return a default, while a
 * paired Specified flag and ShouldSerialize method report whether the field was really set, and
 * protobuf-net uses that to decide what to write. Each class also keeps an extension object, so
 * wire fields it has no member for survive a read and a re-write. The Settings and Config variants
 * share tags 1 and 2 and differ from tag 3 on.
 */
namespace calvetra.cascade.config.viral
{
    #region Messages
    /// <summary>
    /// Holds one store entry's state under tags 1 to 4: store type, region, a version string and a
    /// reminder timestamp. Each field is optional, so a fresh instance writes nothing.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AppStoreSettings")]
    public class AppStoreSettings : global::ProtoBuf.IExtensible
    {
        public AppStoreSettings() {}
        
        /// <summary>
        /// Stays null until the field is assigned or read from the wire. Null is the only thing
        /// that marks the field as absent.
        /// </summary>
        private AppStoreType? _type;
        /// <summary>
        /// TwosComplement writes the enum's integer value as a plain varint, so IOS goes on the
        /// wire as 1 under tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AppStoreType type
        {
            // An unset field reads as CYTERIA, the zero value. Check typeSpecified to tell a
            // missing type from an explicit one.
            get { return _type ?? AppStoreType.CYTERIA; }
            // Any assignment, including CYTERIA, makes the field specified. To unset it, set
            // typeSpecified to false.
            set { _type = value; }
        }
        /// <summary>
        /// XmlIgnore keeps the flag from becoming an XML element, and Browsable(false) hides it in
        /// property grids.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            // True exactly when the backing field is non-null, whatever value it holds.
            get { return _type != null; }
            set 
            {
                // This only acts when the request changes the state. Setting true on an unset
                // field stores the current default (CYTERIA), so the field is then serialized.
                // Setting false drops it back to null. Setting true when already set keeps the
                // value.
                if (value == (_type == null))
                    _type = value ? this.type : (AppStoreType?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds this by its name. Returning false skips tag 1, so an explicitly
        /// assigned CYTERIA is still written while an unset one is not.
        /// </summary>
        private bool ShouldSerializetype() { return typeSpecified; }
        /// <summary>
        /// Also found by name. It clears through typeSpecified, which restores the unset state
        /// rather than storing CYTERIA.
        /// </summary>
        private void Resettype() { typeSpecified = false; }
        
        private Region? _region;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Region region
        {
            // An absent region and an explicit US both read as US here; only regionSpecified tells
            // them apart.
            get { return _region ?? Region.US; }
            set { _region = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool regionSpecified
        {
            get { return _region != null; }
            set 
            {
                // Example: on a new instance, regionSpecified = true stores US, and tag 2 is then
                // written as 0. Setting regionSpecified = false afterwards clears it again.
                if (value == (_region == null))
                    _region = value ? this.region : (Region?)null;
            }
        }
        /// <summary>
        /// Returns false for a region that was never set, so the field is left out of the output
        /// rather than written as US.
        /// </summary>
        private bool ShouldSerializeregion() { return regionSpecified; }
        private void Resetregion() { regionSpecified = false; }
        
        private string _app_version;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"app_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string app_version
        {
            // Returns an empty string when unset, so callers never get null from this getter.
            // Assigning null makes the field unspecified again.
            get { return _app_version ?? ""; }
            set { _app_version = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool app_versionSpecified
        {
            get { return _app_version != null; }
            set 
            {
                // Setting app_versionSpecified to true on an unset field stores the empty string,
                // which is then written as a zero-length string under tag 3.
                if (value == (_app_version == null))
                    _app_version = value ? this.app_version : (string)null;
            }
        }
        /// <summary>
        /// An explicitly assigned empty string is still written, because only null counts as unset.
        /// </summary>
        private bool ShouldSerializeapp_version() { return app_versionSpecified; }
        private void Resetapp_version() { app_versionSpecified = false; }
        
        private ulong? _reminderTimestamp;
        /// <summary>
        /// Written as a varint of up to ten bytes, so the full ulong range fits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reminderTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong reminderTimestamp
        {
            // Reads 0 when unset, so a stored 0 and a missing timestamp differ only in
            // reminderTimestampSpecified.
            get { return _reminderTimestamp ?? default(ulong); }
            set { _reminderTimestamp = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reminderTimestampSpecified
        {
            get { return _reminderTimestamp != null; }
            set 
            {
                if (value == (_reminderTimestamp == null))
                    _reminderTimestamp = value ? this.reminderTimestamp : (ulong?)null;
            }
        }
        /// <summary>
        /// Lets an explicit 0 be written while an unset timestamp is skipped.
        /// </summary>
        private bool ShouldSerializereminderTimestamp() { return reminderTimestampSpecified; }
        private void ResetreminderTimestamp() { reminderTimestampSpecified = false; }
        
        /// <summary>
        /// Holds wire fields this class has no member for, so a read followed by a write keeps
        /// them. It stays null until protobuf-net asks for it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// As an explicit interface implementation, this is reachable only through IExtensible.
        /// With createIfMissing false, it can return null when no unknown fields were read.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Fan page entry with network, region and reminder timestamp under tags 1 to 3. It has no
    /// version string.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FanPageSettings")]
    public class FanPageSettings : global::ProtoBuf.IExtensible
    {
        public FanPageSettings() {}
        
        private Network? _network;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"network", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Network network
        {
            // FACEBOOK is the only Network member and has value 0, so an unset network and an
            // explicit one read the same.
            get { return _network ?? Network.FACEBOOK; }
            set { _network = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool networkSpecified
        {
            get { return _network != null; }
            set 
            {
                if (value == (_network == null))
                    _network = value ? this.network : (Network?)null;
            }
        }
        /// <summary>
        /// An assigned FACEBOOK is written as 0 under tag 1, while an unset network is left out.
        /// </summary>
        private bool ShouldSerializenetwork() { return networkSpecified; }
        private void Resetnetwork() { networkSpecified = false; }
        
        private Region? _region;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Region region
        {
            get { return _region ?? Region.US; }
            set { _region = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool regionSpecified
        {
            get { return _region != null; }
            set 
            {
                if (value == (_region == null))
                    _region = value ? this.region : (Region?)null;
            }
        }
        private bool ShouldSerializeregion() { return regionSpecified; }
        private void Resetregion() { regionSpecified = false; }
        
        private ulong? _reminderTimestamp;
        /// <summary>
        /// This field uses tag 3 here, while AppStoreSettings uses tag 4 for the field of the same
        /// name. Tags are numbered per message, so they don't clash.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reminderTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong reminderTimestamp
        {
            get { return _reminderTimestamp ?? default(ulong); }
            set { _reminderTimestamp = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reminderTimestampSpecified
        {
            get { return _reminderTimestamp != null; }
            set 
            {
                if (value == (_reminderTimestamp == null))
                    _reminderTimestamp = value ? this.reminderTimestamp : (ulong?)null;
            }
        }
        private bool ShouldSerializereminderTimestamp() { return reminderTimestampSpecified; }
        private void ResetreminderTimestamp() { reminderTimestampSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Top-level viral configuration: repeated fan page and app store entries, plus two reminder
    /// durations that read as 0 when absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ViralConfig")]
    public class ViralConfig : global::ProtoBuf.IExtensible
    {
        public ViralConfig() {}
        
        /// <summary>
        /// Readonly and created with the instance, so fanPages is never null; callers add to or
        /// clear this list rather than replace it. Reading into an existing instance appends to
        /// whatever entries it already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FanPageConfig> _fanPages = new global::System.Collections.Generic.List<FanPageConfig>();
        /// <summary>
        /// Each element is written as its own length-delimited record under tag 1, in list order.
        /// An empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"fanPages", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FanPageConfig> fanPages
        {
            get { return _fanPages; }
        }
  
        /// <summary>
        /// Follows the same rules as _fanPages, under tag 2. Nothing here stops two entries from
        /// having the same type and region.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AppStoreConfig> _appStores = new global::System.Collections.Generic.List<AppStoreConfig>();
        [global::ProtoBuf.ProtoMember(2, Name=@"appStores", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AppStoreConfig> appStores
        {
            get { return _appStores; }
        }
        
        private ulong? _likeReminderDuration;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"likeReminderDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong likeReminderDuration
        {
            // Reads 0 when unset, so only likeReminderDurationSpecified shows whether a 0 was
            // actually sent.
            get { return _likeReminderDuration ?? default(ulong); }
            set { _likeReminderDuration = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool likeReminderDurationSpecified
        {
            get { return _likeReminderDuration != null; }
            set 
            {
                // Example: setting likeReminderDurationSpecified to true on a fresh instance
                // stores 0, and tag 3 is then written with value 0.
                if (value == (_likeReminderDuration == null))
                    _likeReminderDuration = value ? this.likeReminderDuration : (ulong?)null;
            }
        }
        private bool ShouldSerializelikeReminderDuration() { return likeReminderDurationSpecified; }
        private void ResetlikeReminderDuration() { likeReminderDurationSpecified = false; }
        
        /// <summary>
        /// Kept apart from the like duration under tag 4. Each has its own Specified flag, so the
        /// two can be set or cleared independently.
        /// </summary>
        private ulong? _rateReminderDuration;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rateReminderDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong rateReminderDuration
        {
            get { return _rateReminderDuration ?? default(ulong); }
            set { _rateReminderDuration = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rateReminderDurationSpecified
        {
            get { return _rateReminderDuration != null; }
            set 
            {
                if (value == (_rateReminderDuration == null))
                    _rateReminderDuration = value ? this.rateReminderDuration : (ulong?)null;
            }
        }
        private bool ShouldSerializerateReminderDuration() { return rateReminderDurationSpecified; }
        private void ResetrateReminderDuration() { rateReminderDurationSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Fan page entry as held inside ViralConfig: network, region and a page id string under tags 1
    /// to 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FanPageConfig")]
    public class FanPageConfig : global::ProtoBuf.IExtensible
    {
        public FanPageConfig() {}
        
        private Network? _network;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"network", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Network network
        {
            get { return _network ?? Network.FACEBOOK; }
            set { _network = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool networkSpecified
        {
            get { return _network != null; }
            set 
            {
                if (value == (_network == null))
                    _network = value ? this.network : (Network?)null;
            }
        }
        private bool ShouldSerializenetwork() { return networkSpecified; }
        private void Resetnetwork() { networkSpecified = false; }
        
        private Region? _region;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Region region
        {
            get { return _region ?? Region.US; }
            set { _region = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool regionSpecified
        {
            get { return _region != null; }
            set 
            {
                if (value == (_region == null))
                    _region = value ? this.region : (Region?)null;
            }
        }
        private bool ShouldSerializeregion() { return regionSpecified; }
        private void Resetregion() { regionSpecified = false; }
        
        private string _pageId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pageId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string pageId
        {
            // Returns an empty string when unset. Assigning null clears the field, so tag 3 is not
            // written.
            get { return _pageId ?? ""; }
            set { _pageId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool pageIdSpecified
        {
            get { return _pageId != null; }
            set 
            {
                if (value == (_pageId == null))
                    _pageId = value ? this.pageId : (string)null;
            }
        }
        /// <summary>
        /// An explicit empty page id is still written, because only null is treated as absent.
        /// </summary>
        private bool ShouldSerializepageId() { return pageIdSpecified; }
        private void ResetpageId() { pageIdSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Store entry as held inside ViralConfig: store type, region and a url string under tags 1 to
    /// 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AppStoreConfig")]
    public class AppStoreConfig : global::ProtoBuf.IExtensible
    {
        public AppStoreConfig() {}
        
        private AppStoreType? _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AppStoreType type
        {
            get { return _type ?? AppStoreType.CYTERIA; }
            set { _type = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            set 
            {
                if (value == (_type == null))
                    _type = value ? this.type : (AppStoreType?)null;
            }
        }
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }
        
        private Region? _region;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Region region
        {
            get { return _region ?? Region.US; }
            set { _region = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool regionSpecified
        {
            get { return _region != null; }
            set 
            {
                if (value == (_region == null))
                    _region = value ? this.region : (Region?)null;
            }
        }
        private bool ShouldSerializeregion() { return regionSpecified; }
        private void Resetregion() { regionSpecified = false; }
        
        private string _url;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string url
        {
            // Returns an empty string when unset. A blank url from this getter may therefore mean
            // either that no url was sent or that an empty one was, and urlSpecified decides
            // which.
            get { return _url ?? ""; }
            set { _url = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool urlSpecified
        {
            get { return _url != null; }
            set 
            {
                // Turning urlSpecified on for an unset url stores the empty string, so tag 3 is
                // then written with zero length.
                if (value == (_url == null))
                    _url = value ? this.url : (string)null;
            }
        }
        private bool ShouldSerializeurl() { return urlSpecified; }
        private void Reseturl() { urlSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
    
    #region Enums
    /// <summary>
    /// CYTERIA has value 0, so it is what every unset type field reads as. Changing its number
    /// changes the meaning of unset fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"AppStoreType")]
    public enum AppStoreType
    {
		    
        [global::ProtoBuf.ProtoEnum(Name=@"CYTERIA", Value=0)]
        CYTERIA = 0,
		    
        /// <summary>
        /// The wire value comes from the explicit Value, not from declaration order, so IOS goes
        /// out as 1.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"IOS", Value=1)]
        IOS = 1,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"GOOGLE", Value=2)]
        GOOGLE = 2,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"KINDLE", Value=3)]
        KINDLE = 3
    }

    /// <summary>
    /// Has a single member, FACEBOOK at 0, which is what every unset network field in this file
    /// reads as.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Network")]
    public enum Network
    {
		    
        [global::ProtoBuf.ProtoEnum(Name=@"FACEBOOK", Value=0)]
        FACEBOOK = 0
    }

    /// <summary>
    /// Same names and values as the burstly Region, but a distinct type. The classes in this
    /// namespace resolve Region to this enum, so the two are not interchangeable without a cast.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Region")]
    public enum Region
    {
		    
        [global::ProtoBuf.ProtoEnum(Name=@"US", Value=0)]
        US = 0,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"ROW", Value=1)]
        ROW = 1
    }

    #endregion
    
}
