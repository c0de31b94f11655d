/*
 * Reads and writes several message types with protobuf-net's low-level ProtoReader and
 * ProtoWriter: push templates, save change lists and deltas, a store catalog, upgrades, costs,
 * rewards and chance outcomes. Each Write rejects any runtime type other than the exact declared
 * one, writes known fields in ascending field-number order as a header followed by a value, and
 * brackets nested messages with StartSubItem/EndSubItem. Each Read loops over field headers,
 * creates the target object lazily on the first field, dispatches on the field number, and stores
 * unrecognised fields as extension data. Writes append that extension data after the known fields,
 * so fields this model does not know are carried through a read followed by a write. Nested
 * messages are handled by calling the matching sibling Read or Write overload, so callers reach
 * the whole object graph from the top-level type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class MSlotsProtoSerializer : TypeModel
{
	/// <summary>
	/// Decodes an AndroidPushTemplate: field 1 holds repeated title entries, field 2 repeated alert
	/// entries, field 3 the type string and field 4 the id string; any other field is kept as
	/// extension data. A non-null instance argument is filled in place instead of replaced.
	/// </summary>
	private static calvetra.velvet.push.AndroidPushTemplate Read(calvetra.velvet.push.AndroidPushTemplate instance, ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader returns zero at the end of the stream or the current sub-message, so
		// this loop stops at the boundary set by the caller's StartSubItem.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			List<calvetra.velvet.push.LocalizableString> elem;
			int NUM;
			SubItemToken token;
			// Field 1 (title) is handled in the final else branch below. The checks here cover
			// fields 2, 3, 4 and everything else.
			if (fieldNumber != 1)
			{
				if (fieldNumber == 2)
				{
					// The object is created only when the first field arrives, so a
					// caller-supplied instance is merged into rather than replaced. NoteObject
					// registers the new object with the reader before any of its fields are
					// filled.
					if (instance == null)
					{
						calvetra.velvet.push.AndroidPushTemplate val = new calvetra.velvet.push.AndroidPushTemplate();
						ProtoReader.NoteObject(val, source);
						instance = val;
					}
					elem = instance.alert ?? new List<calvetra.velvet.push.LocalizableString>();
					// NUM holds the current field number so TryReadFieldHeader keeps reading
					// back-to-back entries of the same field. For example, three consecutive
					// field-2 entries are read in one pass with three iterations. If another field
					// comes between them, the outer loop enters this branch again and adds the
					// rest.
					NUM = source.FieldNumber;
					do
					{
						List<calvetra.velvet.push.LocalizableString> list = elem;
						// The token limits the nested reader to this entry's length prefix, so the
						// inner Read's header loop ends at the entry's end. EndSubItem must be
						// given the same token to restore the outer limit.
						token = ProtoReader.StartSubItem(source);
						// Passing null makes the nested Read build a new LocalizableString for
						// every entry instead of merging entries.
						calvetra.velvet.push.LocalizableString item = Read((calvetra.velvet.push.LocalizableString) null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(NUM));
				}
				else
				{
					string value;
					if (fieldNumber == 3)
					{
						if (instance == null)
						{
							calvetra.velvet.push.AndroidPushTemplate val = new calvetra.velvet.push.AndroidPushTemplate();
							ProtoReader.NoteObject(val, source);
							instance = val;
						}
						value = source.ReadString();
						// A null result leaves the previous value unchanged. typeSpecified is set
						// either way, so the flag records that field 3 was present on the wire.
						if (value != null)
						{
							instance.type = value;
						}
						instance.typeSpecified = true;
					}
					else if (fieldNumber == 4)
					{
						if (instance == null)
						{
							calvetra.velvet.push.AndroidPushTemplate val = new calvetra.velvet.push.AndroidPushTemplate();
							ProtoReader.NoteObject(val, source);
							instance = val;
						}
						value = source.ReadString();
						// As with field 3: idSpecified records presence even when the value is not
						// assigned.
						if (value != null)
						{
							instance.id = value;
						}
						instance.idSpecified = true;
					}
					else
					{
						if (instance == null)
						{
							calvetra.velvet.push.AndroidPushTemplate val = new calvetra.velvet.push.AndroidPushTemplate();
							ProtoReader.NoteObject(val, source);
							instance = val;
						}
						// Unknown fields are kept as raw data on the instance, so a later write of
						// this object can emit them again.
						source.AppendExtensionData(instance);
					}
				}
			}
			else
			{
				if (instance == null)
				{
					calvetra.velvet.push.AndroidPushTemplate val = new calvetra.velvet.push.AndroidPushTemplate();
					ProtoReader.NoteObject(val, source);
					instance = val;
				}
				elem = instance.title ?? new List<calvetra.velvet.push.LocalizableString>();
				NUM = source.FieldNumber;
				do
				{
					List<calvetra.velvet.push.LocalizableString> list = elem;
					token = ProtoReader.StartSubItem(source);
					calvetra.velvet.push.LocalizableString item = Read((calvetra.velvet.push.LocalizableString) null, source);
					ProtoReader.EndSubItem(token, source);
					list.Add(item);
				}
				while (source.TryReadFieldHeader(NUM));
			}
		}
		// An empty message reads no headers at all. This fallback still returns a new object, so
		// callers get a default instance for zero bytes.
		if (instance == null)
		{
			calvetra.velvet.push.AndroidPushTemplate val = new calvetra.velvet.push.AndroidPushTemplate();
			ProtoReader.NoteObject(val, source);
			instance = val;
		}
		return instance;
	}

	/// <summary>
	/// Encodes PushTemplates as one length-delimited field-1 entry per list element. A null list
	/// and an empty list both produce no field-1 data.
	/// </summary>
	private static void Write(calvetra.velvet.push.PushTemplates instance, ProtoWriter dest)
	{
		// Only the exact type is accepted. A subclass instance reaches ThrowUnexpectedSubtype,
		// because this model has no subtype mapping for it.
		if (instance.GetType() != typeof(calvetra.velvet.push.PushTemplates))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.push.PushTemplates), instance.GetType());
		}
		List<calvetra.velvet.push.PushTemplate> val = instance.pushTemplates;
		if (val != null)
		{
			// An explicit enumerator inside try/finally: Dispose runs even if a nested Write
			// throws partway through the list.
			List<calvetra.velvet.push.PushTemplate>.Enumerator enumerator = val.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					calvetra.velvet.push.PushTemplate current = enumerator.Current;
					// WireType.String means length-delimited. Each element is written as its own
					// tagged entry, so the list is repeated but not packed.
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					// StartSubItem reserves space for the length, and EndSubItem fills it in after
					// the nested Write has produced the element's bytes.
					SubItemToken token = ProtoWriter.StartSubItem(current, dest);
					Write(current, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Decodes PushTemplates, where field 1 is the repeated template entry. The template list
	/// follows the same lazy-create and repeated-field pattern as the title and alert lists.
	/// </summary>
	private static calvetra.velvet.push.PushTemplates Read(calvetra.velvet.push.PushTemplates instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (instance == null)
				{
					calvetra.velvet.push.PushTemplates val = new calvetra.velvet.push.PushTemplates();
					ProtoReader.NoteObject(val, source);
					instance = val;
				}
				source.AppendExtensionData(instance);
			}
			else
			{
				if (instance == null)
				{
					calvetra.velvet.push.PushTemplates val = new calvetra.velvet.push.PushTemplates();
					ProtoReader.NoteObject(val, source);
					instance = val;
				}
				List<calvetra.velvet.push.PushTemplate> elem = instance.pushTemplates ?? new List<calvetra.velvet.push.PushTemplate>();
				// Consecutive field-1 entries are consumed in this inner loop. The outer loop
				// handles any entries that appear after other fields.
				int NUM = source.FieldNumber;
				do
				{
					List<calvetra.velvet.push.PushTemplate> list = elem;
					SubItemToken token = ProtoReader.StartSubItem(source);
					calvetra.velvet.push.PushTemplate item = Read((calvetra.velvet.push.PushTemplate) null, source);
					ProtoReader.EndSubItem(token, source);
					list.Add(item);
				}
				while (source.TryReadFieldHeader(NUM));
			}
		}
		if (instance == null)
		{
			calvetra.velvet.push.PushTemplates val = new calvetra.velvet.push.PushTemplates();
			ProtoReader.NoteObject(val, source);
			instance = val;
		}
		return instance;
	}

	/// <summary>
	/// Encodes a ChangeList. revision and changes are written only when their Specified flags are
	/// set, so an unset field is left off the wire rather than written as a default.
	/// </summary>
	private static void Write(calvetra.velvet.save.change.ChangeList instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(calvetra.velvet.save.change.ChangeList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.save.change.ChangeList), instance.GetType());
		}
		if (instance.revisionSpecified)
		{
			int revision = instance.revision;
			// SignedVariant uses zigzag encoding, which keeps small negative numbers short: -1 is
			// written as varint 1 and 1 as varint 2. Read must use the same encoding to decode it.
			ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
			ProtoWriter.WriteInt32(revision, dest);
		}
		if (instance.changesSpecified)
		{
			byte[] val = instance.changes;
			// Both conditions must hold: changesSpecified being true with a null array writes
			// nothing for field 2.
			if (val != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteBytes(val, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Decodes a ChangeList, where field 1 is revision and field 2 is the changes byte payload;
	/// other fields are kept as extension data.
	/// </summary>
	private static calvetra.velvet.save.change.ChangeList Read(calvetra.velvet.save.change.ChangeList instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				byte[] array;
				if (fieldNumber != 2)
				{
					if (instance == null)
					{
						calvetra.velvet.save.change.ChangeList val = new calvetra.velvet.save.change.ChangeList();
						ProtoReader.NoteObject(val, source);
						instance = val;
					}
					source.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						calvetra.velvet.save.change.ChangeList val = new calvetra.velvet.save.change.ChangeList();
						ProtoReader.NoteObject(val, source);
						instance = val;
					}
					// AppendBytes adds the incoming bytes to any existing changes array. When
					// merging, a 3-byte existing array plus a 2-byte field gives 5 bytes.
					array = ProtoReader.AppendBytes(instance.changes, source);
					if (array != null)
					{
						instance.changes = array;
					}
					instance.changesSpecified = true;
				}
			}
			else
			{
				if (instance == null)
				{
					calvetra.velvet.save.change.ChangeList val = new calvetra.velvet.save.change.ChangeList();
					ProtoReader.NoteObject(val, source);
					instance = val;
				}
				// The hint switches decoding to zigzag to match the writer. Without it, varint 1
				// would be read as 1 instead of -1.
				source.Hint(WireType.SignedVariant);
				int num = source.ReadInt32();
				instance.revision = num;
				instance.revisionSpecified = true;
			}
		}
		if (instance == null)
		{
			calvetra.velvet.save.change.ChangeList val = new calvetra.velvet.save.change.ChangeList();
			ProtoReader.NoteObject(val, source);
			instance = val;
		}
		return instance;
	}

	/// <summary>
	/// Encodes a SaveDeltaSerializable: tntID as field 1, saveVersion as field 2, the nested
	/// ChangeList as field 3 and sanityCheck as field 4. The string fields and the nested list are
	/// skipped when null.
	/// </summary>
	private static void Write(calvetra.velvet.save.change.SaveDeltaSerializable instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(calvetra.velvet.save.change.SaveDeltaSerializable))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.save.change.SaveDeltaSerializable), instance.GetType());
		}
		string tntID = instance.tntID;
		if (tntID != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(tntID, dest);
		}
		uint saveVersion = instance.saveVersion;
		// saveVersion has no Specified flag and is written unconditionally, so a value of 0 still
		// produces a tag byte 0x10 followed by 0x00.
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(saveVersion, dest);
		calvetra.velvet.save.change.ChangeList changeList = instance.changeList;
		if (changeList != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			// The nested ChangeList is written through its own Write overload inside a
			// length-prefixed sub-item. That overload repeats the exact-type check.
			SubItemToken token = ProtoWriter.StartSubItem(changeList, dest);
			Write(changeList, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		string sanityCheck = instance.sanityCheck;
		if (sanityCheck != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(sanityCheck, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Decodes a SaveDeltaSerializable. This is the inverse of the Write above, using the same
	/// field numbers 1 to 4.
	/// </summary>
	private static calvetra.velvet.save.change.SaveDeltaSerializable Read(calvetra.velvet.save.change.SaveDeltaSerializable instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			string value;
			if (fieldNumber == 1)
			{
				if (instance == null)
				{
					calvetra.velvet.save.change.SaveDeltaSerializable val = new calvetra.velvet.save.change.SaveDeltaSerializable();
					ProtoReader.NoteObject(val, source);
					instance = val;
				}
				value = source.ReadString();
				if (value != null)
				{
					instance.tntID = value;
				}
			}
			else if (fieldNumber == 2)
			{
				if (instance == null)
				{
					calvetra.velvet.save.change.SaveDeltaSerializable val = new calvetra.velvet.save.change.SaveDeltaSerializable();
					ProtoReader.NoteObject(val, source);
					instance = val;
				}
				// Plain varint read, which matches the Variant wire type used when writing
				// saveVersion.
				uint saveVersion = source.ReadUInt32();
				instance.saveVersion = saveVersion;
			}
			else if (fieldNumber == 3)
			{
				if (instance == null)
				{
					calvetra.velvet.save.change.SaveDeltaSerializable val = new calvetra.velvet.save.change.SaveDeltaSerializable();
					ProtoReader.NoteObject(val, source);
					instance = val;
				}
				// The existing ChangeList is passed in so that a repeated field 3 merges into the
				// same object. For example, one segment carrying revision and a later one carrying
				// changes end up in a single ChangeList.
				calvetra.velvet.save.change.ChangeList changeList = instance.changeList;
				SubItemToken token = ProtoReader.StartSubItem(source);
				calvetra.velvet.save.change.ChangeList list = Read(changeList, source);
				ProtoReader.EndSubItem(token, source);
				calvetra.velvet.save.change.ChangeList val2 = list;
				if (val2 != null)
				{
					instance.changeList = val2;
				}
			}
			else if (fieldNumber == 4)
			{
				if (instance == null)
				{
					calvetra.velvet.save.change.SaveDeltaSerializable val = new calvetra.velvet.save.change.SaveDeltaSerializable();
					ProtoReader.NoteObject(val, source);
					instance = val;
				}
				value = source.ReadString();
				if (value != null)
				{
					instance.sanityCheck = value;
				}
			}
			else
			{
				if (instance == null)
				{
					calvetra.velvet.save.change.SaveDeltaSerializable val = new calvetra.velvet.save.change.SaveDeltaSerializable();
					ProtoReader.NoteObject(val, source);
					instance = val;
				}
				source.AppendExtensionData(instance);
			}
		}
		if (instance == null)
		{
			calvetra.velvet.save.change.SaveDeltaSerializable val = new calvetra.velvet.save.change.SaveDeltaSerializable();
			ProtoReader.NoteObject(val, source);
			instance = val;
		}
		return instance;
	}

	/// <summary>
	/// Encodes a StoreCatalog: lastUpdated as field 1, always written, and each product as a
	/// repeated length-delimited field 2.
	/// </summary>
	private static void Write(calvetra.velvet.store.StoreCatalog instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(calvetra.velvet.store.StoreCatalog))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.store.StoreCatalog), instance.GetType());
		}
		long lastUpdated = instance.lastUpdated;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		// Plain Variant encoding with no zigzag, so a negative lastUpdated takes 10 bytes. Read
		// decodes it with ReadInt64 and no hint, which matches.
		ProtoWriter.WriteInt64(lastUpdated, dest);
		List<calvetra.velvet.store.Product> val = instance.products;
		if (val != null)
		{
			List<calvetra.velvet.store.Product>.Enumerator enumerator = val.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					calvetra.velvet.store.Product current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(current, dest);
					Write(current, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Decodes a StoreCatalog: field 1 is lastUpdated, field 2 is the repeated product entries, and
	/// anything else goes to extension data.
	/// </summary>
	private static calvetra.velvet.store.StoreCatalog Read(calvetra.velvet.store.StoreCatalog instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber == 2)
				{
					if (instance == null)
					{
						calvetra.velvet.store.StoreCatalog val = new calvetra.velvet.store.StoreCatalog();
						ProtoReader.NoteObject(val, source);
						instance = val;
					}
					List<calvetra.velvet.store.Product> elem = instance.products ?? new List<calvetra.velvet.store.Product>();
					int NUM = source.FieldNumber;
					do
					{
						List<calvetra.velvet.store.Product> list = elem;
						SubItemToken token = ProtoReader.StartSubItem(source);
						// Each Product is read fresh from null and added to the list in wire
						// order.
						calvetra.velvet.store.Product item = Read((calvetra.velvet.store.Product) null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(NUM));
				}
				else
				{
					if (instance == null)
					{
						calvetra.velvet.store.StoreCatalog val = new calvetra.velvet.store.StoreCatalog();
						ProtoReader.NoteObject(val, source);
						instance = val;
					}
					source.AppendExtensionData(instance);
				}
			}
			else
			{
				if (instance == null)
				{
					calvetra.velvet.store.StoreCatalog val = new calvetra.velvet.store.StoreCatalog();
					ProtoReader.NoteObject(val, source);
					instance = val;
				}
				long num = source.ReadInt64();
				instance.lastUpdated = num;
			}
		}
		if (instance == null)
		{
			calvetra.velvet.store.StoreCatalog val = new calvetra.velvet.store.StoreCatalog();
			ProtoReader.NoteObject(val, source);
			instance = val;
		}
		return instance;
	}

	/// <summary>
	/// Encodes an Upgrade. level and price are always written; currency is written only when
	/// non-null; customField is written only when customFieldSpecified is set and the value is
	/// non-null.
	/// </summary>
	private static void Write(calvetra.velvet.store.Upgrade instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(calvetra.velvet.store.Upgrade))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.store.Upgrade), instance.GetType());
		}
		int level = instance.level;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		// Plain Variant int32 with no zigzag, so a negative level takes 10 bytes on the wire.
		ProtoWriter.WriteInt32(level, dest);
		string currency = instance.currency;
		if (currency != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(currency, dest);
		}
		ulong price = instance.price;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteUInt64(price, dest);
		if (instance.customFieldSpecified)
		{
			string customField = instance.customField;
			if (customField != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				ProtoWriter.WriteString(customField, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Decodes an Upgrade. The nested not-equal checks route fields 4, 3 and unknown fields to
	/// blocks that end in continue. Field 2 falls out of the innermost chain, and field 1 is
	/// handled in the else branch.
	/// </summary>
	private static calvetra.velvet.store.Upgrade Read(calvetra.velvet.store.Upgrade instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			int num;
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (instance == null)
							{
								calvetra.velvet.store.Upgrade val = new calvetra.velvet.store.Upgrade();
								ProtoReader.NoteObject(val, source);
								instance = val;
							}
							source.AppendExtensionData(instance);
							// continue moves straight to the next header, so the field 2 and field
							// 1 code below runs only for those field numbers.
							continue;
						}
						if (instance == null)
						{
							calvetra.velvet.store.Upgrade val = new calvetra.velvet.store.Upgrade();
							ProtoReader.NoteObject(val, source);
							instance = val;
						}
						string value = source.ReadString();
						if (value != null)
						{
							instance.customField = value;
						}
						// As with other optional strings, the flag is set on presence even if the
						// read value is null and the old value is kept.
						instance.customFieldSpecified = true;
						continue;
					}
					if (instance == null)
					{
						calvetra.velvet.store.Upgrade val = new calvetra.velvet.store.Upgrade();
						ProtoReader.NoteObject(val, source);
						instance = val;
					}
					// Unsigned varint read, matching the WriteUInt64 used for price.
					ulong price = source.ReadUInt64();
					instance.price = price;
					continue;
				}
				if (instance == null)
				{
					calvetra.velvet.store.Upgrade val = new calvetra.velvet.store.Upgrade();
					ProtoReader.NoteObject(val, source);
					instance = val;
				}
				string value2 = source.ReadString();
				if (value2 != null)
				{
					instance.currency = value2;
				}
			}
			else
			{
				if (instance == null)
				{
					calvetra.velvet.store.Upgrade val = new calvetra.velvet.store.Upgrade();
					ProtoReader.NoteObject(val, source);
					instance = val;
				}
				num = source.ReadInt32();
				instance.level = num;
			}
		}
		if (instance == null)
		{
			calvetra.velvet.store.Upgrade val = new calvetra.velvet.store.Upgrade();
			ProtoReader.NoteObject(val, source);
			instance = val;
		}
		return instance;
	}

	/// <summary>
	/// Encodes a Cost: currency as field 1 when non-null, then price as field 2, always written
	/// even when 0.
	/// </summary>
	private static void Write(calvetra.velvet.store.Cost instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(calvetra.velvet.store.Cost))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.store.Cost), instance.GetType());
		}
		string currency = instance.currency;
		if (currency != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(currency, dest);
		}
		ulong price = instance.price;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteUInt64(price, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Decodes a Cost. Unknown fields and field 2 end in continue, so the code after them handles
	/// only field 1 (currency).
	/// </summary>
	private static calvetra.velvet.store.Cost Read(calvetra.velvet.store.Cost instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (instance == null)
					{
						calvetra.velvet.store.Cost val = new calvetra.velvet.store.Cost();
						ProtoReader.NoteObject(val, source);
						instance = val;
					}
					source.AppendExtensionData(instance);
					// Without continue, execution would fall through into the field-1 currency
					// read below.
					continue;
				}
				if (instance == null)
				{
					calvetra.velvet.store.Cost val = new calvetra.velvet.store.Cost();
					ProtoReader.NoteObject(val, source);
					instance = val;
				}
				ulong price = source.ReadUInt64();
				instance.price = price;
				continue;
			}
			if (instance == null)
			{
				calvetra.velvet.store.Cost val = new calvetra.velvet.store.Cost();
				ProtoReader.NoteObject(val, source);
				instance = val;
			}
			string value = source.ReadString();
			if (value != null)
			{
				instance.currency = value;
			}
		}
		if (instance == null)
		{
			calvetra.velvet.store.Cost val = new calvetra.velvet.store.Cost();
			ProtoReader.NoteObject(val, source);
			instance = val;
		}
		return instance;
	}

	/// <summary>
	/// Encodes an EnergyReward as a single always-present field 1, amount, followed by any
	/// extension data.
	/// </summary>
	private static void Write(calvetra.velvet.store.EnergyReward instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(calvetra.velvet.store.EnergyReward))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.store.EnergyReward), instance.GetType());
		}
		ulong amount = instance.amount;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt64(amount, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Decodes an EnergyReward. Field 1 sets amount; every other field becomes extension data. A
	/// repeated field 1 keeps the last value read.
	/// </summary>
	private static calvetra.velvet.store.EnergyReward Read(calvetra.velvet.store.EnergyReward instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (instance == null)
				{
					calvetra.velvet.store.EnergyReward val = new calvetra.velvet.store.EnergyReward();
					ProtoReader.NoteObject(val, source);
					instance = val;
				}
				source.AppendExtensionData(instance);
				continue;
			}
			if (instance == null)
			{
				calvetra.velvet.store.EnergyReward val = new calvetra.velvet.store.EnergyReward();
				ProtoReader.NoteObject(val, source);
				instance = val;
			}
			ulong amount = source.ReadUInt64();
			instance.amount = amount;
		}
		if (instance == null)
		{
			calvetra.velvet.store.EnergyReward val = new calvetra.velvet.store.EnergyReward();
			ProtoReader.NoteObject(val, source);
			instance = val;
		}
		return instance;
	}

	/// <summary>
	/// Encodes a WalletReward. amount is always written; currencyType is written when non-null;
	/// description and baseAmount are written only when their Specified flags are set. With
	/// baseAmountSpecified set and baseAmount 0, the output is tag byte 0x20 followed by 0x00.
	/// </summary>
	private static void Write(calvetra.velvet.store.WalletReward instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(calvetra.velvet.store.WalletReward))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.store.WalletReward), instance.GetType());
		}
		ulong amount = instance.amount;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt64(amount, dest);
		string currencyType = instance.currencyType;
		if (currencyType != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(currencyType, dest);
		}
		if (instance.descriptionSpecified)
		{
			string description = instance.description;
			if (description != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				ProtoWriter.WriteString(description, dest);
			}
		}
		// Unlike amount, baseAmount depends on its flag, so leaving the flag unset omits field 4
		// entirely.
		if (instance.baseAmountSpecified)
		{
			ulong baseAmount = instance.baseAmount;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteUInt64(baseAmount, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Decodes a WalletReward. Fields 4 and unknown fields end in continue, while field 3, field 2
	/// and field 1 are handled in the branches further down.
	/// </summary>
	private static calvetra.velvet.store.WalletReward Read(calvetra.velvet.store.WalletReward instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			ulong amount;
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (instance == null)
							{
								calvetra.velvet.store.WalletReward val = new calvetra.velvet.store.WalletReward();
								ProtoReader.NoteObject(val, source);
								instance = val;
							}
							source.AppendExtensionData(instance);
							continue;
						}
						if (instance == null)
						{
							calvetra.velvet.store.WalletReward val = new calvetra.velvet.store.WalletReward();
							ProtoReader.NoteObject(val, source);
							instance = val;
						}
						amount = source.ReadUInt64();
						instance.baseAmount = amount;
						// Reading field 4 sets baseAmountSpecified, so writing the object again
						// emits baseAmount even when it is 0.
						instance.baseAmountSpecified = true;
						continue;
					}
					if (instance == null)
					{
						calvetra.velvet.store.WalletReward val = new calvetra.velvet.store.WalletReward();
						ProtoReader.NoteObject(val, source);
						instance = val;
					}
					string value = source.ReadString();
					if (value != null)
					{
						instance.description = value;
					}
					// descriptionSpecified is set as soon as field 3 is seen, matching how the
					// writer gates field 3 on this flag.
					instance.descriptionSpecified = true;
				}
				else
				{
					if (instance == null)
					{
						calvetra.velvet.store.WalletReward val = new calvetra.velvet.store.WalletReward();
						ProtoReader.NoteObject(val, source);
						instance = val;
					}
					string value = source.ReadString();
					if (value != null)
					{
						instance.currencyType = value;
					}
				}
			}
			else
			{
				if (instance == null)
				{
					calvetra.velvet.store.WalletReward val = new calvetra.velvet.store.WalletReward();
					ProtoReader.NoteObject(val, source);
					instance = val;
				}
				amount = source.ReadUInt64();
				instance.amount = amount;
			}
		}
		if (instance == null)
		{
			calvetra.velvet.store.WalletReward val = new calvetra.velvet.store.WalletReward();
			ProtoReader.NoteObject(val, source);
			instance = val;
		}
		return instance;
	}

	/// <summary>
	/// Encodes a ChanceOutcome: amount as field 1 and weight as field 3 are always written, and
	/// currencyType as field 2 only when non-null.
	/// </summary>
	private static void Write(calvetra.velvet.store.ChanceOutcome instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(calvetra.velvet.store.ChanceOutcome))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.store.ChanceOutcome), instance.GetType());
		}
		ulong amount = instance.amount;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt64(amount, dest);
		string currencyType = instance.currencyType;
		if (currencyType != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(currencyType, dest);
		}
		int weight = instance.weight;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		// weight uses plain Variant encoding, so a negative weight takes 10 bytes, and ReadInt32
		// decodes it without a zigzag hint.
		ProtoWriter.WriteInt32(weight, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Decodes a ChanceOutcome. Field 1 is amount, field 2 is currencyType, field 3 is weight, and
	/// any other field goes to extension data.
	/// </summary>
	private static calvetra.velvet.store.ChanceOutcome Read(calvetra.velvet.store.ChanceOutcome instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (instance == null)
						{
							calvetra.velvet.store.ChanceOutcome val = new calvetra.velvet.store.ChanceOutcome();
							ProtoReader.NoteObject(val, source);
							instance = val;
						}
						source.AppendExtensionData(instance);
						continue;
					}
					if (instance == null)
					{
						calvetra.velvet.store.ChanceOutcome val = new calvetra.velvet.store.ChanceOutcome();
						ProtoReader.NoteObject(val, source);
						instance = val;
					}
					int weight = source.ReadInt32();
					instance.weight = weight;
				}
				else
				{
					if (instance == null)
					{
						calvetra.velvet.store.ChanceOutcome val = new calvetra.velvet.store.ChanceOutcome();
						ProtoReader.NoteObject(val, source);
						instance = val;
					}
					string value = source.ReadString();
					if (value != null)
					{
						instance.currencyType = value;
					}
				}
			}
			else
			{
				if (instance == null)
				{
					calvetra.velvet.store.ChanceOutcome val = new calvetra.velvet.store.ChanceOutcome();
					ProtoReader.NoteObject(val, source);
					instance = val;
				}
				ulong amount = source.ReadUInt64();
				instance.amount = amount;
			}
		}
		// As in every Read here, an input with no fields still produces a default-constructed
		// ChanceOutcome rather than null.
		if (instance == null)
		{
			calvetra.velvet.store.ChanceOutcome val = new calvetra.velvet.store.ChanceOutcome();
			ProtoReader.NoteObject(val, source);
			instance = val;
		}
		return instance;
	}
}
