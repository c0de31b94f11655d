/*
 * Protobuf-net read and write routines for a tree of configuration messages: phase settings with
 * guard rails and weighted overrides, outcome mappings that nest down to lists of reel positions,
 * event-to-outcome mappings, and a change list. Each Write checks the exact runtime type, emits
 * only the fields that are set or flagged as specified, and recurses into nested messages between
 * StartSubItem and EndSubItem. It then appends any preserved unknown fields. Each Read loops over
 * field headers until none remain, creates its object lazily, dispatches on field number and keeps
 * unknown fields as extension data. Nested Reads are always called with a null instance inside a
 * sub-item, so each element is a fresh object.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using calvetra.cascade.proto;
using calvetra.cascade.save.change;

public sealed partial class MSlotsProtoSerializer : TypeModel
{
	/// <summary>
	/// Field layout is 1 id string, 2 and 3 uint thresholds with Specified flags, 4 repeated
	/// strings and 5 repeated GuardRail messages; any other number is kept as extension data. If
	/// the stream holds no fields at all, the loop exits at once and the fallback below still
	/// returns a fresh empty PhaseConfig, so callers never get null.
	/// </summary>
	private static PhaseConfig Read(PhaseConfig instance, ProtoReader source)
	{
		int field;
		while (true)
		{
			// ReadFieldHeader returns 0 at the end of the current message or sub-item, and that is
			// the only way out of this loop.
			field = source.ReadFieldHeader();
			if (field <= 0)
			{
				break;
			}
			if (field == 1)
			{
				// The object is created on the first field seen and registered through NoteObject
				// so the reader can track it; every branch repeats this check because any field
				// may arrive first.
				if (instance == null)
				{
					instance = new PhaseConfig();
					ProtoReader.NoteObject(instance, source);
				}
				string text = source.ReadString();
				// A null string leaves the current id in place rather than clearing it.
				if (text != null)
				{
					instance.id = text;
				}
				continue;
			}
			if (field == 2)
			{
				if (instance == null)
				{
					instance = new PhaseConfig();
					ProtoReader.NoteObject(instance, source);
				}
				instance.minCoinDeltaThreshold = source.ReadUInt32();
				// The flag records that the value was present on the wire, so an explicit
				// threshold of 0 stays distinguishable from an absent one.
				instance.minCoinDeltaThresholdSpecified = true;
				continue;
			}
			if (field == 3)
			{
				if (instance == null)
				{
					instance = new PhaseConfig();
					ProtoReader.NoteObject(instance, source);
				}
				instance.maxCoinDeltaThreshold = source.ReadUInt32();
				instance.maxCoinDeltaThresholdSpecified = true;
				continue;
			}
			if (field == 4)
			{
				if (instance == null)
				{
					instance = new PhaseConfig();
					ProtoReader.NoteObject(instance, source);
				}
				List<string> outcomeSequences = instance.outcomeSequences;
				if (outcomeSequences == null)
				{
					outcomeSequences = new List<string>();
				}
				// Repeated entries arrive unpacked, each with its own header. TryReadFieldHeader
				// consumes the next header only when it carries the same number, so the do-while
				// reads one run of consecutive entries. For example, three field-4 strings in a
				// row become three Add calls before control returns to the outer loop.
				int fieldNumber = source.FieldNumber;
				do
				{
					outcomeSequences.Add(source.ReadString());
				}
				while (source.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if (field == 5)
			{
				if (instance == null)
				{
					instance = new PhaseConfig();
					ProtoReader.NoteObject(instance, source);
				}
				List<GuardRail> guards = instance.guards;
				if (guards == null)
				{
					guards = new List<GuardRail>();
				}
				int fieldNumber = source.FieldNumber;
				do
				{
					List<GuardRail> list = guards;
					// Each GuardRail is a length-delimited sub-message. StartSubItem limits the
					// reader to its bytes so the nested Read stops at its end, and EndSubItem must
					// follow to restore the outer position.
					SubItemToken token = ProtoReader.StartSubItem(source);
					list.Add(Read((GuardRail)null, source));
					ProtoReader.EndSubItem(token, source);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if (instance == null)
			{
				instance = new PhaseConfig();
				ProtoReader.NoteObject(instance, source);
			}
			// Unknown field numbers are stored rather than skipped, which lets a later Write
			// append them back unchanged.
			source.AppendExtensionData(instance);
		}
		// Only reached when the message had no fields; a default object is returned instead of
		// null.
		if (instance == null)
		{
			instance = new PhaseConfig();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// The threshold is written as field 1, a varint, and each override is written as a field-2
	/// sub-message. Preserved unknown fields follow.
	/// </summary>
	private static void Write(GuardRail instance, ProtoWriter dest)
	{
		Type type = instance.GetType();
		// Only the exact type is handled; a derived instance is rejected through
		// ThrowUnexpectedSubtype instead of being written as the base.
		if (type != typeof(GuardRail))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GuardRail), type);
		}
		// With thresholdSpecified false, field 1 is left out even if threshold is non-zero. With
		// it true, a threshold of 0 still writes header 1 followed by varint 0.
		if (instance.thresholdSpecified)
		{
			uint num = instance.threshold;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(num, dest);
		}
		List<OverrideConfig> overrides = instance.overrides;
		if (overrides != null)
		{
			List<OverrideConfig> list = overrides;
			foreach (OverrideConfig item in list)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				// WireType.String marks a length-delimited payload, and StartSubItem and
				// EndSubItem bracket the nested Write so that payload is framed with its length.
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Unknown fields captured by an earlier Read are emitted here, so a round trip keeps data
		// this layout does not define.
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Mirrors Write(GuardRail): field 1 sets threshold together with its Specified flag, and field
	/// 2 reads a run of OverrideConfig sub-messages.
	/// </summary>
	private static GuardRail Read(GuardRail instance, ProtoReader source)
	{
		int field;
		while (true)
		{
			field = source.ReadFieldHeader();
			if (field <= 0)
			{
				break;
			}
			if (field == 1)
			{
				if (instance == null)
				{
					instance = new GuardRail();
					ProtoReader.NoteObject(instance, source);
				}
				uint num = source.ReadUInt32();
				instance.threshold = num;
				instance.thresholdSpecified = true;
				continue;
			}
			if (field == 2)
			{
				if (instance == null)
				{
					instance = new GuardRail();
					ProtoReader.NoteObject(instance, source);
				}
				List<OverrideConfig> list = instance.overrides;
				if (list == null)
				{
					list = new List<OverrideConfig>();
				}
				int num2 = source.FieldNumber;
				do
				{
					List<OverrideConfig> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(source);
					list2.Add(Read((OverrideConfig)null, source));
					ProtoReader.EndSubItem(token, source);
				}
				while (source.TryReadFieldHeader(num2));
				continue;
			}
			if (instance == null)
			{
				instance = new GuardRail();
				ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new GuardRail();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// The outcome is written only when it is non-null.
	/// </summary>
	private static void Write(OverrideConfig instance, ProtoWriter dest)
	{
		Type type = instance.GetType();
		if (type != typeof(OverrideConfig))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(OverrideConfig), type);
		}
		string outcome = instance.outcome;
		if (outcome != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(outcome, dest);
		}
		// Weight has no Specified flag and is written on every call, so a weight of 0 still
		// produces header 2 followed by a single zero byte.
		uint weight = instance.weight;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(weight, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static OverrideConfig Read(OverrideConfig instance, ProtoReader source)
	{
		int field;
		while (true)
		{
			field = source.ReadFieldHeader();
			if (field <= 0)
			{
				break;
			}
			if (field == 1)
			{
				if (instance == null)
				{
					instance = new OverrideConfig();
					ProtoReader.NoteObject(instance, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.outcome = text;
				}
				continue;
			}
			if (field == 2)
			{
				if (instance == null)
				{
					instance = new OverrideConfig();
					ProtoReader.NoteObject(instance, source);
				}
				uint num = source.ReadUInt32();
				// No presence flag is kept, so when field 2 is absent the weight keeps its initial
				// value.
				instance.weight = num;
				continue;
			}
			if (instance == null)
			{
				instance = new OverrideConfig();
				ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new OverrideConfig();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// The id is written as field 1 when it is non-null, and each OutcomeConfig is written as a
	/// field-2 sub-message.
	/// </summary>
	private static void Write(OutcomeMapping instance, ProtoWriter dest)
	{
		Type type = instance.GetType();
		if (type != typeof(OutcomeMapping))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(OutcomeMapping), type);
		}
		string id = instance.id;
		if (id != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(id, dest);
		}
		List<OutcomeConfig> outcomes = instance.outcomes;
		if (outcomes != null)
		{
			List<OutcomeConfig> list = outcomes;
			foreach (OutcomeConfig item in list)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Mirrors Write(OutcomeMapping): field 1 is the id and field 2 is a run of OutcomeConfig
	/// sub-messages.
	/// </summary>
	private static OutcomeMapping Read(OutcomeMapping instance, ProtoReader source)
	{
		int field;
		while (true)
		{
			field = source.ReadFieldHeader();
			if (field <= 0)
			{
				break;
			}
			if (field == 1)
			{
				if (instance == null)
				{
					instance = new OutcomeMapping();
					ProtoReader.NoteObject(instance, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.id = text;
				}
				continue;
			}
			if (field == 2)
			{
				if (instance == null)
				{
					instance = new OutcomeMapping();
					ProtoReader.NoteObject(instance, source);
				}
				List<OutcomeConfig> list = instance.outcomes;
				if (list == null)
				{
					list = new List<OutcomeConfig>();
				}
				int num = source.FieldNumber;
				do
				{
					List<OutcomeConfig> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(source);
					list2.Add(Read((OutcomeConfig)null, source));
					ProtoReader.EndSubItem(token, source);
				}
				while (source.TryReadFieldHeader(num));
				continue;
			}
			if (instance == null)
			{
				instance = new OutcomeMapping();
				ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new OutcomeMapping();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	private static void Write(OutcomeConfig instance, ProtoWriter dest)
	{
		Type type = instance.GetType();
		if (type != typeof(OutcomeConfig))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(OutcomeConfig), type);
		}
		// The string member is named type, so the local type2 keeps it apart from the runtime Type
		// used in the subtype check.
		string type2 = instance.type;
		if (type2 != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(type2, dest);
		}
		List<Gaffe> outcomes = instance.outcomes;
		if (outcomes != null)
		{
			List<Gaffe> list = outcomes;
			foreach (Gaffe item in list)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Mirrors Write(OutcomeConfig): field 1 is the type string and field 2 is a run of Gaffe
	/// sub-messages.
	/// </summary>
	private static OutcomeConfig Read(OutcomeConfig instance, ProtoReader source)
	{
		int field;
		while (true)
		{
			field = source.ReadFieldHeader();
			if (field <= 0)
			{
				break;
			}
			if (field == 1)
			{
				if (instance == null)
				{
					instance = new OutcomeConfig();
					ProtoReader.NoteObject(instance, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.type = text;
				}
				continue;
			}
			if (field == 2)
			{
				if (instance == null)
				{
					instance = new OutcomeConfig();
					ProtoReader.NoteObject(instance, source);
				}
				List<Gaffe> list = instance.outcomes;
				if (list == null)
				{
					list = new List<Gaffe>();
				}
				int num = source.FieldNumber;
				do
				{
					List<Gaffe> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(source);
					list2.Add(Read((Gaffe)null, source));
					ProtoReader.EndSubItem(token, source);
				}
				while (source.TryReadFieldHeader(num));
				continue;
			}
			if (instance == null)
			{
				instance = new OutcomeConfig();
				ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new OutcomeConfig();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Reel positions are written unpacked, with one field-1 header per value; a list [3, 7]
	/// becomes header, 3, header, 7.
	/// </summary>
	private static void Write(Gaffe instance, ProtoWriter dest)
	{
		Type type = instance.GetType();
		if (type != typeof(Gaffe))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Gaffe), type);
		}
		List<uint> reelPositions = instance.reelPositions;
		if (reelPositions != null)
		{
			List<uint> list = reelPositions;
			foreach (uint item in list)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(item, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static Gaffe Read(Gaffe instance, ProtoReader source)
	{
		int field;
		while (true)
		{
			field = source.ReadFieldHeader();
			if (field <= 0)
			{
				break;
			}
			if (field == 1)
			{
				if (instance == null)
				{
					instance = new Gaffe();
					ProtoReader.NoteObject(instance, source);
				}
				List<uint> list = instance.reelPositions;
				if (list == null)
				{
					list = new List<uint>();
				}
				// Both encodings of a repeated uint are accepted. A varint wire type means
				// unpacked entries read one at a time, while WireType.String means a packed block
				// whose length-prefixed bytes hold consecutive varints.
				if (source.WireType != WireType.String)
				{
					int num = source.FieldNumber;
					do
					{
						list.Add(source.ReadUInt32());
					}
					while (source.TryReadFieldHeader(num));
					continue;
				}
				SubItemToken token = ProtoReader.StartSubItem(source);
				// HasSubValue stays true while bytes remain inside the packed block, so an empty
				// block adds nothing.
				while (ProtoReader.HasSubValue(WireType.Variant, source))
				{
					list.Add(source.ReadUInt32());
				}
				ProtoReader.EndSubItem(token, source);
				continue;
			}
			if (instance == null)
			{
				instance = new Gaffe();
				ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new Gaffe();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Each mapping is written as a field-1 sub-message; a null list writes only the extension
	/// data.
	/// </summary>
	private static void Write(OutcomeEventMappings instance, ProtoWriter dest)
	{
		Type type = instance.GetType();
		if (type != typeof(OutcomeEventMappings))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(OutcomeEventMappings), type);
		}
		List<OutcomeEventMapping> mappings = instance.mappings;
		if (mappings != null)
		{
			List<OutcomeEventMapping> list = mappings;
			foreach (OutcomeEventMapping item in list)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Mirrors Write(OutcomeEventMappings): field 1 is read as a run of OutcomeEventMapping
	/// sub-messages.
	/// </summary>
	private static OutcomeEventMappings Read(OutcomeEventMappings instance, ProtoReader source)
	{
		int field;
		while (true)
		{
			field = source.ReadFieldHeader();
			if (field <= 0)
			{
				break;
			}
			if (field == 1)
			{
				if (instance == null)
				{
					instance = new OutcomeEventMappings();
					ProtoReader.NoteObject(instance, source);
				}
				List<OutcomeEventMapping> list = instance.mappings;
				if (list == null)
				{
					list = new List<OutcomeEventMapping>();
				}
				int num = source.FieldNumber;
				do
				{
					List<OutcomeEventMapping> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(source);
					list2.Add(Read((OutcomeEventMapping)null, source));
					ProtoReader.EndSubItem(token, source);
				}
				while (source.TryReadFieldHeader(num));
				continue;
			}
			if (instance == null)
			{
				instance = new OutcomeEventMappings();
				ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new OutcomeEventMappings();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// The four fields use different presence rules. eventType and rideId need only be non-null,
	/// priority needs only its flag, and eventId needs both eventIdSpecified and a non-null value.
	/// </summary>
	private static void Write(OutcomeEventMapping instance, ProtoWriter dest)
	{
		Type type = instance.GetType();
		if (type != typeof(OutcomeEventMapping))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(OutcomeEventMapping), type);
		}
		string eventType = instance.eventType;
		if (eventType != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(eventType, dest);
		}
		if (instance.eventIdSpecified)
		{
			string eventId = instance.eventId;
			if (eventId != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(eventId, dest);
			}
		}
		string rideId = instance.rideId;
		if (rideId != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(rideId, dest);
		}
		if (instance.prioritySpecified)
		{
			uint num = instance.priority;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(num, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static OutcomeEventMapping Read(OutcomeEventMapping instance, ProtoReader source)
	{
		int field;
		while (true)
		{
			field = source.ReadFieldHeader();
			if (field <= 0)
			{
				break;
			}
			if (field == 1)
			{
				if (instance == null)
				{
					instance = new OutcomeEventMapping();
					ProtoReader.NoteObject(instance, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.eventType = text;
				}
				continue;
			}
			if (field == 2)
			{
				if (instance == null)
				{
					instance = new OutcomeEventMapping();
					ProtoReader.NoteObject(instance, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.eventId = text;
				}
				// The flag is set even when ReadString yields null, so presence on the wire is
				// recorded whatever value is kept.
				instance.eventIdSpecified = true;
				continue;
			}
			if (field == 3)
			{
				if (instance == null)
				{
					instance = new OutcomeEventMapping();
					ProtoReader.NoteObject(instance, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.rideId = text;
				}
				continue;
			}
			if (field == 4)
			{
				if (instance == null)
				{
					instance = new OutcomeEventMapping();
					ProtoReader.NoteObject(instance, source);
				}
				uint num = source.ReadUInt32();
				instance.priority = num;
				// As with eventId, the flag marks that field 4 was read, so a priority of 0 is
				// written back on the next Write.
				instance.prioritySpecified = true;
				continue;
			}
			if (instance == null)
			{
				instance = new OutcomeEventMapping();
				ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new OutcomeEventMapping();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Each Change is written through the Write(Change) overload as a field-1 sub-message.
	/// </summary>
	private static void Write(Changes instance, ProtoWriter dest)
	{
		Type type = instance.GetType();
		if (type != typeof(Changes))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Changes), type);
		}
		List<Change> changes = instance.changes;
		if (changes != null)
		{
			List<Change> list = changes;
			foreach (Change item in list)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Mirrors Write(Changes): field 1 is read as a run of Change sub-messages, each parsed by
	/// Read(Change) within its own sub-item.
	/// </summary>
	private static Changes Read(Changes instance, ProtoReader source)
	{
		int field;
		while (true)
		{
			field = source.ReadFieldHeader();
			if (field <= 0)
			{
				break;
			}
			if (field == 1)
			{
				if (instance == null)
				{
					instance = new Changes();
					ProtoReader.NoteObject(instance, source);
				}
				List<Change> list = instance.changes;
				if (list == null)
				{
					list = new List<Change>();
				}
				int num = source.FieldNumber;
				do
				{
					List<Change> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(source);
					list2.Add(Read((Change)null, source));
					ProtoReader.EndSubItem(token, source);
				}
				while (source.TryReadFieldHeader(num));
				continue;
			}
			if (instance == null)
			{
				instance = new Changes();
				ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new Changes();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
}
