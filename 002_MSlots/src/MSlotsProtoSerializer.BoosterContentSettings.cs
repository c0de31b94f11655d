/*
 * Converts a booster pack and several settings messages to and from the protobuf wire format,
 * through one Write and one Read overload per type. Writers emit known fields in a fixed
 * field-number order and then re-emit stored extension data. Message readers loop over field
 * headers until the current message ends, dispatch on the field number, and create the target
 * instance only when one is first needed. Nested messages go BoosterPack, then BoosterContent,
 * then ContentPart, then DropSource, each bracketed by StartSubItem and EndSubItem. Optional
 * settings fields carry presence in their Specified flags.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using global::calvetra.cascade.proto;
public sealed partial class MSlotsProtoSerializer : TypeModel {
    /// <summary>
    /// Merges a BoosterPack from the reader into value, or into a new instance when value is null,
    /// and returns it. The loop runs until ReadFieldHeader returns zero at the end of the current
    /// message or sub-item. Each listed field number sets one member. Any other number, including
    /// 4, is kept as extension data. Input with no fields still yields an empty pack, never null.
    /// </summary>
    private static calvetra.cascade.proto.BoosterPack Read(calvetra.cascade.proto.BoosterPack value, ProtoReader source) {
        calvetra.cascade.proto.BoosterPack obj = value;
        int num;
        string value2;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    // The instance is created only when a field arrives, so a value passed in by
                    // the caller is updated in place. NoteObject registers the new object with the
                    // reader before any data is read into it.
                    if (obj == null) {
                        calvetra.cascade.proto.BoosterPack boosterPack = new calvetra.cascade.proto.BoosterPack();
                        ProtoReader.NoteObject(boosterPack, source);
                        obj = boosterPack;
                    }
                    // The string is assigned only when ReadString returns non-null, so a null
                    // result leaves the earlier id unchanged. A second field 1 later in the stream
                    // overwrites the first.
                    value2 = source.ReadString();
                    if (value2 != null) {
                        obj.id = value2;
                    }
                    break;
                case 2:
                    if (obj == null) {
                        calvetra.cascade.proto.BoosterPack boosterPack2 = new calvetra.cascade.proto.BoosterPack();
                        ProtoReader.NoteObject(boosterPack2, source);
                        obj = boosterPack2;
                    }
                    // The existing content, if any, is passed to the nested Read, so its fields
                    // are merged into that object rather than replaced. A pack without content
                    // gets the instance the nested Read creates.
                    calvetra.cascade.proto.BoosterContent content = obj.content;
                    // StartSubItem limits the reader to the length-delimited nested message, so
                    // the nested loop stops at its end, and EndSubItem returns to the pack's own
                    // fields. If either call is dropped, every following field is misread.
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    calvetra.cascade.proto.BoosterContent readContent = Read(content, source);
                    ProtoReader.EndSubItem(token, source);
                    if (readContent != null) {
                        obj.content = readContent;
                    }
                    break;
                case 3:
                    if (obj == null) {
                        calvetra.cascade.proto.BoosterPack boosterPack3 = new calvetra.cascade.proto.BoosterPack();
                        ProtoReader.NoteObject(boosterPack3, source);
                        obj = boosterPack3;
                    }
                    // Fields 3, 5, 6 and 7 follow the same rule as field 1: a non-null string
                    // overwrites its member, and a null result keeps the old value.
                    value2 = source.ReadString();
                    if (value2 != null) {
                        obj.descTextID = value2;
                    }
                    break;
                case 5:
                    if (obj == null) {
                        calvetra.cascade.proto.BoosterPack boosterPack4 = new calvetra.cascade.proto.BoosterPack();
                        ProtoReader.NoteObject(boosterPack4, source);
                        obj = boosterPack4;
                    }
                    value2 = source.ReadString();
                    if (value2 != null) {
                        obj.packImageName = value2;
                    }
                    break;
                case 6:
                    if (obj == null) {
                        calvetra.cascade.proto.BoosterPack boosterPack5 = new calvetra.cascade.proto.BoosterPack();
                        ProtoReader.NoteObject(boosterPack5, source);
                        obj = boosterPack5;
                    }
                    value2 = source.ReadString();
                    if (value2 != null) {
                        obj.powerIconName = value2;
                    }
                    break;
                case 7:
                    if (obj == null) {
                        calvetra.cascade.proto.BoosterPack boosterPack6 = new calvetra.cascade.proto.BoosterPack();
                        ProtoReader.NoteObject(boosterPack6, source);
                        obj = boosterPack6;
                    }
                    value2 = source.ReadString();
                    if (value2 != null) {
                        obj.storeIconName = value2;
                    }
                    break;
                // Field numbers without a case are not dropped. AppendExtensionData stores the raw
                // field on the object so a later write can emit it again.
                default:
                    if (obj == null) {
                        calvetra.cascade.proto.BoosterPack boosterPack7 = new calvetra.cascade.proto.BoosterPack();
                        ProtoReader.NoteObject(boosterPack7, source);
                        obj = boosterPack7;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // Reached when the message held no fields and no value was passed in. The returned pack
        // then has only default member values.
        if (obj == null) {
            calvetra.cascade.proto.BoosterPack boosterPack8 = new calvetra.cascade.proto.BoosterPack();
            ProtoReader.NoteObject(boosterPack8, source);
            obj = boosterPack8;
        }
        return obj;
    }

    /// <summary>
    /// Writes BoosterContent with guaranteed as repeated field 1 and variable as repeated field 2.
    /// Each element is a length-delimited nested ContentPart written by the ContentPart overload. A
    /// null list and an empty list both write nothing, so a reader cannot tell them apart.
    /// </summary>
    private static void Write(calvetra.cascade.proto.BoosterContent value, ProtoWriter dest) {
        var obj = value;
        // The type must match exactly. An instance of a class derived from BoosterContent goes to
        // ThrowUnexpectedSubtype instead of being written with only its base fields.
        Type type = obj.GetType();
        if (type != typeof(calvetra.cascade.proto.BoosterContent)) {
            ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.BoosterContent), type);
        }
        List<calvetra.cascade.proto.ContentPart> guaranteed = obj.guaranteed;
        if (guaranteed != null) {
            List<calvetra.cascade.proto.ContentPart>.Enumerator enumerator = guaranteed.GetEnumerator();
            while (enumerator.MoveNext()) {
                calvetra.cascade.proto.ContentPart current = enumerator.Current;
                // The header is repeated for every element. For field 1 with wire type String the
                // tag byte is (1 << 3) | 2 = 0x0A. For field 2 in the loop below it is 0x12.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // StartSubItem and EndSubItem wrap the nested Write so the writer can supply the
                // element's length prefix once its bytes are known. The two calls must stay paired
                // around the nested write.
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        List<calvetra.cascade.proto.ContentPart> variable = obj.variable;
        if (variable != null) {
            List<calvetra.cascade.proto.ContentPart>.Enumerator enumerator2 = variable.GetEnumerator();
            while (enumerator2.MoveNext()) {
                calvetra.cascade.proto.ContentPart current2 = enumerator2.Current;
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(current2, dest);
                Write(current2, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Unknown fields captured by the matching Read are written after the known ones. Data this
        // model does not recognise therefore survives a read-then-write round trip, though it
        // moves behind the known fields.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Merges a BoosterContent from the reader. Both repeated fields are read element by element
    /// into lists of ContentPart. Each field number occurring in a run of consecutive headers is
    /// consumed in one pass of its case.
    /// </summary>
    private static calvetra.cascade.proto.BoosterContent Read(calvetra.cascade.proto.BoosterContent value, ProtoReader source) {
        var obj = value;
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (obj == null) {
                        calvetra.cascade.proto.BoosterContent content = new calvetra.cascade.proto.BoosterContent();
                        ProtoReader.NoteObject(content, source);
                        obj = content;
                    }
                    // When the member already holds a list, new elements are appended to it, so
                    // entries already in value stay ahead of those read here.
                    List<calvetra.cascade.proto.ContentPart> guaranteed = obj.guaranteed;
                    if (guaranteed == null) {
                        guaranteed = new List<calvetra.cascade.proto.ContentPart>();
                    }
                    // FieldNumber is captured before the loop so TryReadFieldHeader continues only
                    // while the next header has the same number. For headers 1, 1, 1, 2 the loop
                    // reads three parts, then stops without consuming the 2, which the outer
                    // ReadFieldHeader picks up.
                    int fieldNumber = source.FieldNumber;
                    do {
                        List<calvetra.cascade.proto.ContentPart> list = guaranteed;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Passing default, which is null, makes the ContentPart reader build a
                        // fresh instance for every element, so no two entries share an object.
                        calvetra.cascade.proto.ContentPart item = Read(default(calvetra.cascade.proto.ContentPart), source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    break;
                case 2:
                    if (obj == null) {
                        calvetra.cascade.proto.BoosterContent boosterContent = new calvetra.cascade.proto.BoosterContent();
                        ProtoReader.NoteObject(boosterContent, source);
                        obj = boosterContent;
                    }
                    List<calvetra.cascade.proto.ContentPart> variable = obj.variable;
                    if (variable == null) {
                        variable = new List<calvetra.cascade.proto.ContentPart>();
                    }
                    // The variable list follows the same steps under field 2. A field 2 that
                    // appears again after other fields re-enters this case and starts a new run.
                    int fieldNumber2 = source.FieldNumber;
                    do {
                        List<calvetra.cascade.proto.ContentPart> list2 = variable;
                        SubItemToken token2 = ProtoReader.StartSubItem(source);
                        calvetra.cascade.proto.ContentPart item2 = Read(default(calvetra.cascade.proto.ContentPart), source);
                        ProtoReader.EndSubItem(token2, source);
                        list2.Add(item2);
                    }
                    while (source.TryReadFieldHeader(fieldNumber2));
                    break;
                // Unknown field numbers go to extension data on the content object, created first
                // if this is the first field seen.
                default:
                    if (obj == null) {
                        calvetra.cascade.proto.BoosterContent boosterContent2 = new calvetra.cascade.proto.BoosterContent();
                        ProtoReader.NoteObject(boosterContent2, source);
                        obj = boosterContent2;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty nested message still produces an instance, so the pack reader always receives a
        // non-null content object from here.
        if (obj == null) {
            calvetra.cascade.proto.BoosterContent boosterContent3 = new calvetra.cascade.proto.BoosterContent();
            ProtoReader.NoteObject(boosterContent3, source);
            obj = boosterContent3;
        }
        return obj;
    }

    /// <summary>
    /// Writes a ContentPart with quantity as field 1, a varint, followed by each DropSource in
    /// sources as repeated length-delimited field 2.
    /// </summary>
    private static void Write(calvetra.cascade.proto.ContentPart value, ProtoWriter dest) {
        var obj = value;
        Type type = obj.GetType();
        if (type != typeof(calvetra.cascade.proto.ContentPart)) {
            ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.ContentPart), type);
        }
        // quantity has no presence flag and is written unconditionally, zero included. A quantity
        // of 3 encodes as tag 0x08 followed by the single varint byte 0x03.
        uint quantity = obj.quantity;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(quantity, dest);
        // A null sources list writes nothing. Each element is encoded by the DropSource overload
        // inside its own sub-item, with tag 0x12 before its length prefix.
        List<calvetra.cascade.proto.DropSource> sources = obj.sources;
        if (sources != null) {
            List<calvetra.cascade.proto.DropSource>.Enumerator enumerator = sources.GetEnumerator();
            while (enumerator.MoveNext()) {
                calvetra.cascade.proto.DropSource current = enumerator.Current;
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Stored unknown fields follow quantity and sources, as in the other writers.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Merges a ContentPart from the reader. Field 1 sets quantity, field 2 appends DropSource
    /// entries, and all else becomes extension data.
    /// </summary>
    private static calvetra.cascade.proto.ContentPart Read(calvetra.cascade.proto.ContentPart value, ProtoReader source) {
        var obj = value;
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (obj == null) {
                        calvetra.cascade.proto.ContentPart contentPart = new calvetra.cascade.proto.ContentPart();
                        ProtoReader.NoteObject(contentPart, source);
                        obj = contentPart;
                    }
                    // quantity is a value type and is assigned directly with no null check. When
                    // field 1 occurs more than once, the last occurrence wins.
                    uint num2 = source.ReadUInt32();
                    obj.quantity = num2;
                    break;
                case 2:
                    if (obj == null) {
                        calvetra.cascade.proto.ContentPart contentPart2 = new calvetra.cascade.proto.ContentPart();
                        ProtoReader.NoteObject(contentPart2, source);
                        obj = contentPart2;
                    }
                    List<calvetra.cascade.proto.DropSource> sources = obj.sources;
                    if (sources == null) {
                        sources = new List<calvetra.cascade.proto.DropSource>();
                    }
                    // Consecutive field 2 headers are read in one pass, as in the BoosterContent
                    // reader. Each DropSource comes from its own sub-item, and each is a new
                    // instance because default is passed.
                    int fieldNumber = source.FieldNumber;
                    do {
                        List<calvetra.cascade.proto.DropSource> list = sources;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        calvetra.cascade.proto.DropSource item = Read(default(calvetra.cascade.proto.DropSource), source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    break;
                default:
                    if (obj == null) {
                        calvetra.cascade.proto.ContentPart contentPart3 = new calvetra.cascade.proto.ContentPart();
                        ProtoReader.NoteObject(contentPart3, source);
                        obj = contentPart3;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // A part with no fields comes back as a new instance with quantity 0 and whatever sources
        // default the type gives it.
        if (obj == null) {
            calvetra.cascade.proto.ContentPart contentPart4 = new calvetra.cascade.proto.ContentPart();
            ProtoReader.NoteObject(contentPart4, source);
            obj = contentPart4;
        }
        return obj;
    }

    /// <summary>
    /// Writes a DropSource. boosterId is field 1, written only when it is non-null. weight is field
    /// 2 as fixed32 and is always written, zero included.
    /// </summary>
    private static void Write(calvetra.cascade.proto.DropSource value, ProtoWriter dest) {
        var obj = value;
        Type type = obj.GetType();
        if (type != typeof(calvetra.cascade.proto.DropSource)) {
            ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.DropSource), type);
        }
        string boosterId = obj.boosterId;
        if (boosterId != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(boosterId, dest);
        }
        // Fixed32 stores the float's four IEEE-754 bytes little-endian after the tag (2 << 3) | 5
        // = 0x15. A weight of 0.5 is 0x3F000000, so it encodes as 15 00 00 00 3F.
        float weight = obj.weight;
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(weight, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Merges a DropSource from the reader: field 1 is the booster id, field 2 the weight, and any
    /// other number becomes extension data.
    /// </summary>
    private static calvetra.cascade.proto.DropSource Read(calvetra.cascade.proto.DropSource value, ProtoReader source) {
        var obj = value;
        int num;
        string value2;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (obj == null) {
                        calvetra.cascade.proto.DropSource dropSource = new calvetra.cascade.proto.DropSource();
                        ProtoReader.NoteObject(dropSource, source);
                        obj = dropSource;
                    }
                    // A null string result leaves any boosterId already set on value untouched.
                    value2 = source.ReadString();
                    if (value2 != null) {
                        obj.boosterId = value2;
                    }
                    break;
                case 2:
                    if (obj == null) {
                        calvetra.cascade.proto.DropSource dropSource2 = new calvetra.cascade.proto.DropSource();
                        ProtoReader.NoteObject(dropSource2, source);
                        obj = dropSource2;
                    }
                    // ReadSingle consumes the four bytes the Fixed32 write produced. The last
                    // field 2 in the stream determines the weight.
                    float num2 = source.ReadSingle();
                    obj.weight = num2;
                    break;
                default:
                    if (obj == null) {
                        calvetra.cascade.proto.DropSource dropSource3 = new calvetra.cascade.proto.DropSource();
                        ProtoReader.NoteObject(dropSource3, source);
                        obj = dropSource3;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) {
            calvetra.cascade.proto.DropSource dropSource4 = new calvetra.cascade.proto.DropSource();
            ProtoReader.NoteObject(dropSource4, source);
            obj = dropSource4;
        }
        return obj;
    }

    /// <summary>
    /// Writes a BoosterType as field 1, a varint, mapping COINS to 0 and XP to 1. Any other value,
    /// such as an integer cast to the enum outside those two members, goes to ThrowEnumException
    /// instead of being written.
    /// </summary>
    private static void Write(calvetra.cascade.proto.BoosterType value, ProtoWriter dest) {
        var obj = value;
        // The header is written before the switch, so for an unmapped value the tag is already in
        // the output when ThrowEnumException is reached.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (obj) {
            case BoosterType.COINS:
                ProtoWriter.WriteInt32(0, dest);
                break;
            case BoosterType.XP:
                ProtoWriter.WriteInt32(1, dest);
                break;
            default:
                ProtoWriter.ThrowEnumException(dest, obj);
                break;
        }
    }

    /// <summary>
    /// Maps an Int32 from the stream back to BoosterType: 0 becomes COINS, 1 becomes XP, and any
    /// other number, such as 2, goes to ThrowEnumException. It reads only the value, not a field
    /// header, and its result does not depend on the value parameter.
    /// </summary>
    private static calvetra.cascade.proto.BoosterType Read(calvetra.cascade.proto.BoosterType value, ProtoReader source) {
        // result starts at the enum's default. It is only returned after one of the two mapped
        // cases has assigned it, or after ThrowEnumException has been called for the unmapped
        // case.
        calvetra.cascade.proto.BoosterType result = default(calvetra.cascade.proto.BoosterType);
        int num = source.ReadInt32();
        switch (num) {
            case 0:
                result = BoosterType.COINS;
                break;
            case 1:
                result = BoosterType.XP;
                break;
            default:
                source.ThrowEnumException(typeof(calvetra.cascade.proto.BoosterType), num);
                break;
        }
        return result;
    }

    /// <summary>
    /// Writes GameProperties. Each field is written only when its Specified flag is set, so
    /// presence comes from the flag, not from the value. An rmaMinLevel of 0 with its flag set is
    /// written as tag 0x18 then byte 0x00, while a nonzero rmaMinLevel with the flag clear is left
    /// out.
    /// </summary>
    private static void Write(calvetra.cascade.proto.GameProperties value, ProtoWriter dest) {
        var obj = value;
        Type type = obj.GetType();
        if (type != typeof(calvetra.cascade.proto.GameProperties)) {
            ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.GameProperties), type);
        }
        if (obj.gpgsMinLevelSpecified) {
            uint gpgsMinLevel = obj.gpgsMinLevel;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(gpgsMinLevel, dest);
        }
        if (obj.gpgsNextAttemptGapSpecified) {
            // gpgsNextAttemptGap is the only 64-bit field here and uses WriteUInt64. The other
            // three are 32-bit unsigned varints.
            ulong gpgsNextAttemptGap = obj.gpgsNextAttemptGap;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt64(gpgsNextAttemptGap, dest);
        }
        if (obj.rmaMinLevelSpecified) {
            uint rmaMinLevel = obj.rmaMinLevel;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(rmaMinLevel, dest);
        }
        if (obj.lobbyStatsSaveDurationInDaysSpecified) {
            uint lobbyStatsSaveDurationInDays = obj.lobbyStatsSaveDurationInDays;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(lobbyStatsSaveDurationInDays, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Merges GameProperties from the reader. Every known case stores the value and sets its
    /// Specified flag to true, so a field present in the input, even with value zero, is written
    /// again by the matching Write.
    /// </summary>
    private static calvetra.cascade.proto.GameProperties Read(calvetra.cascade.proto.GameProperties value, ProtoReader source) {
        var obj = value;
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (obj == null) {
                        calvetra.cascade.proto.GameProperties gameProperties = new calvetra.cascade.proto.GameProperties();
                        ProtoReader.NoteObject(gameProperties, source);
                        obj = gameProperties;
                    }
                    uint num2 = source.ReadUInt32();
                    obj.gpgsMinLevel = num2;
                    obj.gpgsMinLevelSpecified = true;
                    break;
                case 2:
                    if (obj == null) {
                        calvetra.cascade.proto.GameProperties gameProperties2 = new calvetra.cascade.proto.GameProperties();
                        ProtoReader.NoteObject(gameProperties2, source);
                        obj = gameProperties2;
                    }
                    // ReadUInt64 matches the 64-bit write of field 2. Reading it as 32-bit would
                    // not fit values above uint range.
                    ulong num3 = source.ReadUInt64();
                    obj.gpgsNextAttemptGap = num3;
                    obj.gpgsNextAttemptGapSpecified = true;
                    break;
                case 3:
                    if (obj == null) {
                        calvetra.cascade.proto.GameProperties gameProperties3 = new calvetra.cascade.proto.GameProperties();
                        ProtoReader.NoteObject(gameProperties3, source);
                        obj = gameProperties3;
                    }
                    uint num4 = source.ReadUInt32();
                    obj.rmaMinLevel = num4;
                    obj.rmaMinLevelSpecified = true;
                    break;
                case 4:
                    if (obj == null) {
                        calvetra.cascade.proto.GameProperties gameProperties4 = new calvetra.cascade.proto.GameProperties();
                        ProtoReader.NoteObject(gameProperties4, source);
                        obj = gameProperties4;
                    }
                    uint num5 = source.ReadUInt32();
                    obj.lobbyStatsSaveDurationInDays = num5;
                    obj.lobbyStatsSaveDurationInDaysSpecified = true;
                    break;
                default:
                    if (obj == null) {
                        calvetra.cascade.proto.GameProperties gameProperties5 = new calvetra.cascade.proto.GameProperties();
                        ProtoReader.NoteObject(gameProperties5, source);
                        obj = gameProperties5;
                    }
                    // Unknown numbers above 4 or otherwise unlisted are stored as extension data,
                    // so a settings message with extra fields survives a round trip.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // With no fields in the input, every Specified flag keeps its default on the new instance,
        // and the writer emits none of the four fields.
        if (obj == null) {
            calvetra.cascade.proto.GameProperties gameProperties6 = new calvetra.cascade.proto.GameProperties();
            ProtoReader.NoteObject(gameProperties6, source);
            obj = gameProperties6;
        }
        return obj;
    }

    /// <summary>
    /// Writes SaveIntervalConfig as two optional uint varints gated by their flags. A
    /// secondsBetweenSavesInterval of 300 with its flag set gives tag 0x08 then AC 02, the low
    /// seven bits 0x2C with the continuation bit, then 300 &gt;&gt; 7 = 2.
    /// </summary>
    private static void Write(calvetra.cascade.proto.SaveIntervalConfig value, ProtoWriter dest) {
        var obj = value;
        Type type = obj.GetType();
        if (type != typeof(calvetra.cascade.proto.SaveIntervalConfig)) {
            ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.SaveIntervalConfig), type);
        }
        if (obj.secondsBetweenSavesIntervalSpecified) {
            uint secondsBetweenSavesInterval = obj.secondsBetweenSavesInterval;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(secondsBetweenSavesInterval, dest);
        }
        if (obj.transactionsBetweenSavesIntervalSpecified) {
            uint transactionsBetweenSavesInterval = obj.transactionsBetweenSavesInterval;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(transactionsBetweenSavesInterval, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Merges SaveIntervalConfig from the reader. Each case sets both the value and its Specified
    /// flag, which keeps presence intact for the writer.
    /// </summary>
    private static calvetra.cascade.proto.SaveIntervalConfig Read(calvetra.cascade.proto.SaveIntervalConfig value, ProtoReader source) {
        var obj = value;
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (obj == null) {
                        calvetra.cascade.proto.SaveIntervalConfig saveIntervalConfig = new calvetra.cascade.proto.SaveIntervalConfig();
                        ProtoReader.NoteObject(saveIntervalConfig, source);
                        obj = saveIntervalConfig;
                    }
                    // The flag is set on the line after the value, so a field arriving with value
                    // 0 is still marked present and written back as 0.
                    uint num2 = source.ReadUInt32();
                    obj.secondsBetweenSavesInterval = num2;
                    obj.secondsBetweenSavesIntervalSpecified = true;
                    break;
                case 2:
                    if (obj == null) {
                        calvetra.cascade.proto.SaveIntervalConfig saveIntervalConfig2 = new calvetra.cascade.proto.SaveIntervalConfig();
                        ProtoReader.NoteObject(saveIntervalConfig2, source);
                        obj = saveIntervalConfig2;
                    }
                    uint num3 = source.ReadUInt32();
                    obj.transactionsBetweenSavesInterval = num3;
                    obj.transactionsBetweenSavesIntervalSpecified = true;
                    break;
                default:
                    if (obj == null) {
                        calvetra.cascade.proto.SaveIntervalConfig saveIntervalConfig3 = new calvetra.cascade.proto.SaveIntervalConfig();
                        ProtoReader.NoteObject(saveIntervalConfig3, source);
                        obj = saveIntervalConfig3;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) {
            calvetra.cascade.proto.SaveIntervalConfig saveIntervalConfig4 = new calvetra.cascade.proto.SaveIntervalConfig();
            ProtoReader.NoteObject(saveIntervalConfig4, source);
            obj = saveIntervalConfig4;
        }
        return obj;
    }

    /// <summary>
    /// Writes AssetConfig. Each string needs both its Specified flag and a non-null value. A
    /// flagged null writes nothing, and so does a set string with the flag clear.
    /// </summary>
    private static void Write(calvetra.cascade.proto.AssetConfig value, ProtoWriter dest) {
        var obj = value;
        Type type = obj.GetType();
        if (type != typeof(calvetra.cascade.proto.AssetConfig)) {
            ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.AssetConfig), type);
        }
        if (obj.client_asset_base_urlSpecified) {
            string client_asset_base_url = obj.client_asset_base_url;
            if (client_asset_base_url != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(client_asset_base_url, dest);
            }
        }
        if (obj.server_asset_base_urlSpecified) {
            string server_asset_base_url = obj.server_asset_base_url;
            if (server_asset_base_url != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(server_asset_base_url, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Merges AssetConfig from the reader. Field 1 maps to the client base and field 2 to the
    /// server base; other numbers become extension data.
    /// </summary>
    private static calvetra.cascade.proto.AssetConfig Read(calvetra.cascade.proto.AssetConfig value, ProtoReader source) {
        var obj = value;
        int num;
        string value2;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (obj == null) {
                        calvetra.cascade.proto.AssetConfig assetConfig = new calvetra.cascade.proto.AssetConfig();
                        ProtoReader.NoteObject(assetConfig, source);
                        obj = assetConfig;
                    }
                    value2 = source.ReadString();
                    if (value2 != null) {
                        obj.client_asset_base_url = value2;
                    }
                    // The flag is set even when ReadString returned null. The member then keeps
                    // its previous value, and if that value is null the writer's null check still
                    // skips the field.
                    obj.client_asset_base_urlSpecified = true;
                    break;
                case 2:
                    if (obj == null) {
                        calvetra.cascade.proto.AssetConfig assetConfig2 = new calvetra.cascade.proto.AssetConfig();
                        ProtoReader.NoteObject(assetConfig2, source);
                        obj = assetConfig2;
                    }
                    value2 = source.ReadString();
                    if (value2 != null) {
                        obj.server_asset_base_url = value2;
                    }
                    obj.server_asset_base_urlSpecified = true;
                    break;
                default:
                    if (obj == null) {
                        calvetra.cascade.proto.AssetConfig assetConfig3 = new calvetra.cascade.proto.AssetConfig();
                        ProtoReader.NoteObject(assetConfig3, source);
                        obj = assetConfig3;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) {
            calvetra.cascade.proto.AssetConfig assetConfig4 = new calvetra.cascade.proto.AssetConfig();
            ProtoReader.NoteObject(assetConfig4, source);
            obj = assetConfig4;
        }
        return obj;
    }

    /// <summary>
    /// Writes ConfigSettings using field numbers 3 to 6. Numbers 1 and 2 have no member here. As in
    /// AssetConfig, each string is written only when flagged and non-null.
    /// </summary>
    private static void Write(calvetra.cascade.proto.ConfigSettings value, ProtoWriter dest) {
        var obj = value;
        Type type = obj.GetType();
        if (type != typeof(calvetra.cascade.proto.ConfigSettings)) {
            ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.ConfigSettings), type);
        }
        if (obj.config_base_urlSpecified) {
            string config_base_url = obj.config_base_url;
            if (config_base_url != null) {
                // The tag for field 3 with wire type String is (3 << 3) | 2 = 0x1A. Fields 4, 5
                // and 6 below give 0x22, 0x2A and 0x32.
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(config_base_url, dest);
            }
        }
        if (obj.wwce_urlSpecified) {
            string wwce_url = obj.wwce_url;
            if (wwce_url != null) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(wwce_url, dest);
            }
        }
        if (obj.wwce_faq_urlSpecified) {
            string wwce_faq_url = obj.wwce_faq_url;
            if (wwce_faq_url != null) {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoWriter.WriteString(wwce_faq_url, dest);
            }
        }
        if (obj.wwce_forum_urlSpecified) {
            string wwce_forum_url = obj.wwce_forum_url;
            if (wwce_forum_url != null) {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                ProtoWriter.WriteString(wwce_forum_url, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Merges ConfigSettings from the reader. Because no case handles 1 or 2, those numbers reach
    /// the default branch and are kept as extension data. The matching Write then emits them after
    /// fields 3 to 6.
    /// </summary>
    private static calvetra.cascade.proto.ConfigSettings Read(calvetra.cascade.proto.ConfigSettings value, ProtoReader source) {
        var obj = value;
        int num;
        string value2;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 3:
                    if (obj == null) {
                        calvetra.cascade.proto.ConfigSettings configSettings = new calvetra.cascade.proto.ConfigSettings();
                        ProtoReader.NoteObject(configSettings, source);
                        obj = configSettings;
                    }
                    value2 = source.ReadString();
                    if (value2 != null) {
                        obj.config_base_url = value2;
                    }
                    // The flag is set whether or not a string was assigned, as in the AssetConfig
                    // reader. The same applies to the three cases below.
                    obj.config_base_urlSpecified = true;
                    break;
                case 4:
                    if (obj == null) {
                        calvetra.cascade.proto.ConfigSettings configSettings2 = new calvetra.cascade.proto.ConfigSettings();
                        ProtoReader.NoteObject(configSettings2, source);
                        obj = configSettings2;
                    }
                    value2 = source.ReadString();
                    if (value2 != null) {
                        obj.wwce_url = value2;
                    }
                    obj.wwce_urlSpecified = true;
                    break;
                case 5:
                    if (obj == null) {
                        calvetra.cascade.proto.ConfigSettings configSettings3 = new calvetra.cascade.proto.ConfigSettings();
                        ProtoReader.NoteObject(configSettings3, source);
                        obj = configSettings3;
                    }
                    value2 = source.ReadString();
                    if (value2 != null) {
                        obj.wwce_faq_url = value2;
                    }
                    obj.wwce_faq_urlSpecified = true;
                    break;
                case 6:
                    if (obj == null) {
                        calvetra.cascade.proto.ConfigSettings configSettings4 = new calvetra.cascade.proto.ConfigSettings();
                        ProtoReader.NoteObject(configSettings4, source);
                        obj = configSettings4;
                    }
                    value2 = source.ReadString();
                    if (value2 != null) {
                        obj.wwce_forum_url = value2;
                    }
                    obj.wwce_forum_urlSpecified = true;
                    break;
                default:
                    if (obj == null) {
                        calvetra.cascade.proto.ConfigSettings configSettings5 = new calvetra.cascade.proto.ConfigSettings();
                        ProtoReader.NoteObject(configSettings5, source);
                        obj = configSettings5;
                    }
                    // Extension data here includes any field 1 or 2 in the input as well as
                    // numbers above 6.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // A message with no fields still returns a new ConfigSettings, so callers never get null
        // back from this reader.
        if (obj == null) {
            calvetra.cascade.proto.ConfigSettings configSettings6 = new calvetra.cascade.proto.ConfigSettings();
            ProtoReader.NoteObject(configSettings6, source);
            obj = configSettings6;
        }
        return obj;
    }
}
