/*
 * Converts several lobby and machine-mode message types to and from the protobuf wire format,
 * using protobuf-net's low-level ProtoReader and ProtoWriter. Each reader loops over field headers
 * and switches on the field number. It creates its object only when the first field arrives, or at
 * the end if none does. Repeated fields are collected into lists, and unknown fields are kept as
 * extension data. Each message writer rejects subclasses, writes the fields present in ascending
 * field-number order, and skips null or unspecified optional values. Nested messages are framed
 * with StartSubItem/EndSubItem and handled by the matching Read/Write overload. The two enum
 * handlers accept only a fixed set of integer values and throw for any other.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MSlotsProtoSerializer : TypeModel
{
	/// <summary>
	/// Reads an IncentivisedPn message body. A non-null instance passed in is filled in place; a
	/// null one is replaced by a new object. A non-null object is returned in every path.
	/// </summary>
	private static calvetra.cascade.proto.lobbyv2.IncentivisedPn Read(calvetra.cascade.proto.lobbyv2.IncentivisedPn instance, ProtoReader source)
	{
		// ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends the
		// loop.
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
				// The object is created on the first field that arrives. NoteObject registers it
				// with the reader before any of its fields are set.
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new calvetra.cascade.proto.lobbyv2.IncentivisedPn(), source);
				}
				// minutesAfter has no Specified flag, so unlike fields 3, 5 and 6 nothing records
				// whether it arrived.
				instance.minutesAfter = source.ReadUInt64();
				break;
			case 2:
			{
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new calvetra.cascade.proto.lobbyv2.IncentivisedPn(), source);
				}
				// When merging into an existing instance, new rewards are added after the entries
				// already in its list rather than replacing them.
				List<calvetra.cascade.proto.lobbyv2.IncentivisedPn.Reward> rewards = instance.rewards ?? new List<calvetra.cascade.proto.lobbyv2.IncentivisedPn.Reward>();
				// The tag is kept so the do-while can consume consecutive entries with the same
				// number. TryReadFieldHeader advances only when the next header matches. For tags
				// 2,2,3, two rewards are read here and tag 3 goes back to the outer switch.
				int fieldNumber = source.FieldNumber;
				do
				{
					List<calvetra.cascade.proto.lobbyv2.IncentivisedPn.Reward> obj = rewards;
					// Each Reward is length-delimited. StartSubItem confines the nested Read to
					// its bytes, and EndSubItem must follow it to return to the outer message.
					SubItemToken token = ProtoReader.StartSubItem(source);
					// Passing null makes the nested Read build a fresh Reward for each entry.
					calvetra.cascade.proto.lobbyv2.IncentivisedPn.Reward item = Read((calvetra.cascade.proto.lobbyv2.IncentivisedPn.Reward)null, source);
					ProtoReader.EndSubItem(token, source);
					obj.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 3:
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new calvetra.cascade.proto.lobbyv2.IncentivisedPn(), source);
				}
				instance.messageLocalized = source.ReadBoolean();
				// The flag is set even when the value read is false, so an explicit false can be
				// told apart from an absent field.
				instance.messageLocalizedSpecified = true;
				break;
			case 4:
			{
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new calvetra.cascade.proto.lobbyv2.IncentivisedPn(), source);
				}
				string text = source.ReadString();
				// message is assigned only when the read string is non-null, but messageSpecified
				// is set either way.
				if (text != null)
				{
					instance.message = text;
				}
				instance.messageSpecified = true;
				break;
			}
			case 5:
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new calvetra.cascade.proto.lobbyv2.IncentivisedPn(), source);
				}
				instance.timeOfScheduling = source.ReadUInt64();
				instance.timeOfSchedulingSpecified = true;
				break;
			case 6:
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new calvetra.cascade.proto.lobbyv2.IncentivisedPn(), source);
				}
				instance.timeOfSurfacing = source.ReadUInt64();
				instance.timeOfSurfacingSpecified = true;
				break;
			default:
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new calvetra.cascade.proto.lobbyv2.IncentivisedPn(), source);
				}
				// An unrecognised field number is stored in the object's extension data instead of
				// being dropped, so a writer that calls AppendExtensionData can emit it again.
				source.AppendExtensionData(instance);
				break;
			}
		}
		// An empty message body with no fields still produces a new default object rather than
		// null.
		if (instance == null)
		{
			ProtoReader.NoteObject(instance = new calvetra.cascade.proto.lobbyv2.IncentivisedPn(), source);
		}
		return instance;
	}

	/// <summary>
	/// Writes the enum as field 1 with varint wire type. Only the listed values are accepted.
	/// </summary>
	private static void Write(calvetra.cascade.proto.lobbyv2.ViewType value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch ((int)value)
		{
		case 0:
		case 1:
		case 2:
		case 3:
		case 4:
		// Value 5 is not in the list, so it falls to the default branch and is rejected like any
		// other unlisted value.
		case 6:
		case 7:
		case 8:
		case 9:
		case 10:
		case 11:
		case 12:
			ProtoWriter.WriteInt32((int)value, dest);
			break;
		default:
			// Any unlisted value, such as 5, 13 or a negative number, goes to ThrowEnumException
			// and is not written as an int.
			ProtoWriter.ThrowEnumException(dest, value);
			break;
		}
	}

	/// <summary>
	/// Accepts exactly the values the matching writer accepts. The value parameter is not used; the
	/// result comes only from the int read.
	/// </summary>
	private static calvetra.cascade.proto.lobbyv2.ViewType Read(calvetra.cascade.proto.lobbyv2.ViewType value, ProtoReader source)
	{
		int num = source.ReadInt32();
		switch (num)
		{
		case 0:
		case 1:
		case 2:
		case 3:
		case 4:
		case 6:
		case 7:
		case 8:
		case 9:
		case 10:
		case 11:
		case 12:
			return (calvetra.cascade.proto.lobbyv2.ViewType)num;
		default:
			source.ThrowEnumException(typeof(calvetra.cascade.proto.lobbyv2.ViewType), num);
			return default(calvetra.cascade.proto.lobbyv2.ViewType);
		}
	}

	/// <summary>
	/// ComponentType accepts only 0, 1 and 2; every other value goes to ThrowEnumException.
	/// </summary>
	private static void Write(calvetra.cascade.proto.lobbyv2.ComponentType value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch ((int)value)
		{
		case 0:
		case 1:
		case 2:
			ProtoWriter.WriteInt32((int)value, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, value);
			break;
		}
	}

	/// <summary>
	/// Reader counterpart of the ComponentType writer with the same three accepted values; the
	/// value argument is ignored.
	/// </summary>
	private static calvetra.cascade.proto.lobbyv2.ComponentType Read(calvetra.cascade.proto.lobbyv2.ComponentType value, ProtoReader source)
	{
		int num = source.ReadInt32();
		switch (num)
		{
		case 0:
		case 1:
		case 2:
			return (calvetra.cascade.proto.lobbyv2.ComponentType)num;
		default:
			source.ThrowEnumException(typeof(calvetra.cascade.proto.lobbyv2.ComponentType), num);
			return default(calvetra.cascade.proto.lobbyv2.ComponentType);
		}
	}

	/// <summary>
	/// Writes a MachineModeDescription as fields 1 to 10 in order, followed by any extension data.
	/// </summary>
	private static void Write(calvetra.cascade.proto.MachineModeDescription instance, ProtoWriter dest)
	{
		// Only the exact type is accepted. A derived instance leads to ThrowUnexpectedSubtype,
		// because this routine writes only this type's own fields.
		if (((object)instance).GetType() != typeof(calvetra.cascade.proto.MachineModeDescription))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.MachineModeDescription), ((object)instance).GetType());
		}
		// A null id leaves field 1 out entirely rather than writing an empty string.
		string text = instance.id;
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		// Each list element is written as its own field-2 entry, not packed. An empty list
		// therefore writes nothing, just like a null one.
		List<calvetra.cascade.proto.BetDescription> betMultipliers = instance.betMultipliers;
		if (betMultipliers != null)
		{
			foreach (calvetra.cascade.proto.BetDescription item in betMultipliers)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				// StartSubItem and EndSubItem frame each child as a length-delimited message. The
				// Write overload used is chosen by the element's static type.
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Field 3 repeats the same per-element pattern for the symbol set.
		List<calvetra.cascade.proto.SymbolDescription> symbolSet = instance.symbolSet;
		if (symbolSet != null)
		{
			foreach (calvetra.cascade.proto.SymbolDescription item2 in symbolSet)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				SubItemToken token2 = ProtoWriter.StartSubItem(item2, dest);
				Write(item2, dest);
				ProtoWriter.EndSubItem(token2, dest);
			}
		}
		List<calvetra.cascade.proto.ReelDescription> reels = instance.reels;
		if (reels != null)
		{
			foreach (calvetra.cascade.proto.ReelDescription item3 in reels)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				SubItemToken token3 = ProtoWriter.StartSubItem(item3, dest);
				Write(item3, dest);
				ProtoWriter.EndSubItem(token3, dest);
			}
		}
		List<calvetra.cascade.proto.PatternDescription> patterns = instance.patterns;
		if (patterns != null)
		{
			foreach (calvetra.cascade.proto.PatternDescription item4 in patterns)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				SubItemToken token4 = ProtoWriter.StartSubItem(item4, dest);
				Write(item4, dest);
				ProtoWriter.EndSubItem(token4, dest);
			}
		}
		List<calvetra.cascade.proto.SymbolCombinationDescription> symbolCombos = instance.symbolCombos;
		if (symbolCombos != null)
		{
			foreach (calvetra.cascade.proto.SymbolCombinationDescription item5 in symbolCombos)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
				SubItemToken token5 = ProtoWriter.StartSubItem(item5, dest);
				Write(item5, dest);
				ProtoWriter.EndSubItem(token5, dest);
			}
		}
		// costToCover is a single nested message and is left out when null.
		calvetra.cascade.config.award.AwardDescription costToCover = instance.costToCover;
		if (costToCover != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			SubItemToken token6 = ProtoWriter.StartSubItem(costToCover, dest);
			Write(costToCover, dest);
			ProtoWriter.EndSubItem(token6, dest);
		}
		// transactionXP is written only when its Specified flag is set. With the flag set, a value
		// of 0 is still written explicitly.
		if (instance.transactionXPSpecified)
		{
			uint transactionXP = instance.transactionXP;
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(transactionXP, dest);
		}
		// Field 9 is another unpacked repeated message list, with one framed entry per element.
		List<calvetra.cascade.proto.MultiplierTableDescription> betMultiplierAwards = instance.betMultiplierAwards;
		if (betMultiplierAwards != null)
		{
			foreach (calvetra.cascade.proto.MultiplierTableDescription item6 in betMultiplierAwards)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
				SubItemToken token7 = ProtoWriter.StartSubItem(item6, dest);
				Write(item6, dest);
				ProtoWriter.EndSubItem(token7, dest);
			}
		}
		// The nested free-spin description becomes field 10 and is left out when null.
		calvetra.cascade.proto.FreeSpinModeDescription freeSpin = instance.freeSpin;
		if (freeSpin != null)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
			SubItemToken token8 = ProtoWriter.StartSubItem(freeSpin, dest);
			Write(freeSpin, dest);
			ProtoWriter.EndSubItem(token8, dest);
		}
		// Preserved unknown fields are appended after all known fields.
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads a MachineModeDescription using the same loop, lazy creation and extension-data
	/// handling as the IncentivisedPn reader.
	/// </summary>
	private static calvetra.cascade.proto.MachineModeDescription Read(calvetra.cascade.proto.MachineModeDescription instance, ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
			{
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new calvetra.cascade.proto.MachineModeDescription(), source);
				}
				// A null string from ReadString leaves any existing id unchanged.
				string text = source.ReadString();
				if (text != null)
				{
					instance.id = text;
				}
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new calvetra.cascade.proto.MachineModeDescription(), source);
				}
				// When merging, new bet entries are added to an existing list. The do-while reads
				// one BetDescription per consecutive field-2 header.
				List<calvetra.cascade.proto.BetDescription> betMultipliers = instance.betMultipliers ?? new List<calvetra.cascade.proto.BetDescription>();
				int fieldNumber = source.FieldNumber;
				do
				{
					List<calvetra.cascade.proto.BetDescription> obj = betMultipliers;
					SubItemToken token = ProtoReader.StartSubItem(source);
					calvetra.cascade.proto.BetDescription item = Read((calvetra.cascade.proto.BetDescription)null, source);
					ProtoReader.EndSubItem(token, source);
					obj.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 3:
			{
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new calvetra.cascade.proto.MachineModeDescription(), source);
				}
				// Same repeated-read pattern for field 3. Entries are added in wire order, so list
				// order matches the order on the wire.
				List<calvetra.cascade.proto.SymbolDescription> symbolSet = instance.symbolSet ?? new List<calvetra.cascade.proto.SymbolDescription>();
				int fieldNumber = source.FieldNumber;
				do
				{
					List<calvetra.cascade.proto.SymbolDescription> obj = symbolSet;
					SubItemToken token = ProtoReader.StartSubItem(source);
					calvetra.cascade.proto.SymbolDescription item = Read((calvetra.cascade.proto.SymbolDescription)null, source);
					ProtoReader.EndSubItem(token, source);
					obj.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 4:
			{
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new calvetra.cascade.proto.MachineModeDescription(), source);
				}
				// Reels arrive as repeated field 4, each framed as its own sub-item.
				List<calvetra.cascade.proto.ReelDescription> reels = instance.reels ?? new List<calvetra.cascade.proto.ReelDescription>();
				int fieldNumber = source.FieldNumber;
				do
				{
					List<calvetra.cascade.proto.ReelDescription> obj = reels;
					SubItemToken token = ProtoReader.StartSubItem(source);
					calvetra.cascade.proto.ReelDescription item = Read((calvetra.cascade.proto.ReelDescription)null, source);
					ProtoReader.EndSubItem(token, source);
					obj.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 5:
			{
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new calvetra.cascade.proto.MachineModeDescription(), source);
				}
				// Patterns use the same repeated-read pattern on field 5.
				List<calvetra.cascade.proto.PatternDescription> patterns = instance.patterns ?? new List<calvetra.cascade.proto.PatternDescription>();
				int fieldNumber = source.FieldNumber;
				do
				{
					List<calvetra.cascade.proto.PatternDescription> obj = patterns;
					SubItemToken token = ProtoReader.StartSubItem(source);
					calvetra.cascade.proto.PatternDescription item = Read((calvetra.cascade.proto.PatternDescription)null, source);
					ProtoReader.EndSubItem(token, source);
					obj.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 6:
			{
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new calvetra.cascade.proto.MachineModeDescription(), source);
				}
				// Symbol combinations use the same repeated-read pattern on field 6.
				List<calvetra.cascade.proto.SymbolCombinationDescription> symbolCombos = instance.symbolCombos ?? new List<calvetra.cascade.proto.SymbolCombinationDescription>();
				int fieldNumber = source.FieldNumber;
				do
				{
					List<calvetra.cascade.proto.SymbolCombinationDescription> obj = symbolCombos;
					SubItemToken token = ProtoReader.StartSubItem(source);
					calvetra.cascade.proto.SymbolCombinationDescription item = Read((calvetra.cascade.proto.SymbolCombinationDescription)null, source);
					ProtoReader.EndSubItem(token, source);
					obj.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 7:
			{
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new calvetra.cascade.proto.MachineModeDescription(), source);
				}
				// The current costToCover is passed into Read, so a second field-7 occurrence
				// merges into the same object instead of starting a new one.
				calvetra.cascade.config.award.AwardDescription awardDescription = instance.costToCover;
				SubItemToken token = ProtoReader.StartSubItem(source);
				calvetra.cascade.config.award.AwardDescription awardDescription2 = Read(awardDescription, source);
				ProtoReader.EndSubItem(token, source);
				calvetra.cascade.config.award.AwardDescription awardDescription3 = awardDescription2;
				// The field is overwritten only when the nested Read returns non-null.
				if (awardDescription3 != null)
				{
					instance.costToCover = awardDescription3;
				}
				break;
			}
			case 8:
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new calvetra.cascade.proto.MachineModeDescription(), source);
				}
				// The Specified flag is set on any read, so a received 0 still counts as present
				// for the writer.
				instance.transactionXP = source.ReadUInt32();
				instance.transactionXPSpecified = true;
				break;
			case 9:
			{
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new calvetra.cascade.proto.MachineModeDescription(), source);
				}
				// Bet multiplier awards use the same repeated-read pattern on field 9.
				List<calvetra.cascade.proto.MultiplierTableDescription> betMultiplierAwards = instance.betMultiplierAwards ?? new List<calvetra.cascade.proto.MultiplierTableDescription>();
				int fieldNumber = source.FieldNumber;
				do
				{
					List<calvetra.cascade.proto.MultiplierTableDescription> obj = betMultiplierAwards;
					SubItemToken token = ProtoReader.StartSubItem(source);
					calvetra.cascade.proto.MultiplierTableDescription item = Read((calvetra.cascade.proto.MultiplierTableDescription)null, source);
					ProtoReader.EndSubItem(token, source);
					obj.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 10:
			{
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new calvetra.cascade.proto.MachineModeDescription(), source);
				}
				// As with costToCover, the existing freeSpin object is passed in so that repeated
				// field-10 occurrences merge into it.
				calvetra.cascade.proto.FreeSpinModeDescription freeSpinModeDescription = instance.freeSpin;
				SubItemToken token = ProtoReader.StartSubItem(source);
				calvetra.cascade.proto.FreeSpinModeDescription freeSpinModeDescription2 = Read(freeSpinModeDescription, source);
				ProtoReader.EndSubItem(token, source);
				calvetra.cascade.proto.FreeSpinModeDescription freeSpinModeDescription3 = freeSpinModeDescription2;
				if (freeSpinModeDescription3 != null)
				{
					instance.freeSpin = freeSpinModeDescription3;
				}
				break;
			}
			default:
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new calvetra.cascade.proto.MachineModeDescription(), source);
				}
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			ProtoReader.NoteObject(instance = new calvetra.cascade.proto.MachineModeDescription(), source);
		}
		return instance;
	}

	/// <summary>
	/// Writes a FreeSpinModeDescription with the same exact-type check as the other writers.
	/// </summary>
	private static void Write(calvetra.cascade.proto.FreeSpinModeDescription instance, ProtoWriter dest)
	{
		if (((object)instance).GetType() != typeof(calvetra.cascade.proto.FreeSpinModeDescription))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.FreeSpinModeDescription), ((object)instance).GetType());
		}
		// maxRetriggers and upsellThreshold have no presence check, so both are written on every
		// call, even when they are 0.
		uint maxRetriggers = instance.maxRetriggers;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(maxRetriggers, dest);
		uint upsellThreshold = instance.upsellThreshold;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(upsellThreshold, dest);
		// Upsell costs are written as repeated field 3, one framed sub-message per element; null
		// or empty writes nothing.
		List<calvetra.cascade.proto.FreeSpinUpsellDescription> upsellCosts = instance.upsellCosts;
		if (upsellCosts != null)
		{
			foreach (calvetra.cascade.proto.FreeSpinUpsellDescription item in upsellCosts)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads a FreeSpinModeDescription using the same lazy-creation loop. Fields 1 and 2 overwrite
	/// the object's values, and field 3 adds to its list.
	/// </summary>
	private static calvetra.cascade.proto.FreeSpinModeDescription Read(calvetra.cascade.proto.FreeSpinModeDescription instance, ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new calvetra.cascade.proto.FreeSpinModeDescription(), source);
				}
				// No Specified flag is kept, which matches the writer always emitting this field.
				instance.maxRetriggers = source.ReadUInt32();
				break;
			case 2:
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new calvetra.cascade.proto.FreeSpinModeDescription(), source);
				}
				instance.upsellThreshold = source.ReadUInt32();
				break;
			case 3:
			{
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new calvetra.cascade.proto.FreeSpinModeDescription(), source);
				}
				// When merging, new upsell entries are added to the existing list rather than
				// replacing it.
				List<calvetra.cascade.proto.FreeSpinUpsellDescription> upsellCosts = instance.upsellCosts ?? new List<calvetra.cascade.proto.FreeSpinUpsellDescription>();
				int fieldNumber = source.FieldNumber;
				do
				{
					List<calvetra.cascade.proto.FreeSpinUpsellDescription> obj = upsellCosts;
					SubItemToken token = ProtoReader.StartSubItem(source);
					calvetra.cascade.proto.FreeSpinUpsellDescription item = Read((calvetra.cascade.proto.FreeSpinUpsellDescription)null, source);
					ProtoReader.EndSubItem(token, source);
					obj.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new calvetra.cascade.proto.FreeSpinModeDescription(), source);
				}
				// Unknown field numbers are kept in extension data so they survive a later write.
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			ProtoReader.NoteObject(instance = new calvetra.cascade.proto.FreeSpinModeDescription(), source);
		}
		return instance;
	}

	/// <summary>
	/// Writes a FreeSpinUpsellDescription. cost is written only when non-null, while
	/// freeSpinsAwarded and weight are always written.
	/// </summary>
	private static void Write(calvetra.cascade.proto.FreeSpinUpsellDescription instance, ProtoWriter dest)
	{
		if (((object)instance).GetType() != typeof(calvetra.cascade.proto.FreeSpinUpsellDescription))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.FreeSpinUpsellDescription), ((object)instance).GetType());
		}
		// The nested cost message is framed as field 1 by StartSubItem/EndSubItem.
		calvetra.cascade.config.award.AwardDescription cost = instance.cost;
		if (cost != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(cost, dest);
			Write(cost, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		// freeSpinsAwarded is written with no presence check, so 0 appears explicitly as field 2.
		uint freeSpinsAwarded = instance.freeSpinsAwarded;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(freeSpinsAwarded, dest);
		uint weight = instance.weight;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(weight, dest);
		// Extension data goes last, after field 3.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
}
