/*
 * Converts several save-change message types to and from the protobuf wire format with
 * protobuf-net's low-level ProtoWriter and ProtoReader. Each type has a Write/Read pair. Write
 * emits each known field as a header (field number plus wire type) followed by its value, and
 * nested messages and award lists go through other Write overloads in this partial class. Read
 * loops over field headers in whatever order they arrive, creates the target object lazily on the
 * first field, and merges nested messages into existing values. Unknown fields are kept as
 * extension data on read and appended again on write, so they survive a read/write round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MSlotsProtoSerializer : TypeModel
{
	/// <summary>
	/// Writes field 1 as a length-delimited nested RideStatus and field 2 as a varint bool. Header
	/// bytes are (field &lt;&lt; 3) | wiretype, so field 1 starts with 0x0A and field 2 with 0x10;
	/// a true ride_complete becomes the two bytes 10 01.
	/// </summary>
	private static void Write(calvetra.cascade.save.change.RideStatusChange obj, ProtoWriter writer)
	{
		// An exact type match is required because this writer only knows this class's fields. A
		// derived instance makes ThrowUnexpectedSubtype throw instead of silently losing the
		// subclass's data.
		if (!(obj.GetType() == typeof(calvetra.cascade.save.change.RideStatusChange)))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.save.change.RideStatusChange), obj.GetType());
		}
		calvetra.cascade.proto.RideStatus ride_status = obj.ride_status;
		// A null ride_status writes nothing, so the reader sees field 1 as absent and leaves its
		// own value untouched.
		if (ride_status != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			// StartSubItem and EndSubItem bracket the nested message so the writer can prefix it
			// with its byte length. They must stay paired around the nested Write call.
			SubItemToken token = ProtoWriter.StartSubItem(ride_status, writer);
			MSlotsProtoSerializer.Write(ride_status, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// The Specified flag decides presence, not the value. A false ride_complete with the flag
		// set is still written as 10 00, while an unset flag writes nothing at all.
		if (obj.ride_completeSpecified)
		{
			bool ride_complete = obj.ride_complete;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(ride_complete, writer);
		}
		// Unknown fields captured by an earlier Read are written back after the known fields.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Merges fields from the reader into obj, which may be null. The loop ends when
	/// ReadFieldHeader returns 0 at the end of the current message or sub-item. Fields may arrive
	/// in any order or repeat; a repeated scalar field simply overwrites the earlier value.
	/// </summary>
	private static calvetra.cascade.save.change.RideStatusChange Read(calvetra.cascade.save.change.RideStatusChange obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					// The object is created only once a field is actually seen. NoteObject
					// registers the new instance with the reader before any of its fields are
					// filled in.
					if (obj == null)
					{
						calvetra.cascade.save.change.RideStatusChange rideStatusChange = new calvetra.cascade.save.change.RideStatusChange();
						ProtoReader.NoteObject(rideStatusChange, reader);
						obj = rideStatusChange;
					}
					// Stores the raw bytes of a field this type does not know in obj's extension
					// data, so Write can emit them again.
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						calvetra.cascade.save.change.RideStatusChange rideStatusChange2 = new calvetra.cascade.save.change.RideStatusChange();
						ProtoReader.NoteObject(rideStatusChange2, reader);
						obj = rideStatusChange2;
					}
					// Setting the Specified flag along with the value means a later Write emits
					// field 2 even when the value read was false.
					bool flag = reader.ReadBoolean();
					obj.ride_complete = flag;
					obj.ride_completeSpecified = true;
				}
			}
			else
			{
				if (obj == null)
				{
					calvetra.cascade.save.change.RideStatusChange rideStatusChange3 = new calvetra.cascade.save.change.RideStatusChange();
					ProtoReader.NoteObject(rideStatusChange3, reader);
					obj = rideStatusChange3;
				}
				// The current ride_status is passed in so the nested Read merges into it rather
				// than replacing it. A null current value lets the nested Read allocate a new one.
				calvetra.cascade.proto.RideStatus value = obj.ride_status;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				calvetra.cascade.proto.RideStatus rideStatus = MSlotsProtoSerializer.Read(value, reader);
				ProtoReader.EndSubItem(token, reader);
				calvetra.cascade.proto.RideStatus rideStatus2 = rideStatus;
				// Only a non-null result replaces the field, so an existing value is never cleared
				// by this step.
				if (rideStatus2 != null)
				{
					obj.ride_status = rideStatus2;
				}
			}
		}
		// A message with no fields, such as an empty sub-item, still yields a fresh registered
		// instance. Callers therefore never get null back.
		if (obj == null)
		{
			calvetra.cascade.save.change.RideStatusChange rideStatusChange4 = new calvetra.cascade.save.change.RideStatusChange();
			ProtoReader.NoteObject(rideStatusChange4, reader);
			obj = rideStatusChange4;
		}
		return obj;
	}

	/// <summary>
	/// Writes bonus_type (1) and suite_id (2) as strings, each award as its own repeated field-3
	/// nested message, and timestamp (4) as a varint. Three awards produce three separate field-3
	/// entries, each with its own length prefix.
	/// </summary>
	private static void Write(calvetra.cascade.save.change.CollectBonusChange obj, ProtoWriter writer)
	{
		if (!(obj.GetType() == typeof(calvetra.cascade.save.change.CollectBonusChange)))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.save.change.CollectBonusChange), obj.GetType());
		}
		// Strings need both the Specified flag and a non-null value to be written; either one
		// missing drops the field.
		if (obj.bonus_typeSpecified)
		{
			string bonus_type = obj.bonus_type;
			if (bonus_type != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(bonus_type, writer);
			}
		}
		if (obj.suite_idSpecified)
		{
			string suite_id = obj.suite_id;
			if (suite_id != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(suite_id, writer);
			}
		}
		// A null list and an empty list both write nothing, so the reader cannot tell them apart.
		List<calvetra.cascade.award.Award> award = obj.award;
		if (award != null)
		{
			foreach (calvetra.cascade.award.Award obj2 in award)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(obj2, writer);
				MSlotsProtoSerializer.Write(obj2, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		if (obj.timestampSpecified)
		{
			ulong timestamp = obj.timestamp;
			// The timestamp is varint-encoded here, so its size depends on its value: a value
			// under 128 takes one byte, and large values take up to ten.
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteUInt64(timestamp, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads the four CollectBonusChange fields in any order, appends field-3 awards one nested
	/// message at a time, and keeps unknown fields as extension data.
	/// </summary>
	private static calvetra.cascade.save.change.CollectBonusChange Read(calvetra.cascade.save.change.CollectBonusChange obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (field != 4)
						{
							if (obj == null)
							{
								calvetra.cascade.save.change.CollectBonusChange collectBonusChange = new calvetra.cascade.save.change.CollectBonusChange();
								ProtoReader.NoteObject(collectBonusChange, reader);
								obj = collectBonusChange;
							}
							reader.AppendExtensionData(obj);
						}
						else
						{
							if (obj == null)
							{
								calvetra.cascade.save.change.CollectBonusChange collectBonusChange2 = new calvetra.cascade.save.change.CollectBonusChange();
								ProtoReader.NoteObject(collectBonusChange2, reader);
								obj = collectBonusChange2;
							}
							ulong timestamp = reader.ReadUInt64();
							obj.timestamp = timestamp;
							obj.timestampSpecified = true;
						}
					}
					else
					{
						if (obj == null)
						{
							calvetra.cascade.save.change.CollectBonusChange collectBonusChange3 = new calvetra.cascade.save.change.CollectBonusChange();
							ProtoReader.NoteObject(collectBonusChange3, reader);
							obj = collectBonusChange3;
						}
						// The awards read below are appended to the list currently held in
						// obj.award, or to a new list when that is null.
						List<calvetra.cascade.award.Award> award = obj.award;
						if (award == null)
						{
							award = new List<calvetra.cascade.award.Award>();
						}
						// The field number is captured so TryReadFieldHeader can keep consuming
						// headers only while they repeat field 3. Awards that are not consecutive
						// return to the outer loop and enter this branch again.
						int fieldNumber = reader.FieldNumber;
						do
						{
							List<calvetra.cascade.award.Award> list = award;
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// Each award is read with a null target, so every element is a new
							// object rather than a merge into an existing one.
							calvetra.cascade.award.Award award2 = MSlotsProtoSerializer.Read((calvetra.cascade.award.Award)null, reader);
							ProtoReader.EndSubItem(token, reader);
							list.Add(award2);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					}
				}
				else
				{
					if (obj == null)
					{
						calvetra.cascade.save.change.CollectBonusChange collectBonusChange4 = new calvetra.cascade.save.change.CollectBonusChange();
						ProtoReader.NoteObject(collectBonusChange4, reader);
						obj = collectBonusChange4;
					}
					// Field 2 goes to suite_id even though the local is named bonus_type. A null
					// string leaves the previous suite_id in place, but the Specified flag is
					// still set.
					string bonus_type = reader.ReadString();
					if (bonus_type != null)
					{
						obj.suite_id = bonus_type;
					}
					obj.suite_idSpecified = true;
				}
			}
			else
			{
				if (obj == null)
				{
					calvetra.cascade.save.change.CollectBonusChange collectBonusChange5 = new calvetra.cascade.save.change.CollectBonusChange();
					ProtoReader.NoteObject(collectBonusChange5, reader);
					obj = collectBonusChange5;
				}
				// Field 1 fills bonus_type. As with field 2, a null read keeps the old value while
				// still marking the field as present.
				string bonus_type = reader.ReadString();
				if (bonus_type != null)
				{
					obj.bonus_type = bonus_type;
				}
				obj.bonus_typeSpecified = true;
			}
		}
		if (obj == null)
		{
			calvetra.cascade.save.change.CollectBonusChange collectBonusChange6 = new calvetra.cascade.save.change.CollectBonusChange();
			ProtoReader.NoteObject(collectBonusChange6, reader);
			obj = collectBonusChange6;
		}
		return obj;
	}

	/// <summary>
	/// Writes mode_id as a string in field 1 and the GambleResult as a nested message in field 2.
	/// Each is skipped when absent: mode_id by its Specified flag or a null value, result by null.
	/// </summary>
	private static void Write(calvetra.cascade.save.change.GambleBonusChange obj, ProtoWriter writer)
	{
		if (!(obj.GetType() == typeof(calvetra.cascade.save.change.GambleBonusChange)))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.save.change.GambleBonusChange), obj.GetType());
		}
		if (obj.mode_idSpecified)
		{
			string mode_id = obj.mode_id;
			if (mode_id != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(mode_id, writer);
			}
		}
		calvetra.cascade.proto.GambleResult result = obj.result;
		if (result != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(result, writer);
			MSlotsProtoSerializer.Write(result, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads mode_id and a nested GambleResult. The nested result is merged into any existing
	/// obj.result.
	/// </summary>
	private static calvetra.cascade.save.change.GambleBonusChange Read(calvetra.cascade.save.change.GambleBonusChange obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (obj == null)
					{
						calvetra.cascade.save.change.GambleBonusChange gambleBonusChange = new calvetra.cascade.save.change.GambleBonusChange();
						ProtoReader.NoteObject(gambleBonusChange, reader);
						obj = gambleBonusChange;
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						calvetra.cascade.save.change.GambleBonusChange gambleBonusChange2 = new calvetra.cascade.save.change.GambleBonusChange();
						ProtoReader.NoteObject(gambleBonusChange2, reader);
						obj = gambleBonusChange2;
					}
					// Passing the current result lets the nested Read update it in place. A null
					// current value makes the nested Read create a new one.
					calvetra.cascade.proto.GambleResult value = obj.result;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					calvetra.cascade.proto.GambleResult gambleResult = MSlotsProtoSerializer.Read(value, reader);
					ProtoReader.EndSubItem(token, reader);
					calvetra.cascade.proto.GambleResult gambleResult2 = gambleResult;
					// A null return never clears an existing result.
					if (gambleResult2 != null)
					{
						obj.result = gambleResult2;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					calvetra.cascade.save.change.GambleBonusChange gambleBonusChange3 = new calvetra.cascade.save.change.GambleBonusChange();
					ProtoReader.NoteObject(gambleBonusChange3, reader);
					obj = gambleBonusChange3;
				}
				string mode_id = reader.ReadString();
				if (mode_id != null)
				{
					obj.mode_id = mode_id;
				}
				obj.mode_idSpecified = true;
			}
		}
		if (obj == null)
		{
			calvetra.cascade.save.change.GambleBonusChange gambleBonusChange4 = new calvetra.cascade.save.change.GambleBonusChange();
			ProtoReader.NoteObject(gambleBonusChange4, reader);
			obj = gambleBonusChange4;
		}
		return obj;
	}

	/// <summary>
	/// Writes age and timestamp with fixed-width encodings instead of varints. Age takes 4
	/// little-endian bytes, so age 18 becomes 0D 12 00 00 00, and timestamp always takes 8 bytes
	/// after header 0x11.
	/// </summary>
	private static void Write(calvetra.cascade.save.change.AgeCheckChange obj, ProtoWriter writer)
	{
		if (!(obj.GetType() == typeof(calvetra.cascade.save.change.AgeCheckChange)))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.save.change.AgeCheckChange), obj.GetType());
		}
		if (obj.ageSpecified)
		{
			uint age = obj.age;
			// Fixed32 here must match the wire type the reader expects for field 1. ReadUInt32
			// decodes according to the wire type found in the header.
			ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
			ProtoWriter.WriteUInt32(age, writer);
		}
		if (obj.timestampSpecified)
		{
			ulong timestamp = obj.timestamp;
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, writer);
			ProtoWriter.WriteUInt64(timestamp, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads AgeCheckChange. ReadUInt32 and ReadUInt64 decode using the wire type from each field's
	/// header, so the fixed-width data written above is decoded to the same values.
	/// </summary>
	private static calvetra.cascade.save.change.AgeCheckChange Read(calvetra.cascade.save.change.AgeCheckChange obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (obj == null)
					{
						calvetra.cascade.save.change.AgeCheckChange ageCheckChange = new calvetra.cascade.save.change.AgeCheckChange();
						ProtoReader.NoteObject(ageCheckChange, reader);
						obj = ageCheckChange;
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						calvetra.cascade.save.change.AgeCheckChange ageCheckChange2 = new calvetra.cascade.save.change.AgeCheckChange();
						ProtoReader.NoteObject(ageCheckChange2, reader);
						obj = ageCheckChange2;
					}
					ulong timestamp = reader.ReadUInt64();
					obj.timestamp = timestamp;
					obj.timestampSpecified = true;
				}
			}
			else
			{
				if (obj == null)
				{
					calvetra.cascade.save.change.AgeCheckChange ageCheckChange3 = new calvetra.cascade.save.change.AgeCheckChange();
					ProtoReader.NoteObject(ageCheckChange3, reader);
					obj = ageCheckChange3;
				}
				// Age is unsigned 32-bit, covering 0 to 4294967295. The ageSpecified flag makes a
				// zero age distinguishable from a missing one.
				uint age = reader.ReadUInt32();
				obj.age = age;
				obj.ageSpecified = true;
			}
		}
		if (obj == null)
		{
			calvetra.cascade.save.change.AgeCheckChange ageCheckChange4 = new calvetra.cascade.save.change.AgeCheckChange();
			ProtoReader.NoteObject(ageCheckChange4, reader);
			obj = ageCheckChange4;
		}
		return obj;
	}

	/// <summary>
	/// Writes is_rated (1) and is_liked (4) as varint bools, app_version (2) as a string and
	/// timestamp (3) as Fixed64. Each field is guarded by its own Specified flag.
	/// </summary>
	private static void Write(calvetra.cascade.save.change.UserRatingChange obj, ProtoWriter writer)
	{
		if (!(obj.GetType() == typeof(calvetra.cascade.save.change.UserRatingChange)))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.save.change.UserRatingChange), obj.GetType());
		}
		if (obj.is_ratedSpecified)
		{
			bool is_rated = obj.is_rated;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(is_rated, writer);
		}
		// A set flag with a null app_version still writes nothing, so the flag alone does not
		// guarantee the field reaches the output.
		if (obj.app_versionSpecified)
		{
			string app_version = obj.app_version;
			if (app_version != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(app_version, writer);
			}
		}
		if (obj.timestampSpecified)
		{
			ulong timestamp = obj.timestamp;
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed64, writer);
			ProtoWriter.WriteUInt64(timestamp, writer);
		}
		if (obj.is_likedSpecified)
		{
			bool is_liked = obj.is_liked;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(is_liked, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads the four UserRatingChange fields, keyed by field number. Each branch sets the matching
	/// Specified flag, so a later Write reproduces exactly the fields that were present.
	/// </summary>
	private static calvetra.cascade.save.change.UserRatingChange Read(calvetra.cascade.save.change.UserRatingChange obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (field != 4)
						{
							if (obj == null)
							{
								calvetra.cascade.save.change.UserRatingChange userRatingChange = new calvetra.cascade.save.change.UserRatingChange();
								ProtoReader.NoteObject(userRatingChange, reader);
								obj = userRatingChange;
							}
							reader.AppendExtensionData(obj);
						}
						else
						{
							if (obj == null)
							{
								calvetra.cascade.save.change.UserRatingChange userRatingChange2 = new calvetra.cascade.save.change.UserRatingChange();
								ProtoReader.NoteObject(userRatingChange2, reader);
								obj = userRatingChange2;
							}
							// Field 4 is is_liked and field 1 is is_rated; the nesting of the if
							// statements, not the textual order, decides which field fills which
							// member.
							bool flag = reader.ReadBoolean();
							obj.is_liked = flag;
							obj.is_likedSpecified = true;
						}
					}
					else
					{
						if (obj == null)
						{
							calvetra.cascade.save.change.UserRatingChange userRatingChange3 = new calvetra.cascade.save.change.UserRatingChange();
							ProtoReader.NoteObject(userRatingChange3, reader);
							obj = userRatingChange3;
						}
						ulong timestamp = reader.ReadUInt64();
						obj.timestamp = timestamp;
						obj.timestampSpecified = true;
					}
				}
				else
				{
					if (obj == null)
					{
						calvetra.cascade.save.change.UserRatingChange userRatingChange4 = new calvetra.cascade.save.change.UserRatingChange();
						ProtoReader.NoteObject(userRatingChange4, reader);
						obj = userRatingChange4;
					}
					// As with the other string fields, a null read keeps the old app_version but
					// still marks it as specified.
					string app_version = reader.ReadString();
					if (app_version != null)
					{
						obj.app_version = app_version;
					}
					obj.app_versionSpecified = true;
				}
			}
			else
			{
				if (obj == null)
				{
					calvetra.cascade.save.change.UserRatingChange userRatingChange5 = new calvetra.cascade.save.change.UserRatingChange();
					ProtoReader.NoteObject(userRatingChange5, reader);
					obj = userRatingChange5;
				}
				bool flag = reader.ReadBoolean();
				obj.is_rated = flag;
				obj.is_ratedSpecified = true;
			}
		}
		if (obj == null)
		{
			calvetra.cascade.save.change.UserRatingChange userRatingChange6 = new calvetra.cascade.save.change.UserRatingChange();
			ProtoReader.NoteObject(userRatingChange6, reader);
			obj = userRatingChange6;
		}
		return obj;
	}

	/// <summary>
	/// Writes each uint in newly_seen as its own field-1 Fixed32 entry, in list order, using the
	/// unpacked form. Two values produce 0D followed by 4 bytes, twice.
	/// </summary>
	private static void Write(calvetra.cascade.save.change.FirsttimeSeenChange obj, ProtoWriter writer)
	{
		if (!(obj.GetType() == typeof(calvetra.cascade.save.change.FirsttimeSeenChange)))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.save.change.FirsttimeSeenChange), obj.GetType());
		}
		List<uint> newly_seen = obj.newly_seen;
		if (newly_seen != null)
		{
			foreach (uint value in newly_seen)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
				ProtoWriter.WriteUInt32(value, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads newly_seen in either protobuf form. Unpacked entries are individual Fixed32 fields;
	/// packed entries are one length-delimited block of consecutive 4-byte values.
	/// </summary>
	private static calvetra.cascade.save.change.FirsttimeSeenChange Read(calvetra.cascade.save.change.FirsttimeSeenChange obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (obj == null)
				{
					calvetra.cascade.save.change.FirsttimeSeenChange firsttimeSeenChange = new calvetra.cascade.save.change.FirsttimeSeenChange();
					ProtoReader.NoteObject(firsttimeSeenChange, reader);
					obj = firsttimeSeenChange;
				}
				reader.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					calvetra.cascade.save.change.FirsttimeSeenChange firsttimeSeenChange2 = new calvetra.cascade.save.change.FirsttimeSeenChange();
					ProtoReader.NoteObject(firsttimeSeenChange2, reader);
					obj = firsttimeSeenChange2;
				}
				List<uint> newly_seen = obj.newly_seen;
				if (newly_seen == null)
				{
					newly_seen = new List<uint>();
				}
				// A String wire type on field 1 marks the packed form. Any other wire type is
				// treated as a single value, possibly followed by more entries of the same field
				// number.
				if (reader.WireType != WireType.String)
				{
					// Consecutive field-1 headers are consumed in this inner loop. Entries
					// separated by other fields are picked up through the outer loop and appended
					// to the same list.
					int fieldNumber = reader.FieldNumber;
					do
					{
						newly_seen.Add(reader.ReadUInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					// In the packed form the sub-item length bounds the block: HasSubValue keeps
					// returning true until that length is used up. A 12-byte block yields three
					// uints.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(WireType.Fixed32, reader))
					{
						newly_seen.Add(reader.ReadUInt32());
					}
					ProtoReader.EndSubItem(token, reader);
				}
			}
		}
		if (obj == null)
		{
			calvetra.cascade.save.change.FirsttimeSeenChange firsttimeSeenChange3 = new calvetra.cascade.save.change.FirsttimeSeenChange();
			ProtoReader.NoteObject(firsttimeSeenChange3, reader);
			obj = firsttimeSeenChange3;
		}
		return obj;
	}

	/// <summary>
	/// Writes each award as a separate length-delimited field-1 entry, each delegated to the Award
	/// writer. A null or empty list writes only the extension data.
	/// </summary>
	private static void Write(calvetra.cascade.save.change.BurstlyRewardClaimChange obj, ProtoWriter writer)
	{
		if (!(obj.GetType() == typeof(calvetra.cascade.save.change.BurstlyRewardClaimChange)))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.save.change.BurstlyRewardClaimChange), obj.GetType());
		}
		// List order is kept on the wire, and the reader appends in the same order.
		List<calvetra.cascade.award.Award> awards = obj.awards;
		if (awards != null)
		{
			foreach (calvetra.cascade.award.Award obj2 in awards)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(obj2, writer);
				MSlotsProtoSerializer.Write(obj2, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads repeated field-1 awards, each as a new Award, and appends them to the awards list. Any
	/// other field is kept as extension data.
	/// </summary>
	private static calvetra.cascade.save.change.BurstlyRewardClaimChange Read(calvetra.cascade.save.change.BurstlyRewardClaimChange obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (obj == null)
				{
					calvetra.cascade.save.change.BurstlyRewardClaimChange burstlyRewardClaimChange = new calvetra.cascade.save.change.BurstlyRewardClaimChange();
					ProtoReader.NoteObject(burstlyRewardClaimChange, reader);
					obj = burstlyRewardClaimChange;
				}
				reader.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					calvetra.cascade.save.change.BurstlyRewardClaimChange burstlyRewardClaimChange2 = new calvetra.cascade.save.change.BurstlyRewardClaimChange();
					ProtoReader.NoteObject(burstlyRewardClaimChange2, reader);
					obj = burstlyRewardClaimChange2;
				}
				List<calvetra.cascade.award.Award> awards = obj.awards;
				if (awards == null)
				{
					awards = new List<calvetra.cascade.award.Award>();
				}
				// The captured field number limits the inner loop to consecutive field-1 entries.
				// Field 1 entries that appear later re-enter through the outer loop.
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<calvetra.cascade.award.Award> list = awards;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Each element starts from null, so one award's data never merges into
					// another's.
					calvetra.cascade.award.Award award = MSlotsProtoSerializer.Read((calvetra.cascade.award.Award)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(award);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
		}
		if (obj == null)
		{
			calvetra.cascade.save.change.BurstlyRewardClaimChange burstlyRewardClaimChange3 = new calvetra.cascade.save.change.BurstlyRewardClaimChange();
			ProtoReader.NoteObject(burstlyRewardClaimChange3, reader);
			obj = burstlyRewardClaimChange3;
		}
		return obj;
	}

	/// <summary>
	/// Writes the award list as repeated field 1, then receipt as a string in field 2 when
	/// receiptSpecified is set and the value is non-null.
	/// </summary>
	private static void Write(calvetra.cascade.save.change.PlayhavenRewardClaimChange obj, ProtoWriter writer)
	{
		if (!(obj.GetType() == typeof(calvetra.cascade.save.change.PlayhavenRewardClaimChange)))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.save.change.PlayhavenRewardClaimChange), obj.GetType());
		}
		List<calvetra.cascade.award.Award> awards = obj.awards;
		if (awards != null)
		{
			foreach (calvetra.cascade.award.Award obj2 in awards)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(obj2, writer);
				MSlotsProtoSerializer.Write(obj2, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// A receipt with the flag unset is not written even if it holds a value.
		if (obj.receiptSpecified)
		{
			string receipt = obj.receipt;
			if (receipt != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(receipt, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads the award list (field 1) and receipt (field 2) in any order. Unknown fields go to
	/// extension data.
	/// </summary>
	private static calvetra.cascade.save.change.PlayhavenRewardClaimChange Read(calvetra.cascade.save.change.PlayhavenRewardClaimChange obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (obj == null)
					{
						calvetra.cascade.save.change.PlayhavenRewardClaimChange playhavenRewardClaimChange = new calvetra.cascade.save.change.PlayhavenRewardClaimChange();
						ProtoReader.NoteObject(playhavenRewardClaimChange, reader);
						obj = playhavenRewardClaimChange;
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						calvetra.cascade.save.change.PlayhavenRewardClaimChange playhavenRewardClaimChange2 = new calvetra.cascade.save.change.PlayhavenRewardClaimChange();
						ProtoReader.NoteObject(playhavenRewardClaimChange2, reader);
						obj = playhavenRewardClaimChange2;
					}
					// A null receipt leaves any earlier value in place but still sets
					// receiptSpecified.
					string receipt = reader.ReadString();
					if (receipt != null)
					{
						obj.receipt = receipt;
					}
					obj.receiptSpecified = true;
				}
			}
			else
			{
				if (obj == null)
				{
					calvetra.cascade.save.change.PlayhavenRewardClaimChange playhavenRewardClaimChange3 = new calvetra.cascade.save.change.PlayhavenRewardClaimChange();
					ProtoReader.NoteObject(playhavenRewardClaimChange3, reader);
					obj = playhavenRewardClaimChange3;
				}
				List<calvetra.cascade.award.Award> awards = obj.awards;
				if (awards == null)
				{
					awards = new List<calvetra.cascade.award.Award>();
				}
				// Consecutive field-1 entries are read in this loop, and each is bracketed by its
				// own StartSubItem and EndSubItem so the length prefix stays in step.
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<calvetra.cascade.award.Award> list = awards;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					calvetra.cascade.award.Award award = MSlotsProtoSerializer.Read((calvetra.cascade.award.Award)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(award);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
		}
		if (obj == null)
		{
			calvetra.cascade.save.change.PlayhavenRewardClaimChange playhavenRewardClaimChange4 = new calvetra.cascade.save.change.PlayhavenRewardClaimChange();
			ProtoReader.NoteObject(playhavenRewardClaimChange4, reader);
			obj = playhavenRewardClaimChange4;
		}
		return obj;
	}

	/// <summary>
	/// Writes bonus_type as a string in field 1 and a single nested Award in field 2. Unlike the
	/// list-based changes, only one award is written.
	/// </summary>
	private static void Write(calvetra.cascade.save.change.HurryBonusChange obj, ProtoWriter writer)
	{
		if (!(obj.GetType() == typeof(calvetra.cascade.save.change.HurryBonusChange)))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.save.change.HurryBonusChange), obj.GetType());
		}
		if (obj.bonus_typeSpecified)
		{
			string bonus_type = obj.bonus_type;
			if (bonus_type != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(bonus_type, writer);
			}
		}
		// A null award omits field 2 entirely.
		calvetra.cascade.award.Award award = obj.award;
		if (award != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(award, writer);
			MSlotsProtoSerializer.Write(award, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads bonus_type and a single Award. A repeated field 2 merges into the same award instead
	/// of adding another.
	/// </summary>
	private static calvetra.cascade.save.change.HurryBonusChange Read(calvetra.cascade.save.change.HurryBonusChange obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (obj == null)
					{
						calvetra.cascade.save.change.HurryBonusChange hurryBonusChange = new calvetra.cascade.save.change.HurryBonusChange();
						ProtoReader.NoteObject(hurryBonusChange, reader);
						obj = hurryBonusChange;
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						calvetra.cascade.save.change.HurryBonusChange hurryBonusChange2 = new calvetra.cascade.save.change.HurryBonusChange();
						ProtoReader.NoteObject(hurryBonusChange2, reader);
						obj = hurryBonusChange2;
					}
					// The existing award is passed in, so a second field-2 entry updates its
					// fields rather than replacing the object.
					calvetra.cascade.award.Award value = obj.award;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					calvetra.cascade.award.Award award = MSlotsProtoSerializer.Read(value, reader);
					ProtoReader.EndSubItem(token, reader);
					calvetra.cascade.award.Award award2 = award;
					if (award2 != null)
					{
						obj.award = award2;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					calvetra.cascade.save.change.HurryBonusChange hurryBonusChange3 = new calvetra.cascade.save.change.HurryBonusChange();
					ProtoReader.NoteObject(hurryBonusChange3, reader);
					obj = hurryBonusChange3;
				}
				// A null string keeps the previous bonus_type, while bonus_typeSpecified is set
				// either way.
				string bonus_type = reader.ReadString();
				if (bonus_type != null)
				{
					obj.bonus_type = bonus_type;
				}
				obj.bonus_typeSpecified = true;
			}
		}
		if (obj == null)
		{
			calvetra.cascade.save.change.HurryBonusChange hurryBonusChange4 = new calvetra.cascade.save.change.HurryBonusChange();
			ProtoReader.NoteObject(hurryBonusChange4, reader);
			obj = hurryBonusChange4;
		}
		return obj;
	}
}
