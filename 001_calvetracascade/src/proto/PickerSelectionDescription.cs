/*
 * Describes one weighted selection: a required unsigned weight, a list of AwardDescription
 * messages from the award config namespace, and an optional single fallback AwardDescription.
 */
using System;
using System.Collections.Generic;
using global::ProtoBuf;
using System.ComponentModel;

namespace calvetra.cascade.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PickerSelectionDescription")]
	public class PickerSelectionDescription : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		private uint _weight;

		/// <summary>
		/// Required, so a weight of 0 is still written rather than dropped.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint weight
		{
			get { return _weight; }
			set { _weight = value; }
		}

		/// <summary>
		/// Holds AwardDescription objects as nested messages at tag 2. The list is never null and
		/// starts empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::calvetra.cascade.config.award.AwardDescription> _awards = new global::System.Collections.Generic.List<global::calvetra.cascade.config.award.AwardDescription>();
		
		[global::ProtoBuf.ProtoMember(2, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::calvetra.cascade.config.award.AwardDescription> awards
		{
			get { return _awards; }
		}

		private global::calvetra.cascade.config.award.AwardDescription _fallbackAward = null;

		/// <summary>
		/// Null by default, and then it is not written. Any code reading it must allow for null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fallbackAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::calvetra.cascade.config.award.AwardDescription fallbackAward
		{
			get { return _fallbackAward; }
			set { _fallbackAward = value; }
		}

		/// <summary>
		/// Keeps unknown fields so that they round-trip.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
