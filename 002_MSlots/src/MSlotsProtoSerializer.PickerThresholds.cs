/*
 * Reads and writes a family of picker and threshold configuration messages in the protobuf wire
 * format, using protobuf-net's low-level reader and writer. Each Read loops over field headers
 * until the current message or sub-item ends. It creates its instance on the first field seen and
 * keeps fields it does not recognise as extension data. Each Write emits known fields in ascending
 * field-number order, then the preserved extension data. Nested messages are framed by
 * StartSubItem/EndSubItem and handled by calling the matching Read or Write overload, so a
 * PickerConfig descends through levels, selections, thresholds and award actions along the same
 * recursive path.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class MSlotsProtoSerializer : TypeModel
	{
		#pragma warning disable 168

		/// <summary>
		/// Builds or merges into a PickerConfig from the reader, handling fields 1 to 12 in the
		/// switch, field 20 as repeated level descriptions, and anything else as extension data.
		/// Because each scalar case simply assigns, a field that appears twice in the stream ends
		/// with its last value, while repeated fields accumulate every occurrence.
		/// </summary>
		private static global::calvetra.cascade.proto.PickerConfig Read(global::calvetra.cascade.proto.PickerConfig instance, global::ProtoBuf.ProtoReader reader)
		{
			int num;
			// ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item,
			// which ends the loop. A positive value is the field number of the next entry.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				global::System.Collections.Generic.List<string> list;
				switch (num)
				{
				case 1:
					// The instance is only created once a field actually arrives, so a caller that
					// passes an existing object gets it merged rather than replaced. NoteObject
					// registers the new object with the reader so protobuf-net's reference
					// tracking can resolve it.
					if (instance == null)
					{
						global::calvetra.cascade.proto.PickerConfig pickerConfig = new global::calvetra.cascade.proto.PickerConfig();
						global::ProtoBuf.ProtoReader.NoteObject(pickerConfig, reader);
						instance = pickerConfig;
					}
					// A null result leaves whatever id the instance already held, instead of
					// overwriting it with null. Unlike fields 8 to 12, no Specified flag is kept
					// for this field.
					string id = reader.ReadString();
					if (id != null)
					{
						instance.id = id;
					}
					continue;
				case 2:
					if (instance == null)
					{
						global::calvetra.cascade.proto.PickerConfig pickerConfig2 = new global::calvetra.cascade.proto.PickerConfig();
						global::ProtoBuf.ProtoReader.NoteObject(pickerConfig2, reader);
						instance = pickerConfig2;
					}
					// Field 2 is a varint decoded as a boolean. A later duplicate of the field
					// replaces the earlier value.
					instance.autoAdvance = reader.ReadBoolean();
					continue;
				case 3:
					if (instance == null)
					{
						global::calvetra.cascade.proto.PickerConfig pickerConfig3 = new global::calvetra.cascade.proto.PickerConfig();
						global::ProtoBuf.ProtoReader.NoteObject(pickerConfig3, reader);
						instance = pickerConfig3;
					}
					// Field 3 is a repeated string, and each string on the wire carries its own
					// header. The do/while reads the current entry and then keeps consuming
					// entries while the very next header has the same field number.
					list = instance.whammyIds;
					if (list == null)
					{
						list = new global::System.Collections.Generic.List<string>();
					}
					do
					{
						list.Add(reader.ReadString());
					}
					while (reader.TryReadFieldHeader(reader.FieldNumber));
					continue;
				case 4:
					if (instance == null)
					{
						global::calvetra.cascade.proto.PickerConfig pickerConfig4 = new global::calvetra.cascade.proto.PickerConfig();
						global::ProtoBuf.ProtoReader.NoteObject(pickerConfig4, reader);
						instance = pickerConfig4;
					}
					list = instance.advanceIds;
					if (list == null)
					{
						list = new global::System.Collections.Generic.List<string>();
					}
					do
					{
						list.Add(reader.ReadString());
					}
					while (reader.TryReadFieldHeader(reader.FieldNumber));
					continue;
				case 5:
				{
					if (instance == null)
					{
						global::calvetra.cascade.proto.PickerConfig pickerConfig5 = new global::calvetra.cascade.proto.PickerConfig();
						global::ProtoBuf.ProtoReader.NoteObject(pickerConfig5, reader);
						instance = pickerConfig5;
					}
					// Field 5 accepts both encodings of a repeated float: packed, as one
					// length-delimited block, or unpacked, with one header per value.
					global::System.Collections.Generic.List<float> list2 = instance.betMultipliers;
					if (list2 == null)
					{
						list2 = new global::System.Collections.Generic.List<float>();
					}
					// WireType.String here means the packed form. For example, tag byte 42 ((5 <<
					// 3) | 2), then length 8, then two 4-byte floats yields two values appended in
					// order.
					if (reader.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// HasSubValue keeps returning true while bytes remain inside the packed
						// block opened by StartSubItem. EndSubItem then checks that the block was
						// consumed exactly and restores the outer limit.
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, reader))
						{
							list2.Add(reader.ReadSingle());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						continue;
					}
					// In the unpacked form, each value has wire type Fixed32 and its own header,
					// so the same same-field do/while used for strings applies.
					do
					{
						list2.Add(reader.ReadSingle());
					}
					while (reader.TryReadFieldHeader(reader.FieldNumber));
					continue;
				}
				case 6:
					if (instance == null)
					{
						global::calvetra.cascade.proto.PickerConfig pickerConfig6 = new global::calvetra.cascade.proto.PickerConfig();
						global::ProtoBuf.ProtoReader.NoteObject(pickerConfig6, reader);
						instance = pickerConfig6;
					}
					list = instance.betMultiplierAwards;
					if (list == null)
					{
						list = new global::System.Collections.Generic.List<string>();
					}
					do
					{
						list.Add(reader.ReadString());
					}
					while (reader.TryReadFieldHeader(reader.FieldNumber));
					continue;
				case 7:
				{
					if (instance == null)
					{
						global::calvetra.cascade.proto.PickerConfig pickerConfig7 = new global::calvetra.cascade.proto.PickerConfig();
						global::ProtoBuf.ProtoReader.NoteObject(pickerConfig7, reader);
						instance = pickerConfig7;
					}
					// Passing the existing retryCost into Read(Cost, …) merges the nested
					// message's fields into it rather than discarding it. Only a non-null result
					// is stored back.
					global::calvetra.cascade.proto.Cost cost = instance.retryCost;
					// StartSubItem reads the length prefix and limits the reader to that many
					// bytes. This is why the nested Read's loop stops at the end of the Cost
					// message and not at the end of the whole stream.
					global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::calvetra.cascade.proto.Cost cost2 = Read(cost, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
					global::calvetra.cascade.proto.Cost cost3 = cost2;
					if (cost3 != null)
					{
						instance.retryCost = cost3;
					}
					continue;
				}
				case 8:
					if (instance == null)
					{
						global::calvetra.cascade.proto.PickerConfig pickerConfig8 = new global::calvetra.cascade.proto.PickerConfig();
						global::ProtoBuf.ProtoReader.NoteObject(pickerConfig8, reader);
						instance = pickerConfig8;
					}
					// Setting matchesRequiredSpecified records that the field was present on the
					// wire. A default 0 and an explicit 0 can then be told apart, and a writer
					// that honours the flag can round-trip presence.
					instance.matchesRequired = reader.ReadUInt32();
					instance.matchesRequiredSpecified = true;
					continue;
				case 9:
					if (instance == null)
					{
						global::calvetra.cascade.proto.PickerConfig pickerConfig9 = new global::calvetra.cascade.proto.PickerConfig();
						global::ProtoBuf.ProtoReader.NoteObject(pickerConfig9, reader);
						instance = pickerConfig9;
					}
					// matchesAllowed and picksAvailable are read as signed Int32, unlike the
					// UInt32 fields around them, so negative varints decode to negative counts
					// here.
					instance.matchesAllowed = reader.ReadInt32();
					instance.matchesAllowedSpecified = true;
					continue;
				case 10:
					if (instance == null)
					{
						global::calvetra.cascade.proto.PickerConfig pickerConfig10 = new global::calvetra.cascade.proto.PickerConfig();
						global::ProtoBuf.ProtoReader.NoteObject(pickerConfig10, reader);
						instance = pickerConfig10;
					}
					instance.whammysAllowed = reader.ReadUInt32();
					instance.whammysAllowedSpecified = true;
					continue;
				case 11:
					if (instance == null)
					{
						global::calvetra.cascade.proto.PickerConfig pickerConfig11 = new global::calvetra.cascade.proto.PickerConfig();
						global::ProtoBuf.ProtoReader.NoteObject(pickerConfig11, reader);
						instance = pickerConfig11;
					}
					instance.picksAvailable = reader.ReadInt32();
					instance.picksAvailableSpecified = true;
					continue;
				case 12:
					if (instance == null)
					{
						global::calvetra.cascade.proto.PickerConfig pickerConfig12 = new global::calvetra.cascade.proto.PickerConfig();
						global::ProtoBuf.ProtoReader.NoteObject(pickerConfig12, reader);
						instance = pickerConfig12;
					}
					instance.retriesAllowed = reader.ReadInt32();
					instance.retriesAllowedSpecified = true;
					continue;
				}
				// Fields not handled by the switch fall through to this test. Field 20 holds the
				// level descriptions, and every other number is preserved as extension data.
				if (num != 20)
				{
					if (instance == null)
					{
						global::calvetra.cascade.proto.PickerConfig pickerConfig13 = new global::calvetra.cascade.proto.PickerConfig();
						global::ProtoBuf.ProtoReader.NoteObject(pickerConfig13, reader);
						instance = pickerConfig13;
					}
					// AppendExtensionData copies the raw bytes of the unknown field onto the
					// instance. A later write can then emit them again, and newer fields survive a
					// read-then-write round trip.
					reader.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						global::calvetra.cascade.proto.PickerConfig pickerConfig14 = new global::calvetra.cascade.proto.PickerConfig();
						global::ProtoBuf.ProtoReader.NoteObject(pickerConfig14, reader);
						instance = pickerConfig14;
					}
					global::System.Collections.Generic.List<global::calvetra.cascade.proto.PickerLevelDescription> list3 = instance.pickerLevels;
					if (list3 == null)
					{
						list3 = new global::System.Collections.Generic.List<global::calvetra.cascade.proto.PickerLevelDescription>();
					}
					// The field number is captured before the loop because the nested Read calls
					// ReadFieldHeader on the same reader, moving FieldNumber to the inner
					// message's fields. Comparing against the live value afterwards would test the
					// wrong number.
					int repeatedField = reader.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// Each level starts from null, so every wire entry becomes a new
						// PickerLevelDescription appended in stream order.
						list3.Add(Read((global::calvetra.cascade.proto.PickerLevelDescription)null, reader));
						global::ProtoBuf.ProtoReader.EndSubItem(token3, reader);
					}
					while (reader.TryReadFieldHeader(repeatedField));
				}
			}
			// When the message is empty and no instance was passed in, this still produces a fresh
			// object, so the method never returns null.
			if (instance == null)
			{
				global::calvetra.cascade.proto.PickerConfig pickerConfig15 = new global::calvetra.cascade.proto.PickerConfig();
				global::ProtoBuf.ProtoReader.NoteObject(pickerConfig15, reader);
				instance = pickerConfig15;
			}
			return instance;
		}
		/// <summary>
		/// Writes a Cost as field 1 (costType string) and field 2 (delta varint), followed by any
		/// preserved unknown fields. The instance must be non-null, because GetType is called on it
		/// first.
		/// </summary>
		private static void Write(global::calvetra.cascade.proto.Cost instance, ProtoWriter writer)
		{
			object obj = instance;
			// Only the exact Cost type is accepted. A subclass would carry members this method
			// does not write, so ThrowUnexpectedSubtype throws instead of silently dropping them.
			if (obj.GetType() != typeof(global::calvetra.cascade.proto.Cost))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.Cost), obj.GetType());
			}

			string costType = instance.costType;
			// A null costType is left out of the output entirely, and a reader then keeps whatever
			// costType its target already had.
			if (costType != null)
			{
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				ProtoWriter.WriteString(costType, writer);
			}
			uint delta = instance.delta;
			// delta is written unconditionally, even when it is 0. For example, delta 300 becomes
			// the header byte 16 followed by the two varint bytes 0xAC 0x02.
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteUInt32(delta, writer);
			// Extension data is appended last, after all known fields, re-emitting whatever an
			// earlier Read stored on this instance.
			ProtoWriter.AppendExtensionData(instance, writer);
		}

		/// <summary>
		/// Merges Cost fields into the given instance, or a new one: field 1 to costType, field 2
		/// to delta, and everything else to extension data. The loop ends at the limit set by the
		/// caller's StartSubItem.
		/// </summary>
		private static global::calvetra.cascade.proto.Cost Read(global::calvetra.cascade.proto.Cost instance, global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (instance == null)
					{
						global::calvetra.cascade.proto.Cost cost = new global::calvetra.cascade.proto.Cost();
						global::ProtoBuf.ProtoReader.NoteObject(cost, reader);
						instance = cost;
					}
					string costType = reader.ReadString();
					if (costType != null)
					{
						instance.costType = costType;
					}
				}
				else if (num != 2)
				{
					if (instance == null)
					{
						global::calvetra.cascade.proto.Cost cost3 = new global::calvetra.cascade.proto.Cost();
						global::ProtoBuf.ProtoReader.NoteObject(cost3, reader);
						instance = cost3;
					}
					reader.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						global::calvetra.cascade.proto.Cost cost2 = new global::calvetra.cascade.proto.Cost();
						global::ProtoBuf.ProtoReader.NoteObject(cost2, reader);
						instance = cost2;
					}
					// delta has no Specified flag, so an absent field leaves the existing value
					// untouched, while a present 0 overwrites it.
					instance.delta = reader.ReadUInt32();
				}
			}
			if (instance == null)
			{
				global::calvetra.cascade.proto.Cost cost4 = new global::calvetra.cascade.proto.Cost();
				global::ProtoBuf.ProtoReader.NoteObject(cost4, reader);
				instance = cost4;
			}
			return instance;
		}
		/// <summary>
		/// Writes numChoices as field 1 and then every selection in pickers as a separate field-2
		/// sub-message. A null or empty list emits nothing for field 2.
		/// </summary>
		private static void Write(global::calvetra.cascade.proto.PickerLevelDescription instance, ProtoWriter writer)
		{
			object obj = instance;
			if (obj.GetType() != typeof(global::calvetra.cascade.proto.PickerLevelDescription))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.PickerLevelDescription), obj.GetType());
			}

			uint numChoices = instance.numChoices;
			// numChoices is always written, including 0, since the type has no presence flag for
			// it.
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteUInt32(numChoices, writer);
			List<global::calvetra.cascade.proto.PickerSelectionDescription> pickers = instance.pickers;
			if (pickers != null)
			{
				List<global::calvetra.cascade.proto.PickerSelectionDescription>.Enumerator enumerator = pickers.GetEnumerator();
				while (enumerator.MoveNext())
				{
					global::calvetra.cascade.proto.PickerSelectionDescription current = enumerator.Current;
					// Each selection gets its own header with wire type String, because nested
					// messages are length-delimited. StartSubItem reserves the length prefix and
					// EndSubItem fills it in once the recursive Write has finished.
					ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					global::MSlotsProtoSerializer.Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			ProtoWriter.AppendExtensionData(instance, writer);
		}

		/// <summary>
		/// Merges a PickerLevelDescription: field 1 to numChoices, consecutive field-2 entries to
		/// pickers, and any other field to extension data.
		/// </summary>
		private static global::calvetra.cascade.proto.PickerLevelDescription Read(global::calvetra.cascade.proto.PickerLevelDescription instance, global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (instance == null)
					{
						global::calvetra.cascade.proto.PickerLevelDescription pickerLevelDescription = new global::calvetra.cascade.proto.PickerLevelDescription();
						global::ProtoBuf.ProtoReader.NoteObject(pickerLevelDescription, reader);
						instance = pickerLevelDescription;
					}
					instance.numChoices = reader.ReadUInt32();
				}
				else if (num != 2)
				{
					if (instance == null)
					{
						global::calvetra.cascade.proto.PickerLevelDescription pickerLevelDescription3 = new global::calvetra.cascade.proto.PickerLevelDescription();
						global::ProtoBuf.ProtoReader.NoteObject(pickerLevelDescription3, reader);
						instance = pickerLevelDescription3;
					}
					reader.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						global::calvetra.cascade.proto.PickerLevelDescription pickerLevelDescription2 = new global::calvetra.cascade.proto.PickerLevelDescription();
						global::ProtoBuf.ProtoReader.NoteObject(pickerLevelDescription2, reader);
						instance = pickerLevelDescription2;
					}
					List<global::calvetra.cascade.proto.PickerSelectionDescription> list = instance.pickers;
					if (list == null)
					{
						list = new List<global::calvetra.cascade.proto.PickerSelectionDescription>();
					}
					// Captured before the loop because the nested Read(PickerSelectionDescription,
					// …) moves reader.FieldNumber to its own inner fields.
					int repeatedField = reader.FieldNumber;
					do
					{
						List<global::calvetra.cascade.proto.PickerSelectionDescription> items = list;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						items.Add(Read((global::calvetra.cascade.proto.PickerSelectionDescription)null, reader));
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}
					while (reader.TryReadFieldHeader(repeatedField));
				}
			}
			if (instance == null)
			{
				global::calvetra.cascade.proto.PickerLevelDescription pickerLevelDescription4 = new global::calvetra.cascade.proto.PickerLevelDescription();
				global::ProtoBuf.ProtoReader.NoteObject(pickerLevelDescription4, reader);
				instance = pickerLevelDescription4;
			}
			return instance;
		}
		/// <summary>
		/// Writes weight as field 1, every award as a repeated field-2 sub-message, and
		/// fallbackAward as an optional field-3 sub-message. The awards and fallbackAward are
		/// serialised by the AwardDescription overload of Write.
		/// </summary>
		private static void Write(global::calvetra.cascade.proto.PickerSelectionDescription instance, ProtoWriter writer)
		{
			object obj = instance;
			if (obj.GetType() != typeof(global::calvetra.cascade.proto.PickerSelectionDescription))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.PickerSelectionDescription), obj.GetType());
			}

			uint weight = instance.weight;
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			// weight is always written, so a selection with weight 0 still produces a field-1
			// entry.
			ProtoWriter.WriteUInt32(weight, writer);
			List<global::calvetra.cascade.config.award.AwardDescription> awards = instance.awards;
			if (awards != null)
			{
				List<global::calvetra.cascade.config.award.AwardDescription>.Enumerator enumerator = awards.GetEnumerator();
				while (enumerator.MoveNext())
				{
					global::calvetra.cascade.config.award.AwardDescription current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					global::MSlotsProtoSerializer.Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			global::calvetra.cascade.config.award.AwardDescription fallbackAward = instance.fallbackAward;
			// A null fallbackAward writes no field 3 at all, which differs from an empty award. An
			// empty award would still write a header with length 0.
			if (fallbackAward != null)
			{
				ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token2 = ProtoWriter.StartSubItem(fallbackAward, writer);
				global::MSlotsProtoSerializer.Write(fallbackAward, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
			ProtoWriter.AppendExtensionData(instance, writer);
		}

		/// <summary>
		/// Merges a PickerSelectionDescription. The nested ifs route field 1 to weight, field 2 to
		/// appending awards, field 3 to merging fallbackAward, and anything else to extension data.
		/// </summary>
		private static global::calvetra.cascade.proto.PickerSelectionDescription Read(global::calvetra.cascade.proto.PickerSelectionDescription instance, global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (instance == null)
							{
								global::calvetra.cascade.proto.PickerSelectionDescription pickerSelectionDescription2 = new global::calvetra.cascade.proto.PickerSelectionDescription();
								global::ProtoBuf.ProtoReader.NoteObject(pickerSelectionDescription2, reader);
								instance = pickerSelectionDescription2;
							}
							reader.AppendExtensionData(instance);
						}
						else
						{
							if (instance == null)
							{
								global::calvetra.cascade.proto.PickerSelectionDescription pickerSelectionDescription4 = new global::calvetra.cascade.proto.PickerSelectionDescription();
								global::ProtoBuf.ProtoReader.NoteObject(pickerSelectionDescription4, reader);
								instance = pickerSelectionDescription4;
							}
							// The existing fallbackAward is handed to the nested Read so that
							// repeated field-3 entries merge into one award rather than replacing
							// it.
							global::calvetra.cascade.config.award.AwardDescription awardDescription = instance.fallbackAward;
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							global::calvetra.cascade.config.award.AwardDescription awardDescription2 = Read(awardDescription, reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
							global::calvetra.cascade.config.award.AwardDescription awardDescription3 = awardDescription2;
							if (awardDescription3 != null)
							{
								instance.fallbackAward = awardDescription3;
							}
						}
					}
					else
					{
						if (instance == null)
						{
							global::calvetra.cascade.proto.PickerSelectionDescription pickerSelectionDescription3 = new global::calvetra.cascade.proto.PickerSelectionDescription();
							global::ProtoBuf.ProtoReader.NoteObject(pickerSelectionDescription3, reader);
							instance = pickerSelectionDescription3;
						}
						List<global::calvetra.cascade.config.award.AwardDescription> list = instance.awards;
						if (list == null)
						{
							list = new List<global::calvetra.cascade.config.award.AwardDescription>();
						}
						// Captured before the loop because each nested AwardDescription read
						// advances reader.FieldNumber to its own fields.
						int repeatedField = reader.FieldNumber;
						do
						{
							List<global::calvetra.cascade.config.award.AwardDescription> items = list;
							global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// Awards are read from null, so each wire entry appends a distinct
							// AwardDescription.
							items.Add(Read((global::calvetra.cascade.config.award.AwardDescription)null, reader));
							global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
						}
						while (reader.TryReadFieldHeader(repeatedField));
					}
				}
				else
				{
					if (instance == null)
					{
						global::calvetra.cascade.proto.PickerSelectionDescription pickerSelectionDescription = new global::calvetra.cascade.proto.PickerSelectionDescription();
						global::ProtoBuf.ProtoReader.NoteObject(pickerSelectionDescription, reader);
						instance = pickerSelectionDescription;
					}
					instance.weight = reader.ReadUInt32();
				}
			}
			if (instance == null)
			{
				global::calvetra.cascade.proto.PickerSelectionDescription pickerSelectionDescription5 = new global::calvetra.cascade.proto.PickerSelectionDescription();
				global::ProtoBuf.ProtoReader.NoteObject(pickerSelectionDescription5, reader);
				instance = pickerSelectionDescription5;
			}
			return instance;
		}
		/// <summary>
		/// Writes each element of mode as a repeated field-1 sub-message, then the extension data.
		/// This is the only field the type writes.
		/// </summary>
		private static void Write(global::calvetra.cascade.proto.PickerUIConfig instance, ProtoWriter writer)
		{
			object obj = instance;
			if (obj.GetType() != typeof(global::calvetra.cascade.proto.PickerUIConfig))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.PickerUIConfig), obj.GetType());
			}

			List<global::calvetra.cascade.proto.PickerModeUIConfig> modes = instance.mode;
			if (modes != null)
			{
				List<global::calvetra.cascade.proto.PickerModeUIConfig>.Enumerator enumerator = modes.GetEnumerator();
				while (enumerator.MoveNext())
				{
					global::calvetra.cascade.proto.PickerModeUIConfig current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					global::MSlotsProtoSerializer.Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			ProtoWriter.AppendExtensionData(instance, writer);
		}

		/// <summary>
		/// Merges a PickerUIConfig. Field 1 appends PickerModeUIConfig entries, and any other
		/// number is kept as extension data.
		/// </summary>
		private static global::calvetra.cascade.proto.PickerUIConfig Read(global::calvetra.cascade.proto.PickerUIConfig instance, global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (instance == null)
					{
						global::calvetra.cascade.proto.PickerUIConfig pickerUIConfig = new global::calvetra.cascade.proto.PickerUIConfig();
						global::ProtoBuf.ProtoReader.NoteObject(pickerUIConfig, reader);
						instance = pickerUIConfig;
					}
					List<global::calvetra.cascade.proto.PickerModeUIConfig> list = instance.mode;
					if (list == null)
					{
						list = new List<global::calvetra.cascade.proto.PickerModeUIConfig>();
					}
					int repeatedField = reader.FieldNumber;
					do
					{
						List<global::calvetra.cascade.proto.PickerModeUIConfig> items = list;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						items.Add(Read((global::calvetra.cascade.proto.PickerModeUIConfig)null, reader));
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}
					while (reader.TryReadFieldHeader(repeatedField));
				}
				else
				{
					if (instance == null)
					{
						global::calvetra.cascade.proto.PickerUIConfig pickerUIConfig2 = new global::calvetra.cascade.proto.PickerUIConfig();
						global::ProtoBuf.ProtoReader.NoteObject(pickerUIConfig2, reader);
						instance = pickerUIConfig2;
					}
					// Every field other than 1 lands here, so the only data kept from them is
					// their raw bytes.
					reader.AppendExtensionData(instance);
				}
			}
			if (instance == null)
			{
				global::calvetra.cascade.proto.PickerUIConfig pickerUIConfig3 = new global::calvetra.cascade.proto.PickerUIConfig();
				global::ProtoBuf.ProtoReader.NoteObject(pickerUIConfig3, reader);
				instance = pickerUIConfig3;
			}
			return instance;
		}
		/// <summary>
		/// Writes modeName as field 1 and each awardThreshold entry as a repeated field-2 Threshold
		/// sub-message.
		/// </summary>
		private static void Write(global::calvetra.cascade.proto.PickerModeUIConfig instance, ProtoWriter writer)
		{
			object obj = instance;
			if (obj.GetType() != typeof(global::calvetra.cascade.proto.PickerModeUIConfig))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.PickerModeUIConfig), obj.GetType());
			}

			// modeName is emitted only when modeNameSpecified is set and the string is non-null. A
			// value assigned without setting the flag is not written.
			if (instance.modeNameSpecified)
			{
				string modeName = instance.modeName;
				if (modeName != null)
				{
					ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					ProtoWriter.WriteString(modeName, writer);
				}
			}
			List<global::calvetra.cascade.proto.Threshold> thresholds = instance.awardThreshold;
			if (thresholds != null)
			{
				List<global::calvetra.cascade.proto.Threshold>.Enumerator enumerator = thresholds.GetEnumerator();
				while (enumerator.MoveNext())
				{
					global::calvetra.cascade.proto.Threshold current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					global::MSlotsProtoSerializer.Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			ProtoWriter.AppendExtensionData(instance, writer);
		}

		/// <summary>
		/// Merges a PickerModeUIConfig: field 1 to modeName, field 2 to appended Threshold entries,
		/// and any other field to extension data.
		/// </summary>
		private static global::calvetra.cascade.proto.PickerModeUIConfig Read(global::calvetra.cascade.proto.PickerModeUIConfig instance, global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (instance == null)
					{
						global::calvetra.cascade.proto.PickerModeUIConfig pickerModeUIConfig = new global::calvetra.cascade.proto.PickerModeUIConfig();
						global::ProtoBuf.ProtoReader.NoteObject(pickerModeUIConfig, reader);
						instance = pickerModeUIConfig;
					}
					string modeName = reader.ReadString();
					if (modeName != null)
					{
						instance.modeName = modeName;
					}
					// The flag is set even if ReadString yields null and the name is left
					// unchanged, because the field was present on the wire.
					instance.modeNameSpecified = true;
				}
				else if (num != 2)
				{
					if (instance == null)
					{
						global::calvetra.cascade.proto.PickerModeUIConfig pickerModeUIConfig3 = new global::calvetra.cascade.proto.PickerModeUIConfig();
						global::ProtoBuf.ProtoReader.NoteObject(pickerModeUIConfig3, reader);
						instance = pickerModeUIConfig3;
					}
					reader.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						global::calvetra.cascade.proto.PickerModeUIConfig pickerModeUIConfig2 = new global::calvetra.cascade.proto.PickerModeUIConfig();
						global::ProtoBuf.ProtoReader.NoteObject(pickerModeUIConfig2, reader);
						instance = pickerModeUIConfig2;
					}
					List<global::calvetra.cascade.proto.Threshold> list = instance.awardThreshold;
					if (list == null)
					{
						list = new List<global::calvetra.cascade.proto.Threshold>();
					}
					int repeatedField = reader.FieldNumber;
					do
					{
						List<global::calvetra.cascade.proto.Threshold> items = list;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						items.Add(Read((global::calvetra.cascade.proto.Threshold)null, reader));
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}
					while (reader.TryReadFieldHeader(repeatedField));
				}
			}
			if (instance == null)
			{
				global::calvetra.cascade.proto.PickerModeUIConfig pickerModeUIConfig4 = new global::calvetra.cascade.proto.PickerModeUIConfig();
				global::ProtoBuf.ProtoReader.NoteObject(pickerModeUIConfig4, reader);
				instance = pickerModeUIConfig4;
			}
			return instance;
		}
		/// <summary>
		/// Writes a Threshold. id is field 1 and delta is field 2, each only when its Specified
		/// flag is set, and awardAction entries are a repeated field-3 sub-message.
		/// </summary>
		private static void Write(global::calvetra.cascade.proto.Threshold instance, ProtoWriter writer)
		{
			object obj = instance;
			if (obj.GetType() != typeof(global::calvetra.cascade.proto.Threshold))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.Threshold), obj.GetType());
			}

			if (instance.idSpecified)
			{
				string id = instance.id;
				if (id != null)
				{
					ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					ProtoWriter.WriteString(id, writer);
				}
			}
			// Presence is driven by deltaSpecified, not by the value. A specified delta of 0 is
			// written, and an unspecified delta of any value is omitted.
			if (instance.deltaSpecified)
			{
				uint delta = instance.delta;
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteUInt32(delta, writer);
			}
			List<global::calvetra.cascade.proto.ThresholdAwardAction> awardActions = instance.awardAction;
			if (awardActions != null)
			{
				List<global::calvetra.cascade.proto.ThresholdAwardAction>.Enumerator enumerator = awardActions.GetEnumerator();
				while (enumerator.MoveNext())
				{
					global::calvetra.cascade.proto.ThresholdAwardAction current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					global::MSlotsProtoSerializer.Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			ProtoWriter.AppendExtensionData(instance, writer);
		}

		/// <summary>
		/// Merges a Threshold: field 1 to id, field 2 to delta, field 3 to appended
		/// ThresholdAwardAction entries, and any other field to extension data.
		/// </summary>
		private static global::calvetra.cascade.proto.Threshold Read(global::calvetra.cascade.proto.Threshold instance, global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (instance == null)
							{
								global::calvetra.cascade.proto.Threshold threshold3 = new global::calvetra.cascade.proto.Threshold();
								global::ProtoBuf.ProtoReader.NoteObject(threshold3, reader);
								instance = threshold3;
							}
							reader.AppendExtensionData(instance);
						}
						else
						{
							if (instance == null)
							{
								global::calvetra.cascade.proto.Threshold threshold4 = new global::calvetra.cascade.proto.Threshold();
								global::ProtoBuf.ProtoReader.NoteObject(threshold4, reader);
								instance = threshold4;
							}
							List<global::calvetra.cascade.proto.ThresholdAwardAction> list = instance.awardAction;
							if (list == null)
							{
								list = new List<global::calvetra.cascade.proto.ThresholdAwardAction>();
							}
							// Captured before the loop because the nested award-action read moves
							// reader.FieldNumber to its own fields.
							int repeatedField = reader.FieldNumber;
							do
							{
								List<global::calvetra.cascade.proto.ThresholdAwardAction> items = list;
								global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
								items.Add(Read((global::calvetra.cascade.proto.ThresholdAwardAction)null, reader));
								global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
							}
							while (reader.TryReadFieldHeader(repeatedField));
						}
					}
					else
					{
						if (instance == null)
						{
							global::calvetra.cascade.proto.Threshold threshold2 = new global::calvetra.cascade.proto.Threshold();
							global::ProtoBuf.ProtoReader.NoteObject(threshold2, reader);
							instance = threshold2;
						}
						instance.delta = reader.ReadUInt32();
						// Marking delta as specified lets the Threshold writer emit it again on
						// output, keeping the field present after a round trip.
						instance.deltaSpecified = true;
					}
				}
				else
				{
					if (instance == null)
					{
						global::calvetra.cascade.proto.Threshold threshold = new global::calvetra.cascade.proto.Threshold();
						global::ProtoBuf.ProtoReader.NoteObject(threshold, reader);
						instance = threshold;
					}
					string id = reader.ReadString();
					if (id != null)
					{
						instance.id = id;
					}
					// idSpecified is set whenever field 1 appears, matching the writer, which
					// emits id only when this flag is true and the string is non-null.
					instance.idSpecified = true;
				}
			}
			if (instance == null)
			{
				global::calvetra.cascade.proto.Threshold threshold5 = new global::calvetra.cascade.proto.Threshold();
				global::ProtoBuf.ProtoReader.NoteObject(threshold5, reader);
				instance = threshold5;
			}
			return instance;
		}
		/// <summary>
		/// Writes actionType as field 1 and assetName as field 2, each only when its Specified flag
		/// is set and the string is non-null, then appends the extension data.
		/// </summary>
		private static void Write(global::calvetra.cascade.proto.ThresholdAwardAction instance, ProtoWriter writer)
		{
			object obj = instance;
			if (obj.GetType() != typeof(global::calvetra.cascade.proto.ThresholdAwardAction))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.ThresholdAwardAction), obj.GetType());
			}

			if (instance.actionTypeSpecified)
			{
				string actionType = instance.actionType;
				if (actionType != null)
				{
					ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					ProtoWriter.WriteString(actionType, writer);
				}
			}
			// assetName uses the same presence rule as actionType. Both its flag and a non-null
			// value are required before field 2 is written.
			if (instance.assetNameSpecified)
			{
				string assetName = instance.assetName;
				if (assetName != null)
				{
					ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					ProtoWriter.WriteString(assetName, writer);
				}
			}
			ProtoWriter.AppendExtensionData(instance, writer);
		}

		#pragma warning restore 168
	}
