/*
 * Converts a tree of result-action and ride configuration messages to and from the protobuf wire
 * format with protobuf-net. Each message type has one static Write and one static Read, and all of
 * them are overloads of the same two names, so a nested call picks its pair from the argument's
 * static type. Write emits the fields that are present in ascending field-number order and wraps
 * each child message in a length-prefixed sub-item opened by StartSubItem and closed by
 * EndSubItem. Read dispatches on field headers in whatever order they arrive and keeps
 * unrecognised fields as extension data, so a later Write can emit them again. The Read methods in
 * this file create their target object lazily, register it with NoteObject, and return an instance
 * even when the message held no fields.
 */
using System;
using System.Runtime.CompilerServices;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

public sealed partial class MSlotsProtoSerializer : TypeModel {
    /// <summary>
    /// Reads a CategorizedResultActions from its fields: field 1 is category, field 2 is priority
    /// with its Specified flag, field 3 holds repeated CategoryRequirement entries, and fields 4, 5
    /// and 6 hold repeated ResultAction entries for prePatternActions, patternActions and
    /// postPatternActions in that order. A non-null obj is filled in place. With null, an instance
    /// is built only once something needs storing.
    /// </summary>
    private static calvetra.cascade.proto.CategorizedResultActions Read(calvetra.cascade.proto.CategorizedResultActions obj, ProtoReader reader) {
        int field;
        // ReadFieldHeader gives the next field number and returns zero when the current message or
        // sub-message runs out of fields, which ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
            } else {
                // Creation waits for the first field that is actually present, and NoteObject
                // registers the new instance with the reader before any value is stored in it.
                // Every branch repeats this check because any field number may come first.
                if ((object)obj == null) {
                    calvetra.cascade.proto.CategorizedResultActions created = new calvetra.cascade.proto.CategorizedResultActions();
                    ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                string text = reader.ReadString();
                // A null string leaves category as it was, so a value already held by a passed-in
                // obj survives.
                if (text != null) {
                    obj.category = text;
                }
                continue;
            }
            if (field != 2) {
            } else {
                if ((object)obj == null) {
                    calvetra.cascade.proto.CategorizedResultActions created = new calvetra.cascade.proto.CategorizedResultActions();
                    ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                // The varint value and prioritySpecified are set together. Under the convention
                // the Write methods here follow, only a flagged value is written back, so a zero
                // that arrived on the wire stays distinct from one that never did.
                uint number = reader.ReadUInt32();
                obj.priority = number;
                obj.prioritySpecified = true;
                continue;
            }
            if (field != 3) {
            } else {
                if ((object)obj == null) {
                    calvetra.cascade.proto.CategorizedResultActions created = new calvetra.cascade.proto.CategorizedResultActions();
                    ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                // When obj already carries a requirements list, new entries are appended to it, so
                // field 3 entries split across the stream add up instead of replacing each other.
                System.Collections.Generic.List<calvetra.cascade.proto.CategoryRequirement> requirements = obj.requirements;
                if (requirements == null) {
                    requirements = new System.Collections.Generic.List<calvetra.cascade.proto.CategoryRequirement>();
                }
                // FieldNumber still holds the header just consumed, which is 3 here.
                // TryReadFieldHeader(3) at the bottom consumes the next header only if it is also
                // field 3, so a run of consecutive entries is read in one branch visit, and any
                // other field is left for the outer loop.
                int fieldNumber = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<calvetra.cascade.proto.CategoryRequirement> list = requirements;
                    // StartSubItem limits reading to the entry's length prefix, so the nested Read
                    // stops at the entry's end, and EndSubItem with the same token restores the
                    // outer position. Passing null makes the nested Read build a fresh
                    // CategoryRequirement for every entry.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    calvetra.cascade.proto.CategoryRequirement item = Read((calvetra.cascade.proto.CategoryRequirement)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (field != 4) {
            } else {
                if ((object)obj == null) {
                    calvetra.cascade.proto.CategorizedResultActions created = new calvetra.cascade.proto.CategorizedResultActions();
                    ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                // Fields 4, 5 and 6 repeat the run-reading pattern of field 3, each feeding its
                // own ResultAction list. Their order on the wire does not matter, but the list an
                // entry lands in is fixed by its field number.
                System.Collections.Generic.List<calvetra.cascade.proto.ResultAction> actions = obj.prePatternActions;
                if (actions == null) {
                    actions = new System.Collections.Generic.List<calvetra.cascade.proto.ResultAction>();
                }
                int fieldNumber = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<calvetra.cascade.proto.ResultAction> list = actions;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    calvetra.cascade.proto.ResultAction item = Read((calvetra.cascade.proto.ResultAction)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (field != 5) {
            } else {
                if ((object)obj == null) {
                    calvetra.cascade.proto.CategorizedResultActions created = new calvetra.cascade.proto.CategorizedResultActions();
                    ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                System.Collections.Generic.List<calvetra.cascade.proto.ResultAction> actions = obj.patternActions;
                if (actions == null) {
                    actions = new System.Collections.Generic.List<calvetra.cascade.proto.ResultAction>();
                }
                int fieldNumber = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<calvetra.cascade.proto.ResultAction> list = actions;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    calvetra.cascade.proto.ResultAction item = Read((calvetra.cascade.proto.ResultAction)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (field != 6) {
            } else {
                if ((object)obj == null) {
                    calvetra.cascade.proto.CategorizedResultActions created = new calvetra.cascade.proto.CategorizedResultActions();
                    ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                System.Collections.Generic.List<calvetra.cascade.proto.ResultAction> actions = obj.postPatternActions;
                if (actions == null) {
                    actions = new System.Collections.Generic.List<calvetra.cascade.proto.ResultAction>();
                }
                int fieldNumber = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<calvetra.cascade.proto.ResultAction> list = actions;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    calvetra.cascade.proto.ResultAction item = Read((calvetra.cascade.proto.ResultAction)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            // Any field number other than 1 to 6 lands here. The object is still created first
            // because AppendExtensionData keeps the raw field on the IExtensible instance instead
            // of discarding it.
            if ((object)obj == null) {
                calvetra.cascade.proto.CategorizedResultActions created = new calvetra.cascade.proto.CategorizedResultActions();
                ProtoReader.NoteObject((object)created, reader);
                obj = created;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        // Reached when the message had no fields and obj was null. Creating an instance here means
        // the caller never gets null back, and an empty sub-message still yields an object to add
        // to a parent list.
        if ((object)obj == null) {
            calvetra.cascade.proto.CategorizedResultActions created = new calvetra.cascade.proto.CategorizedResultActions();
            ProtoReader.NoteObject((object)created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a CategoryRequirement as awardId in field 1, then the optional uint fields 2 to 4,
    /// each gated by its Specified flag. For example, with awardId null and only levelSpecified
    /// true with level 3, the output is just tag byte 16 (field 2, varint) followed by 3.
    /// </summary>
    private static void Write(calvetra.cascade.proto.CategoryRequirement obj, ProtoWriter writer) {
        // Only the exact type is accepted, and a subclass instance makes ThrowUnexpectedSubtype
        // throw before anything is written. A null obj fails earlier, at GetType, with a
        // NullReferenceException.
        if ((object)((object)obj).GetType() != (object)typeof(calvetra.cascade.proto.CategoryRequirement)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.CategoryRequirement), ((object)obj).GetType());
        }
        string awardId = obj.awardId;
        // A null string is omitted entirely. The String wire type length-prefixes the UTF-8 bytes.
        if (awardId != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(awardId, writer);
        }
        // The Specified flag, not the value, decides presence: level 0 with levelSpecified true is
        // still written, and any level with the flag false is skipped.
        if (obj.levelSpecified) {
            uint level = obj.level;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(level, writer);
        }
        if (obj.patternDeltaSpecified) {
            uint patternDelta = obj.patternDelta;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(patternDelta, writer);
        }
        if (obj.totalDeltaSpecified) {
            uint totalDelta = obj.totalDelta;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(totalDelta, writer);
        }
        // Unknown fields captured by the matching Read are appended after the known ones, so
        // reading and then writing keeps them.
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads a CategoryRequirement with the same lazy-creation loop. Field 1 sets awardId when the
    /// string is non-null, and fields 2, 3 and 4 set level, patternDelta and totalDelta along with
    /// their Specified flags, so each value read back is written again by the Write above.
    /// </summary>
    private static calvetra.cascade.proto.CategoryRequirement Read(calvetra.cascade.proto.CategoryRequirement obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
            } else {
                if ((object)obj == null) {
                    calvetra.cascade.proto.CategoryRequirement created = new calvetra.cascade.proto.CategoryRequirement();
                    ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                string text = reader.ReadString();
                if (text != null) {
                    obj.awardId = text;
                }
                continue;
            }
            if (field != 2) {
            } else {
                if ((object)obj == null) {
                    calvetra.cascade.proto.CategoryRequirement created = new calvetra.cascade.proto.CategoryRequirement();
                    ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                uint number = reader.ReadUInt32();
                obj.level = number;
                obj.levelSpecified = true;
                continue;
            }
            if (field != 3) {
            } else {
                if ((object)obj == null) {
                    calvetra.cascade.proto.CategoryRequirement created = new calvetra.cascade.proto.CategoryRequirement();
                    ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                uint number = reader.ReadUInt32();
                obj.patternDelta = number;
                obj.patternDeltaSpecified = true;
                continue;
            }
            if (field != 4) {
            } else {
                if ((object)obj == null) {
                    calvetra.cascade.proto.CategoryRequirement created = new calvetra.cascade.proto.CategoryRequirement();
                    ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                uint number = reader.ReadUInt32();
                obj.totalDelta = number;
                obj.totalDeltaSpecified = true;
                continue;
            }
            // Field numbers above 4 are kept as extension data on the instance.
            if ((object)obj == null) {
                calvetra.cascade.proto.CategoryRequirement created = new calvetra.cascade.proto.CategoryRequirement();
                ProtoReader.NoteObject((object)created, reader);
                obj = created;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        // An empty sub-message still produces a CategoryRequirement, so every entry in a parent's
        // run adds one item.
        if ((object)obj == null) {
            calvetra.cascade.proto.CategoryRequirement created = new calvetra.cascade.proto.CategoryRequirement();
            ProtoReader.NoteObject((object)created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a ResultAction: name in field 1, duration in field 2 only when durationSpecified is
    /// set, then one field 3 sub-message per properties entry.
    /// </summary>
    private static void Write(calvetra.cascade.proto.ResultAction obj, ProtoWriter writer) {
        if ((object)((object)obj).GetType() != (object)typeof(calvetra.cascade.proto.ResultAction)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.ResultAction), ((object)obj).GetType());
        }
        string name = obj.name;
        if (name != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        if (obj.durationSpecified) {
            float duration = obj.duration;
            // Fixed32 stores the float as exactly four bytes, so its size does not depend on its
            // value, unlike the varint fields.
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(duration, writer);
        }
        System.Collections.Generic.List<calvetra.cascade.proto.ResultActionPropertyValue> properties = obj.properties;
        if (properties != null) {
            System.Collections.Generic.List<calvetra.cascade.proto.ResultActionPropertyValue> list = properties;
            // Each property is a separate field 3 occurrence rather than one packed block.
            // EndSubItem settles the length prefix for whatever the nested Write emitted, so every
            // StartSubItem must meet its EndSubItem.
            foreach (calvetra.cascade.proto.ResultActionPropertyValue item in list) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem((object)item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads a ResultAction. ReadSingle in field 2 matches the Fixed32 encoding the writer uses,
    /// and setting durationSpecified means the value is written back even when it is 0.
    /// </summary>
    private static calvetra.cascade.proto.ResultAction Read(calvetra.cascade.proto.ResultAction obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
            } else {
                if ((object)obj == null) {
                    calvetra.cascade.proto.ResultAction created = new calvetra.cascade.proto.ResultAction();
                    ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                string text = reader.ReadString();
                if (text != null) {
                    obj.name = text;
                }
                continue;
            }
            if (field != 2) {
            } else {
                if ((object)obj == null) {
                    calvetra.cascade.proto.ResultAction created = new calvetra.cascade.proto.ResultAction();
                    ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                float number = reader.ReadSingle();
                obj.duration = number;
                obj.durationSpecified = true;
                continue;
            }
            if (field != 3) {
            } else {
                if ((object)obj == null) {
                    calvetra.cascade.proto.ResultAction created = new calvetra.cascade.proto.ResultAction();
                    ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                System.Collections.Generic.List<calvetra.cascade.proto.ResultActionPropertyValue> properties = obj.properties;
                if (properties == null) {
                    properties = new System.Collections.Generic.List<calvetra.cascade.proto.ResultActionPropertyValue>();
                }
                // Consecutive field 3 entries are read in one pass, as in the other list branches,
                // and each becomes a new ResultActionPropertyValue.
                int fieldNumber = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<calvetra.cascade.proto.ResultActionPropertyValue> list = properties;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    calvetra.cascade.proto.ResultActionPropertyValue item = Read((calvetra.cascade.proto.ResultActionPropertyValue)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            // Fields other than 1 to 3 are kept as extension data.
            if ((object)obj == null) {
                calvetra.cascade.proto.ResultAction created = new calvetra.cascade.proto.ResultAction();
                ProtoReader.NoteObject((object)created, reader);
                obj = created;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        if ((object)obj == null) {
            calvetra.cascade.proto.ResultAction created = new calvetra.cascade.proto.ResultAction();
            ProtoReader.NoteObject((object)created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes the two string members of a ResultActionPropertyValue, each only when non-null, then
    /// any extension data. With both strings null and no extension data, the sub-message is empty
    /// and its length prefix is zero.
    /// </summary>
    private static void Write(calvetra.cascade.proto.ResultActionPropertyValue obj, ProtoWriter writer) {
        if ((object)((object)obj).GetType() != (object)typeof(calvetra.cascade.proto.ResultActionPropertyValue)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.ResultActionPropertyValue), ((object)obj).GetType());
        }
        string name = obj.name;
        if (name != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        string value = obj.value;
        if (value != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(value, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads name from field 1 and value from field 2. A null string from the reader leaves the
    /// current member unchanged, so an earlier value on a passed-in object is kept.
    /// </summary>
    private static calvetra.cascade.proto.ResultActionPropertyValue Read(calvetra.cascade.proto.ResultActionPropertyValue obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
            } else {
                if ((object)obj == null) {
                    calvetra.cascade.proto.ResultActionPropertyValue created = new calvetra.cascade.proto.ResultActionPropertyValue();
                    ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                string text = reader.ReadString();
                if (text != null) {
                    obj.name = text;
                }
                continue;
            }
            if (field != 2) {
            } else {
                if ((object)obj == null) {
                    calvetra.cascade.proto.ResultActionPropertyValue created = new calvetra.cascade.proto.ResultActionPropertyValue();
                    ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                string text = reader.ReadString();
                if (text != null) {
                    obj.value = text;
                }
                continue;
            }
            if ((object)obj == null) {
                calvetra.cascade.proto.ResultActionPropertyValue created = new calvetra.cascade.proto.ResultActionPropertyValue();
                ProtoReader.NoteObject((object)created, reader);
                obj = created;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        if ((object)obj == null) {
            calvetra.cascade.proto.ResultActionPropertyValue created = new calvetra.cascade.proto.ResultActionPropertyValue();
            ProtoReader.NoteObject((object)created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a RideConfigBundle: repeated RideConfig entries in field 1, repeated OutcomeMapping
    /// entries in field 2, and one OutcomeEventMappings in field 3 when present, each as a nested
    /// sub-message.
    /// </summary>
    private static void Write(calvetra.cascade.proto.RideConfigBundle obj, ProtoWriter writer) {
        if ((object)((object)obj).GetType() != (object)typeof(calvetra.cascade.proto.RideConfigBundle)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.RideConfigBundle), ((object)obj).GetType());
        }
        System.Collections.Generic.List<calvetra.cascade.proto.RideConfig> rides = obj.rides;
        System.Collections.Generic.List<calvetra.cascade.proto.RideConfig> rideList;
        // One token variable serves all three nested writes. Reusing it works only because each
        // StartSubItem is closed by its EndSubItem before the next one opens.
        SubItemToken token;
        if (rides != null) {
            rideList = rides;
            foreach (calvetra.cascade.proto.RideConfig ride in rideList) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                token = ProtoWriter.StartSubItem((object)ride, writer);
                Write(ride, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        System.Collections.Generic.List<calvetra.cascade.proto.OutcomeMapping> mappings = obj.mappings;
        if (mappings != null) {
            System.Collections.Generic.List<calvetra.cascade.proto.OutcomeMapping> mappingList = mappings;
            foreach (calvetra.cascade.proto.OutcomeMapping mapping in mappingList) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                token = ProtoWriter.StartSubItem((object)mapping, writer);
                Write(mapping, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Field 3 is a single message, so it is written at most once, and a null eventMappings
        // emits nothing.
        calvetra.cascade.proto.OutcomeEventMappings eventMappings = obj.eventMappings;
        if ((object)eventMappings != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            token = ProtoWriter.StartSubItem((object)eventMappings, writer);
            Write(eventMappings, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads a RideConfigBundle. Fields 1 and 2 collect runs of RideConfig and OutcomeMapping
    /// entries, while field 3 is a single nested message and is handled differently.
    /// </summary>
    private static calvetra.cascade.proto.RideConfigBundle Read(calvetra.cascade.proto.RideConfigBundle obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
            } else {
                System.Collections.Generic.List<calvetra.cascade.proto.RideConfig> rides;
                int fieldNumber;
                SubItemToken token;
                if ((object)obj == null) {
                    calvetra.cascade.proto.RideConfigBundle created = new calvetra.cascade.proto.RideConfigBundle();
                    ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                rides = obj.rides;
                if (rides == null) {
                    rides = new System.Collections.Generic.List<calvetra.cascade.proto.RideConfig>();
                }
                fieldNumber = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<calvetra.cascade.proto.RideConfig> list = rides;
                    token = ProtoReader.StartSubItem(reader);
                    calvetra.cascade.proto.RideConfig item = Read((calvetra.cascade.proto.RideConfig)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (field != 2) {
            } else {
                System.Collections.Generic.List<calvetra.cascade.proto.OutcomeMapping> mappings;
                int fieldNumber;
                SubItemToken token;
                if ((object)obj == null) {
                    calvetra.cascade.proto.RideConfigBundle created = new calvetra.cascade.proto.RideConfigBundle();
                    ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                mappings = obj.mappings;
                if (mappings == null) {
                    mappings = new System.Collections.Generic.List<calvetra.cascade.proto.OutcomeMapping>();
                }
                fieldNumber = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<calvetra.cascade.proto.OutcomeMapping> list = mappings;
                    token = ProtoReader.StartSubItem(reader);
                    calvetra.cascade.proto.OutcomeMapping item = Read((calvetra.cascade.proto.OutcomeMapping)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (field != 3) {
            } else {
                calvetra.cascade.proto.OutcomeEventMappings existing;
                SubItemToken token;
                calvetra.cascade.proto.OutcomeEventMappings loaded;
                calvetra.cascade.proto.OutcomeEventMappings eventMappings;
                if ((object)obj == null) {
                    calvetra.cascade.proto.RideConfigBundle created = new calvetra.cascade.proto.RideConfigBundle();
                    ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                // The existing instance is handed to the nested Read instead of null. In the Read
                // methods of this file a non-null argument is filled in place, which is how a
                // repeated field 3 would merge into one object.
                existing = obj.eventMappings;
                token = ProtoReader.StartSubItem(reader);
                loaded = Read(existing, reader);
                ProtoReader.EndSubItem(token, reader);
                eventMappings = loaded;
                // The result is stored only when it is non-null, so a null return leaves the
                // previous eventMappings in place.
                if ((object)eventMappings != null) {
                    obj.eventMappings = eventMappings;
                }
                continue;
            }
            // Field numbers above 3 are kept as extension data on the bundle.
            if ((object)obj == null) {
                calvetra.cascade.proto.RideConfigBundle created = new calvetra.cascade.proto.RideConfigBundle();
                ProtoReader.NoteObject((object)created, reader);
                obj = created;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        if ((object)obj == null) {
            calvetra.cascade.proto.RideConfigBundle created = new calvetra.cascade.proto.RideConfigBundle();
            ProtoReader.NoteObject((object)created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a RideConfig: id when non-null, priority and triggerProbability unconditionally, each
    /// phaseSequence string as its own field 4 entry, then each PhaseConfig as a field 5
    /// sub-message.
    /// </summary>
    private static void Write(calvetra.cascade.proto.RideConfig obj, ProtoWriter writer) {
        if ((object)((object)obj).GetType() != (object)typeof(calvetra.cascade.proto.RideConfig)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.RideConfig), ((object)obj).GetType());
        }
        string id = obj.id;
        if (id != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }
        // priority and triggerProbability have no Specified flag and are always written, even when
        // zero. Priority 0 still costs two bytes: tag 16, then value 0.
        uint priority = obj.priority;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(priority, writer);
        uint triggerProbability = obj.triggerProbability;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(triggerProbability, writer);
        // The strings are written one header each in list order, and Read appends them in arrival
        // order, so the sequence keeps its order through a round trip.
        System.Collections.Generic.List<string> phaseSequence = obj.phaseSequence;
        if (phaseSequence != null) {
            System.Collections.Generic.List<string> sequenceList = phaseSequence;
            foreach (string phaseId in sequenceList) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(phaseId, writer);
            }
        }
        System.Collections.Generic.List<calvetra.cascade.proto.PhaseConfig> phases = obj.phases;
        if (phases != null) {
            System.Collections.Generic.List<calvetra.cascade.proto.PhaseConfig> phaseList = phases;
            foreach (calvetra.cascade.proto.PhaseConfig phase in phaseList) {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem((object)phase, writer);
                Write(phase, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads a RideConfig. priority and triggerProbability are plain assignments with no flag,
    /// matching the writer that always emits them, and a missing field leaves the member at its
    /// current value.
    /// </summary>
    private static calvetra.cascade.proto.RideConfig Read(calvetra.cascade.proto.RideConfig obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
            } else {
                if ((object)obj == null) {
                    calvetra.cascade.proto.RideConfig created = new calvetra.cascade.proto.RideConfig();
                    ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                string text = reader.ReadString();
                if (text != null) {
                    obj.id = text;
                }
                continue;
            }
            if (field != 2) {
            } else {
                if ((object)obj == null) {
                    calvetra.cascade.proto.RideConfig created = new calvetra.cascade.proto.RideConfig();
                    ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                uint number = reader.ReadUInt32();
                obj.priority = number;
                continue;
            }
            if (field != 3) {
            } else {
                if ((object)obj == null) {
                    calvetra.cascade.proto.RideConfig created = new calvetra.cascade.proto.RideConfig();
                    ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                uint number = reader.ReadUInt32();
                obj.triggerProbability = number;
                continue;
            }
            if (field != 4) {
            } else {
                if ((object)obj == null) {
                    calvetra.cascade.proto.RideConfig created = new calvetra.cascade.proto.RideConfig();
                    ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                System.Collections.Generic.List<string> phaseSequence = obj.phaseSequence;
                if (phaseSequence == null) {
                    phaseSequence = new System.Collections.Generic.List<string>();
                }
                // A run of consecutive field 4 strings is read in one visit. Unlike the single
                // string fields elsewhere in this file, the result of ReadString is added without
                // a null check.
                int fieldNumber = reader.FieldNumber;
                do {
                    phaseSequence.Add(reader.ReadString());
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (field != 5) {
            } else {
                if ((object)obj == null) {
                    calvetra.cascade.proto.RideConfig created = new calvetra.cascade.proto.RideConfig();
                    ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                System.Collections.Generic.List<calvetra.cascade.proto.PhaseConfig> phases = obj.phases;
                if (phases == null) {
                    phases = new System.Collections.Generic.List<calvetra.cascade.proto.PhaseConfig>();
                }
                // Each field 5 entry becomes a fresh PhaseConfig read inside its own sub-item, and
                // consecutive entries are consumed in one visit.
                int fieldNumber = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<calvetra.cascade.proto.PhaseConfig> list = phases;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    calvetra.cascade.proto.PhaseConfig item = Read((calvetra.cascade.proto.PhaseConfig)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            // Fields other than 1 to 5 are kept as extension data so that writing the object again
            // reproduces them.
            if ((object)obj == null) {
                calvetra.cascade.proto.RideConfig created = new calvetra.cascade.proto.RideConfig();
                ProtoReader.NoteObject((object)created, reader);
                obj = created;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        if ((object)obj == null) {
            calvetra.cascade.proto.RideConfig created = new calvetra.cascade.proto.RideConfig();
            ProtoReader.NoteObject((object)created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PhaseConfig: id, the two coin-delta thresholds in fields 2 and 3 each gated by its
    /// Specified flag, each outcomeSequences string as a field 4 entry, and each guards element as
    /// a field 5 sub-message, followed by extension data.
    /// </summary>
    private static void Write(calvetra.cascade.proto.PhaseConfig obj, ProtoWriter writer) {
        if ((object)((object)obj).GetType() != (object)typeof(calvetra.cascade.proto.PhaseConfig)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.PhaseConfig), ((object)obj).GetType());
        }
        string id = obj.id;
        if (id != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }
        // The minimum and maximum are checked independently, so either can be written without the
        // other, and nothing here compares them.
        if (obj.minCoinDeltaThresholdSpecified) {
            uint minThreshold = obj.minCoinDeltaThreshold;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(minThreshold, writer);
        }
        if (obj.maxCoinDeltaThresholdSpecified) {
            uint maxThreshold = obj.maxCoinDeltaThreshold;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(maxThreshold, writer);
        }
        // Each string gets its own field 4 header, in list order, with no packing.
        System.Collections.Generic.List<string> outcomeSequences = obj.outcomeSequences;
        if (outcomeSequences != null) {
            System.Collections.Generic.List<string> sequenceList = outcomeSequences;
            foreach (string sequence in sequenceList) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(sequence, writer);
            }
        }
        System.Collections.Generic.List<calvetra.cascade.proto.GuardRail> guards = obj.guards;
        if (guards != null) {
            System.Collections.Generic.List<calvetra.cascade.proto.GuardRail> guardList = guards;
            foreach (calvetra.cascade.proto.GuardRail guard in guardList) {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                // Each GuardRail goes through the Write overload chosen by its static type, inside
                // its own length-prefixed sub-item.
                SubItemToken token = ProtoWriter.StartSubItem((object)guard, writer);
                Write(guard, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data goes last, after field 5, as in every other Write in this file.
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
}
