/*
 * Defines the protobuf-net message contracts that carry one mode's configuration. A root
 * MachineModeDescription holds repeated bet, symbol, reel, pattern, combination and
 * multiplier-table entries, a required cost award, an optional uint and an optional nested
 * FreeSpinModeDescription. Each class is a plain data holder that protobuf-net builds through its
 * parameterless constructor and then fills property by property, matching on field number and
 * appending into the get-only lists. Optional scalars keep a nullable backing field behind a
 * Specified / ShouldSerialize / Reset trio, so that "absent" stays distinct from the type's
 * default value. Every class also keeps a lazily created extension object, which lets fields this
 * code does not know survive a read followed by a write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;
namespace calvetra.cascade.proto {
		/// <summary>
		/// Root contract. The number in each ProtoMember, not the C# property name, identifies the
		/// field on the wire. Renumbering a member breaks the reading of existing data, while
		/// renaming the property does not.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MachineModeDescription")]
		public class MachineModeDescription : global::ProtoBuf.IExtensible
		{
			public MachineModeDescription() {}
			/// <summary>
			/// Required string: IsRequired makes protobuf-net write the field on every serialize,
			/// even when the value equals the type default.
			/// </summary>
			private string _id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string id
			{
				get { return _id; }
				set { _id = value; }
			}
			/// <summary>
			/// This list is created once with the object, so it is never null and callers add to it
			/// rather than replace it. On deserialize, protobuf-net appends each repeated entry to
			/// this same instance, so reading into an object that already holds entries adds to
			/// them.
			/// </summary>
			private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.BetDescription> _betMultipliers = new global::System.Collections.Generic.List<calvetra.cascade.proto.BetDescription>();
			[global::ProtoBuf.ProtoMember(2, Name=@"betMultipliers", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<calvetra.cascade.proto.BetDescription> betMultipliers
			{
				get { return _betMultipliers; }
			}
		
			private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.SymbolDescription> _symbolSet = new global::System.Collections.Generic.List<calvetra.cascade.proto.SymbolDescription>();
			[global::ProtoBuf.ProtoMember(3, Name=@"symbolSet", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<calvetra.cascade.proto.SymbolDescription> symbolSet
			{
				get { return _symbolSet; }
			}

			private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.ReelDescription> _reels = new global::System.Collections.Generic.List<calvetra.cascade.proto.ReelDescription>();
			[global::ProtoBuf.ProtoMember(4, Name=@"reels", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<calvetra.cascade.proto.ReelDescription> reels
			{
				get { return _reels; }
			}

			private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.PatternDescription> _patterns = new global::System.Collections.Generic.List<calvetra.cascade.proto.PatternDescription>();
			[global::ProtoBuf.ProtoMember(5, Name=@"patterns", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<calvetra.cascade.proto.PatternDescription> patterns
			{
				get { return _patterns; }
			}

			private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.SymbolCombinationDescription> _symbolCombos = new global::System.Collections.Generic.List<calvetra.cascade.proto.SymbolCombinationDescription>();
			[global::ProtoBuf.ProtoMember(6, Name=@"symbolCombos", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<calvetra.cascade.proto.SymbolCombinationDescription> symbolCombos
			{
				get { return _symbolCombos; }
			}
		
			/// <summary>
			/// Required nested message whose type comes from the config.award namespace. Unlike the
			/// lists it starts out null, and the getter returns null until something assigns it.
			/// </summary>
			private global::calvetra.cascade.config.award.AwardDescription _costToCover;
			[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"costToCover", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::calvetra.cascade.config.award.AwardDescription costToCover
			{
				get { return _costToCover; }
				set { _costToCover = value; }
			}
			/// <summary>
			/// Null here means the field was absent on the wire or never set. The uint property
			/// hides this by returning 0, so only transactionXPSpecified can tell an absent field
			/// from an explicit 0.
			/// </summary>
			private uint? _transactionXP;
			/// <summary>
			/// TwosComplement on an unsigned field is a plain varint, so values 0–127 take one byte
			/// and 300 takes two.
			/// </summary>
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"transactionXP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint transactionXP
			{
				get { return _transactionXP ?? default(uint); }
				set { _transactionXP = value; }
			}
			/// <summary>
			/// Presence flag for transactionXP. XmlIgnore keeps it from being written as its own
			/// XML member, and Browsable(false) hides it from property grids.
			/// </summary>
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool transactionXPSpecified
			{
				get { return _transactionXP != null; }
				// The assignment runs only when the requested state differs from the current one.
				// Setting true on an absent field stores 0, the getter's fallback. Setting false
				// on a present field clears it to null. Repeating the current state changes
				// nothing, so setting true never overwrites a real value such as 7 with 0.
				set { if (value == (_transactionXP == null)) _transactionXP = value ? this.transactionXP : (uint?)null; }
			}
			/// <summary>
			/// protobuf-net finds these private methods by their ShouldSerializeX / ResetX names.
			/// The first stops field 8 from being written while it is absent, and the second
			/// returns the field to absent.
			/// </summary>
			private bool ShouldSerializetransactionXP() { return transactionXPSpecified; }
			private void ResettransactionXP() { transactionXPSpecified = false; }

			private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.MultiplierTableDescription> _betMultiplierAwards = new global::System.Collections.Generic.List<calvetra.cascade.proto.MultiplierTableDescription>();
			[global::ProtoBuf.ProtoMember(9, Name=@"betMultiplierAwards", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<calvetra.cascade.proto.MultiplierTableDescription> betMultiplierAwards
			{
				get { return _betMultiplierAwards; }
			}

			/// <summary>
			/// Optional nested block; while it is null the field is treated as absent and is not
			/// written.
			/// </summary>
			private FreeSpinModeDescription _freeSpin = null;
			[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"freeSpin", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(null)]
			public FreeSpinModeDescription freeSpin
			{
				get { return _freeSpin; }
				set { _freeSpin = value; }
			}

			/// <summary>
			/// Holds fields read from the wire that match no ProtoMember in this class.
			/// GetExtensionObject creates the storage only when createIfMissing is true, so objects
			/// built in code carry none until it is first needed.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Contract for the optional free-spin block. It has two required uints with no presence
		/// flags, so an explicit 0 is always written and cannot be told apart from an unset value
		/// in memory, plus a repeated list of upsell entries.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FreeSpinModeDescription")]
		public class FreeSpinModeDescription : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Get-only, never null, and filled by appending, the same as the root's lists.
			/// </summary>
			private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.FreeSpinUpsellDescription> _upsellCosts = new global::System.Collections.Generic.List<calvetra.cascade.proto.FreeSpinUpsellDescription>();
			private uint _maxRetriggers;
			private uint _upsellThreshold;

			public FreeSpinModeDescription() {}
		
			/// <summary>
			/// Plain uint backing field rather than uint?, so IsRequired writes it every time,
			/// including when it is 0.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"maxRetriggers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint maxRetriggers
			{
				get { return _maxRetriggers; }
				set { _maxRetriggers = value; }
			}

			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"upsellThreshold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint upsellThreshold
			{
				get { return _upsellThreshold; }
				set { _upsellThreshold = value; }
			}

			[global::ProtoBuf.ProtoMember(3, Name=@"upsellCosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<calvetra.cascade.proto.FreeSpinUpsellDescription> upsellCosts
			{
				get { return _upsellCosts; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		/// <summary>
		/// One upsell entry: a required award cost, a required uint count of free spins and a
		/// required uint weight. All three are written on every serialize.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FreeSpinUpsellDescription")]
		public class FreeSpinUpsellDescription : global::ProtoBuf.IExtensible
		{
			private global::calvetra.cascade.config.award.AwardDescription _cost;
			private uint _freeSpinsAwarded;
			private uint _weight;

			public FreeSpinUpsellDescription() {}

			/// <summary>
			/// The cost uses the same AwardDescription type as the root's costToCover; it starts
			/// null and stays null until assigned.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::calvetra.cascade.config.award.AwardDescription cost
			{
				get { return _cost; }
				set { _cost = value; }
			}

			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"freeSpinsAwarded", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint freeSpinsAwarded
			{
				get { return _freeSpinsAwarded; }
				set { _freeSpinsAwarded = value; }
			}

			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint weight
			{
				get { return _weight; }
				set { _weight = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// One bet entry: a required signed bet and three required uints.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BetDescription")]
		public class BetDescription : global::ProtoBuf.IExtensible
		{
			private long _bet;
			private uint _level;
			private uint _xpFromSpin;
			private uint _baseXpFromSymbols;

			public BetDescription() {}

			/// <summary>
			/// A signed long with TwosComplement, not ZigZag, is a plain varint. A small positive
			/// bet takes one or two bytes, but any negative bet, such as -1, takes ten.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public long bet
			{
				get { return _bet; }
				set { _bet = value; }
			}

			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint level
			{
				get { return _level; }
				set { _level = value; }
			}
				
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"xpFromSpin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint xpFromSpin
			{
				get { return _xpFromSpin; }
				set { _xpFromSpin = value; }
			}

			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"baseXpFromSymbols", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint baseXpFromSymbols
			{
				get { return _baseXpFromSymbols; }
				set { _baseXpFromSymbols = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Table contract: a required string type label paired with a repeated list of multiplier
		/// entries. The root's betMultiplierAwards holds a list of these tables.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MultiplierTableDescription")]
		public class MultiplierTableDescription : global::ProtoBuf.IExtensible
		{
			private string _type;
			private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.MultiplierDescription> _multipliers = new global::System.Collections.Generic.List<calvetra.cascade.proto.MultiplierDescription>();
			public MultiplierTableDescription() {}

			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string type
			{
				get { return _type; }
				set { _type = value; }
			}

			/// <summary>
			/// The entries stay in wire order, because protobuf-net appends them one by one as it
			/// reads them.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, Name=@"multipliers", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<calvetra.cascade.proto.MultiplierDescription> multipliers
			{
				get { return _multipliers; }
			}
		
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		/// <summary>
		/// One table entry holding two required uints, multiplier and level, both written as plain
		/// varints on every serialize.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MultiplierDescription")]
		public class MultiplierDescription : global::ProtoBuf.IExtensible
		{
			private uint _multiplier;
			private uint _level;

			public MultiplierDescription() {}

			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"multiplier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint multiplier
			{
				get { return _multiplier; }
				set { _multiplier = value; }
			}

			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint level
			{
				get { return _level; }
				set { _level = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Symbol contract: a required id, a repeated list of substitution strings, two optional
		/// uint ranges and three repeated mysteryWild lists.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SymbolDescription")]
		public class SymbolDescription : global::ProtoBuf.IExtensible
		{
			private string _id;
			private readonly global::System.Collections.Generic.List<string> _substitutions = new global::System.Collections.Generic.List<string>();
			/// <summary>
			/// Both ranges use the same nullable-plus-Specified pattern as the root's
			/// transactionXP. An absent range reads as 0, and only the matching Specified flag
			/// tells it apart from an explicit 0.
			/// </summary>
			private uint? _expandingUpRange;
			private uint? _expandingDownRange;
			/// <summary>
			/// The three mysteryWild lists are separate repeated fields that are read and written
			/// independently of one another. Nothing in this class ties their lengths or order
			/// together.
			/// </summary>
			private readonly global::System.Collections.Generic.List<uint> _mysteryWildMultipliers = new global::System.Collections.Generic.List<uint>();
			private readonly global::System.Collections.Generic.List<uint> _mysteryWildWeights = new global::System.Collections.Generic.List<uint>();
			private readonly global::System.Collections.Generic.List<string> _mysteryWildAwards = new global::System.Collections.Generic.List<string>();
			public SymbolDescription() {}
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string id
			{
				get { return _id; }
				set { _id = value; }
			}

			[global::ProtoBuf.ProtoMember(2, Name=@"substitutions", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<string> substitutions
			{
				get { return _substitutions; }
			}
				
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"expandingUpRange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint expandingUpRange
			{
				get { return _expandingUpRange ?? default(uint); }
				set { _expandingUpRange = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool expandingUpRangeSpecified
			{
				get { return _expandingUpRange != null; }
				// Same state-change rule as the root: setting true on an unset range stores 0, and
				// setting false drops any stored value.
				set { if (value == (_expandingUpRange == null)) _expandingUpRange = value ? this.expandingUpRange : (uint?)null; }
			}
			private bool ShouldSerializeexpandingUpRange() { return expandingUpRangeSpecified; }
			private void ResetexpandingUpRange() { expandingUpRangeSpecified = false; }

			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"expandingDownRange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint expandingDownRange
			{
				get { return _expandingDownRange ?? default(uint); }
				set { _expandingDownRange = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool expandingDownRangeSpecified
			{
				get { return _expandingDownRange != null; }
				set { if (value == (_expandingDownRange == null)) _expandingDownRange = value ? this.expandingDownRange : (uint?)null; }
			}
			private bool ShouldSerializeexpandingDownRange() { return expandingDownRangeSpecified; }
			private void ResetexpandingDownRange() { expandingDownRangeSpecified = false; }

			/// <summary>
			/// A repeated uint without IsPacked is written unpacked, as one tagged varint per
			/// element, so three multipliers produce three separate field-5 entries.
			/// </summary>
			[global::ProtoBuf.ProtoMember(5, Name=@"mysteryWildMultipliers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public global::System.Collections.Generic.List<uint> mysteryWildMultipliers
			{
				get { return _mysteryWildMultipliers; }
			}

			[global::ProtoBuf.ProtoMember(6, Name=@"mysteryWildWeights", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public global::System.Collections.Generic.List<uint> mysteryWildWeights
			{
				get { return _mysteryWildWeights; }
			}

			[global::ProtoBuf.ProtoMember(7, Name=@"mysteryWildAwards", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<string> mysteryWildAwards
			{
				get { return _mysteryWildAwards; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Reel contract: a required id, repeated window ids, a repeated strip of position entries,
		/// and an optional population strategy whose enum is nested in this class.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReelDescription")]
		public class ReelDescription : global::ProtoBuf.IExtensible
		{
			private string _id;
			public ReelDescription() {}
			private readonly global::System.Collections.Generic.List<string> _windowIds = new global::System.Collections.Generic.List<string>();
			private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.ReelPositionDescription> _strip = new global::System.Collections.Generic.List<calvetra.cascade.proto.ReelPositionDescription>();
			/// <summary>
			/// Nullable so that "not sent" can be told apart from an explicit IN_ORDER.
			/// </summary>
			private PopulationStrategy? _populationStrategy;

			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string id
			{
				get { return _id; }
				set { _id = value; }
			}

			[global::ProtoBuf.ProtoMember(2, Name=@"windowIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<string> windowIds
			{
				get { return _windowIds; }
			}

			[global::ProtoBuf.ProtoMember(3, Name=@"strip", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<calvetra.cascade.proto.ReelPositionDescription> strip
			{
				get { return _strip; }
			}

			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"populationStrategy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public PopulationStrategy populationStrategy
			{
				// When unset, the getter reports IN_ORDER, the enum's 0 value, so readers of the
				// property see the same result for unset and for an explicit IN_ORDER.
				get { return _populationStrategy ?? PopulationStrategy.IN_ORDER; }
				set { _populationStrategy = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool populationStrategySpecified
			{
				get { return _populationStrategy != null; }
				// Setting true on an unset reel stores IN_ORDER through the getter fallback.
				// Setting false clears the value, whatever it was.
				set { if (value == (_populationStrategy == null)) _populationStrategy = value ? this.populationStrategy : (PopulationStrategy?)null; }
			}

			private bool ShouldSerializepopulationStrategy() { return populationStrategySpecified; }
			private void ResetpopulationStrategy() { populationStrategySpecified = false; }

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
			/// <summary>
			/// ProtoEnum fixes the wire numbers at 0 and 1, independently of the order in which the
			/// C# members are declared.
			/// </summary>
			[global::ProtoBuf.ProtoContract(Name=@"PopulationStrategy")]
			public enum PopulationStrategy
			{
				[global::ProtoBuf.ProtoEnum(Name = "IN_ORDER", Value = 0)]
				IN_ORDER = 0,
				[global::ProtoBuf.ProtoEnum(Name = "RANDOM", Value = 1)]
				RANDOM = 1
			}
  
		}
}
