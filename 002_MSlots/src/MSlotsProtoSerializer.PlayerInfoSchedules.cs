/*
 * Converts several protocol buffer message types to and from the wire format using protobuf-net's
 * ProtoReader and ProtoWriter, with one Read and one Write overload per type on a single
 * serializer model. Each Read walks the field headers and merges values into an instance the
 * caller may pass in, creating one only when none was given. Each Write emits only the fields that
 * are set, checking the matching Specified flag where the type has one. Nested messages are framed
 * by StartSubItem and EndSubItem and handed to the overload for their type, so Schedule feeds
 * XpPromotionConfig and ApplyOn feeds LimitedSlotConfig. Unknown fields are kept as extension data
 * on read and written back last on write, so a round trip keeps them.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MSlotsProtoSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Fills a PlayerInfo from the reader, merging into obj when the caller supplies one. Every
	/// case repeats the same lazy-creation block, so whichever field arrives first allocates the
	/// instance. NoteObject registers that new instance with the reader before any nested read of
	/// the same case runs.
	/// </summary>
	private static calvetra.cascade.proto.PlayerInfo Read(
		calvetra.cascade.proto.PlayerInfo obj,
		ProtoReader reader)
	{
		int num;
		// ReadFieldHeader returns the next field number and a value of zero or less at the end of
		// the current message or sub-item, so the loop stops at the limit set by any enclosing
		// StartSubItem.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					calvetra.cascade.proto.PlayerInfo pi = new calvetra.cascade.proto.PlayerInfo();
					ProtoReader.NoteObject(pi,reader);
					obj = pi;
				}
				// A null result leaves any value already on obj in place, but the Specified flag
				// below is set either way, so the field counts as present once its tag has been
				// seen.
				string text = reader.ReadString();
				if (text != null)
				{
					obj.synergyId = text;
				}
				obj.synergyIdSpecified = true;
				break;
			case 2:
				if (obj == null)
				{
					calvetra.cascade.proto.PlayerInfo pi2 = new calvetra.cascade.proto.PlayerInfo();
					ProtoReader.NoteObject(pi2,reader);
					obj = pi2;
				}
				string text2 = reader.ReadString();
				if (text2 != null)
				{
					obj.eaDeviceId = text2;
				}
				obj.eaDeviceIdSpecified = true;
				break;
			case 3:
				if (obj == null)
				{
					calvetra.cascade.proto.PlayerInfo pi3 = new calvetra.cascade.proto.PlayerInfo();
					ProtoReader.NoteObject(pi3,reader);
					obj = pi3;
				}
				string text3 = reader.ReadString();
				if (text3 != null)
				{
					obj.platform = text3;
				}
				obj.platformSpecified = true;
				break;
			case 4:
				if (obj == null)
				{
					calvetra.cascade.proto.PlayerInfo pi4 = new calvetra.cascade.proto.PlayerInfo();
					ProtoReader.NoteObject(pi4,reader);
					obj = pi4;
				}
				// A boolean has no null case, so the decoded value always overwrites isSpender and
				// marks it present. A false on the wire still sets isSpenderSpecified.
				bool flag = reader.ReadBoolean();
				obj.isSpender = flag;
				obj.isSpenderSpecified = true;
				break;
			case 5:
				if (obj == null)
				{
					calvetra.cascade.proto.PlayerInfo pi5 = new calvetra.cascade.proto.PlayerInfo();
					ProtoReader.NoteObject(pi5,reader);
					obj = pi5;
				}
				string text4 = reader.ReadString();
				if (text4 != null)
				{
					obj.lastClientIp = text4;
				}
				obj.lastClientIpSpecified = true;
				break;
			case 6:
				if (obj == null)
				{
					calvetra.cascade.proto.PlayerInfo pi6 = new calvetra.cascade.proto.PlayerInfo();
					ProtoReader.NoteObject(pi6,reader);
					obj = pi6;
				}
				string text5 = reader.ReadString();
				if (text5 != null)
				{
					obj.version = text5;
				}
				obj.versionSpecified = true;
				break;
			case 7:
				if (obj == null)
				{
					calvetra.cascade.proto.PlayerInfo pi7 = new calvetra.cascade.proto.PlayerInfo();
					ProtoReader.NoteObject(pi7,reader);
					obj = pi7;
				}
				// Passing the current linkedTnts lets the nested Read merge into an existing
				// AccountLinkDefinitions rather than start over. StartSubItem limits the reader to
				// this field's length-prefixed bytes, and EndSubItem restores the outer limit.
				// Only a non-null result replaces linkedTnts.
				calvetra.cascade.proto.AccountLinkDefinitions accountLinkDefinitions = obj.linkedTnts;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
				calvetra.cascade.proto.AccountLinkDefinitions info = MSlotsProtoSerializer.Read(accountLinkDefinitions,reader);
				ProtoBuf.ProtoReader.EndSubItem(token,reader);
				calvetra.cascade.proto.AccountLinkDefinitions accountLinkDefinitions2 = info;
				if (accountLinkDefinitions2 != null)
				{
					obj.linkedTnts = accountLinkDefinitions2;
				}
				break;
			case 8:
				if (obj == null)
				{
					calvetra.cascade.proto.PlayerInfo pi8 = new calvetra.cascade.proto.PlayerInfo();
					ProtoReader.NoteObject(pi8,reader);
					obj = pi8;
				}
				// When obj already holds a list, repeated occurrences of field 8 are appended to
				// it rather than replacing its contents.
				List<string> list = obj.associatedTnts;
				if (list == null)
				{
					list = new List<string>();
				}
				// The outer loop has already consumed the first field-8 header, so the do-while
				// reads a string before checking for another header. TryReadFieldHeader consumes
				// the next header only when it carries the same field number. For example, tags 8,
				// 8, 9 in a row read two strings here, and field 9 then goes back to the outer
				// switch.
				int fieldNumber = reader.FieldNumber;
				do
				{
					list.Add(reader.ReadString());
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			case 9:
				if (obj == null)
				{
					calvetra.cascade.proto.PlayerInfo pi9 = new calvetra.cascade.proto.PlayerInfo();
					ProtoReader.NoteObject(pi9,reader);
					obj = pi9;
				}
				string text6 = reader.ReadString();
				if (text6 != null)
				{
					obj.deviceRegion = text6;
				}
				obj.deviceRegionSpecified = true;
				break;
			case 10:
				if (obj == null)
				{
					calvetra.cascade.proto.PlayerInfo pi10 = new calvetra.cascade.proto.PlayerInfo();
					ProtoReader.NoteObject(pi10,reader);
					obj = pi10;
				}
				string text7 = reader.ReadString();
				if (text7 != null)
				{
					obj.androidId = text7;
				}
				obj.androidIdSpecified = true;
				break;
			case 11:
				if (obj == null)
				{
					calvetra.cascade.proto.PlayerInfo pi11 = new calvetra.cascade.proto.PlayerInfo();
					ProtoReader.NoteObject(pi11,reader);
					obj = pi11;
				}
				string text8 = reader.ReadString();
				if (text8 != null)
				{
					obj.advertiserId = text8;
				}
				obj.advertiserIdSpecified = true;
				break;
			case 12:
				if (obj == null)
				{
					calvetra.cascade.proto.PlayerInfo pi12 = new calvetra.cascade.proto.PlayerInfo();
					ProtoReader.NoteObject(pi12,reader);
					obj = pi12;
				}
				string text9 = reader.ReadString();
				if (text9 != null)
				{
					obj.vendorId = text9;
				}
				obj.vendorIdSpecified = true;
				break;
			case 13:
				if (obj == null)
				{
					calvetra.cascade.proto.PlayerInfo pi13 = new calvetra.cascade.proto.PlayerInfo();
					ProtoReader.NoteObject(pi13,reader);
					obj = pi13;
				}
				string text10 = reader.ReadString();
				if (text10 != null)
				{
					obj.language = text10;
				}
				obj.languageSpecified = true;
				break;
			case 14:
				if (obj == null)
				{
					calvetra.cascade.proto.PlayerInfo pi14 = new calvetra.cascade.proto.PlayerInfo();
					ProtoReader.NoteObject(pi14,reader);
					obj = pi14;
				}
				string text11 = reader.ReadString();
				if (text11 != null)
				{
					obj.hardwareVersion = text11;
				}
				obj.hardwareVersionSpecified = true;
				break;
			case 15:
				if (obj == null)
				{
					calvetra.cascade.proto.PlayerInfo pi15 = new calvetra.cascade.proto.PlayerInfo();
					ProtoReader.NoteObject(pi15,reader);
					obj = pi15;
				}
				string text12 = reader.ReadString();
				if (text12 != null)
				{
					obj.firmwareVersion = text12;
				}
				obj.firmwareVersionSpecified = true;
				break;
			case 16:
				if (obj == null)
				{
					calvetra.cascade.proto.PlayerInfo pi16 = new calvetra.cascade.proto.PlayerInfo();
					ProtoReader.NoteObject(pi16,reader);
					obj = pi16;
				}
				string text13 = reader.ReadString();
				if (text13 != null)
				{
					obj.buildId = text13;
				}
				obj.buildIdSpecified = true;
				break;
			case 17:
				if (obj == null)
				{
					calvetra.cascade.proto.PlayerInfo pi17 = new calvetra.cascade.proto.PlayerInfo();
					ProtoReader.NoteObject(pi17,reader);
					obj = pi17;
				}
				bool flag2 = reader.ReadBoolean();
				obj.isMigrated = flag2;
				obj.isMigratedSpecified = true;
				break;
			case 18:
				if (obj == null)
				{
					calvetra.cascade.proto.PlayerInfo pi18 = new calvetra.cascade.proto.PlayerInfo();
					ProtoReader.NoteObject(pi18,reader);
					obj = pi18;
				}
				string text14 = reader.ReadString();
				if (text14 != null)
				{
					obj.migratedFrom = text14;
				}
				obj.migratedFromSpecified = true;
				break;
			case 19:
				if (obj == null)
				{
					calvetra.cascade.proto.PlayerInfo pi19 = new calvetra.cascade.proto.PlayerInfo();
					ProtoReader.NoteObject(pi19,reader);
					obj = pi19;
				}
				string text15 = reader.ReadString();
				if (text15 != null)
				{
					obj.anonSynergyId = text15;
				}
				obj.anonSynergyIdSpecified = true;
				break;
			case 20:
				if (obj == null)
				{
					calvetra.cascade.proto.PlayerInfo pi20 = new calvetra.cascade.proto.PlayerInfo();
					ProtoReader.NoteObject(pi20,reader);
					obj = pi20;
				}
				// Repeated KeyValue entries follow the same do-while pattern as field 8. Each
				// element is its own length-delimited sub-message.
				List<calvetra.cascade.proto.KeyValue> list2 = obj.metaValues;
				if (list2 == null)
				{
					list2 = new List<calvetra.cascade.proto.KeyValue>();
				}
				int fieldNumber2 = reader.FieldNumber;
				do
				{
					List<calvetra.cascade.proto.KeyValue> list3 = list2;
					ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null asks the KeyValue reader for a new item for every entry rather
					// than merging all entries into one object.
					calvetra.cascade.proto.KeyValue item = MSlotsProtoSerializer.Read((calvetra.cascade.proto.KeyValue)null,reader);
					ProtoBuf.ProtoReader.EndSubItem(token2,reader);
					list3.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber2));
				break;
			case 21:
				if (obj == null)
				{
					calvetra.cascade.proto.PlayerInfo pi21 = new calvetra.cascade.proto.PlayerInfo();
					ProtoReader.NoteObject(pi21,reader);
					obj = pi21;
				}
				// SpendInfo entries are read exactly like the KeyValue list above, one framed
				// sub-message per field-21 header.
				List<calvetra.cascade.proto.PlayerInfo.SpendInfo> list4 = obj.spendinfo;
				if (list4 == null)
				{
					list4 = new List<calvetra.cascade.proto.PlayerInfo.SpendInfo>();
				}
				int fieldNumber3 = reader.FieldNumber;
				do
				{
					List<calvetra.cascade.proto.PlayerInfo.SpendInfo> list5 = list4;
					ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(reader);
					calvetra.cascade.proto.PlayerInfo.SpendInfo item2 = MSlotsProtoSerializer.Read((calvetra.cascade.proto.PlayerInfo.SpendInfo)null,reader);
					ProtoBuf.ProtoReader.EndSubItem(token3,reader);
					list5.Add(item2);
				}
				while (reader.TryReadFieldHeader(fieldNumber3));
				break;
			default:
				if (obj == null)
				{
					calvetra.cascade.proto.PlayerInfo pi22 = new calvetra.cascade.proto.PlayerInfo();
					ProtoReader.NoteObject(pi22,reader);
					obj = pi22;
				}
				// Field numbers not handled above are attached to obj as extension data rather
				// than dropped. This is why an instance must exist even when the unknown field is
				// the first one seen.
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// A message with no fields never enters the switch, so the empty instance is created here.
		// Callers get a non-null PlayerInfo even for zero bytes of input.
		if (obj == null)
		{
			calvetra.cascade.proto.PlayerInfo pi23 = new calvetra.cascade.proto.PlayerInfo();
			ProtoReader.NoteObject(pi23,reader);
			obj = pi23;
		}
		return obj;
	}

	/// <summary>
	/// Writes a BoosterCreditHistory in tag order 1, 2, 3, followed by any extension data kept from
	/// an earlier read.
	/// </summary>
	private static void Write(
		calvetra.cascade.proto.BoosterCreditHistory obj,
		ProtoWriter writer)
	{
		// Guards against writing a different runtime type through this layout. Any type other than
		// the exact one is passed to ThrowUnexpectedSubtype.
		if (obj.GetType() != typeof(calvetra.cascade.proto.BoosterCreditHistory))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.BoosterCreditHistory),obj.GetType());
		}
		// invoiceId is written only when it is both flagged as specified and non-null. A specified
		// null string produces no bytes at all.
		if (obj.invoiceIdSpecified)
		{
			string invoiceId = obj.invoiceId;
			if (invoiceId != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(invoiceId, writer);
			}
		}
		if (obj.timestampSpecified)
		{
			// The timestamp is written as a varint, so its size grows with the value. For example,
			// 100 takes one byte, while 300 takes two.
			ulong timestamp = obj.timestamp;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt64(timestamp, writer);
		}
		// Each KeyValue gets its own field-3 header and a length-delimited body. StartSubItem
		// reserves the length prefix, and EndSubItem fills it in once the nested Write finishes. A
		// null or empty list writes nothing.
		List<calvetra.cascade.proto.KeyValue> boosters = obj.boosters;
		if (boosters != null)
		{
			using (List<calvetra.cascade.proto.KeyValue>.Enumerator enumerator = boosters.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					calvetra.cascade.proto.KeyValue current = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					MSlotsProtoSerializer.Write(current,writer);
					ProtoBuf.ProtoWriter.EndSubItem(token,writer);
				}
			}
		}
		// Unknown fields captured during Read are written after all known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer);
	}

	/// <summary>
	/// Reads a BoosterCreditHistory with the same merge-or-create pattern. Fields 1 and 2 set their
	/// Specified flags, and field 3 collects nested KeyValue entries.
	/// </summary>
	private static calvetra.cascade.proto.BoosterCreditHistory Read(
		calvetra.cascade.proto.BoosterCreditHistory obj,
		ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					calvetra.cascade.proto.BoosterCreditHistory boosterCreditHistory = new calvetra.cascade.proto.BoosterCreditHistory();
					ProtoReader.NoteObject(boosterCreditHistory,reader);
					obj = boosterCreditHistory;
				}
				string text = reader.ReadString();
				if (text != null)
				{
					obj.invoiceId = text;
				}
				obj.invoiceIdSpecified = true;
				break;
			case 2:
				if (obj == null)
				{
					calvetra.cascade.proto.BoosterCreditHistory boosterCreditHistory2 = new calvetra.cascade.proto.BoosterCreditHistory();
					ProtoReader.NoteObject(boosterCreditHistory2,reader);
					obj = boosterCreditHistory2;
				}
				// The varint is decoded as an unsigned 64-bit value. timestamp is marked present
				// even when the decoded value is zero.
				ulong num2 = reader.ReadUInt64();
				obj.timestamp = num2;
				obj.timestampSpecified = true;
				break;
			case 3:
				if (obj == null)
				{
					calvetra.cascade.proto.BoosterCreditHistory boosterCreditHistory3 = new calvetra.cascade.proto.BoosterCreditHistory();
					ProtoReader.NoteObject(boosterCreditHistory3,reader);
					obj = boosterCreditHistory3;
				}
				List<calvetra.cascade.proto.KeyValue> list = obj.boosters;
				if (list == null)
				{
					list = new List<calvetra.cascade.proto.KeyValue>();
				}
				// The first field-3 element is read straight away, and further consecutive field-3
				// headers are consumed by TryReadFieldHeader. A different tag is left for the
				// outer loop.
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<calvetra.cascade.proto.KeyValue> list2 = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Null asks the KeyValue reader for a new item per entry, so the list entries
					// are distinct objects.
					calvetra.cascade.proto.KeyValue item = MSlotsProtoSerializer.Read((calvetra.cascade.proto.KeyValue)null,reader);
					ProtoBuf.ProtoReader.EndSubItem(token,reader);
					list2.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			default:
				if (obj == null)
				{
					calvetra.cascade.proto.BoosterCreditHistory boosterCreditHistory4 = new calvetra.cascade.proto.BoosterCreditHistory();
					ProtoReader.NoteObject(boosterCreditHistory4,reader);
					obj = boosterCreditHistory4;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// An empty message still yields a new, non-null BoosterCreditHistory.
		if (obj == null)
		{
			calvetra.cascade.proto.BoosterCreditHistory boosterCreditHistory5 = new calvetra.cascade.proto.BoosterCreditHistory();
			ProtoReader.NoteObject(boosterCreditHistory5,reader);
			obj = boosterCreditHistory5;
		}
		return obj;
	}

	/// <summary>
	/// ApplyOn has no Specified flags, so presence depends only on null. platform is written
	/// whenever it is non-null, and an empty string still produces a field-1 header with length
	/// zero.
	/// </summary>
	private static void Write(
		calvetra.cascade.proto.ApplyOn obj,
		ProtoWriter writer)
	{
		if (obj.GetType() != typeof(calvetra.cascade.proto.ApplyOn))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.ApplyOn),obj.GetType());
		}
		string platform = obj.platform;
		if (platform != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(platform, writer);
		}
		// Repeated strings are written unpacked, with one field-2 header per element. This matches
		// the one-header-per-value loop in the ApplyOn Read below.
		List<string> versions = obj.versions;
		if (versions != null)
		{
			using (List<string>.Enumerator enumerator = versions.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					string current = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(current, writer);
				}
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer);
	}

	/// <summary>
	/// Reads an ApplyOn. With no presence flags to set, a null string from the reader simply leaves
	/// platform as it was.
	/// </summary>
	private static calvetra.cascade.proto.ApplyOn Read(
		calvetra.cascade.proto.ApplyOn obj,
		ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					calvetra.cascade.proto.ApplyOn applyOn = new calvetra.cascade.proto.ApplyOn();
					ProtoReader.NoteObject(applyOn,reader);
					obj = applyOn;
				}
				string text = reader.ReadString();
				if (text != null)
				{
					obj.platform = text;
				}
				break;
			case 2:
				if (obj == null)
				{
					calvetra.cascade.proto.ApplyOn applyOn2 = new calvetra.cascade.proto.ApplyOn();
					ProtoReader.NoteObject(applyOn2,reader);
					obj = applyOn2;
				}
				List<string> list = obj.versions;
				if (list == null)
				{
					list = new List<string>();
				}
				// Consecutive field-2 headers are consumed here. For example, tags 2, 2, 1 read
				// two versions, and the platform tag goes back to the switch.
				int fieldNumber = reader.FieldNumber;
				do
				{
					list.Add(reader.ReadString());
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			default:
				if (obj == null)
				{
					calvetra.cascade.proto.ApplyOn applyOn3 = new calvetra.cascade.proto.ApplyOn();
					ProtoReader.NoteObject(applyOn3,reader);
					obj = applyOn3;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			calvetra.cascade.proto.ApplyOn applyOn4 = new calvetra.cascade.proto.ApplyOn();
			ProtoReader.NoteObject(applyOn4,reader);
			obj = applyOn4;
		}
		return obj;
	}

	/// <summary>
	/// Writes a LimitedSlotConfig in tag order. Strings are gated by both their Specified flag and
	/// null, the three times by their flag alone, and each filter is a nested ApplyOn.
	/// </summary>
	private static void Write(
		calvetra.cascade.proto.LimitedSlotConfig obj,
		ProtoWriter writer)
	{
		if (obj.GetType() != typeof(calvetra.cascade.proto.LimitedSlotConfig))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.LimitedSlotConfig),obj.GetType());
		}
		if (obj.slotIdSpecified)
		{
			string slotId = obj.slotId;
			if (slotId != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(slotId, writer);
			}
		}
		if (obj.suiteIdSpecified)
		{
			string suiteId = obj.suiteId;
			if (suiteId != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(suiteId, writer);
			}
		}
		// The flag, not the value, decides presence. A startTime of zero is still written when
		// startTimeSpecified is set, and the same holds for endTime and countdownStartTime.
		if (obj.startTimeSpecified)
		{
			ulong startTime = obj.startTime;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt64(startTime, writer);
		}
		if (obj.endTimeSpecified)
		{
			ulong endTime = obj.endTime;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt64(endTime, writer);
		}
		if (obj.countdownStartTimeSpecified)
		{
			ulong countdownStartTime = obj.countdownStartTime;
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt64(countdownStartTime, writer);
		}
		// Every ApplyOn filter is framed as its own field-6 sub-message, and the ApplyOn Write
		// overload above fills each body.
		List<calvetra.cascade.proto.ApplyOn> filters = obj.filters;
		if (filters != null)
		{
			using (List<calvetra.cascade.proto.ApplyOn>.Enumerator enumerator = filters.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					calvetra.cascade.proto.ApplyOn current = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					MSlotsProtoSerializer.Write(current,writer);
					ProtoBuf.ProtoWriter.EndSubItem(token,writer);
				}
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer);
	}

	/// <summary>
	/// Reads a LimitedSlotConfig. Scalar fields set their Specified flags, and field 6 hands each
	/// element to the ApplyOn reader inside its own sub-item limit.
	/// </summary>
	private static calvetra.cascade.proto.LimitedSlotConfig Read(
		calvetra.cascade.proto.LimitedSlotConfig obj,
		ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					calvetra.cascade.proto.LimitedSlotConfig limitedSlotConfig = new calvetra.cascade.proto.LimitedSlotConfig();
					ProtoReader.NoteObject(limitedSlotConfig,reader);
					obj = limitedSlotConfig;
				}
				string text = reader.ReadString();
				if (text != null)
				{
					obj.slotId = text;
				}
				obj.slotIdSpecified = true;
				break;
			case 2:
				if (obj == null)
				{
					calvetra.cascade.proto.LimitedSlotConfig limitedSlotConfig2 = new calvetra.cascade.proto.LimitedSlotConfig();
					ProtoReader.NoteObject(limitedSlotConfig2,reader);
					obj = limitedSlotConfig2;
				}
				string text2 = reader.ReadString();
				if (text2 != null)
				{
					obj.suiteId = text2;
				}
				obj.suiteIdSpecified = true;
				break;
			case 3:
				if (obj == null)
				{
					calvetra.cascade.proto.LimitedSlotConfig limitedSlotConfig3 = new calvetra.cascade.proto.LimitedSlotConfig();
					ProtoReader.NoteObject(limitedSlotConfig3,reader);
					obj = limitedSlotConfig3;
				}
				// Each time field sets its Specified flag even for a zero value, so a later Write
				// sends it back out.
				ulong num2 = reader.ReadUInt64();
				obj.startTime = num2;
				obj.startTimeSpecified = true;
				break;
			case 4:
				if (obj == null)
				{
					calvetra.cascade.proto.LimitedSlotConfig limitedSlotConfig4 = new calvetra.cascade.proto.LimitedSlotConfig();
					ProtoReader.NoteObject(limitedSlotConfig4,reader);
					obj = limitedSlotConfig4;
				}
				ulong num3 = reader.ReadUInt64();
				obj.endTime = num3;
				obj.endTimeSpecified = true;
				break;
			case 5:
				if (obj == null)
				{
					calvetra.cascade.proto.LimitedSlotConfig limitedSlotConfig5 = new calvetra.cascade.proto.LimitedSlotConfig();
					ProtoReader.NoteObject(limitedSlotConfig5,reader);
					obj = limitedSlotConfig5;
				}
				ulong num4 = reader.ReadUInt64();
				obj.countdownStartTime = num4;
				obj.countdownStartTimeSpecified = true;
				break;
			case 6:
				if (obj == null)
				{
					calvetra.cascade.proto.LimitedSlotConfig limitedSlotConfig6 = new calvetra.cascade.proto.LimitedSlotConfig();
					ProtoReader.NoteObject(limitedSlotConfig6,reader);
					obj = limitedSlotConfig6;
				}
				List<calvetra.cascade.proto.ApplyOn> list = obj.filters;
				if (list == null)
				{
					list = new List<calvetra.cascade.proto.ApplyOn>();
				}
				// Consecutive field-6 headers are read in one pass, and a different tag returns
				// control to the outer loop.
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<calvetra.cascade.proto.ApplyOn> list2 = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Null requests a new ApplyOn for each filter entry instead of merging every
					// entry into one object.
					calvetra.cascade.proto.ApplyOn item = MSlotsProtoSerializer.Read((calvetra.cascade.proto.ApplyOn)null,reader);
					ProtoBuf.ProtoReader.EndSubItem(token,reader);
					list2.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			default:
				if (obj == null)
				{
					calvetra.cascade.proto.LimitedSlotConfig limitedSlotConfig7 = new calvetra.cascade.proto.LimitedSlotConfig();
					ProtoReader.NoteObject(limitedSlotConfig7,reader);
					obj = limitedSlotConfig7;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// An empty message still returns a new LimitedSlotConfig rather than null.
		if (obj == null)
		{
			calvetra.cascade.proto.LimitedSlotConfig limitedSlotConfig8 = new calvetra.cascade.proto.LimitedSlotConfig();
			ProtoReader.NoteObject(limitedSlotConfig8,reader);
			obj = limitedSlotConfig8;
		}
		return obj;
	}

	/// <summary>
	/// Writes a Schedule as up to three varint times, tags 1 to 3. Each time is sent only when its
	/// Specified flag is set, whatever its value.
	/// </summary>
	private static void Write(
		calvetra.cascade.proto.Schedule obj,
		ProtoWriter writer)
	{
		if (obj.GetType() != typeof(calvetra.cascade.proto.Schedule))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.Schedule),obj.GetType());
		}
		if (obj.startTimeSpecified)
		{
			ulong startTime = obj.startTime;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt64(startTime, writer);
		}
		if (obj.endTimeSpecified)
		{
			ulong endTime = obj.endTime;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt64(endTime, writer);
		}
		if (obj.countdownStartTimeSpecified)
		{
			ulong countdownStartTime = obj.countdownStartTime;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt64(countdownStartTime, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer);
	}

	/// <summary>
	/// Reads a Schedule. Each time overwrites the stored value and marks it present, and unknown
	/// tags become extension data.
	/// </summary>
	private static calvetra.cascade.proto.Schedule Read(
		calvetra.cascade.proto.Schedule obj,
		ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					calvetra.cascade.proto.Schedule schedule = new calvetra.cascade.proto.Schedule();
					ProtoReader.NoteObject(schedule,reader);
					obj = schedule;
				}
				ulong num2 = reader.ReadUInt64();
				obj.startTime = num2;
				obj.startTimeSpecified = true;
				break;
			case 2:
				if (obj == null)
				{
					calvetra.cascade.proto.Schedule schedule2 = new calvetra.cascade.proto.Schedule();
					ProtoReader.NoteObject(schedule2,reader);
					obj = schedule2;
				}
				ulong num3 = reader.ReadUInt64();
				obj.endTime = num3;
				obj.endTimeSpecified = true;
				break;
			case 3:
				if (obj == null)
				{
					calvetra.cascade.proto.Schedule schedule3 = new calvetra.cascade.proto.Schedule();
					ProtoReader.NoteObject(schedule3,reader);
					obj = schedule3;
				}
				ulong num4 = reader.ReadUInt64();
				obj.countdownStartTime = num4;
				obj.countdownStartTimeSpecified = true;
				break;
			default:
				if (obj == null)
				{
					calvetra.cascade.proto.Schedule schedule4 = new calvetra.cascade.proto.Schedule();
					ProtoReader.NoteObject(schedule4,reader);
					obj = schedule4;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// With no fields read, the caller still receives a new Schedule. The XpPromotionConfig
		// reader depends on this non-null result when it merges.
		if (obj == null)
		{
			calvetra.cascade.proto.Schedule schedule5 = new calvetra.cascade.proto.Schedule();
			ProtoReader.NoteObject(schedule5,reader);
			obj = schedule5;
		}
		return obj;
	}

	/// <summary>
	/// Writes an XpPromotionConfig. schedule is nested as a field-1 sub-message when non-null and
	/// serialized by the Schedule overload above.
	/// </summary>
	private static void Write(
		calvetra.cascade.proto.XpPromotionConfig obj,
		ProtoWriter writer)
	{
		if (obj.GetType() != typeof(calvetra.cascade.proto.XpPromotionConfig))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.XpPromotionConfig),obj.GetType());
		}
		calvetra.cascade.proto.Schedule schedule = obj.schedule;
		if (schedule != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(schedule, writer);
			MSlotsProtoSerializer.Write(schedule,writer);
			ProtoBuf.ProtoWriter.EndSubItem(token,writer);
		}
		// xpMultiplier has no Specified flag and is written on every call, even when it is 0.
		// Field 2 therefore always appears in the output.
		uint xpMultiplier = obj.xpMultiplier;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(xpMultiplier, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer);
	}

	/// <summary>
	/// Reads an XpPromotionConfig. Field 1 merges into the existing schedule, and field 2
	/// overwrites xpMultiplier.
	/// </summary>
	private static calvetra.cascade.proto.XpPromotionConfig Read(
		calvetra.cascade.proto.XpPromotionConfig obj,
		ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					calvetra.cascade.proto.XpPromotionConfig xpPromotionConfig = new calvetra.cascade.proto.XpPromotionConfig();
					ProtoReader.NoteObject(xpPromotionConfig,reader);
					obj = xpPromotionConfig;
				}
				calvetra.cascade.proto.Schedule schedule = obj.schedule;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
				// Passing the current schedule lets the nested read add to it. A later field-1
				// occurrence therefore updates the same Schedule instead of replacing it.
				calvetra.cascade.proto.Schedule info = MSlotsProtoSerializer.Read(schedule,reader);
				ProtoBuf.ProtoReader.EndSubItem(token,reader);
				calvetra.cascade.proto.Schedule schedule2 = info;
				// The Schedule reader returns a new instance even for an empty sub-message, so
				// this check only matters if the Schedule reader returns null.
				if (schedule2 != null)
				{
					obj.schedule = schedule2;
				}
				break;
			case 2:
				if (obj == null)
				{
					calvetra.cascade.proto.XpPromotionConfig xpPromotionConfig2 = new calvetra.cascade.proto.XpPromotionConfig();
					ProtoReader.NoteObject(xpPromotionConfig2,reader);
					obj = xpPromotionConfig2;
				}
				uint num2 = reader.ReadUInt32();
				obj.xpMultiplier = num2;
				break;
			default:
				if (obj == null)
				{
					calvetra.cascade.proto.XpPromotionConfig xpPromotionConfig3 = new calvetra.cascade.proto.XpPromotionConfig();
					ProtoReader.NoteObject(xpPromotionConfig3,reader);
					obj = xpPromotionConfig3;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// Even an empty message yields a non-null XpPromotionConfig, with schedule left unset and
		// xpMultiplier at its default.
		if (obj == null)
		{
			calvetra.cascade.proto.XpPromotionConfig xpPromotionConfig4 = new calvetra.cascade.proto.XpPromotionConfig();
			ProtoReader.NoteObject(xpPromotionConfig4,reader);
			obj = xpPromotionConfig4;
		}
		return obj;
	}
}
