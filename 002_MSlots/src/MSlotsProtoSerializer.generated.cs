/*
 * Encodes and decodes game configuration messages and enums in the protocol buffer wire format
 * through protobuf-net's ProtoWriter and ProtoReader, as static Write and Read overloads on a
 * TypeModel subclass. Each message Write emits its present fields in ascending field-number order.
 * It nests child messages as length-delimited entries by calling the matching child overload
 * between StartSubItem and EndSubItem, and it ends by re-emitting unknown fields kept as extension
 * data. Each message Read loops over field headers, creates its object when first needed, and
 * registers that object with the reader. It decodes nested messages through the child Read inside
 * a sub-item token and stores unrecognised fields as extension data. The enum overloads map
 * members to fixed wire numbers and throw on anything outside that mapping, so the write and read
 * tables must stay in step.
 */
using System;
using ProtoBuf.Meta;
using proto = calvetra.cascade.proto;
using award = calvetra.cascade.award;

public sealed partial class MSlotsProtoSerializer : ProtoBuf.Meta.TypeModel {
	
	/// <summary>
	/// Reads the raw varint of a field whose header the caller has already consumed and maps 0 to 4
	/// onto the five modes. For example, 3 gives SURVIVAL, while 5 or a negative number falls
	/// through to ThrowEnumException.
	/// </summary>
	private static global::calvetra.cascade.proto.ATWPickerModes Read(global::calvetra.cascade.proto.ATWPickerModes value, ProtoBuf.ProtoReader source) {
		int num = source.ReadInt32();
		switch (num) {
			case 0:
				return proto::ATWPickerModes.STANDARD;
			case 1:
				return proto::ATWPickerModes.MATCH;
			case 2:
				return proto::ATWPickerModes.MULTIPLIER;
			case 3:
				return proto::ATWPickerModes.SURVIVAL;
			case 4:
				return proto::ATWPickerModes.REJECT;
		}
		// The enum type and the raw number are passed on for the error. The default return after
		// the call only gives the method a value on every code path.
		source.ThrowEnumException(typeof(global::calvetra.cascade.proto.ATWPickerModes), num);
		return default(global::calvetra.cascade.proto.ATWPickerModes);
	}
	
