/*
 * Reads and writes protobuf-encoded lobby layout messages by hand, field by field. The nesting
 * runs from Config down to ContainerConfig, ViewConfig, ComponentConfig and KeyValues. Each Read
 * loops over field headers until the reader reports the end of the current message, creating and
 * registering the target object on the first field it sees. Each Read also hands any unrecognised
 * field to AppendExtensionData. Each Write first rejects subclasses, then emits the known fields
 * in ascending field-number order, and finally writes back the stored extension data. Nested
 * messages on both sides are bracketed by StartSubItem/EndSubItem tokens, which must be paired in
 * order around the inner Read or Write call. Optional fields travel with a *Specified flag: Read
 * sets it and Write checks it.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
public sealed partial class MSlotsProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes a Config message. If an instance is passed in, fields are merged into it; otherwise
    /// one is created on demand. Repeated container entries are read with fresh ContainerConfig
    /// objects, while the two single nested configs are merged into whatever instances are already
    /// present.
    /// </summary>
    private static calvetra.cascade.proto.lobbyv2.Config Read(calvetra.cascade.proto.lobbyv2.Config value, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 once the current message or length-limited sub-item is
        // exhausted, which is the only way this loop ends. Each case ends in continue so that only
        // unmatched field numbers fall through to the extension handling below the switch.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // The object is created lazily on the first field so that a null argument
                        // still yields an instance. NoteObject registers the new instance with the
                        // reader before any nested content is read.
                        if (value == null)
                        {
                            var newValue = new calvetra.cascade.proto.lobbyv2.Config();
                            ProtoBuf.ProtoReader.NoteObject(newValue, source);
                            value = newValue;
                        }
                        var list = ((value != null) ? value.containers : null);
                        if (list == null)
                        {
                            list = new List<calvetra.cascade.proto.lobbyv2.ContainerConfig>();
                        }
                        // Repeated message fields arrive as consecutive entries with the same
                        // header. TryReadFieldHeader consumes the next header only when its number
                        // matches, so the do-while reads one element per pass and stops at the
                        // first different field without losing that header. For example, three
                        // back-to-back field-1 entries followed by a field-2 entry give three
                        // passes, and the switch then sees field 2.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            // The token limits the reader to this element's length-prefixed block.
                            // EndSubItem restores the outer limit, so every StartSubItem must be
                            // matched by exactly one EndSubItem.
                            var subItem = ProtoBuf.ProtoReader.StartSubItem(source);
                            var item = Read((calvetra.cascade.proto.lobbyv2.ContainerConfig)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(subItem, source);
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            var newValue = new calvetra.cascade.proto.lobbyv2.Config();
                            ProtoBuf.ProtoReader.NoteObject(newValue, source);
                            value = newValue;
                        }
                        // The existing instance is passed to Read so that a second occurrence of
                        // field 2 merges its fields into the first rather than replacing it. The
                        // result is stored only when it is non-null.
                        var key = (value != null) ? value.slotContainerConfig : null;
                        var subItem3 = ProtoBuf.ProtoReader.StartSubItem(source);
                        var result = Read(key, source);
                        ProtoBuf.ProtoReader.EndSubItem(subItem3, source);
                        var deepClone = result;
                        if ((object)deepClone != null)
                        {
                            value.slotContainerConfig = deepClone;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            var newValue = new calvetra.cascade.proto.lobbyv2.Config();
                            ProtoBuf.ProtoReader.NoteObject(newValue, source);
                            value = newValue;
                        }
                        // Same merge-on-repeat handling as field 2, applied to the scrollable
                        // message container config.
                        var key = ((value != null) ? value.scrollableMessageContainerConfig : null);
                        var subItem2 = ProtoBuf.ProtoReader.StartSubItem(source);
                        var result2 = Read(key, source);
                        ProtoBuf.ProtoReader.EndSubItem(subItem2, source);
                        var deepClone2 = result2;
                        if ((object)deepClone2 != null)
                        {
                            value.scrollableMessageContainerConfig = deepClone2;
                        }
                        continue;
                    }
            }

            // An unmatched field number lands here. The object is created if this is the first
            // field, so that the unknown data has somewhere to be kept, and AppendExtensionData
            // stores the field with the object for a later Write to re-emit.
            if (value == null)
            {
                var newValue = new calvetra.cascade.proto.lobbyv2.Config();
                ProtoBuf.ProtoReader.NoteObject(newValue, source);
                value = newValue;
            }
            source.AppendExtensionData(value);
        }

        // An empty message, such as a zero-length sub-item, never enters the loop. It still
        // returns a new, registered instance, so callers never receive null.
        if (value == null)
        {
            var newValue = new calvetra.cascade.proto.lobbyv2.Config();
            ProtoBuf.ProtoReader.NoteObject(newValue, source);
            value = newValue;
        }

        return value;
    }
	/// <summary>
	/// Encodes a ContainerConfig: its views as repeated nested messages, followed by the two floats
	/// and any extension data.
	/// </summary>
	private static void Write(calvetra.cascade.proto.lobbyv2.ContainerConfig value, ProtoWriter dest)
	{
		// Only the exact type is accepted, because a subclass could carry fields this writer would
		// silently drop. ThrowUnexpectedSubtype raises instead of writing partial data.
		if (value.GetType() != typeof(calvetra.cascade.proto.lobbyv2.ContainerConfig))
		{
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.lobbyv2.ContainerConfig), value.GetType());
		}
		List<calvetra.cascade.proto.lobbyv2.ViewConfig> views = value.views;
		if (views != null)
		{
			List<calvetra.cascade.proto.lobbyv2.ViewConfig> list = views;
			// Each view gets its own field-1 header with wire type String, giving a header byte of
			// (1 << 3) | 2 = 10. StartSubItem lets the length prefix be filled in once the nested
			// message's size is known.
			foreach (calvetra.cascade.proto.lobbyv2.ViewConfig item in list)
			{
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Both floats are written unconditionally, even when zero, because there is no Specified
		// flag for them. Fixed32 always takes four bytes; for example, a delay of 0.5f is encoded
		// little-endian as 00 00 00 3F after the header byte (2 << 3) | 5 = 21.
		float delay = value.delay;
		ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(delay, dest);
		float speed = value.speed;
		ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(speed, dest);
		// Extension data is appended after the known fields, so unknown fields from a Read come
		// back at the end of the message regardless of where they originally appeared.
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Decodes a ContainerConfig. It mirrors the Config reader's lazy creation, repeated-element
	/// loop and extension handling, with field 1 holding views and fields 2 and 3 holding floats.
	/// </summary>
	private static calvetra.cascade.proto.lobbyv2.ContainerConfig Read(calvetra.cascade.proto.lobbyv2.ContainerConfig value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
            switch (num)
			{
				case 1:
				{
					if (value == null)
					{
						calvetra.cascade.proto.lobbyv2.ContainerConfig newValue = new calvetra.cascade.proto.lobbyv2.ContainerConfig();
						ProtoReader.NoteObject(newValue, source);
						value = newValue;
					}
					List<calvetra.cascade.proto.lobbyv2.ViewConfig> views3 = value.views;
					if (views3 == null)
					{
						views3 = new List<calvetra.cascade.proto.lobbyv2.ViewConfig>();
					}
					// FieldNumber holds the number of the header just read. It is captured before
					// the loop so that TryReadFieldHeader keeps consuming only further field-1
					// entries.
					int fieldNumber = source.FieldNumber;
					do
					{
						List<calvetra.cascade.proto.lobbyv2.ViewConfig> list = views3;
						SubItemToken token = ProtoReader.StartSubItem(source);
						calvetra.cascade.proto.lobbyv2.ViewConfig item = Read((calvetra.cascade.proto.lobbyv2.ViewConfig)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					continue;
				}
				case 2:
				{
					if (value == null)
					{
						calvetra.cascade.proto.lobbyv2.ContainerConfig newValue = new calvetra.cascade.proto.lobbyv2.ContainerConfig();
						ProtoReader.NoteObject(newValue, source);
						value = newValue;
					}
					// ReadSingle consumes the four-byte Fixed32 value. A later occurrence of the
					// same field overwrites an earlier one, so the last value in the stream wins.
					float key2 = source.ReadSingle();
					value.delay = key2;
					continue;
				}
				case 3:
				{
					if (value == null)
					{
						calvetra.cascade.proto.lobbyv2.ContainerConfig newValue = new calvetra.cascade.proto.lobbyv2.ContainerConfig();
						ProtoReader.NoteObject(newValue, source);
						value = newValue;
					}
					float key = source.ReadSingle();
					value.speed = key;
					continue;
				}
			}

			// Unknown fields are kept on the ContainerConfig for its Write to re-emit.
			if (value == null)
			{
				calvetra.cascade.proto.lobbyv2.ContainerConfig newValue = new calvetra.cascade.proto.lobbyv2.ContainerConfig();
				ProtoReader.NoteObject(newValue, source);
				value = newValue;
			}
			source.AppendExtensionData(value);
		}
		// An empty input still produces a registered, non-null ContainerConfig whose floats keep
		// their default values.
		if (value == null)
		{
			calvetra.cascade.proto.lobbyv2.ContainerConfig newValue = new calvetra.cascade.proto.lobbyv2.ContainerConfig();
			ProtoReader.NoteObject(newValue, source);
			value = newValue;
		}
		return value;
	}

	/// <summary>
	/// Encodes a ViewConfig's seventeen fields in number order. Optional strings and bools go out
	/// only when their Specified flag is set, and repeated strings and nested lists go out element
	/// by element.
	/// </summary>
	private static void Write(calvetra.cascade.proto.lobbyv2.ViewConfig value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(calvetra.cascade.proto.lobbyv2.ViewConfig))
		{
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.lobbyv2.ViewConfig), value.GetType());
		}
		// A string field is emitted only when its flag is set and the value is non-null. Setting
		// the flag on a null string therefore writes nothing for that field.
		if (value.viewTypeSpecified)
		{
			string viewType = value.viewType;
			if (viewType != null)
			{
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(viewType, dest);
			}
		}
		if (value.imageSpecified)
		{
			string image = value.image;
			if (image != null)
			{
				ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(image, dest);
			}
		}
		if (value.deeplinkSpecified)
		{
			string deeplink = value.deeplink;
			if (deeplink != null)
			{
				ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(deeplink, dest);
			}
		}
		// Components and properties are nested messages, each written as its own length-prefixed
		// entry under field 4 or 5.
		List<calvetra.cascade.proto.lobbyv2.ComponentConfig> components = value.components;
		if (components != null)
		{
			List<calvetra.cascade.proto.lobbyv2.ComponentConfig> list = components;
			foreach (calvetra.cascade.proto.lobbyv2.ComponentConfig item in list)
			{
				ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		List<calvetra.cascade.proto.lobbyv2.KeyValues> properties = value.properties;
		if (properties != null)
		{
			List<calvetra.cascade.proto.lobbyv2.KeyValues> list2 = properties;
			foreach (calvetra.cascade.proto.lobbyv2.KeyValues item2 in list2)
			{
				ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
				SubItemToken token2 = ProtoWriter.StartSubItem(item2, dest);
				Write(item2, dest);
				ProtoWriter.EndSubItem(token2, dest);
			}
		}
		// Bool fields are governed only by their flag, so a false value with the flag set is still
		// written as a one-byte varint 0. With the flag cleared, nothing is written even if the
		// value is true.
		if (value.defaultViewSpecified)
		{
			bool defaultView = value.defaultView;
			ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteBoolean(defaultView, dest);
		}
		if (value.imagePackFileSpecified)
		{
			string imagePackFile = value.imagePackFile;
			if (imagePackFile != null)
			{
				ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(imagePackFile, dest);
			}
		}
		if (value.layoutNameSpecified)
		{
			string layoutName = value.layoutName;
			if (layoutName != null)
			{
				ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(layoutName, dest);
			}
		}
		// Repeated strings are not packed. Every entry repeats the field-9 header, and an empty
		// list writes nothing at all.
		List<string> applyOnPlatforms = value.applyOnPlatforms;
		if (applyOnPlatforms != null)
		{
			List<string> list3 = applyOnPlatforms;
			foreach (string item3 in list3)
			{
				ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(item3, dest);
			}
		}
		if (value.onClickDismissSpecified)
		{
			bool onClickDismiss = value.onClickDismiss;
			ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteBoolean(onClickDismiss, dest);
		}
		if (value.freezeSpecified)
		{
			bool freeze = value.freeze;
			ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteBoolean(freeze, dest);
		}
		if (value.slotIdSpecified)
		{
			string slotId = value.slotId;
			if (slotId != null)
			{
				ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(slotId, dest);
			}
		}
		List<string> applyOnVersions = value.applyOnVersions;
		if (applyOnVersions != null)
		{
			List<string> list4 = applyOnVersions;
			foreach (string item4 in list4)
			{
				ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(item4, dest);
			}
		}
		if (value.viewIdSpecified)
		{
			string viewId = value.viewId;
			if (viewId != null)
			{
				ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(viewId, dest);
			}
		}
		if (value.keepHistorySpecified)
		{
			bool keepHistory = value.keepHistory;
			ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteBoolean(keepHistory, dest);
		}
		// Field 16 is the first field number whose header needs two bytes: (16 << 3) | 2 = 130 is
		// encoded as the varint 0x82 0x01.
		List<string> ignoreOnIds = value.ignoreOnIds;
		if (ignoreOnIds != null)
		{
			List<string> list5 = ignoreOnIds;
			foreach (string item5 in list5)
			{
				ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(item5, dest);
			}
		}
		// The header for field 17 with the varint wire type is 17 << 3 = 136, written as the
		// two-byte varint 0x88 0x01, followed by a single byte for the bool.
		if (value.trackStatsSpecified)
		{
			bool trackStats = value.trackStats;
			ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteBoolean(trackStats, dest);
		}
		// Unknown fields captured during Read are written after field 17.
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Decodes a ViewConfig. String and bool fields set both the value and its Specified flag,
	/// while repeated fields read consecutive same-numbered entries as in the other readers.
	/// </summary>
	private static calvetra.cascade.proto.lobbyv2.ViewConfig Read(calvetra.cascade.proto.lobbyv2.ViewConfig value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
            switch (num)
			{
				case 1:
				{
					if (value == null)
					{
						calvetra.cascade.proto.lobbyv2.ViewConfig newValue = new calvetra.cascade.proto.lobbyv2.ViewConfig();
						ProtoReader.NoteObject(newValue, source);
						value = newValue;
					}
					// ReadString is followed by a null check that guards only the assignment; the
					// Specified flag is set in either case, recording that the field was present
					// in the stream.
					string text = source.ReadString();
                    if (text != null)
					{
						value.viewType = text;
					}
					value.viewTypeSpecified = true;
					continue;
				}
				case 2:
				{
					if (value == null)
					{
						calvetra.cascade.proto.lobbyv2.ViewConfig newValue = new calvetra.cascade.proto.lobbyv2.ViewConfig();
						ProtoReader.NoteObject(newValue, source);
						value = newValue;
					}
					string text2 = source.ReadString();
					if (text2 != null)
					{
						value.image = text2;
					}
					value.imageSpecified = true;
					continue;
				}
				case 3:
				{
					if (value == null)
					{
						calvetra.cascade.proto.lobbyv2.ViewConfig newValue = new calvetra.cascade.proto.lobbyv2.ViewConfig();
						ProtoReader.NoteObject(newValue, source);
						value = newValue;
					}
					string text3 = source.ReadString();
					if (text3 != null)
					{
						value.deeplink = text3;
					}
					value.deeplinkSpecified = true;
					continue;
				}
				case 4:
				{
					if (value == null)
					{
						calvetra.cascade.proto.lobbyv2.ViewConfig newValue = new calvetra.cascade.proto.lobbyv2.ViewConfig();
						ProtoReader.NoteObject(newValue, source);
						value = newValue;
					}
					List<calvetra.cascade.proto.lobbyv2.ComponentConfig> components3 = value.components;
					if (components3 == null)
					{
						components3 = new List<calvetra.cascade.proto.lobbyv2.ComponentConfig>();
					}
					// Each component is decoded into a new ComponentConfig inside its own sub-item
					// limit. The loop ends as soon as the next header is not field 4.
					int fieldNumber3 = source.FieldNumber;
					do
					{
						List<calvetra.cascade.proto.lobbyv2.ComponentConfig> list3 = components3;
						SubItemToken token3 = ProtoReader.StartSubItem(source);
						calvetra.cascade.proto.lobbyv2.ComponentConfig item3 = Read((calvetra.cascade.proto.lobbyv2.ComponentConfig)null, source);
						ProtoReader.EndSubItem(token3, source);
						list3.Add(item3);
					}
					while (source.TryReadFieldHeader(fieldNumber3));
					continue;
				}
				case 5:
				{
					if (value == null)
					{
						calvetra.cascade.proto.lobbyv2.ViewConfig newValue = new calvetra.cascade.proto.lobbyv2.ViewConfig();
						ProtoReader.NoteObject(newValue, source);
						value = newValue;
					}
					List<calvetra.cascade.proto.lobbyv2.KeyValues> properties3 = value.properties;
					if (properties3 == null)
					{
						properties3 = new List<calvetra.cascade.proto.lobbyv2.KeyValues>();
					}
					int fieldNumber6 = source.FieldNumber;
					do
					{
						List<calvetra.cascade.proto.lobbyv2.KeyValues> list6 = properties3;
						SubItemToken token6 = ProtoReader.StartSubItem(source);
						calvetra.cascade.proto.lobbyv2.KeyValues item6 = Read((calvetra.cascade.proto.lobbyv2.KeyValues)null, source);
						ProtoReader.EndSubItem(token6, source);
						list6.Add(item6);
					}
					while (source.TryReadFieldHeader(fieldNumber6));
					continue;
				}
				case 6:
				{
					if (value == null)
					{
						calvetra.cascade.proto.lobbyv2.ViewConfig newValue = new calvetra.cascade.proto.lobbyv2.ViewConfig();
						ProtoReader.NoteObject(newValue, source);
						value = newValue;
					}
					// A bool arrives as a varint, and the flag is set even when the value read is
					// false. This lets Write emit an explicit false again on output.
					bool defaultView = source.ReadBoolean();
					value.defaultView = defaultView;
					value.defaultViewSpecified = true;
					continue;
				}
				case 7:
				{
					if (value == null)
					{
						calvetra.cascade.proto.lobbyv2.ViewConfig newValue = new calvetra.cascade.proto.lobbyv2.ViewConfig();
						ProtoReader.NoteObject(newValue, source);
						value = newValue;
					}
					string text4 = source.ReadString();
					if (text4 != null)
					{
						value.imagePackFile = text4;
					}
					value.imagePackFileSpecified = true;
					continue;
				}
				case 8:
				{
					if (value == null)
					{
						calvetra.cascade.proto.lobbyv2.ViewConfig newValue = new calvetra.cascade.proto.lobbyv2.ViewConfig();
						ProtoReader.NoteObject(newValue, source);
						value = newValue;
					}
					string text5 = source.ReadString();
					if (text5 != null)
					{
						value.layoutName = text5;
					}
					value.layoutNameSpecified = true;
					continue;
				}
				case 9:
				{
					if (value == null)
					{
						calvetra.cascade.proto.lobbyv2.ViewConfig newValue = new calvetra.cascade.proto.lobbyv2.ViewConfig();
						ProtoReader.NoteObject(newValue, source);
						value = newValue;
					}
					List<string> applyOnPlatforms3 = value.applyOnPlatforms;
					if (applyOnPlatforms3 == null)
					{
						applyOnPlatforms3 = new List<string>();
					}
					// Repeated strings need no sub-item token, because ReadString consumes the
					// length prefix itself. One string is added per matching field-9 header.
					int fieldNumber9 = source.FieldNumber;
					do
					{
						applyOnPlatforms3.Add(source.ReadString());
					}
					while (source.TryReadFieldHeader(fieldNumber9));
					continue;
				}
				case 10:
				{
					if (value == null)
					{
						calvetra.cascade.proto.lobbyv2.ViewConfig newValue = new calvetra.cascade.proto.lobbyv2.ViewConfig();
						ProtoReader.NoteObject(newValue, source);
						value = newValue;
					}
					bool onClickDismiss = source.ReadBoolean();
					value.onClickDismiss = onClickDismiss;
					value.onClickDismissSpecified = true;
					continue;
				}
				case 11:
				{
					if (value == null)
					{
						calvetra.cascade.proto.lobbyv2.ViewConfig newValue = new calvetra.cascade.proto.lobbyv2.ViewConfig();
						ProtoReader.NoteObject(newValue, source);
						value = newValue;
					}
					bool freeze = source.ReadBoolean();
					value.freeze = freeze;
					value.freezeSpecified = true;
					continue;
				}
				case 12:
				{
					if (value == null)
					{
						calvetra.cascade.proto.lobbyv2.ViewConfig newValue = new calvetra.cascade.proto.lobbyv2.ViewConfig();
						ProtoReader.NoteObject(newValue, source);
						value = newValue;
					}
					string text6 = source.ReadString();
					if (text6 != null)
					{
						value.slotId = text6;
					}
					value.slotIdSpecified = true;
					continue;
				}
				case 13:
				{
					if (value == null)
					{
						calvetra.cascade.proto.lobbyv2.ViewConfig newValue = new calvetra.cascade.proto.lobbyv2.ViewConfig();
						ProtoReader.NoteObject(newValue, source);
						value = newValue;
					}
					List<string> applyOnVersions3 = value.applyOnVersions;
					if (applyOnVersions3 == null)
					{
						applyOnVersions3 = new List<string>();
					}
					int fieldNumber13 = source.FieldNumber;
					do
					{
						applyOnVersions3.Add(source.ReadString());
					}
					while (source.TryReadFieldHeader(fieldNumber13));
					continue;
				}
				case 14:
				{
					if (value == null)
					{
						calvetra.cascade.proto.lobbyv2.ViewConfig newValue = new calvetra.cascade.proto.lobbyv2.ViewConfig();
						ProtoReader.NoteObject(newValue, source);
						value = newValue;
					}
					string text7 = source.ReadString();
					if (text7 != null)
					{
						value.viewId = text7;
					}
					value.viewIdSpecified = true;
					continue;
				}
				case 15:
				{
					if (value == null)
					{
						calvetra.cascade.proto.lobbyv2.ViewConfig newValue = new calvetra.cascade.proto.lobbyv2.ViewConfig();
						ProtoReader.NoteObject(newValue, source);
						value = newValue;
					}
					bool keepHistory = source.ReadBoolean();
					value.keepHistory = keepHistory;
					value.keepHistorySpecified = true;
					continue;
				}
				case 16:
				{
					if (value == null)
					{
						calvetra.cascade.proto.lobbyv2.ViewConfig newValue = new calvetra.cascade.proto.lobbyv2.ViewConfig();
						ProtoReader.NoteObject(newValue, source);
						value = newValue;
					}
					List<string> ignoreOnIds3 = value.ignoreOnIds;
					if (ignoreOnIds3 == null)
					{
						ignoreOnIds3 = new List<string>();
					}
					int fieldNumber17 = source.FieldNumber;
					do
					{
						ignoreOnIds3.Add(source.ReadString());
					}
					while (source.TryReadFieldHeader(fieldNumber17));
					continue;
				}
				case 17:
				{
					if (value == null)
					{
						calvetra.cascade.proto.lobbyv2.ViewConfig newValue = new calvetra.cascade.proto.lobbyv2.ViewConfig();
						ProtoReader.NoteObject(newValue, source);
						value = newValue;
					}
					bool trackStats = source.ReadBoolean();
					value.trackStats = trackStats;
					value.trackStatsSpecified = true;
					continue;
				}
			}

			// Field numbers outside 1 to 17 are preserved as extension data on the ViewConfig.
			if (value == null)
			{
				calvetra.cascade.proto.lobbyv2.ViewConfig newValue = new calvetra.cascade.proto.lobbyv2.ViewConfig();
				ProtoReader.NoteObject(newValue, source);
				value = newValue;
			}
			source.AppendExtensionData(value);
		}
		// A view with no fields is returned as a new instance with every Specified flag left at
		// its default.
		if (value == null)
		{
			calvetra.cascade.proto.lobbyv2.ViewConfig newValue = new calvetra.cascade.proto.lobbyv2.ViewConfig();
			ProtoReader.NoteObject(newValue, source);
			value = newValue;
		}
		return value;
	}

	/// <summary>
	/// Encodes a ComponentConfig: an optional type string, repeated KeyValues properties, and an
	/// optional bool, each gated the same way as in the ViewConfig writer.
	/// </summary>
	private static void Write(calvetra.cascade.proto.lobbyv2.ComponentConfig value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(calvetra.cascade.proto.lobbyv2.ComponentConfig))
		{
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.lobbyv2.ComponentConfig), value.GetType());
		}
		// The type string is written only when it is flagged and non-null, under header byte (1 <<
		// 3) | 2 = 10.
		if (value.componentTypeSpecified)
		{
			string componentType = value.componentType;
			if (componentType != null)
			{
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(componentType, dest);
			}
		}
		List<calvetra.cascade.proto.lobbyv2.KeyValues> properties = value.properties;
		if (properties != null)
		{
			List<calvetra.cascade.proto.lobbyv2.KeyValues> list = properties;
			foreach (calvetra.cascade.proto.lobbyv2.KeyValues item in list)
			{
				ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		// The bool is written whenever its flag is set, including when its value is false; the
		// header byte is 3 << 3 = 24.
		if (value.killViewWithMeSpecified)
		{
			bool killViewWithMe = value.killViewWithMe;
			ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteBoolean(killViewWithMe, dest);
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Decodes a ComponentConfig with the same lazy creation, flag setting and extension handling
	/// as the ViewConfig reader, but for only three field numbers.
	/// </summary>
	private static calvetra.cascade.proto.lobbyv2.ComponentConfig Read(calvetra.cascade.proto.lobbyv2.ComponentConfig value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
				{
					if (value == null)
					{
						calvetra.cascade.proto.lobbyv2.ComponentConfig newValue = new calvetra.cascade.proto.lobbyv2.ComponentConfig();
						ProtoReader.NoteObject(newValue, source);
						value = newValue;
					}
					// The Specified flag is set even if ReadString yields null, in which case the
					// previous componentType value is kept.
					string text = source.ReadString();
                    if (text != null)
					{
						value.componentType = text;
					}
					value.componentTypeSpecified = true;
					continue;
				}
				case 2:
				{
					if (value == null)
					{
						calvetra.cascade.proto.lobbyv2.ComponentConfig newValue = new calvetra.cascade.proto.lobbyv2.ComponentConfig();
						ProtoReader.NoteObject(newValue, source);
						value = newValue;
					}
					List<calvetra.cascade.proto.lobbyv2.KeyValues> properties3 = value.properties;
					if (properties3 == null)
					{
						properties3 = new List<calvetra.cascade.proto.lobbyv2.KeyValues>();
					}
					int fieldNumber2 = source.FieldNumber;
					do
					{
						List<calvetra.cascade.proto.lobbyv2.KeyValues> list2 = properties3;
						SubItemToken token2 = ProtoReader.StartSubItem(source);
						calvetra.cascade.proto.lobbyv2.KeyValues item2 = Read((calvetra.cascade.proto.lobbyv2.KeyValues)null, source);
						ProtoReader.EndSubItem(token2, source);
						list2.Add(item2);
					}
					while (source.TryReadFieldHeader(fieldNumber2));
					continue;
				}
				case 3:
				{
					if (value == null)
					{
						calvetra.cascade.proto.lobbyv2.ComponentConfig newValue = new calvetra.cascade.proto.lobbyv2.ComponentConfig();
						ProtoReader.NoteObject(newValue, source);
						value = newValue;
					}
					// As in the other readers, a repeated occurrence of field 3 overwrites the
					// earlier value and leaves the flag set.
					bool killViewWithMe = source.ReadBoolean();
					value.killViewWithMe = killViewWithMe;
					value.killViewWithMeSpecified = true;
					continue;
				}
			}

			if (value == null)
			{
				calvetra.cascade.proto.lobbyv2.ComponentConfig newValue = new calvetra.cascade.proto.lobbyv2.ComponentConfig();
				ProtoReader.NoteObject(newValue, source);
				value = newValue;
			}
			source.AppendExtensionData(value);
		}
		// An empty ComponentConfig message still yields a non-null, registered instance.
		if (value == null)
		{
			calvetra.cascade.proto.lobbyv2.ComponentConfig newValue = new calvetra.cascade.proto.lobbyv2.ComponentConfig();
			ProtoReader.NoteObject(newValue, source);
			value = newValue;
		}
		return value;
	}

	/// <summary>
	/// Encodes a ScrollableMessageContainerConfig: an int delay, repeated KeyValues properties and
	/// repeated ScrollableMessage entries, followed by any extension data.
	/// </summary>
	private static void Write(calvetra.cascade.proto.lobbyv2.ScrollableMessageContainerConfig value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(calvetra.cascade.proto.lobbyv2.ScrollableMessageContainerConfig))
		{
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.lobbyv2.ScrollableMessageContainerConfig), value.GetType());
		}
		// The delay is always written, including zero, as a varint. For example, 1500 encodes as
		// 0xDC 0x0B, while any negative value takes ten bytes because WriteInt32 sign-extends it
		// to 64 bits.
		int delay = value.delay;
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(delay, dest);
		List<calvetra.cascade.proto.lobbyv2.KeyValues> properties = value.properties;
		if (properties != null)
		{
			List<calvetra.cascade.proto.lobbyv2.KeyValues> list = properties;
			foreach (calvetra.cascade.proto.lobbyv2.KeyValues item in list)
			{
				ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Each message gets its own field-3 entry, and each entry is length-prefixed through the
		// token pair around the nested Write.
		List<calvetra.cascade.proto.lobbyv2.ScrollableMessage> messages = value.messages;
		if (messages != null)
		{
			List<calvetra.cascade.proto.lobbyv2.ScrollableMessage> list2 = messages;
			foreach (calvetra.cascade.proto.lobbyv2.ScrollableMessage item2 in list2)
			{
				ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				SubItemToken token2 = ProtoWriter.StartSubItem(item2, dest);
				Write(item2, dest);
				ProtoWriter.EndSubItem(token2, dest);
			}
		}
		// Extension data follows the known fields here as well, so it is placed after the last
		// message entry.
		ProtoWriter.AppendExtensionData(value, dest);
	}
}
