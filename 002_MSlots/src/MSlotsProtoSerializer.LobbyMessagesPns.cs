/*
 * Reads and writes lobby configuration and interaction messages in protobuf wire format, with one
 * static Read or Write overload per message type inside a partial TypeModel class. Each Read loops
 * over field headers until the reader returns 0. It creates the target object the first time any
 * field arrives and hands nested messages to the matching Read overload between StartSubItem and
 * EndSubItem. Each Write rejects derived types, emits every present field with its own header, and
 * wraps nested messages in sub-item tokens. Unrecognised field numbers are stored through
 * AppendExtensionData on read and emitted again by the Write overloads.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MSlotsProtoSerializer : TypeModel {

	/// <summary>
	/// Deserialises a ScrollableMessageContainerConfig: field 1 is an int32 delay, and fields 2 and
	/// 3 are repeated nested messages decoded by the KeyValues and ScrollableMessage overloads. A
	/// non-null value is filled in place; with null, a new instance is built when the first field
	/// arrives.
	/// </summary>
	private static calvetra.cascade.proto.lobbyv2.ScrollableMessageContainerConfig Read(calvetra.cascade.proto.lobbyv2.ScrollableMessageContainerConfig value, ProtoReader source) {
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop.
		while (source.ReadFieldHeader() > 0) {
			// Declared before the switch because all switch sections share one scope, so cases 2
			// and 3 could not each declare a variable with this name.
			global::System.Int32 fieldNumber;
			switch (source.FieldNumber) {
				case 1:
					// The object is created only on demand. NoteObject registers the new instance
					// with the reader before any of its fields are assigned.
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.ScrollableMessageContainerConfig();
						ProtoReader.NoteObject(value, source);
					}
					// A varint decoded as Int32; if field 1 occurs twice, the later value
					// overwrites the earlier one.
					value.delay = source.ReadInt32();
					continue;
				case 2:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.ScrollableMessageContainerConfig();
						ProtoReader.NoteObject(value, source);
					}
					global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.KeyValues> tmpList0 = value.properties;
					if (tmpList0 == null) {
						tmpList0 = new global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.KeyValues>();
					}
					// The field number is kept so the do/while consumes items only while the next
					// header repeats it. For example, headers 2, 2, 3 read two KeyValues here and
					// leave field 3 for the outer switch.
					fieldNumber = source.FieldNumber;
					do {
						// StartSubItem reads the length prefix and limits the nested Read to that
						// many bytes. EndSubItem must be paired with it to return the reader to
						// the enclosing message.
						ProtoBuf.SubItemToken tmpToken0 = ProtoReader.StartSubItem(source);
						// Passing null makes the nested Read build a fresh KeyValues for every
						// element instead of reusing one.
						calvetra.cascade.proto.lobbyv2.KeyValues tmpItem0 = Read((calvetra.cascade.proto.lobbyv2.KeyValues)null, source);
						ProtoReader.EndSubItem(tmpToken0, source);
						tmpList0.Add(tmpItem0);
					} while (source.TryReadFieldHeader(fieldNumber));
					continue;
				case 3:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.ScrollableMessageContainerConfig();
						ProtoReader.NoteObject(value, source);
					}
					global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.ScrollableMessage> tmpList1 = value.messages;
					if (tmpList1 == null) {
						tmpList1 = new global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.ScrollableMessage>();
					}
					fieldNumber = source.FieldNumber;
					do {
						ProtoBuf.SubItemToken tmpToken1 = ProtoReader.StartSubItem(source);
						calvetra.cascade.proto.lobbyv2.ScrollableMessage tmpItem1 = Read((calvetra.cascade.proto.lobbyv2.ScrollableMessage)null, source);
						ProtoReader.EndSubItem(tmpToken1, source);
						tmpList1.Add(tmpItem1);
					} while (source.TryReadFieldHeader(fieldNumber));
					continue;
				// Unknown field numbers are not dropped: AppendExtensionData keeps them with the
				// object so a Write overload can emit them again.
				default:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.ScrollableMessageContainerConfig();
						ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData(value);
					continue;
			}
		}
		// Reached when the message had no fields at all, such as a zero-length payload, so the
		// caller gets an empty instance rather than null.
		if (object.ReferenceEquals(value, null)) {
			value = new calvetra.cascade.proto.lobbyv2.ScrollableMessageContainerConfig();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Serialises a ScrollableMessage as id (field 1), hexColor (field 2) and repeated KeyValues
	/// (field 3), followed by any extension data.
	/// </summary>
	private static void Write(calvetra.cascade.proto.lobbyv2.ScrollableMessage value, ProtoWriter dest) {
		// Only the exact type is accepted; an instance of a derived class is rejected by
		// ThrowUnexpectedSubtype rather than written as the base type.
		if (!object.ReferenceEquals(value.GetType(), typeof(calvetra.cascade.proto.lobbyv2.ScrollableMessage))) {
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.lobbyv2.ScrollableMessage), value.GetType());
		}
		global::System.String tmpValue0 = value.id;
		// A null string is omitted entirely, so a later Read leaves the field untouched. An empty
		// string is still written as a header plus a zero length.
		if (tmpValue0 != null) {
			// WireType.String is protobuf's length-delimited wire type; for field 1 the tag varint
			// is (1 << 3) | 2 = 10.
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(tmpValue0, dest);
		}
		global::System.String tmpValue1 = value.hexColor;
		if (tmpValue1 != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(tmpValue1, dest);
		}
		global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.KeyValues> tmpValue2 = value.properties;
		if (tmpValue2 != null) {
			// Uses non-packed repeated encoding: each element gets its own field-3 header, which
			// is what the do/while loop in the Read overload consumes.
			global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.KeyValues>.Enumerator en = tmpValue2.GetEnumerator();
			while (en.MoveNext()) {
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				global::System.Object tmpValue = (object)en.Current;
				// StartSubItem begins a length-prefixed block for the nested message, and
				// EndSubItem closes it once Write(KeyValues) has emitted the body. The two calls
				// must bracket exactly one element.
				SubItemToken tmpToken = ProtoWriter.StartSubItem(tmpValue, dest);
				Write(en.Current, dest);
				ProtoWriter.EndSubItem(tmpToken, dest);
			}
		}
		// Emits, after the known fields, any unknown fields that the reader stored on this object.
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Deserialises a ScrollableMessage. Fields may arrive in any order, since each header is
	/// dispatched independently.
	/// </summary>
	private static calvetra.cascade.proto.lobbyv2.ScrollableMessage Read(calvetra.cascade.proto.lobbyv2.ScrollableMessage value, ProtoReader source) {
		while (source.ReadFieldHeader() > 0) {
			switch (source.FieldNumber) {
				case 1:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.ScrollableMessage();
						ProtoReader.NoteObject(value, source);
					}
					{
						global::System.String tmpValue3 = source.ReadString();
						// Only a non-null result replaces the current id; otherwise the previous
						// value stays.
						if (tmpValue3 != null) {
							value.id = tmpValue3;
						}
					}
					continue;
				case 2:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.ScrollableMessage();
						ProtoReader.NoteObject(value, source);
					}
					{
						global::System.String tmpValue4 = source.ReadString();
						if (tmpValue4 != null) {
							value.hexColor = tmpValue4;
						}
					}
					continue;
				case 3:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.ScrollableMessage();
						ProtoReader.NoteObject(value, source);
					}
					global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.KeyValues> tmpList2 = value.properties;
					if (tmpList2 == null) {
						tmpList2 = new global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.KeyValues>();
					}
					// Declared inside this section because it is the only section in this switch
					// that needs it.
					global::System.Int32 fieldNumber = source.FieldNumber;
					do {
						// Each KeyValues element is read within its own length-bounded sub-item,
						// so a malformed element cannot run into the next field.
						ProtoBuf.SubItemToken tmpToken2 = ProtoReader.StartSubItem(source);
						calvetra.cascade.proto.lobbyv2.KeyValues tmpItem2 = Read((calvetra.cascade.proto.lobbyv2.KeyValues)null, source);
						ProtoReader.EndSubItem(tmpToken2, source);
						tmpList2.Add(tmpItem2);
					} while (source.TryReadFieldHeader(fieldNumber));
					continue;
				default:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.ScrollableMessage();
						ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData(value);
					continue;
			}
		}
		if (object.ReferenceEquals(value, null)) {
			value = new calvetra.cascade.proto.lobbyv2.ScrollableMessage();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// Serialises a SlotContainerConfig, whose only known field is a repeated string list in field
	/// 1. Three slots produce three separate entries, each with tag 10.
	/// </summary>
	private static void Write(calvetra.cascade.proto.lobbyv2.SlotContainerConfig value, ProtoWriter dest) {
		if (!object.ReferenceEquals(value.GetType(), typeof(calvetra.cascade.proto.lobbyv2.SlotContainerConfig))) {
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.lobbyv2.SlotContainerConfig), value.GetType());
		}
		global::System.Collections.Generic.List<global::System.String> tmpValue0 = value.specialSlots;
		if (tmpValue0 != null) {
			global::System.Collections.Generic.List<global::System.String>.Enumerator en = tmpValue0.GetEnumerator();
			while (en.MoveNext()) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(en.Current, dest);
			}
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Deserialises a SlotContainerConfig. Consecutive field-1 strings are consumed by one do/while
	/// pass; a later, non-adjacent field-1 header starts another pass.
	/// </summary>
	private static calvetra.cascade.proto.lobbyv2.SlotContainerConfig Read(calvetra.cascade.proto.lobbyv2.SlotContainerConfig value, ProtoReader source) {
		while (source.ReadFieldHeader() > 0) {
			switch (source.FieldNumber) {
				case 1:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.SlotContainerConfig();
						ProtoReader.NoteObject(value, source);
					}
					global::System.Collections.Generic.List<global::System.String> tmpList3 = value.specialSlots;
					if (tmpList3 == null) {
						tmpList3 = new global::System.Collections.Generic.List<global::System.String>();
					}
					global::System.Int32 fieldNumber = source.FieldNumber;
					do {
						// Strings are read inline without a sub-item token, because a string is a
						// single length-delimited value rather than a nested message.
						tmpList3.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber));
					continue;
				default:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.SlotContainerConfig();
						ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData(value);
					continue;
			}
		}
		if (object.ReferenceEquals(value, null)) {
			value = new calvetra.cascade.proto.lobbyv2.SlotContainerConfig();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// Serialises a KeyValues: field 1 holds the key and field 2 holds the repeated values.
	/// </summary>
	private static void Write(calvetra.cascade.proto.lobbyv2.KeyValues value, ProtoWriter dest) {
		if (!object.ReferenceEquals(value.GetType(), typeof(calvetra.cascade.proto.lobbyv2.KeyValues))) {
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.lobbyv2.KeyValues), value.GetType());
		}
		// keySpecified gates the key, so a key that is set while the flag is false is not written.
		if (value.keySpecified) {
			global::System.String tmpValue0 = value.key;
			if (tmpValue0 != null) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(tmpValue0, dest);
			}
		}
		// Each value string gets its own field-2 header, matching the repeated read in the Read
		// overload.
		global::System.Collections.Generic.List<global::System.String> tmpValue1 = value.values;
		if (tmpValue1 != null) {
			global::System.Collections.Generic.List<global::System.String>.Enumerator en = tmpValue1.GetEnumerator();
			while (en.MoveNext()) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(en.Current, dest);
			}
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Deserialises a KeyValues; reading field 1 also sets keySpecified so the key survives a later
	/// Write.
	/// </summary>
	private static calvetra.cascade.proto.lobbyv2.KeyValues Read(calvetra.cascade.proto.lobbyv2.KeyValues value, ProtoReader source) {
		while (source.ReadFieldHeader() > 0) {
			switch (source.FieldNumber) {
				case 1:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.KeyValues();
						ProtoReader.NoteObject(value, source);
					}
					{
						global::System.String tmpValue3 = source.ReadString();
						if (tmpValue3 != null) {
							value.key = tmpValue3;
						}
					}
					// The flag is set whenever field 1 appears on the wire, even when ReadString
					// returned null and key kept its previous value.
					value.keySpecified = true;
					continue;
				case 2:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.KeyValues();
						ProtoReader.NoteObject(value, source);
					}
					global::System.Collections.Generic.List<global::System.String> tmpList4 = value.values;
					if (tmpList4 == null) {
						tmpList4 = new global::System.Collections.Generic.List<global::System.String>();
					}
					{
						// The braces confine fieldNumber to this section.
						global::System.Int32 fieldNumber = source.FieldNumber;
						do {
							tmpList4.Add(source.ReadString());
						} while (source.TryReadFieldHeader(fieldNumber));
					}
					continue;
				default:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.KeyValues();
						ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData(value);
					continue;
			}
		}
		if (object.ReferenceEquals(value, null)) {
			value = new calvetra.cascade.proto.lobbyv2.KeyValues();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// Serialises a LobbyViewInteraction. The strings id (1), type (2) and sessionHash (4) are
	/// skipped when null; timestamp (3) is always written.
	/// </summary>
	private static void Write(calvetra.cascade.proto.lobbyv2.LobbyViewInteraction value, ProtoWriter dest) {
		if (!object.ReferenceEquals(value.GetType(), typeof(calvetra.cascade.proto.lobbyv2.LobbyViewInteraction))) {
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.lobbyv2.LobbyViewInteraction), value.GetType());
		}
		global::System.String tmpValue0 = value.id;
		if (tmpValue0 != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(tmpValue0, dest);
		}
		global::System.String tmpValue1 = value.type;
		if (tmpValue1 != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(tmpValue1, dest);
		}
		// There is no presence check, so a timestamp of 0 still costs two bytes (tag 24 and a zero
		// byte). A timestamp of 300 encodes as the varint bytes 0xAC 0x02.
		global::System.UInt64 tmpValue2 = value.timestamp;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteUInt64(tmpValue2, dest);
		global::System.String tmpValue3 = value.sessionHash;
		if (tmpValue3 != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(tmpValue3, dest);
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Deserialises a LobbyViewInteraction; string fields ignore a null read, and the timestamp is
	/// assigned directly.
	/// </summary>
	private static calvetra.cascade.proto.lobbyv2.LobbyViewInteraction Read(calvetra.cascade.proto.lobbyv2.LobbyViewInteraction value, ProtoReader source) {
		while (source.ReadFieldHeader() > 0) {
			switch (source.FieldNumber) {
				case 1:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.LobbyViewInteraction();
						ProtoReader.NoteObject(value, source);
					}
					{
						global::System.String tmpValue3 = source.ReadString();
						if (tmpValue3 != null) {
							value.id = tmpValue3;
						}
					}
					continue;
				case 2:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.LobbyViewInteraction();
						ProtoReader.NoteObject(value, source);
					}
					{
						global::System.String tmpValue4 = source.ReadString();
						if (tmpValue4 != null) {
							value.type = tmpValue4;
						}
					}
					continue;
				case 3:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.LobbyViewInteraction();
						ProtoReader.NoteObject(value, source);
					}
					// Read as an unsigned 64-bit varint to match the WriteUInt64 used on the
					// writing side.
					value.timestamp = source.ReadUInt64();
					continue;
				case 4:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.LobbyViewInteraction();
						ProtoReader.NoteObject(value, source);
					}
					{
						global::System.String tmpValue5 = source.ReadString();
						if (tmpValue5 != null) {
							value.sessionHash = tmpValue5;
						}
					}
					continue;
				default:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.LobbyViewInteraction();
						ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData(value);
					continue;
			}
		}
		if (object.ReferenceEquals(value, null)) {
			value = new calvetra.cascade.proto.lobbyv2.LobbyViewInteraction();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// Serialises a LobbyViewInteractionList: repeated nested LobbyViewInteraction messages under
	/// field 1.
	/// </summary>
	private static void Write(calvetra.cascade.proto.lobbyv2.LobbyViewInteractionList value, ProtoWriter dest) {
		if (!object.ReferenceEquals(value.GetType(), typeof(calvetra.cascade.proto.lobbyv2.LobbyViewInteractionList))) {
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.lobbyv2.LobbyViewInteractionList), value.GetType());
		}
		global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.LobbyViewInteraction> tmpValue0 = value.lobbyViewInteractions;
		if (tmpValue0 != null) {
			global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.LobbyViewInteraction>.Enumerator en = tmpValue0.GetEnumerator();
			while (en.MoveNext()) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				global::System.Object tmpValue = (object)en.Current;
				SubItemToken tmpToken = ProtoWriter.StartSubItem(tmpValue, dest);
				// Calls the LobbyViewInteraction Write overload, inside the length-prefixed block
				// opened just before.
				Write(en.Current, dest);
				ProtoWriter.EndSubItem(tmpToken, dest);
			}
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Deserialises a LobbyViewInteractionList; each element is decoded by the LobbyViewInteraction
	/// Read overload.
	/// </summary>
	private static calvetra.cascade.proto.lobbyv2.LobbyViewInteractionList Read(calvetra.cascade.proto.lobbyv2.LobbyViewInteractionList value, ProtoReader source) {
		while (source.ReadFieldHeader() > 0) {
			switch (source.FieldNumber) {
				case 1:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.LobbyViewInteractionList();
						ProtoReader.NoteObject(value, source);
					}
					global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.LobbyViewInteraction> tmpList5 = value.lobbyViewInteractions;
					if (tmpList5 == null) {
						tmpList5 = new global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.LobbyViewInteraction>();
					}
					global::System.Int32 fieldNumber = source.FieldNumber;
					do {
						ProtoBuf.SubItemToken tmpToken3 = ProtoReader.StartSubItem(source);
						// Passing null gives every element its own new LobbyViewInteraction.
						calvetra.cascade.proto.lobbyv2.LobbyViewInteraction tmpItem3 = Read((calvetra.cascade.proto.lobbyv2.LobbyViewInteraction)null, source);
						ProtoReader.EndSubItem(tmpToken3, source);
						tmpList5.Add(tmpItem3);
					} while (source.TryReadFieldHeader(fieldNumber));
					continue;
				default:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.LobbyViewInteractionList();
						ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData(value);
					continue;
			}
		}
		if (object.ReferenceEquals(value, null)) {
			value = new calvetra.cascade.proto.lobbyv2.LobbyViewInteractionList();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// Serialises an IncentivisedPNConfigs: repeated nested IncentivisedPNConfig messages under
	/// field 1.
	/// </summary>
	private static void Write(calvetra.cascade.proto.lobbyv2.IncentivisedPNConfigs value, ProtoWriter dest) {
		if (!object.ReferenceEquals(value.GetType(), typeof(calvetra.cascade.proto.lobbyv2.IncentivisedPNConfigs))) {
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.lobbyv2.IncentivisedPNConfigs), value.GetType());
		}
		global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.IncentivisedPNConfig> tmpValue0 = value.incentivisedPNConfigs;
		if (tmpValue0 != null) {
			global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.IncentivisedPNConfig>.Enumerator en = tmpValue0.GetEnumerator();
			while (en.MoveNext()) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				global::System.Object tmpValue = (object)en.Current;
				SubItemToken tmpToken = ProtoWriter.StartSubItem(tmpValue, dest);
				Write(en.Current, dest);
				ProtoWriter.EndSubItem(tmpToken, dest);
			}
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Deserialises an IncentivisedPNConfigs, reading consecutive field-1 entries as
	/// IncentivisedPNConfig sub-items.
	/// </summary>
	private static calvetra.cascade.proto.lobbyv2.IncentivisedPNConfigs Read(calvetra.cascade.proto.lobbyv2.IncentivisedPNConfigs value, ProtoReader source) {
		while (source.ReadFieldHeader() > 0) {
			switch (source.FieldNumber) {
				case 1:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.IncentivisedPNConfigs();
						ProtoReader.NoteObject(value, source);
					}
					global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.IncentivisedPNConfig> tmpList6 = value.incentivisedPNConfigs;
					if (tmpList6 == null) {
						tmpList6 = new global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.IncentivisedPNConfig>();
					}
					global::System.Int32 fieldNumber = source.FieldNumber;
					do {
						ProtoBuf.SubItemToken tmpToken4 = ProtoReader.StartSubItem(source);
						calvetra.cascade.proto.lobbyv2.IncentivisedPNConfig tmpItem4 = Read((calvetra.cascade.proto.lobbyv2.IncentivisedPNConfig)null, source);
						ProtoReader.EndSubItem(tmpToken4, source);
						tmpList6.Add(tmpItem4);
					} while (source.TryReadFieldHeader(fieldNumber));
					continue;
				default:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.IncentivisedPNConfigs();
						ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData(value);
					continue;
			}
		}
		if (object.ReferenceEquals(value, null)) {
			value = new calvetra.cascade.proto.lobbyv2.IncentivisedPNConfigs();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// Serialises an IncentivisedPNConfig: name in field 1 when non-null, then repeated
	/// IncentivisedPn messages in field 2.
	/// </summary>
	private static void Write(calvetra.cascade.proto.lobbyv2.IncentivisedPNConfig value, ProtoWriter dest) {
		if (!object.ReferenceEquals(value.GetType(), typeof(calvetra.cascade.proto.lobbyv2.IncentivisedPNConfig))) {
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.lobbyv2.IncentivisedPNConfig), value.GetType());
		}
		global::System.String tmpValue0 = value.name;
		if (tmpValue0 != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(tmpValue0, dest);
		}
		global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.IncentivisedPn> tmpValue1 = value.incentivisedPns;
		if (tmpValue1 != null) {
			global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.IncentivisedPn>.Enumerator en = tmpValue1.GetEnumerator();
			while (en.MoveNext()) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				global::System.Object tmpValue = (object)en.Current;
				SubItemToken tmpToken = ProtoWriter.StartSubItem(tmpValue, dest);
				// Calls the IncentivisedPn Write overload below for each element.
				Write(en.Current, dest);
				ProtoWriter.EndSubItem(tmpToken, dest);
			}
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Deserialises an IncentivisedPNConfig; field 2 entries go through the IncentivisedPn Read
	/// overload, each inside its own sub-item.
	/// </summary>
	private static calvetra.cascade.proto.lobbyv2.IncentivisedPNConfig Read(calvetra.cascade.proto.lobbyv2.IncentivisedPNConfig value, ProtoReader source) {
		while (source.ReadFieldHeader() > 0) {
			switch (source.FieldNumber) {
				case 1:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.IncentivisedPNConfig();
						ProtoReader.NoteObject(value, source);
					}
					{
						global::System.String tmpValue3 = source.ReadString();
						if (tmpValue3 != null) {
							value.name = tmpValue3;
						}
					}
					continue;
				case 2:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.IncentivisedPNConfig();
						ProtoReader.NoteObject(value, source);
					}
					global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.IncentivisedPn> tmpList7 = value.incentivisedPns;
					if (tmpList7 == null) {
						tmpList7 = new global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.IncentivisedPn>();
					}
					global::System.Int32 fieldNumber = source.FieldNumber;
					do {
						ProtoBuf.SubItemToken tmpToken5 = ProtoReader.StartSubItem(source);
						calvetra.cascade.proto.lobbyv2.IncentivisedPn tmpItem5 = Read((calvetra.cascade.proto.lobbyv2.IncentivisedPn)null, source);
						ProtoReader.EndSubItem(tmpToken5, source);
						tmpList7.Add(tmpItem5);
					} while (source.TryReadFieldHeader(fieldNumber));
					continue;
				default:
					if (object.ReferenceEquals(value, null)) {
						value = new calvetra.cascade.proto.lobbyv2.IncentivisedPNConfig();
						ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData(value);
					continue;
			}
		}
		if (object.ReferenceEquals(value, null)) {
			value = new calvetra.cascade.proto.lobbyv2.IncentivisedPNConfig();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// Serialises an IncentivisedPn. minutesAfter (field 1) is always written, rewards are repeated
	/// nested messages (field 2), and fields 3 to 6 are each written only when the matching
	/// Specified flag is true.
	/// </summary>
	private static void Write(calvetra.cascade.proto.lobbyv2.IncentivisedPn value, ProtoWriter dest) {
		if (!object.ReferenceEquals(value.GetType(), typeof(calvetra.cascade.proto.lobbyv2.IncentivisedPn))) {
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.lobbyv2.IncentivisedPn), value.GetType());
		}
		// minutesAfter has no Specified flag, so 0 is written too, as tag 8 followed by a zero
		// byte.
		global::System.UInt64 tmpValue0 = value.minutesAfter;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt64(tmpValue0, dest);
		global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.IncentivisedPn.Reward> tmpValue1 = value.rewards;
		if (tmpValue1 != null) {
			global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.IncentivisedPn.Reward>.Enumerator en = tmpValue1.GetEnumerator();
			while (en.MoveNext()) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				global::System.Object tmpValue = (object)en.Current;
				SubItemToken tmpToken = ProtoWriter.StartSubItem(tmpValue, dest);
				// Resolves to the Write overload for the nested Reward type.
				Write(en.Current, dest);
				ProtoWriter.EndSubItem(tmpToken, dest);
			}
		}
		// The boolean goes out as a varint 0 or 1 under tag (3 << 3) | 0 = 24, and only when
		// messageLocalizedSpecified is true.
		if (value.messageLocalizedSpecified) {
			global::System.Boolean tmpValue2 = value.messageLocalized;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(tmpValue2, dest);
		}
		// message needs both the flag set and a non-null string to be written.
		if (value.messageSpecified) {
			global::System.String tmpValue3 = value.message;
			if (tmpValue3 != null) {
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				ProtoWriter.WriteString(tmpValue3, dest);
			}
		}
		// Fields 5 and 6 are UInt64 varints, written whenever their flags are set, including a
		// value of 0.
		if (value.timeOfSchedulingSpecified) {
			global::System.UInt64 tmpValue4 = value.timeOfScheduling;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteUInt64(tmpValue4, dest);
		}
		if (value.timeOfSurfacingSpecified) {
			global::System.UInt64 tmpValue5 = value.timeOfSurfacing;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteUInt64(tmpValue5, dest);
		}
		// Extension data comes last, after all known fields.
		ProtoWriter.AppendExtensionData(value, dest);
	}
}