	/// <summary>
	/// Unlike the enum Read overloads, which begin at the value, this overload writes its own
	/// field-1 varint header first. For GO the bytes are 0x08 (field 1 shifted left three, wire
	/// type 0) and then 0x0A. For MISC they are 0x08 and 0x64, a single byte because 100 is below
	/// 128.
	/// </summary>
	private static void Write(global::calvetra.cascade.proto.DeedColor value, ProtoBuf.ProtoWriter dest) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		// The comparison chain is the inverse of the switch in the DeedColor Read overload. A new
		// member needs a branch here and a case there with the same number.
		if (value == proto::DeedColor.BROWN) {
			ProtoBuf.ProtoWriter.WriteInt32((int) 0, dest);
		} else {
			if (value == proto::DeedColor.LIGHT_BLUE) {
				ProtoBuf.ProtoWriter.WriteInt32((int) 1, dest);
			} else {
				if (value == proto::DeedColor.PURPLE) {
					ProtoBuf.ProtoWriter.WriteInt32((int) 2, dest);
				} else {
					if (value == proto::DeedColor.ORANGE) {
						ProtoBuf.ProtoWriter.WriteInt32((int) 3, dest);
					} else {
						if (value == proto::DeedColor.RED) {
							ProtoBuf.ProtoWriter.WriteInt32((int) 4, dest);
						} else {
							if (value == proto::DeedColor.YELLOW) {
								ProtoBuf.ProtoWriter.WriteInt32((int) 5, dest);
							} else {
								if (value == proto::DeedColor.GREEN) {
									ProtoBuf.ProtoWriter.WriteInt32((int) 6, dest);
								} else {
									if (value == proto::DeedColor.BLUE) {
										ProtoBuf.ProtoWriter.WriteInt32((int) 7, dest);
									} else {
										if (value == proto::DeedColor.UTILITY) {
											ProtoBuf.ProtoWriter.WriteInt32((int) 8, dest);
										} else {
											if (value == proto::DeedColor.RAILROAD) {
												ProtoBuf.ProtoWriter.WriteInt32((int) 9, dest);
											} else {
												if (value == proto::DeedColor.GO) {
													ProtoBuf.ProtoWriter.WriteInt32((int) 10, dest);
												} else {
													if (value == proto::DeedColor.SUMMARY) {
														ProtoBuf.ProtoWriter.WriteInt32((int) 11, dest);
													} else {
														if (value == proto::DeedColor.MISC) {
															ProtoBuf.ProtoWriter.WriteInt32((int) 100, dest);
														} else {
															// Reached for any value outside the thirteen named
															// members, such as an int cast to DeedColor. By then
															// the field-1 header has already been written.
															ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
																}}}}}}}}}}}}}

	}
	/// <summary>
	/// Reads the number as a signed 32-bit varint. The caller must already have consumed the
	/// header, because this overload reads no header of its own, while the matching Write writes
	/// one.
	/// </summary>
	private static global::calvetra.cascade.proto.DeedColor Read(global::calvetra.cascade.proto.DeedColor value, ProtoBuf.ProtoReader source) {
		int num = source.ReadInt32();
		switch (num) {
			case 0:
				return proto::DeedColor.BROWN;
			case 1:
				return proto::DeedColor.LIGHT_BLUE;
			case 2:
				return proto::DeedColor.PURPLE;
			case 3:
				return proto::DeedColor.ORANGE;
			case 4:
				return proto::DeedColor.RED;
			case 5:
				return proto::DeedColor.YELLOW;
			case 6:
				return proto::DeedColor.GREEN;
			case 7:
				return proto::DeedColor.BLUE;
			case 8:
				return proto::DeedColor.UTILITY;
			case 9:
				return proto::DeedColor.RAILROAD;
			case 10:
				return proto::DeedColor.GO;
			case 11:
				return proto::DeedColor.SUMMARY;
			// Value 100 is not contiguous with 0 to 11. The writer's MISC branch must keep
			// emitting 100, or values written before will no longer read back.
			case 100:
				return proto::DeedColor.MISC;
		}
		source.ThrowEnumException(typeof(global::calvetra.cascade.proto.DeedColor), num);
		return default(global::calvetra.cascade.proto.DeedColor);
	}
	
	/// <summary>
	/// Same layout as the DeedColor writer, with two members. BASIC goes out as 0x08 0x00 and
	/// WATERWORKS as 0x08 0x01, so the zero value is written explicitly rather than left out.
	/// </summary>
	private static void Write(global::calvetra.cascade.proto.SlotType value, ProtoBuf.ProtoWriter dest) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if (value == proto::SlotType.BASIC) {
			ProtoBuf.ProtoWriter.WriteInt32((int) 0, dest);
		} else {
			if (value == proto::SlotType.WATERWORKS) {
				ProtoBuf.ProtoWriter.WriteInt32((int) 1, dest);
			} else {
				// Any other value throws after the header has already been emitted.
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
					}}

	}
	/// <summary>
	/// Inverse of the writer above: only 0 and 1 are accepted, and any other number reaches
	/// ThrowEnumException.
	/// </summary>
	private static global::calvetra.cascade.proto.SlotType Read(global::calvetra.cascade.proto.SlotType value, ProtoBuf.ProtoReader source) {
		int num = source.ReadInt32();
		switch (num) {
			case 0:
				return proto::SlotType.BASIC;
			case 1:
				return proto::SlotType.WATERWORKS;
		}
		source.ThrowEnumException(typeof(global::calvetra.cascade.proto.SlotType), num);
		return default(global::calvetra.cascade.proto.SlotType);
	}
	
	/// <summary>
	/// Writes two repeated message fields: each slot config as field 1 and each card config as
	/// field 2. Every element is its own length-delimited entry, with header byte 0x0A or 0x12,
	/// rather than one combined block.
	/// </summary>
	private static void Write(global::calvetra.cascade.proto.CollectiblesConfig value, ProtoBuf.ProtoWriter writer) {
		// This overload has no layout for derived types, so an instance of a subclass is rejected
		// instead of being written as the base type.
		if (value.GetType() != typeof(global::calvetra.cascade.proto.CollectiblesConfig)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.CollectiblesConfig), value.GetType());
		}
		// A null list writes nothing, which gives the same bytes as an empty list, so a reader
		// cannot tell the two apart.
		if (value.slotConfigs != null)
		{
			global::System.Collections.Generic.List<calvetra.cascade.proto.CollectiblesSlotConfig> __slotConfigs = value.slotConfigs;
			for (int i = 0; i < __slotConfigs.Count; i++)
			{
				proto::CollectiblesSlotConfig __slotConfig = (proto::CollectiblesSlotConfig)__slotConfigs[i];
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					// The token from StartSubItem must be handed back to EndSubItem after the
					// nested Write. That way the length prefix of this entry covers exactly the
					// bytes the nested call produced.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(__slotConfig, writer);
					Write(__slotConfig, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		if (value.cardConfigs != null)
		{
			global::System.Collections.Generic.List<calvetra.cascade.proto.CollectiblesCardConfig> __cardConfigs = value.cardConfigs;
			for (int i = 0; i < __cardConfigs.Count; i++)
			{
				proto::CollectiblesCardConfig __cardConfig = (proto::CollectiblesCardConfig)__cardConfigs[i];
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(__cardConfig, writer);
					Write(__cardConfig, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		// Re-emits the raw fields that the Read overload's default branch captured for field
		// numbers it has no case for, so those fields survive a read-then-write round trip.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, writer);

	}
	/// <summary>
	/// Passing null as value yields a fresh instance, while a non-null value is filled in place.
	/// The loop ends when ReadFieldHeader returns 0, which happens at the end of the enclosing
	/// sub-item or of the stream.
	/// </summary>
	private static global::calvetra.cascade.proto.CollectiblesConfig Read(global::calvetra.cascade.proto.CollectiblesConfig value, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					// The instance is created lazily on the first field. NoteObject registers it
					// with the reader before any child entry is decoded.
					if (value == null)
					{
						proto::CollectiblesConfig value_ = new proto::CollectiblesConfig();
						ProtoBuf.ProtoReader.NoteObject(value_, source);
						value = value_;
					}
					global::System.Collections.Generic.List<calvetra.cascade.proto.CollectiblesSlotConfig> __slotConfigs = value.slotConfigs;
					if (__slotConfigs == null)
					{
						__slotConfigs = new System.Collections.Generic.List<proto::CollectiblesSlotConfig>();
					}
					// Captures the current field number so the do-while keeps consuming entries
					// while the next header repeats it. TryReadFieldHeader leaves any different
					// header unread for the outer loop. For example, headers 1, 1, 2 decode two
					// slot configs in this case and then one card config in case 2.
					int __fieldNumber = source.FieldNumber;
					do
					{
						ProtoBuf.SubItemToken __token_slotConfig = ProtoBuf.ProtoReader.StartSubItem(source);
						// Passing null makes the child Read create its own instance. The sub-item
						// token bounds the child's loop to this entry's length, so the child's
						// ReadFieldHeader reports 0 at the entry's end.
						proto::CollectiblesSlotConfig __value_slotConfig = Read((proto::CollectiblesSlotConfig)null, source);
						ProtoBuf.ProtoReader.EndSubItem(__token_slotConfig, source);
						__slotConfigs.Add(__value_slotConfig);
					} while (source.TryReadFieldHeader(__fieldNumber));
					break;
				}
				case 2:
				{
					if (value == null)
					{
						proto::CollectiblesConfig value_ = new proto::CollectiblesConfig();
						ProtoBuf.ProtoReader.NoteObject(value_, source);
						value = value_;
					}
					global::System.Collections.Generic.List<calvetra.cascade.proto.CollectiblesCardConfig> __cardConfigs = value.cardConfigs;
					if (__cardConfigs == null)
					{
						__cardConfigs = new System.Collections.Generic.List<proto::CollectiblesCardConfig>();
					}
					int __fieldNumber = source.FieldNumber;
					do
					{
						ProtoBuf.SubItemToken __token_cardConfig = ProtoBuf.ProtoReader.StartSubItem(source);
						proto::CollectiblesCardConfig __value_cardConfig = Read((proto::CollectiblesCardConfig)null, source);
						ProtoBuf.ProtoReader.EndSubItem(__token_cardConfig, source);
						__cardConfigs.Add(__value_cardConfig);
					} while (source.TryReadFieldHeader(__fieldNumber));
					break;
				}
				// Unknown field numbers are not dropped: AppendExtensionData keeps their raw bytes
				// on the object, and the Write overload later re-emits them.
				default:
				{
					if (value == null)
					{
						proto::CollectiblesConfig value_ = new proto::CollectiblesConfig();
						ProtoBuf.ProtoReader.NoteObject(value_, source);
						value = value_;
					}
					source.AppendExtensionData((ProtoBuf.IExtensible)value);
					break;
				}
			}
		}
		// A message with no fields at all still yields a non-null instance, so callers never
		// receive null from this method.
		if (value == null)
		{
			proto::CollectiblesConfig value_ = new proto::CollectiblesConfig();
			ProtoBuf.ProtoReader.NoteObject(value_, source);
			value = value_;
		}
		return value;
	}
	
	/// <summary>
	/// Writes the slot id string as field 1, then three repeated messages: pack configs as field 2,
	/// set configs as field 3 and card awards as field 4. Each element is nested through its
	/// matching Write overload.
	/// </summary>
	private static void Write(global::calvetra.cascade.proto.CollectiblesSlotConfig value, ProtoBuf.ProtoWriter writer) {
		if (value.GetType() != typeof(global::calvetra.cascade.proto.CollectiblesSlotConfig)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.CollectiblesSlotConfig), value.GetType());
		}
		// The id needs both slotIdSpecified and a non-null string. If the flag is set but the
		// string is null, nothing is written, so the id reads back with its flag clear.
		if (value.slotIdSpecified)
		{
			string __slotId = value.slotId;
			if (__slotId != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(__slotId, writer);
			}
		}
		if (value.packConfigs != null)
		{
			global::System.Collections.Generic.List<calvetra.cascade.proto.CollectiblesPackConfig> __packConfigs = value.packConfigs;
			for (int i = 0; i < __packConfigs.Count; i++)
			{
				proto::CollectiblesPackConfig __packConfig = __packConfigs[i];
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(__packConfig, writer);
					Write(__packConfig, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		// A set config's nested Write recurses into requirements and awards, so one entry here can
		// be long. Its length prefix still comes from the surrounding token.
		if (value.setConfig != null)
		{
			global::System.Collections.Generic.List<calvetra.cascade.proto.CollectiblesSetConfig> __setConfigs = value.setConfig;
			for (int i = 0; i < __setConfigs.Count; i++)
			{
				proto::CollectiblesSetConfig __setConfig = __setConfigs[i];
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(__setConfig, writer);
					Write(__setConfig, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		if (value.awards != null)
		{
			global::System.Collections.Generic.List<calvetra.cascade.proto.CollectiblesCardAwardConfig> __awards = value.awards;
			for (int i = 0; i < __awards.Count; i++)
			{
				proto::CollectiblesCardAwardConfig __award = __awards[i];
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(__award, writer);
					Write(__award, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, writer);

	}
	/// <summary>
	/// Uses the same loop shape as the CollectiblesConfig reader, with one scalar case and three
	/// repeated cases.
	/// </summary>
	private static global::calvetra.cascade.proto.CollectiblesSlotConfig Read(global::calvetra.cascade.proto.CollectiblesSlotConfig value, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if (value == null)
					{
						proto::CollectiblesSlotConfig value_ = new proto::CollectiblesSlotConfig();
						ProtoBuf.ProtoReader.NoteObject(value_, source);
						value = value_;
					}
					// The Specified flag is set whenever field 1 appears, whatever the string
					// holds. A later field 1 overwrites an earlier one, so the last occurrence
					// wins.
					string __slotId = source.ReadString();
					if (__slotId != null)
					{
						value.slotId = __slotId;
					}
					value.slotIdSpecified = true;
					break;
				}
				case 2:
				{
					if (value == null)
					{
						proto::CollectiblesSlotConfig value_ = new proto::CollectiblesSlotConfig();
						ProtoBuf.ProtoReader.NoteObject(value_, source);
						value = value_;
					}
					global::System.Collections.Generic.List<calvetra.cascade.proto.CollectiblesPackConfig> __packConfigs = value.packConfigs;
					if (__packConfigs == null)
					{
						__packConfigs = new System.Collections.Generic.List<proto::CollectiblesPackConfig>();
					}
					int __fieldNumber = source.FieldNumber;
					do
					{
						ProtoBuf.SubItemToken __token_packConfig = ProtoBuf.ProtoReader.StartSubItem(source);
						proto::CollectiblesPackConfig __value_packConfig = Read((proto::CollectiblesPackConfig)null, source);
						ProtoBuf.ProtoReader.EndSubItem(__token_packConfig, source);
						__packConfigs.Add(__value_packConfig);
					} while (source.TryReadFieldHeader(__fieldNumber));
					break;
				}
				case 3:
				{
					if (value == null)
					{
						proto::CollectiblesSlotConfig value_ = new proto::CollectiblesSlotConfig();
						ProtoBuf.ProtoReader.NoteObject(value_, source);
						value = value_;
					}
					global::System.Collections.Generic.List<calvetra.cascade.proto.CollectiblesSetConfig> __setConfigs = value.setConfig;
					if (__setConfigs == null)
					{
						__setConfigs = new System.Collections.Generic.List<proto::CollectiblesSetConfig>();
					}
					// Entries of field 3 that are split by other fields, such as 3, 4, 3, are read
					// in two passes through this case, one per consecutive run.
					int __fieldNumber = source.FieldNumber;
					do
					{
						ProtoBuf.SubItemToken __token_setConfig = ProtoBuf.ProtoReader.StartSubItem(source);
						proto::CollectiblesSetConfig __value_setConfig = Read((proto::CollectiblesSetConfig)null, source);
						ProtoBuf.ProtoReader.EndSubItem(__token_setConfig, source);
						__setConfigs.Add(__value_setConfig);
					} while (source.TryReadFieldHeader(__fieldNumber));
					break;
				}
				case 4:
				{
					if (value == null)
					{
						proto::CollectiblesSlotConfig value_ = new proto::CollectiblesSlotConfig();
						ProtoBuf.ProtoReader.NoteObject(value_, source);
						value = value_;
					}
					global::System.Collections.Generic.List<calvetra.cascade.proto.CollectiblesCardAwardConfig> __awards = value.awards;
					if (__awards == null)
					{
						__awards = new System.Collections.Generic.List<proto::CollectiblesCardAwardConfig>();
					}
					int __fieldNumber = source.FieldNumber;
					do
					{
						ProtoBuf.SubItemToken __token_award = ProtoBuf.ProtoReader.StartSubItem(source);
						proto::CollectiblesCardAwardConfig __value_award = Read((proto::CollectiblesCardAwardConfig)null, source);
						ProtoBuf.ProtoReader.EndSubItem(__token_award, source);
						__awards.Add(__value_award);
					} while (source.TryReadFieldHeader(__fieldNumber));
					break;
				}
				// Field numbers above 4, or any number without a case, are kept as extension data
				// rather than rejected.
				default:
				{
					if (value == null)
					{
						proto::CollectiblesSlotConfig value_ = new proto::CollectiblesSlotConfig();
						ProtoBuf.ProtoReader.NoteObject(value_, source);
						value = value_;
					}
					source.AppendExtensionData((ProtoBuf.IExtensible)value);
					break;
				}
			}
		}
		if (value == null)
		{
			proto::CollectiblesSlotConfig value_ = new proto::CollectiblesSlotConfig();
			ProtoBuf.ProtoReader.NoteObject(value_, source);
			value = value_;
		}
		return value;
	}
	
	/// <summary>
	/// Writes level and costToComplete as unsigned varints when their flags are set, then
	/// requirements as field 3 and award-namespace awards as field 4. A level of 300, for example,
	/// goes out as header 0x08 followed by 0xAC 0x02.
	/// </summary>
	private static void Write(global::calvetra.cascade.proto.CollectiblesSetConfig value, ProtoBuf.ProtoWriter writer) {
		if (value.GetType() != typeof(global::calvetra.cascade.proto.CollectiblesSetConfig)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.CollectiblesSetConfig), value.GetType());
		}
		// The Specified flags decide presence, not the values. A level of 0 with its flag set is
		// still written as 0x08 0x00, and a nonzero level with its flag clear is dropped.
		if (value.levelSpecified)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(value.level, writer);
		}
		if (value.costToCompleteSpecified)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(value.costToComplete, writer);
		}
		if (value.reqs != null)
		{
			global::System.Collections.Generic.List<calvetra.cascade.proto.CollectiblesItemReq> __reqs = value.reqs;
			for (int i = 0; i < __reqs.Count; i++)
			{
				proto::CollectiblesItemReq __req = __reqs[i];
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(__req, writer);
					Write(__req, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		if (value.award != null)
		{
			global::System.Collections.Generic.List<calvetra.cascade.award.Award> __awards = value.award;
			for (int i = 0; i < __awards.Count; i++)
			{
				award::Award __award = __awards[i];
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(__award, writer);
					// Resolves to the Write overload for the award-namespace Award type. That type
					// is nested with the same token pattern as the proto-namespace children.
					Write(__award, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, writer);

	}
	/// <summary>
	/// Reads level and costToComplete as unsigned 32-bit varints and sets each one's flag,
	/// mirroring the writer's guards, so a round trip keeps track of which fields were present.
	/// </summary>
	private static global::calvetra.cascade.proto.CollectiblesSetConfig Read(global::calvetra.cascade.proto.CollectiblesSetConfig value, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if (value == null)
					{
						proto::CollectiblesSetConfig value_ = new proto::CollectiblesSetConfig();
						ProtoBuf.ProtoReader.NoteObject(value_, source);
						value = value_;
					}
					// A repeated field 1 overwrites the earlier level, so the last value read
					// wins.
					value.level = source.ReadUInt32();
					value.levelSpecified = true;
					break;
				}
				case 2:
				{
					if (value == null)
					{
						proto::CollectiblesSetConfig value_ = new proto::CollectiblesSetConfig();
						ProtoBuf.ProtoReader.NoteObject(value_, source);
						value = value_;
					}
					value.costToComplete = source.ReadUInt32();
					value.costToCompleteSpecified = true;
					break;
				}
				case 3:
				{
					if (value == null)
					{
						proto::CollectiblesSetConfig value_ = new proto::CollectiblesSetConfig();
						ProtoBuf.ProtoReader.NoteObject(value_, source);
						value = value_;
					}
					global::System.Collections.Generic.List<calvetra.cascade.proto.CollectiblesItemReq> __reqs = value.reqs;
					if (__reqs == null)
					{
						__reqs = new System.Collections.Generic.List<proto::CollectiblesItemReq>();
					}
					int __fieldNumber = source.FieldNumber;
					do
					{
						ProtoBuf.SubItemToken __token_req = ProtoBuf.ProtoReader.StartSubItem(source);
						proto::CollectiblesItemReq __value_req = Read((proto::CollectiblesItemReq)null, source);
						ProtoBuf.ProtoReader.EndSubItem(__token_req, source);
						__reqs.Add(__value_req);
					} while (source.TryReadFieldHeader(__fieldNumber));
					break;
				}
				case 4:
				{
					if (value == null)
					{
						proto::CollectiblesSetConfig value_ = new proto::CollectiblesSetConfig();
						ProtoBuf.ProtoReader.NoteObject(value_, source);
						value = value_;
					}
					global::System.Collections.Generic.List<calvetra.cascade.award.Award> __awards = value.award;
					if (__awards == null)
					{
						__awards = new System.Collections.Generic.List<award::Award>();
					}
					int __fieldNumber = source.FieldNumber;
					do
					{
						ProtoBuf.SubItemToken __token_award = ProtoBuf.ProtoReader.StartSubItem(source);
						// Each nested award is decoded by the Read overload for the
						// award-namespace type, bounded by this entry's sub-item token.
						award::Award __value_award = Read((award::Award)null, source);
						ProtoBuf.ProtoReader.EndSubItem(__token_award, source);
						__awards.Add(__value_award);
					} while (source.TryReadFieldHeader(__fieldNumber));
					break;
				}
				default:
				{
					if (value == null)
					{
						proto::CollectiblesSetConfig value_ = new proto::CollectiblesSetConfig();
						ProtoBuf.ProtoReader.NoteObject(value_, source);
						value = value_;
					}
					source.AppendExtensionData((ProtoBuf.IExtensible)value);
					break;
				}
			}
		}
		if (value == null)
		{
			proto::CollectiblesSetConfig value_ = new proto::CollectiblesSetConfig();
			ProtoBuf.ProtoReader.NoteObject(value_, source);
			value = value_;
		}
		return value;
	}
	
	/// <summary>
	/// A flat message with no nested entries: the collectible id as a field-1 string, then count
	/// and weight as unsigned varints in fields 2 and 3, each written only when its flag is set.
	/// </summary>
	private static void Write(global::calvetra.cascade.proto.CollectiblesItemReq value, ProtoBuf.ProtoWriter writer) {
		if (value.GetType() != typeof(global::calvetra.cascade.proto.CollectiblesItemReq)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.CollectiblesItemReq), value.GetType());
		}
		if (value.collectibleIdSpecified)
		{
			string __collectibleId = value.collectibleId;
			if (__collectibleId != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(__collectibleId, writer);
			}
		}
		// With its flag set, a count of 5 gives 0x10 0x05. A weight of 1 in the next block gives
		// 0x18 0x01.
		if (value.countSpecified)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(value.count, writer);
		}
		if (value.weightSpecified)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(value.weight, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, writer);

	}
	/// <summary>
	/// Every case except the default sets one scalar and its flag. Unknown fields are kept as
	/// extension data, as in the other readers.
	/// </summary>
	private static global::calvetra.cascade.proto.CollectiblesItemReq Read(global::calvetra.cascade.proto.CollectiblesItemReq value, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if (value == null)
					{
						proto::CollectiblesItemReq value_ = new proto::CollectiblesItemReq();
						ProtoBuf.ProtoReader.NoteObject(value_, source);
						value = value_;
					}
					string __collectibleId = source.ReadString();
					if (__collectibleId != null)
					{
						value.collectibleId = __collectibleId;
					}
					// Set even if the decoded string is null, so the flag records that field 1 was
					// present on the wire.
					value.collectibleIdSpecified = true;
					break;
				}
				case 2:
				{
					if (value == null)
					{
						proto::CollectiblesItemReq value_ = new proto::CollectiblesItemReq();
						ProtoBuf.ProtoReader.NoteObject(value_, source);
						value = value_;
					}
					value.count = source.ReadUInt32();
					value.countSpecified = true;
					break;
				}
				case 3:
				{
					if (value == null)
					{
						proto::CollectiblesItemReq value_ = new proto::CollectiblesItemReq();
						ProtoBuf.ProtoReader.NoteObject(value_, source);
						value = value_;
					}
					value.weight = source.ReadUInt32();
					value.weightSpecified = true;
					break;
				}
				default:
				{
					if (value == null)
					{
						proto::CollectiblesItemReq value_ = new proto::CollectiblesItemReq();
						ProtoBuf.ProtoReader.NoteObject(value_, source);
						value = value_;
					}
					source.AppendExtensionData((ProtoBuf.IExtensible)value);
					break;
				}
			}
		}
		// An empty entry still produces an instance with all three flags clear.
		if (value == null)
		{
			proto::CollectiblesItemReq value_ = new proto::CollectiblesItemReq();
			ProtoBuf.ProtoReader.NoteObject(value_, source);
			value = value_;
		}
		return value;
	}
	
	/// <summary>
	/// Writes the card id as field 1 when it is flagged and non-null. Then each card weight becomes
	/// its own length-delimited field-2 entry, with header 0x12, through the CardWeight Write
	/// overload.
	/// </summary>
	private static void Write(global::calvetra.cascade.proto.CollectiblesCardAwardConfig value, ProtoBuf.ProtoWriter writer) {
		if (value.GetType() != typeof(global::calvetra.cascade.proto.CollectiblesCardAwardConfig)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.CollectiblesCardAwardConfig), value.GetType());
		}
		if (value.cardIdSpecified)
		{
			string __cardId = value.cardId;
			if (__cardId != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(__cardId, writer);
			}
		}
		if (value.weights != null)
		{
			global::System.Collections.Generic.List<calvetra.cascade.proto.CardWeight> __weights = value.weights;
			for (int i = 0; i < __weights.Count; i++)
			{
				proto::CardWeight __weight = __weights[i];
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(__weight, writer);
					Write(__weight, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		// As in the other message writers, extension data goes last, after all known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, writer);

	}
}
