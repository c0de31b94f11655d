/*
 * Defines protobuf-net message contracts for promotion settings, a raining-money bonus view and
 * reel settings; they carry data only and contain no behaviour. PromotionsConfig is the root of
 * the promotion tree: it holds lists of per-promotion configs, and several of those share the
 * Schedule message for their time fields. Schedule's optional scalars use a nullable backing field
 * with Specified, ShouldSerialize and Reset members, so a field left unset is not written. Each
 * class keeps an extension object, so fields this contract does not declare are kept through a
 * read and write round trip.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace calvetra.cascade.proto
{
	/// <summary>
	/// Holds three optional 64-bit values under tags 1 to 3, and each follows the same presence
	/// pattern. The value is held in a nullable field, the public property reads it as 0 when it is
	/// absent, and presence is tracked apart from the value.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Schedule")]
	public class Schedule : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null means the field was never set or was cleared. A present 0 and an absent value read
		/// the same through startTime, so only startTimeSpecified can tell them apart.
		/// </summary>
		private ulong? _startTime;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong startTime
		{
			// An absent value reads as 0 here, so callers that need to tell "unset" from "zero"
			// must check startTimeSpecified instead.
			get { return _startTime ?? default(ulong); }
			set { _startTime = value; }
		}
		/// <summary>
		/// protobuf-net and XmlSerializer both recognise the Specified suffix. XmlIgnore keeps this
		/// flag out of XML output as an element of its own, and Browsable(false) hides it from
		/// property grids.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool startTimeSpecified
		{
			get { return _startTime != null; }
			set
			{
				// Acts only when the requested state differs from the current one. If _startTime
				// is null and true is assigned, it takes this.startTime, which is 0, so the field
				// becomes present with 0. If it holds 5 and false is assigned, it becomes null. If
				// it holds 5 and true is assigned, the test is false and 5 is kept.
				if (value == (_startTime == null)) _startTime = value ? this.startTime : (ulong?) null;
			}
		}
		/// <summary>
		/// protobuf-net calls this by its name pattern to decide whether tag 1 is written, so an
		/// unset startTime adds no bytes to the output.
		/// </summary>
		private bool ShouldSerializestartTime() { return startTimeSpecified; }
		/// <summary>
		/// Used by protobuf-net and ComponentModel to clear the member. It sets the flag to false,
		/// which nulls the backing field through the setter above.
		/// </summary>
		private void ResetstartTime() { startTimeSpecified = false; }

		/// <summary>
		/// Same presence pattern as startTime, under tag 2. The DataFormat setting writes it as a
		/// plain varint.
		/// </summary>
		private ulong? _endTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong endTime
		{
			get { return _endTime ?? default(ulong); }
			set { _endTime = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool endTimeSpecified
		{
			get { return _endTime != null; }
			set
			{
				if (value == (_endTime == null)) _endTime = value ? this.endTime : (ulong?) null;
			}
		}
		private bool ShouldSerializeendTime() { return endTimeSpecified; }
		private void ResetendTime() { endTimeSpecified = false; }

		/// <summary>
		/// Tag 3, with the same nullable-plus-Specified handling as the two fields above it.
		/// Assigning through the property always marks it present, even with 0.
		/// </summary>
		private ulong? _countdownStartTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"countdownStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong countdownStartTime
		{
			get { return _countdownStartTime ?? default(ulong); }
			set { _countdownStartTime = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool countdownStartTimeSpecified
		{
			get { return _countdownStartTime != null; }
			set
			{
				if (value == (_countdownStartTime == null)) _countdownStartTime = value ? this.countdownStartTime : (ulong?) null;
			}
		}
		private bool ShouldSerializecountdownStartTime() { return countdownStartTimeSpecified; }
		private void ResetcountdownStartTime() { countdownStartTimeSpecified = false; }

		/// <summary>
		/// Starts null. protobuf-net fills it with unknown fields met while reading, and writes
		/// them back out when the object is serialised again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit interface member that hands the shared field by ref to the library helper. With
		/// createIfMissing false it can return null, and with true it creates the store on first
		/// use.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Pairs an optional Schedule with a required multiplier. Both are plain fields, with no checks
	/// on the range or on how start and end relate.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"XpPromotionConfig")]
	public class XpPromotionConfig : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null by default. DefaultValue(null) tells the serialiser that null is the default, so a
		/// missing schedule is skipped on write and stays null after a read that lacks tag 1.
		/// </summary>
		private calvetra.cascade.proto.Schedule _schedule = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"schedule", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public calvetra.cascade.proto.Schedule schedule
		{
			get { return _schedule; }
			set { _schedule = value; }
		}
		private uint _xpMultiplier;
		/// <summary>
		/// IsRequired makes protobuf-net write this tag even when the value is 0, unlike the
		/// optional Schedule fields, which are left out when unset.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"xpMultiplier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint xpMultiplier
		{
			get { return _xpMultiplier; }
			set { _xpMultiplier = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Same shape as XpPromotionConfig plus a list of slot names at tag 1, so its schedule and
	/// multiplier sit at tags 2 and 3 rather than 1 and 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"XpPromotionSlotsConfig")]
	public class XpPromotionSlotsConfig : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Readonly and getter-only, so the list is never null and cannot be replaced. protobuf-net
		/// adds decoded items to this same instance, and an empty list writes nothing for tag 1.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _promotionalSlots = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(1, Name=@"promotionalSlots", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> promotionalSlots
		{
			get { return _promotionalSlots; }
		}

		private calvetra.cascade.proto.Schedule _schedule = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"schedule", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public calvetra.cascade.proto.Schedule schedule
		{
			get { return _schedule; }
			set { _schedule = value; }
		}
		private uint _xpMultiplier;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"xpMultiplier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint xpMultiplier
		{
			get { return _xpMultiplier; }
			set { _xpMultiplier = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Holds an optional Schedule and a required harvestDuration. The value's unit is not fixed by
	/// this contract.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BonusCollectPromotionConfig")]
	public class BonusCollectPromotionConfig : global::ProtoBuf.IExtensible
	{
		private calvetra.cascade.proto.Schedule _schedule = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"schedule", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public calvetra.cascade.proto.Schedule schedule
		{
			get { return _schedule; }
			set { _schedule = value; }
		}
		private uint _harvestDuration;
		/// <summary>
		/// Required, so it is written even when 0. Being uint, it cannot hold negatives.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"harvestDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint harvestDuration
		{
			get { return _harvestDuration; }
			set { _harvestDuration = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Unlike the other promotion configs it has no Schedule. It holds two required counts and a
	/// slot-name list, and the list is not serialised when empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DfsPromotionConfig")]
	public class DfsPromotionConfig : global::ProtoBuf.IExtensible
	{
		private uint _spinCount;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"spinCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint spinCount
		{
			get { return _spinCount; }
			set { _spinCount = value; }
		}
		private uint _harvestDuration;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"harvestDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint harvestDuration
		{
			get { return _harvestDuration; }
			set { _harvestDuration = value; }
		}
		/// <summary>
		/// Same getter-only list pattern as XpPromotionSlotsConfig, here at tag 3. Entries are
		/// added to it, not replaced, when a message is read into an existing object.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _promotionalSlots = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(3, Name=@"promotionalSlots", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> promotionalSlots
		{
			get { return _promotionalSlots; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Root of the promotion settings. Four repeated lists and one optional single message, each
	/// under its own tag. Tag numbers, not property order, decide the wire layout, so tag 5 can be
	/// read alongside the others no matter where it sits.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromotionsConfig")]
	public class PromotionsConfig : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Each repeated member is a getter-only list created at construction. Deserialising into
		/// an object that already holds items appends to them, so reuse a fresh instance to avoid
		/// duplicates.
		/// </summary>
		private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.LimitedSlotConfig> _limitedSlotConfigs = new global::System.Collections.Generic.List<calvetra.cascade.proto.LimitedSlotConfig>();
		[global::ProtoBuf.ProtoMember(1, Name=@"limitedSlotConfigs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<calvetra.cascade.proto.LimitedSlotConfig> limitedSlotConfigs
		{
			get { return _limitedSlotConfigs; }
		}

		private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.XpPromotionConfig> _xpPromotionConfigs = new global::System.Collections.Generic.List<calvetra.cascade.proto.XpPromotionConfig>();
		[global::ProtoBuf.ProtoMember(2, Name=@"xpPromotionConfigs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<calvetra.cascade.proto.XpPromotionConfig> xpPromotionConfigs
		{
			get { return _xpPromotionConfigs; }
		}

		private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.BonusCollectPromotionConfig> _bonusCollectPromotionConfigs = new global::System.Collections.Generic.List<calvetra.cascade.proto.BonusCollectPromotionConfig>();
		[global::ProtoBuf.ProtoMember(3, Name=@"bonusCollectPromotionConfigs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<calvetra.cascade.proto.BonusCollectPromotionConfig> bonusCollectPromotionConfigs
		{
			get { return _bonusCollectPromotionConfigs; }
		}

		/// <summary>
		/// The only non-list member of the root. At most one DfsPromotionConfig is held, and null
		/// means none was sent.
		/// </summary>
		private calvetra.cascade.proto.DfsPromotionConfig _dfsPromotionConfig = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dfsPromotionConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public calvetra.cascade.proto.DfsPromotionConfig dfsPromotionConfig
		{
			get { return _dfsPromotionConfig; }
			set { _dfsPromotionConfig = value; }
		}
		/// <summary>
		/// The list declared last, at tag 5. Its items are XpPromotionSlotsConfig, whose schedule
		/// and multiplier take tags 2 and 3.
		/// </summary>
		private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.XpPromotionSlotsConfig> _xpPromotionSlotsConfigs = new global::System.Collections.Generic.List<calvetra.cascade.proto.XpPromotionSlotsConfig>();
		[global::ProtoBuf.ProtoMember(5, Name=@"xpPromotionSlotsConfigs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<calvetra.cascade.proto.XpPromotionSlotsConfig> xpPromotionSlotsConfigs
		{
			get { return _xpPromotionSlotsConfigs; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Holds one required MrDalvatia message, a list of mystery-box reveal entries and eight
	/// required float timing values at tags 3 to 10. Units are not fixed by this contract.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RainingMoneyBonusViewConfig")]
	public class RainingMoneyBonusViewConfig : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// No initialiser, so this is null on a new instance until it is assigned or filled by
		/// deserialisation.
		/// </summary>
		private calvetra.cascade.proto.RainMoneyMrDalvatiaConfig _mrDalvatiaConfig;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mrDalvatiaConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public calvetra.cascade.proto.RainMoneyMrDalvatiaConfig mrDalvatiaConfig
		{
			get { return _mrDalvatiaConfig; }
			set { _mrDalvatiaConfig = value; }
		}
		/// <summary>
		/// Tag 2. Each entry sets library, name, pack, award type and category for one reveal.
		/// </summary>
		private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig> _mysteryBoxRevealConfigs = new global::System.Collections.Generic.List<calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig>();
		[global::ProtoBuf.ProtoMember(2, Name=@"mysteryBoxRevealConfigs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig> mysteryBoxRevealConfigs
		{
			get { return _mysteryBoxRevealConfigs; }
		}

		private float _nextRoundDisplayDuration;
		/// <summary>
		/// FixedSize writes each float as 4 bytes, which is the protobuf wire form for float. Every
		/// timing field here is required, so it is written even when 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nextRoundDisplayDuration", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float nextRoundDisplayDuration
		{
			get { return _nextRoundDisplayDuration; }
			set { _nextRoundDisplayDuration = value; }
		}
		private float _pickerCompleteDuration;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"pickerCompleteDuration", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float pickerCompleteDuration
		{
			get { return _pickerCompleteDuration; }
			set { _pickerCompleteDuration = value; }
		}
		private float _mysteryBoxRevealDelay;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"mysteryBoxRevealDelay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float mysteryBoxRevealDelay
		{
			get { return _mysteryBoxRevealDelay; }
			set { _mysteryBoxRevealDelay = value; }
		}
		private float _mysteryBoxRevealInterval;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"mysteryBoxRevealInterval", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float mysteryBoxRevealInterval
		{
			get { return _mysteryBoxRevealInterval; }
			set { _mysteryBoxRevealInterval = value; }
		}
		private float _mysteryBoxAnimateDelay;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"mysteryBoxAnimateDelay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float mysteryBoxAnimateDelay
		{
			get { return _mysteryBoxAnimateDelay; }
			set { _mysteryBoxAnimateDelay = value; }
		}
		private float _mysteryBoxAnimateInterval;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"mysteryBoxAnimateInterval", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float mysteryBoxAnimateInterval
		{
			get { return _mysteryBoxAnimateInterval; }
			set { _mysteryBoxAnimateInterval = value; }
		}
		private float _resultsPanelDismissDelay;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"resultsPanelDismissDelay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float resultsPanelDismissDelay
		{
			get { return _resultsPanelDismissDelay; }
			set { _resultsPanelDismissDelay = value; }
		}
		private float _pickerAnimationEndPadding;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"pickerAnimationEndPadding", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float pickerAnimationEndPadding
		{
			get { return _pickerAnimationEndPadding; }
			set { _pickerAnimationEndPadding = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Three required strings and two required uints. The strings start as null and hold whatever
	/// text the sender supplied, with no checks here.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RainMoneyMrDalvatiaConfig")]
	public class RainMoneyMrDalvatiaConfig : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null until set. Reading a message that carries tag 1 replaces it.
		/// </summary>
		private string _library;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"library", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string library
		{
			get { return _library; }
			set { _library = value; }
		}
		private string _name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private string _pack;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pack", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string pack
		{
			get { return _pack; }
			set { _pack = value; }
		}
		/// <summary>
		/// Required uint, written even when 0. It cannot hold negative values.
		/// </summary>
		private uint _moveSpeed;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"moveSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint moveSpeed
		{
			get { return _moveSpeed; }
			set { _moveSpeed = value; }
		}
		private uint _sideStepDistance;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"sideStepDistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint sideStepDistance
		{
			get { return _sideStepDistance; }
			set { _sideStepDistance = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	/// <summary>
	/// Same library, name and pack strings as RainMoneyMrDalvatiaConfig, plus an awardType string
	/// and a category enum, all five required.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RainMoneyMysteryBoxRevealConfig")]
	public class RainMoneyMysteryBoxRevealConfig : global::ProtoBuf.IExtensible
	{
		private string _library;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"library", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string library
		{
			get { return _library; }
			set { _library = value; }
		}
		private string _name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private string _pack;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"pack", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string pack
		{
			get { return _pack; }
			set { _pack = value; }
		}
		private string _awardType;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"awardType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string awardType
		{
			get { return _awardType; }
			set { _awardType = value; }
		}
		/// <summary>
		/// Starts at the enum's default, the value with underlying number 0, which may or may not
		/// be a named member.
		/// </summary>
		private calvetra.cascade.proto.RainMoneyMysteryBoxCategory _category = default(calvetra.cascade.proto.RainMoneyMysteryBoxCategory);

		/// <summary>
		/// TwosComplement writes the enum's underlying number as a varint. Required, so it is
		/// written even when it holds the default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public calvetra.cascade.proto.RainMoneyMysteryBoxCategory category
		{
			get { return _category; }
			set { _category = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Holds two repeated lists at tags 1 and 2 followed by five required scalars, two floats and
	/// three uints. The anticipation start and end values are not checked against each other or
	/// against the list length.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReelConfigs")]
	public class ReelConfigs : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Getter-only and never null. Entries decoded from tag 1 are appended in wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.ReelConfig> _reelConfig = new global::System.Collections.Generic.List<calvetra.cascade.proto.ReelConfig>();
		[global::ProtoBuf.ProtoMember(1, Name = @"reelConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<calvetra.cascade.proto.ReelConfig> reelConfig
		{
			get { return _reelConfig; }
		}

		/// <summary>
		/// Tag 2. It follows the same append-on-read rule as reelConfig.
		/// </summary>
		private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.PatternConfig> _patternConfigs = new global::System.Collections.Generic.List<calvetra.cascade.proto.PatternConfig>();
		[global::ProtoBuf.ProtoMember(2, Name = @"patternConfigs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<calvetra.cascade.proto.PatternConfig> patternConfigs
		{
			get { return _patternConfigs; }
		}

		/// <summary>
		/// Both float fields are fixed 4-byte values and required, so 0 is still written.
		/// </summary>
		private float _holdTimeAutoTrigger;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"holdTimeAutoTrigger", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float holdTimeAutoTrigger
		{
			get { return _holdTimeAutoTrigger; }
			set { _holdTimeAutoTrigger = value; }
		}
		private float _autoSpinIntervalIdle;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"autoSpinIntervalIdle", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float autoSpinIntervalIdle
		{
			get { return _autoSpinIntervalIdle; }
			set { _autoSpinIntervalIdle = value; }
		}
		/// <summary>
		/// Tags 5 and 6 hold a start and an end value as plain varints, and nothing here enforces
		/// that start is at most end.
		/// </summary>
		private uint _anticipationReelStart;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"anticipationReelStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint anticipationReelStart
		{
			get { return _anticipationReelStart; }
			set { _anticipationReelStart = value; }
		}
		private uint _anticipationReelEnd;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"anticipationReelEnd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint anticipationReelEnd
		{
			get { return _anticipationReelEnd; }
			set { _anticipationReelEnd = value; }
		}
		/// <summary>
		/// Required uint at tag 7. The unit of the timeout is not set by this contract.
		/// </summary>
		private uint _slamStopTimeout;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"slamStopTimeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint slamStopTimeout
		{
			get { return _slamStopTimeout; }
			set { _slamStopTimeout = value; }
		}
		/// <summary>
		/// Keeps unknown tags read for ReelConfigs, so a later write keeps them, as in every other
		/// class in this file.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
