/*
 * Configures one picker as a protobuf-net message. It holds a required id and auto-advance flag,
 * string lists of whammy and advance ids, float bet multipliers and string awards, an optional
 * retry Cost, five optional counters, and a list of PickerLevelDescription levels that each hold
 * weighted PickerSelectionDescription entries. Each optional counter keeps a nullable backing
 * field, and its Specified property, ShouldSerialize method and Reset method all read or clear
 * that one field, so absent and zero stay distinct.
 */
using System;
using System.Collections.Generic;
using global::ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;

namespace calvetra.cascade.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PickerConfig")]
    public class PickerConfig : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        private string _id;
        /// <summary>
        /// Required tag 1. The getter returns the raw field, so an unset id reads as null, unlike
        /// the optional strings in these messages that fall back to "".
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

		private bool _autoAdvance;
		/// <summary>
		/// A required bool is written even when false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"autoAdvance", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool autoAdvance
		{
			get { return _autoAdvance; }
			set { _autoAdvance = value; }
		}

        /// <summary>
        /// Repeated string at tag 3 with a read-only reference, so change it with Add or Clear
        /// rather than assignment.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _whammyIds = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(3, Name=@"whammyIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> whammyIds
        {
            get { return _whammyIds; }
        }



	    private readonly global::System.Collections.Generic.List<string> _advanceIds = new global::System.Collections.Generic.List<string>();
	    [global::ProtoBuf.ProtoMember(4, Name=@"advanceIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
	    public global::System.Collections.Generic.List<string> advanceIds
	    {
		    get { return _advanceIds; }
	    }

	
		/// <summary>
		/// FixedSize writes each float as four raw bytes. Without packing, each element carries its
		/// own tag 5 key, so three multipliers take 3 × (1 + 4) = 15 bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<float> _betMultipliers = new global::System.Collections.Generic.List<float>();
		[global::ProtoBuf.ProtoMember(5, Name=@"betMultipliers", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public global::System.Collections.Generic.List<float> betMultipliers
		{
			get { return _betMultipliers; }
		}


		private readonly global::System.Collections.Generic.List<string> _betMultiplierAwards = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(6, Name=@"betMultiplierAwards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> betMultiplierAwards
		{
			get { return _betMultiplierAwards; }
		}


	    /// <summary>
	    /// Optional embedded Cost. When it is null, nothing is written, so readers must null-check
	    /// it before using costType or delta.
	    /// </summary>
	    private Cost _retryCost = null;
	    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"retryCost", DataFormat = global::ProtoBuf.DataFormat.Default)]
	    [global::System.ComponentModel.DefaultValue(null)]
	    public Cost retryCost
	    {
		    get { return _retryCost; }
		    set { _retryCost = value; }
	    }
	    
		/// <summary>
		/// Nullable backing field: null means never set or read, while 0 is a real value that still
		/// gets written.
		/// </summary>
		private uint? _matchesRequired;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"matchesRequired", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint matchesRequired
		{
			// An unset field reads as 0, the same as an explicit 0; use matchesRequiredSpecified
			// to tell them apart.
			get { return _matchesRequired ?? default(uint); }
			set { _matchesRequired = value; }
		}

		/// <summary>Gets or sets a value indicating whether matchesRequired is specified</summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool matchesRequiredSpecified
		{
			get { return _matchesRequired != null; }
			set
			{
				// Changes only on a state flip. Setting true on an unset field stores 0, the
				// getter's fallback, so tag 8 is then written as 0. Setting false drops the value
				// to null. Setting the current state does nothing, so true never overwrites a
				// value that is already set.
				if (value == (_matchesRequired == null)) _matchesRequired = value ? this.matchesRequired : (uint?) null;
			}
		}

		/// <summary>
		/// protobuf-net finds this method by name and writes tag 8 only when it returns true.
		/// </summary>
		private bool ShouldSerializematchesRequired()
		{
			return matchesRequiredSpecified;
		}

		private void ResetmatchesRequired()
		{
			matchesRequiredSpecified = false;
		}
		
		
		/// <summary>
		/// Signed int on a varint. A negative value such as -1 takes ten bytes on the wire, because
		/// TwosComplement sign-extends it to 64 bits.
		/// </summary>
		private int? _matchesAllowed;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"matchesAllowed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int matchesAllowed
		{
			get { return _matchesAllowed ?? default(int); }
			set { _matchesAllowed = value; }
		}

		/// <summary>Gets or sets a value indicating whether matchesAllowed is specified</summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool matchesAllowedSpecified
		{
			get { return _matchesAllowed != null; }
			set
			{
				if (value == (_matchesAllowed == null)) _matchesAllowed = value ? this.matchesAllowed : (int?) null;
			}
		}

		private bool ShouldSerializematchesAllowed()
		{
			return matchesAllowedSpecified;
		}

		private void ResetmatchesAllowed()
		{
			matchesAllowedSpecified = false;
		}
		
		
		private uint? _whammysAllowed;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"whammysAllowed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint whammysAllowed
		{
			get { return _whammysAllowed ?? default(uint); }
			set { _whammysAllowed = value; }
		}

		/// <summary>Gets or sets a value indicating whether whammysAllowed is specified</summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool whammysAllowedSpecified
		{
			get { return _whammysAllowed != null; }
			set
			{
				if (value == (_whammysAllowed == null)) _whammysAllowed = value ? this.whammysAllowed : (uint?) null;
			}
		}

		private bool ShouldSerializewhammysAllowed()
		{
			return whammysAllowedSpecified;
		}

		private void ResetwhammysAllowed()
		{
			whammysAllowedSpecified = false;
		}
		
		
		/// <summary>
		/// picksAvailable and retriesAllowed, tags 11 and 12, follow the same nullable pattern with
		/// int, so they can hold negatives and fall back to 0 when unset.
		/// </summary>
		private int? _picksAvailable;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"picksAvailable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int picksAvailable
		{
			get { return _picksAvailable ?? default(int); }
			set { _picksAvailable = value; }
		}

		/// <summary>Gets or sets a value indicating whether picksAvailable is specified</summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool picksAvailableSpecified
		{
			get { return _picksAvailable != null; }
			set
			{
				if (value == (_picksAvailable == null)) _picksAvailable = value ? this.picksAvailable : (int?) null;
			}
		}

		private bool ShouldSerializepicksAvailable()
		{
			return picksAvailableSpecified;
		}

		private void ResetpicksAvailable()
		{
			picksAvailableSpecified = false;
		}
		
		
		private int? _retriesAllowed;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"retriesAllowed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int retriesAllowed
		{
			get { return _retriesAllowed ?? default(int); }
			set { _retriesAllowed = value; }
		}

		/// <summary>Gets or sets a value indicating whether retriesAllowed is specified</summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool retriesAllowedSpecified
		{
			get { return _retriesAllowed != null; }
			set
			{
				if (value == (_retriesAllowed == null)) _retriesAllowed = value ? this.retriesAllowed : (int?) null;
			}
		}

		private bool ShouldSerializeretriesAllowed()
		{
			return retriesAllowedSpecified;
		}

		private void ResetretriesAllowed()
		{
			retriesAllowedSpecified = false;
		}
		
        /// <summary>
        /// Tag 20 follows a gap after tag 12. Each level is written as a nested message in list
        /// order, and reading appends levels in the order they are found.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PickerLevelDescription> _pickerLevels = new global::System.Collections.Generic.List<PickerLevelDescription>();
        [global::ProtoBuf.ProtoMember(20, Name=@"pickerLevels", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PickerLevelDescription> pickerLevels
        {
            get { return _pickerLevels; }
        }

        /// <summary>
        /// Lets protobuf-net keep fields with tags this class lacks, such as 13 to 19, so a rewrite
        /// does not drop them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
