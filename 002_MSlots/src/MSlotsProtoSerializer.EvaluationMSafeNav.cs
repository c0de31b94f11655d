/*
 * Converts the cascade configuration objects shown here (symbol combinations and their evaluation
 * strategies, safe settings and caps, and navigation contexts and template keys) to and from the
 * protobuf wire format through protobuf-net's ProtoWriter and ProtoReader. Each type has a static
 * Write overload that emits its fields in ascending field-number order and a Read overload that
 * loops over field headers. A parent serializes a nested child by wrapping a call to the child's
 * overload in StartSubItem and EndSubItem. Read creates its target lazily and registers it with
 * NoteObject before storing any field. Unknown fields are kept as extension data on read and
 * appended again on write, so they survive a round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MSlotsProtoSerializer : TypeModel
{
    /// <summary>
    /// Writes only the fields that are present: id when non-null, each element of the three lists,
    /// and priority and winCycler only when their Specified flags are set. An unset optional is
    /// therefore absent from the output rather than written as zero or false.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.SymbolCombinationDescription obj, ProtoBuf.ProtoWriter writer)
    {
        // The check compares exact runtime types, so a subclass of SymbolCombinationDescription
        // makes ThrowUnexpectedSubtype throw instead of being written as its base type, which
        // would drop the subclass's data.
        if (obj.GetType() != typeof(global::calvetra.cascade.proto.SymbolCombinationDescription)) ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.SymbolCombinationDescription), obj.GetType());
        if(obj.id != null) { var tmp = obj.id; ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer); string val = tmp; ProtoBuf.ProtoWriter.WriteString(val, writer); }
        // List strings are not packed: each one gets its own field-2 header, so three symbols
        // produce three header/value pairs. A null or empty list writes nothing at all.
        if(obj.symbols != null) foreach(var tmp in (IEnumerable<string>)obj.symbols) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); string val = tmp; ProtoBuf.ProtoWriter.WriteString(val, writer); }
        // Each strategy is a nested message under wire type String. StartSubItem and EndSubItem
        // bracket the child's Write so the child's bytes get a length prefix, and the three calls
        // must stay in this order.
        if(obj.evaluation != null) foreach(var tmp in (IEnumerable<global::calvetra.cascade.proto.EvaluationStrategy>)obj.evaluation) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer); var token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer); Write((global::calvetra.cascade.proto.EvaluationStrategy)tmp, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); }
        if(obj.award != null) foreach(var tmp in (IEnumerable<global::calvetra.cascade.config.award.AwardDescription>)obj.award) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer); var token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer); Write((global::calvetra.cascade.config.award.AwardDescription)tmp, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); }
        // For example, priority 300 with prioritySpecified set writes header byte 0x28 (field 5
        // shifted left three, wire type 0) followed by the varint bytes 0xAC 0x02.
        if(obj.prioritySpecified) { var tmp = obj.priority; ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer); uint val = tmp; ProtoBuf.ProtoWriter.WriteUInt32(val, writer); }
        if (obj.winCyclerSpecified) { var tmp = obj.winCycler; ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer); bool val = tmp; ProtoBuf.ProtoWriter.WriteBoolean(val, writer); }
        // Called last, so unknown fields captured by Read are emitted after all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fills obj when one is passed in, or builds a new instance when the first field arrives.
    /// Callers reading list elements pass null, so each element gets its own object.
    /// </summary>
    private static global::calvetra.cascade.proto.SymbolCombinationDescription Read(global::calvetra.cascade.proto.SymbolCombinationDescription obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns zero at the end of the current sub-item or of the stream, which
        // ends the loop. Fields may arrive in any order, and a repeated scalar field overwrites
        // the earlier value.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // NoteObject registers the new instance with the reader right after
                    // construction and before any value is stored. Every branch repeats this
                    // create-and-note step because any field may be the first one read.
                    if (obj == null) { obj = new global::calvetra.cascade.proto.SymbolCombinationDescription(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // Assigns id only when the reader returns a non-null string, so a null result
                    // leaves any existing id unchanged.
                    var tmp2 = reader.ReadString(); if(tmp2 != null) obj.id = tmp2; break;
                case 2:
                    if (obj == null) { obj = new global::calvetra.cascade.proto.SymbolCombinationDescription(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // The do-while consumes a whole run of consecutive field-2 entries.
                    // TryReadFieldHeader advances only when the next header has the same field
                    // number; otherwise the loop exits and the outer switch handles that header.
                    // When obj.symbols already holds a list, the strings are appended after its
                    // existing entries.
                    var tmp9 = obj.symbols; if(tmp9 == null) tmp9 = new List<string>(); var tmp15 = reader.FieldNumber; do { tmp9.Add(reader.ReadString()); } while(reader.TryReadFieldHeader(tmp15)); break;
                case 3:
                    if (obj == null) { obj = new global::calvetra.cascade.proto.SymbolCombinationDescription(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // StartSubItem confines the reader to one strategy's length-prefixed bytes, so
                    // the nested Read stops at their end. EndSubItem then returns the reader to
                    // the enclosing message before the next header is tried.
                    var tmp22 = obj.evaluation; if(tmp22 == null) tmp22 = new List<global::calvetra.cascade.proto.EvaluationStrategy>(); var tmp28 = reader.FieldNumber; do { var tmpElt = ProtoBuf.ProtoReader.StartSubItem(reader); var tmpVal = Read((global::calvetra.cascade.proto.EvaluationStrategy)null, reader); ProtoBuf.ProtoReader.EndSubItem(tmpElt, reader); tmp22.Add(tmpVal); } while(reader.TryReadFieldHeader(tmp28)); break;
                case 4:
                    if (obj == null) { obj = new global::calvetra.cascade.proto.SymbolCombinationDescription(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    var tmp35 = obj.award; if(tmp35 == null) tmp35 = new List<global::calvetra.cascade.config.award.AwardDescription>(); var tmp41 = reader.FieldNumber; do { var tmpElt = ProtoBuf.ProtoReader.StartSubItem(reader); var tmpVal = Read((global::calvetra.cascade.config.award.AwardDescription)null, reader); ProtoBuf.ProtoReader.EndSubItem(tmpElt, reader); tmp35.Add(tmpVal); } while(reader.TryReadFieldHeader(tmp41)); break;
                case 5:
                    if (obj == null) { obj = new global::calvetra.cascade.proto.SymbolCombinationDescription(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // Setting prioritySpecified along with the value lets Write emit field 5
                    // again. A priority of 0 read from input is therefore kept on write rather
                    // than treated as unset.
                    var tmp48 = reader.ReadUInt32(); obj.priority = tmp48; obj.prioritySpecified = true; break;
                case 6:
                    if (obj == null) { obj = new global::calvetra.cascade.proto.SymbolCombinationDescription(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    var tmp54 = reader.ReadBoolean(); obj.winCycler = tmp54; obj.winCyclerSpecified = true; break;
                default:
                    if(obj == null) { obj = new global::calvetra.cascade.proto.SymbolCombinationDescription(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // Unrecognized field numbers are stored as extension data on obj instead of
                    // being skipped; ProtoWriter.AppendExtensionData later writes them back.
                    reader.AppendExtensionData(obj); break;
            }
        }
        // An empty message with no field headers still yields a fresh instance, so this method
        // never returns null.
        if(obj == null) { obj = new global::calvetra.cascade.proto.SymbolCombinationDescription(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Writes dir on every call, even at its default, mapping LEFT_TO_RIGHT, RIGHT_TO_LEFT and
    /// DONT_CARE to wire values 0, 1 and 2. Any other Direction value makes ThrowEnumException
    /// throw. The patterns follow as unpacked strings.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.EvaluationStrategy obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::calvetra.cascade.proto.EvaluationStrategy)) ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.EvaluationStrategy), obj.GetType());
        { var tmp = obj.dir; ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); var tmpVal = tmp; switch(tmpVal) { default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmpVal); break; case global::calvetra.cascade.proto.EvaluationStrategy.Direction.LEFT_TO_RIGHT: ProtoBuf.ProtoWriter.WriteInt32((int)0, writer); break;  case global::calvetra.cascade.proto.EvaluationStrategy.Direction.RIGHT_TO_LEFT: ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;  case global::calvetra.cascade.proto.EvaluationStrategy.Direction.DONT_CARE: ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break; } }
        // Each pattern gets its own field-2 header. A null list writes nothing.
        if(obj.patterns != null) foreach(var tmp in (IEnumerable<string>)obj.patterns) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); string val = tmp; ProtoBuf.ProtoWriter.WriteString(val, writer); }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Follows the same header loop as the other Read overloads, with an extra check on the enum
    /// value in field 1.
    /// </summary>
    private static global::calvetra.cascade.proto.EvaluationStrategy Read(global::calvetra.cascade.proto.EvaluationStrategy obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // The step after creation reads an Int32 and stores it in dir only if it
                    // equals the integer value of one of the three Direction members. Any other
                    // number makes ThrowEnumException throw rather than store an undefined enum
                    // value.
                    if (obj == null) { obj = new global::calvetra.cascade.proto.EvaluationStrategy(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    { var tmp = (global::calvetra.cascade.proto.EvaluationStrategy.Direction)reader.ReadInt32(); switch((int)tmp) { default: reader.ThrowEnumException(typeof(global::calvetra.cascade.proto.EvaluationStrategy.Direction), (int)tmp); break; case (int)global::calvetra.cascade.proto.EvaluationStrategy.Direction.LEFT_TO_RIGHT: case (int)global::calvetra.cascade.proto.EvaluationStrategy.Direction.RIGHT_TO_LEFT: case (int)global::calvetra.cascade.proto.EvaluationStrategy.Direction.DONT_CARE: obj.dir = tmp; break; } } break;
                case 2:
                    if (obj == null) { obj = new global::calvetra.cascade.proto.EvaluationStrategy(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // Consecutive field-2 entries are read in one pass. When obj.patterns already
                    // holds a list, each string is appended to it.
                    var tmp9 = obj.patterns; if(tmp9 == null) tmp9 = new List<string>(); var tmp15 = reader.FieldNumber; do { tmp9.Add(reader.ReadString()); } while(reader.TryReadFieldHeader(tmp15)); break;
                default:
                    if(obj == null) { obj = new global::calvetra.cascade.proto.EvaluationStrategy(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj); break;
            }
        }
        if(obj == null) { obj = new global::calvetra.cascade.proto.EvaluationStrategy(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// enabledAtLevel is written on every call, even when zero, as a field-1 varint with header
    /// byte 0x08. A value of 0 therefore still costs two bytes. The safe list follows as nested
    /// messages.
    /// </summary>
    private static void Write(global::calvetra.cascade.msafe.MSafeConfig obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::calvetra.cascade.msafe.MSafeConfig)) ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.msafe.MSafeConfig), obj.GetType());
        { var tmp = obj.enabledAtLevel; ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); uint val = tmp; ProtoBuf.ProtoWriter.WriteUInt32(val, writer); }
        // Each element is passed to the MSafeConfig.Safe overload inside its own length-prefixed
        // sub-item. A null list writes nothing.
        if(obj.safe != null) foreach(var tmp in (IEnumerable<global::calvetra.cascade.msafe.MSafeConfig.Safe>)obj.safe) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); var token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer); Write((global::calvetra.cascade.msafe.MSafeConfig.Safe)tmp, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// enabledAtLevel has no presence flag, so a message without field 1 leaves the value the
    /// object held before the read.
    /// </summary>
    private static global::calvetra.cascade.msafe.MSafeConfig Read(global::calvetra.cascade.msafe.MSafeConfig obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null) { obj = new global::calvetra.cascade.msafe.MSafeConfig(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    var tmp2 = reader.ReadUInt32(); obj.enabledAtLevel = tmp2; break;
                case 2:
                    if (obj == null) { obj = new global::calvetra.cascade.msafe.MSafeConfig(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // Each Safe element is read with a null target between StartSubItem and
                    // EndSubItem, which gives every element a fresh object.
                    var tmp9 = obj.safe; if(tmp9 == null) tmp9 = new List<global::calvetra.cascade.msafe.MSafeConfig.Safe>(); var tmp15 = reader.FieldNumber; do { var tmpElt = ProtoBuf.ProtoReader.StartSubItem(reader); var tmpVal = Read((global::calvetra.cascade.msafe.MSafeConfig.Safe)null, reader); ProtoBuf.ProtoReader.EndSubItem(tmpElt, reader); tmp9.Add(tmpVal); } while(reader.TryReadFieldHeader(tmp15)); break;
                default:
                    if(obj == null) { obj = new global::calvetra.cascade.msafe.MSafeConfig(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj); break;
            }
        }
        if(obj == null) { obj = new global::calvetra.cascade.msafe.MSafeConfig(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// capMultiplier and fixedFillAmount are always written as unsigned 64-bit varints. For
    /// example, a capMultiplier of 5 becomes header 0x08 followed by the single byte 0x05, and the
    /// largest values take ten bytes.
    /// </summary>
    private static void Write(global::calvetra.cascade.msafe.SafeCap obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::calvetra.cascade.msafe.SafeCap)) ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.msafe.SafeCap), obj.GetType());
        { var tmp = obj.capMultiplier; ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ulong val = tmp; ProtoBuf.ProtoWriter.WriteUInt64(val, writer); }
        { var tmp = obj.fixedFillAmount; ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); ulong val = tmp; ProtoBuf.ProtoWriter.WriteUInt64(val, writer); }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// SafeCap has no presence flags, so a field missing from the input keeps the value the object
    /// held before the read.
    /// </summary>
    private static global::calvetra.cascade.msafe.SafeCap Read(global::calvetra.cascade.msafe.SafeCap obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null) { obj = new global::calvetra.cascade.msafe.SafeCap(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    var tmp2 = reader.ReadUInt64(); obj.capMultiplier = tmp2; break;
                case 2:
                    if (obj == null) { obj = new global::calvetra.cascade.msafe.SafeCap(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    var tmp9 = reader.ReadUInt64(); obj.fixedFillAmount = tmp9; break;
                default:
                    if(obj == null) { obj = new global::calvetra.cascade.msafe.SafeCap(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj); break;
            }
        }
        if(obj == null) { obj = new global::calvetra.cascade.msafe.SafeCap(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Writes enabledAtLevel, fillRate and coins on every call, itemId only when non-null, and seed
    /// and mtxFillRate only when their Specified flags are set. fillRate uses Fixed64, so it always
    /// takes eight bytes after its header.
    /// </summary>
    private static void Write(global::calvetra.cascade.msafe.MSafe obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::calvetra.cascade.msafe.MSafe)) ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.msafe.MSafe), obj.GetType());
        { var tmp = obj.enabledAtLevel; ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); uint val = tmp; ProtoBuf.ProtoWriter.WriteUInt32(val, writer); }
        { var tmp = obj.itemId; if (tmp != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); string val = tmp; ProtoBuf.ProtoWriter.WriteString(val, writer); } }
        { var tmp = obj.fillRate; ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed64, writer); double val = tmp; ProtoBuf.ProtoWriter.WriteDouble(val, writer); }
        { var tmp = obj.coins; ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer); ulong val = tmp; ProtoBuf.ProtoWriter.WriteUInt64(val, writer); }
        // Gated by seedSpecified, so a seed of 0 is still written when the flag is set and left
        // out when it is not.
        if (obj.seedSpecified) { var tmp = obj.seed; ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer); ulong val = tmp; ProtoBuf.ProtoWriter.WriteUInt64(val, writer); }
        // Each SafeCap goes through the SafeCap overload above as its own length-prefixed field-6
        // entry, which keeps list order on the wire.
        if(obj.safeCap != null) foreach(var tmp in (IEnumerable<global::calvetra.cascade.msafe.SafeCap>)obj.safeCap) { ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer); var token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer); Write((global::calvetra.cascade.msafe.SafeCap)tmp, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); }
        // The header byte for field 7 with wire type Fixed64 is 0x39 (7 shifted left three, plus
        // 1), followed by the eight bytes of the double.
        if(obj.mtxFillRateSpecified) { var tmp = obj.mtxFillRate; ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Fixed64, writer); double val = tmp; ProtoBuf.ProtoWriter.WriteDouble(val, writer); }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Sets seedSpecified and mtxFillRateSpecified when those fields arrive, so their presence
    /// carries over to a later Write.
    /// </summary>
    private static global::calvetra.cascade.msafe.MSafe Read(global::calvetra.cascade.msafe.MSafe obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null) { obj = new global::calvetra.cascade.msafe.MSafe(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    var tmp2 = reader.ReadUInt32(); obj.enabledAtLevel = tmp2; break;
                case 2:
                    if (obj == null) { obj = new global::calvetra.cascade.msafe.MSafe(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // A null string from the reader leaves itemId unchanged.
                    var tmp9 = reader.ReadString(); if(tmp9 != null) obj.itemId = tmp9; break;
                case 3:
                    if (obj == null) { obj = new global::calvetra.cascade.msafe.MSafe(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // ReadDouble consumes exactly the eight fixed bytes that Write produced for
                    // field 3.
                    var tmp15 = reader.ReadDouble(); obj.fillRate = tmp15; break;
                case 4:
                    if (obj == null) { obj = new global::calvetra.cascade.msafe.MSafe(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    var tmp20 = reader.ReadUInt64(); obj.coins = tmp20; break;
                case 5:
                    if (obj == null) { obj = new global::calvetra.cascade.msafe.MSafe(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    var tmp25 = reader.ReadUInt64(); obj.seed = tmp25; obj.seedSpecified = true; break;
                case 6:
                    if (obj == null) { obj = new global::calvetra.cascade.msafe.MSafe(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // A run of consecutive field-6 entries is read in one loop. When obj.safeCap
                    // already holds a list, each new SafeCap is appended after its existing
                    // entries.
                    var tmp30 = obj.safeCap; if(tmp30 == null) tmp30 = new List<global::calvetra.cascade.msafe.SafeCap>(); var tmp36 = reader.FieldNumber; do { var tmpElt = ProtoBuf.ProtoReader.StartSubItem(reader); var tmpVal = Read((global::calvetra.cascade.msafe.SafeCap)null, reader); ProtoBuf.ProtoReader.EndSubItem(tmpElt, reader); tmp30.Add(tmpVal); } while(reader.TryReadFieldHeader(tmp36)); break;
                case 7:
                    if (obj == null) { obj = new global::calvetra.cascade.msafe.MSafe(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    var tmp43 = reader.ReadDouble(); obj.mtxFillRate = tmp43; obj.mtxFillRateSpecified = true; break;
                default:
                    if(obj == null) { obj = new global::calvetra.cascade.msafe.MSafe(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj); break;
            }
        }
        // An MSafe with no fields at all still comes back as a new instance rather than null.
        if(obj == null) { obj = new global::calvetra.cascade.msafe.MSafe(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// home is written only when non-null. Template keys and connections are lists of nested
    /// messages, each wrapped in its own sub-item and passed to that type's overload.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.NavigationContextConfig obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::calvetra.cascade.proto.NavigationContextConfig)) ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.NavigationContextConfig), obj.GetType());
        { var tmp = obj.home; if (tmp != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer); string val = tmp; ProtoBuf.ProtoWriter.WriteString(val, writer); } }
        if(obj.templateKeys != null) foreach(var tmp in (IEnumerable<global::calvetra.cascade.proto.NavigationTemplateKeys>)obj.templateKeys) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); var token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer); Write((global::calvetra.cascade.proto.NavigationTemplateKeys)tmp, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); }
        // Connections go out after all template keys, because fields are written in field-number
        // order.
        if(obj.connections != null) foreach(var tmp in (IEnumerable<global::calvetra.cascade.proto.NavigationConnection>)obj.connections) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer); var token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer); Write((global::calvetra.cascade.proto.NavigationConnection)tmp, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// The loop accepts fields in any order, so interleaved template-key and connection entries are
    /// each handled by the branch for their own field number.
    /// </summary>
    private static global::calvetra.cascade.proto.NavigationContextConfig Read(global::calvetra.cascade.proto.NavigationContextConfig obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null) { obj = new global::calvetra.cascade.proto.NavigationContextConfig(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    var tmp2 = reader.ReadString(); if(tmp2 != null) obj.home = tmp2; break;
                case 2:
                    if (obj == null) { obj = new global::calvetra.cascade.proto.NavigationContextConfig(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // TryReadFieldHeader stops the inner loop at the first header with a different
                    // field number, returning control to the outer switch.
                    var tmp9 = obj.templateKeys; if(tmp9 == null) tmp9 = new List<global::calvetra.cascade.proto.NavigationTemplateKeys>(); var tmp15 = reader.FieldNumber; do { var tmpElt = ProtoBuf.ProtoReader.StartSubItem(reader); var tmpVal = Read((global::calvetra.cascade.proto.NavigationTemplateKeys)null, reader); ProtoBuf.ProtoReader.EndSubItem(tmpElt, reader); tmp9.Add(tmpVal); } while(reader.TryReadFieldHeader(tmp15)); break;
                case 3:
                    if (obj == null) { obj = new global::calvetra.cascade.proto.NavigationContextConfig(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    var tmp22 = obj.connections; if(tmp22 == null) tmp22 = new List<global::calvetra.cascade.proto.NavigationConnection>(); var tmp28 = reader.FieldNumber; do { var tmpElt = ProtoBuf.ProtoReader.StartSubItem(reader); var tmpVal = Read((global::calvetra.cascade.proto.NavigationConnection)null, reader); ProtoBuf.ProtoReader.EndSubItem(tmpElt, reader); tmp22.Add(tmpVal); } while(reader.TryReadFieldHeader(tmp28)); break;
                default:
                    if(obj == null) { obj = new global::calvetra.cascade.proto.NavigationContextConfig(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj); break;
            }
        }
        if(obj == null) { obj = new global::calvetra.cascade.proto.NavigationContextConfig(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// key is written whenever it is non-null. content, ui and loader each need both their
    /// Specified flag and a non-null value, so a set flag with a null string still writes nothing.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.NavigationTemplateKeys obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::calvetra.cascade.proto.NavigationTemplateKeys)) ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.NavigationTemplateKeys), obj.GetType());
        { var tmp = obj.key; if (tmp != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer); string val = tmp; ProtoBuf.ProtoWriter.WriteString(val, writer); } }
        if(obj.contentSpecified) { var tmp = obj.content; if (tmp != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); string val = tmp; ProtoBuf.ProtoWriter.WriteString(val, writer); } }
        if(obj.uiSpecified) { var tmp = obj.ui; if (tmp != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer); string val = tmp; ProtoBuf.ProtoWriter.WriteString(val, writer); } }
        if(obj.loaderSpecified) { var tmp = obj.loader; if (tmp != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer); string val = tmp; ProtoBuf.ProtoWriter.WriteString(val, writer); } }
        // Unknown fields kept from an earlier read are written after fields 1 to 4.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
