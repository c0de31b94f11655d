/*
 * Converts a group of description messages to and from the protocol buffer wire format using
 * protobuf-net's ProtoWriter and ProtoReader. The messages cover bets, free-spin upsells,
 * multipliers and multiplier tables, patterns, reels with weighted strip positions, and symbols.
 * Each Write emits the known fields in ascending field-number order and then appends any stored
 * extension data. Each Read loops over field headers until the reader reports the end of the
 * message. It creates the target object when it is first needed, passes unknown fields into
 * extension data, and returns an empty new object when the input has no fields. Nested messages
 * are read and written by calling the matching overload between StartSubItem and EndSubItem, and
 * that pairing must stay in that order.
 */
using System; using ProtoBuf; using System.Collections.Generic;

public sealed partial class MSlotsProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes all four BetDescription fields as varints with no presence check, so a zero bet,
    /// level or XP value still takes up a key and one byte on the wire.
    /// </summary>
    static void
    Write(calvetra.cascade.proto.BetDescription instance, ProtoBuf.ProtoWriter dest)
    {
        // The writer only knows the fields of this exact type, so an instance of a derived class
        // causes a throw instead of being written as the base type and losing its extra fields.
        if (instance.GetType() != typeof(calvetra.cascade.proto.BetDescription)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.BetDescription), instance.GetType());
        {
            long tmp20 = instance.bet;
            // A field key is (field number << 3) | wire type, so field 1 with Variant gives the
            // single key byte 0x08. Because WriteInt64 uses Variant, a negative bet is encoded as
            // a ten-byte varint.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(tmp20, dest);
        }
        {
            uint tmp22 = instance.level;
            // Field 2 with Variant gives key byte 0x10. A level of 300 is written as the two
            // varint bytes AC 02.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(tmp22, dest);
        }
        {
            uint tmp24 = instance.xpFromSpin;
            // Field 3 uses key byte 0x18 and is written even when xpFromSpin is zero.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(tmp24, dest);
        }
        {
            uint tmp26 = instance.baseXpFromSymbols;
            // Field 4 uses key byte 0x20. This is the last known field, so any extension data is
            // written after it.
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(tmp26, dest);
        }
        // Unknown fields that a Read captured on this instance are written back here, so reading
        // and then writing the object keeps fields this code does not decode.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a BetDescription and either fills the passed object or creates a new one when value is
    /// null. Fields that are absent from the input leave the object's current values in place.
    /// </summary>
    static calvetra.cascade.proto.BetDescription
    Read(calvetra.cascade.proto.BetDescription value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 when the current message or sub-item has no more bytes, which
        // ends the loop. A top-level read therefore runs to the end of the input.
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                {
                    // The number is read before the object is created, so the reader has already
                    // moved past the field before the null check runs.
                    long tmp21 = source.ReadInt64();
                    // The object is created only when a field arrives and no object was passed in.
                    // Each new object is registered with the reader through NoteObject before
                    // fields are set on it.
                    if (value == default(calvetra.cascade.proto.BetDescription))
                    {
                        var tmp23 = new calvetra.cascade.proto.BetDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp23, source);
                        value = tmp23;
                    }
                    // When field 1 appears more than once, each occurrence overwrites the last, so
                    // the final value on the wire wins.
                    value.bet = tmp21;
                    break;
                }
            case 2:
                {
                    // Field 2 is decoded as an unsigned 32-bit varint into level, and the last
                    // occurrence wins.
                    uint tmp25 = source.ReadUInt32();
                    if (value == default(calvetra.cascade.proto.BetDescription))
                    {
                        var tmp27 = new calvetra.cascade.proto.BetDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp27, source);
                        value = tmp27;
                    }
                    value.level = tmp25;
                    break;
                }
            case 3:
                {
                    // Field 3 is read the same way, and the result goes to xpFromSpin.
                    uint tmp29 = source.ReadUInt32();
                    if (value == default(calvetra.cascade.proto.BetDescription))
                    {
                        var tmp31 = new calvetra.cascade.proto.BetDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp31, source);
                        value = tmp31;
                    }
                    value.xpFromSpin = tmp29;
                    break;
                }
            case 4:
                {
                    // Field 4 is stored in baseXpFromSymbols. It is the last field number this
                    // reader knows for BetDescription.
                    uint tmp33 = source.ReadUInt32();
                    if (value == default(calvetra.cascade.proto.BetDescription))
                    {
                        var tmp35 = new calvetra.cascade.proto.BetDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp35, source);
                        value = tmp35;
                    }
                    value.baseXpFromSymbols = tmp33;
                    break;
                }
            default:
                {
                    // Even an unknown first field needs an object, because the extension data is
                    // stored on the instance.
                    if (value == default(calvetra.cascade.proto.BetDescription))
                    {
                        var tmp37 = new calvetra.cascade.proto.BetDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp37, source);
                        value = tmp37;
                    }
                    // The unknown field is kept as extension data on the object instead of being
                    // discarded, which lets the matching Write emit it again.
                    source.AppendExtensionData(value);
                    break;
                }
            }
        }
        // Input with no fields at all, such as a zero-length sub-item, still produces a new empty
        // object, so this method returns a non-null result whenever the input holds no fields.
        if (value == default(calvetra.cascade.proto.BetDescription))
        {
            var tmp38 = new calvetra.cascade.proto.BetDescription();
            ProtoBuf.ProtoReader.NoteObject(tmp38, source);
            value = tmp38;
        }
        return value;
    }
    /// <summary>
    /// Reads a FreeSpinUpsellDescription. The nested cost message is decoded by the
    /// AwardDescription overload, and the count and weight are plain varints.
    /// </summary>
    static calvetra.cascade.proto.FreeSpinUpsellDescription
    Read(calvetra.cascade.proto.FreeSpinUpsellDescription value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                {
                    // Here the object is created before anything is read, because the existing
                    // cost has to be fetched from it and passed to the nested Read.
                    if (value == default(calvetra.cascade.proto.FreeSpinUpsellDescription))
                    {
                        var tmp62 = new calvetra.cascade.proto.FreeSpinUpsellDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp62, source);
                        value = tmp62;
                    }
                    // The current cost is passed in as the merge target, so a second occurrence of
                    // field 1 merges into the first one's AwardDescription instead of replacing
                    // it.
                    calvetra.cascade.config.award.AwardDescription tmp57 = value.cost;
                    // StartSubItem consumes the length prefix and returns a token that limits the
                    // nested Read to this message's bytes. The same token must be given to
                    // EndSubItem after the nested Read.
                    var tmp60 = ProtoBuf.ProtoReader.StartSubItem(source);
                    calvetra.cascade.config.award.AwardDescription tmp58 = Read(tmp57, source);
                    ProtoBuf.ProtoReader.EndSubItem(tmp60, source);
                    calvetra.cascade.config.award.AwardDescription tmp59 = tmp58;
                    // Only a non-null result replaces cost. A null result leaves the previous
                    // value as it was.
                    if (!(tmp59 is null))
                    {
                        value.cost = tmp59;
                    }
                    break;
                }
            case 2:
                {
                    // Field 2 is decoded as an unsigned varint into freeSpinsAwarded, and repeated
                    // occurrences overwrite each other.
                    uint tmp61 = source.ReadUInt32();
                    if (value == default(calvetra.cascade.proto.FreeSpinUpsellDescription))
                    {
                        var tmp63 = new calvetra.cascade.proto.FreeSpinUpsellDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp63, source);
                        value = tmp63;
                    }
                    value.freeSpinsAwarded = tmp61;
                    break;
                }
            case 3:
                {
                    // Field 3 is the weight, again an unsigned 32-bit varint where the last
                    // occurrence wins.
                    uint tmp64 = source.ReadUInt32();
                    if (value == default(calvetra.cascade.proto.FreeSpinUpsellDescription))
                    {
                        var tmp66 = new calvetra.cascade.proto.FreeSpinUpsellDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp66, source);
                        value = tmp66;
                    }
                    value.weight = tmp64;
                    break;
                }
            default:
                {
                    if (value == default(calvetra.cascade.proto.FreeSpinUpsellDescription))
                    {
                        var tmp68 = new calvetra.cascade.proto.FreeSpinUpsellDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp68, source);
                        value = tmp68;
                    }
                    // Unknown field numbers inside the upsell message are kept as extension data
                    // on this object.
                    source.AppendExtensionData(value);
                    break;
                }
            }
        }
        // An upsell with no fields comes back as a new empty object, not null.
        if (value == default(calvetra.cascade.proto.FreeSpinUpsellDescription))
        {
            var tmp69 = new calvetra.cascade.proto.FreeSpinUpsellDescription();
            ProtoBuf.ProtoReader.NoteObject(tmp69, source);
            value = tmp69;
        }
        return value;
    }
    /// <summary>
    /// Reads a MultiplierDescription with two unsigned varint fields, multiplier and level. This is
    /// also the overload the table reader calls for each element of its list.
    /// </summary>
    static calvetra.cascade.proto.MultiplierDescription
    Read(calvetra.cascade.proto.MultiplierDescription value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                {
                    // The multiplier is read as a raw unsigned integer, and no scaling or range
                    // check is applied here.
                    uint tmp73 = source.ReadUInt32();
                    if (value == default(calvetra.cascade.proto.MultiplierDescription))
                    {
                        var tmp75 = new calvetra.cascade.proto.MultiplierDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp75, source);
                        value = tmp75;
                    }
                    value.multiplier = tmp73;
                    break;
                }
            case 2:
                {
                    // Field 2 goes to level, and a later occurrence overwrites an earlier one.
                    uint tmp76 = source.ReadUInt32();
                    if (value == default(calvetra.cascade.proto.MultiplierDescription))
                    {
                        var tmp78 = new calvetra.cascade.proto.MultiplierDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp78, source);
                        value = tmp78;
                    }
                    value.level = tmp76;
                    break;
                }
            default:
                {
                    if (value == default(calvetra.cascade.proto.MultiplierDescription))
                    {
                        var tmp80 = new calvetra.cascade.proto.MultiplierDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp80, source);
                        value = tmp80;
                    }
                    // Unknown fields are kept as extension data, so the element Write can emit
                    // them again.
                    source.AppendExtensionData(value);
                    break;
                }
            }
        }
        // This guarantees the table reader gets an object even for an element sent with zero
        // length.
        if (value == default(calvetra.cascade.proto.MultiplierDescription))
        {
            var tmp81 = new calvetra.cascade.proto.MultiplierDescription();
            ProtoBuf.ProtoReader.NoteObject(tmp81, source);
            value = tmp81;
        }
        return value;
    }
    /// <summary>
    /// Reads a MultiplierTableDescription, which holds a type string in field 1 and a repeated list
    /// of nested MultiplierDescription messages in field 2.
    /// </summary>
    static calvetra.cascade.proto.MultiplierTableDescription
    Read(calvetra.cascade.proto.MultiplierTableDescription value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                {
                    // The string is read before the null check, so the reader has moved past field
                    // 1 whatever happens to the value.
                    string tmp93 = source.ReadString();
                    if (value == default(calvetra.cascade.proto.MultiplierTableDescription))
                    {
                        var tmp95 = new calvetra.cascade.proto.MultiplierTableDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp95, source);
                        value = tmp95;
                    }
                    // Only a non-null string is assigned to type.
                    if (!(tmp93 is null))
                    {
                        value.type = tmp93;
                    }
                    break;
                }
            case 2:
                {
                    if (value == default(calvetra.cascade.proto.MultiplierTableDescription))
                    {
                        var tmp97 = new calvetra.cascade.proto.MultiplierTableDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp97, source);
                        value = tmp97;
                    }
                    // Elements are added to the list held in multipliers, so reading into an
                    // object that already has multipliers appends to them.
                    List<calvetra.cascade.proto.MultiplierDescription> tmp98 = value.multipliers ?? new List<calvetra.cascade.proto.MultiplierDescription>();
                    // The current field number is remembered so that TryReadFieldHeader consumes
                    // the next header only when it repeats field 2. For example, fields 2, 2, 1
                    // add two elements here, and the outer loop then handles field 1.
                    int pos99 = source.FieldNumber;
                    do
                    {
                        var tmp101 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each element is read into a fresh object, because default is passed
                        // instead of an existing item, so every occurrence on the wire becomes its
                        // own list entry.
                        calvetra.cascade.proto.MultiplierDescription tmp100 = Read(default(calvetra.cascade.proto.MultiplierDescription), source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp101, source);
                        calvetra.cascade.proto.MultiplierDescription tmp102 = tmp100;
                        // A null element result is dropped instead of being added to the list.
                        if (!(tmp102 is null))
                        {
                            tmp98.Add(tmp102);
                        }
                    }
                    while (source.TryReadFieldHeader(pos99));
                    break;
                }
            default:
                {
                    if (value == default(calvetra.cascade.proto.MultiplierTableDescription))
                    {
                        var tmp103 = new calvetra.cascade.proto.MultiplierTableDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp103, source);
                        value = tmp103;
                    }
                    // Unknown fields at the table level are kept on the table object, separate
                    // from the extension data of each element.
                    source.AppendExtensionData(value);
                    break;
                }
            }
        }
        if (value == default(calvetra.cascade.proto.MultiplierTableDescription))
        {
            var tmp104 = new calvetra.cascade.proto.MultiplierTableDescription();
            ProtoBuf.ProtoReader.NoteObject(tmp104, source);
            value = tmp104;
        }
        return value;
    }
    /// <summary>
    /// Writes both MultiplierDescription fields unconditionally as varints, with key bytes 0x08 and
    /// 0x10.
    /// </summary>
    static void
    Write(calvetra.cascade.proto.MultiplierDescription instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact MultiplierDescription type is accepted, and a subclass instance throws
        // before any bytes are written.
        if (instance.GetType() != typeof(calvetra.cascade.proto.MultiplierDescription)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.MultiplierDescription), instance.GetType());
        {
            uint tmp83 = instance.multiplier;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(tmp83, dest);
        }
        {
            uint tmp85 = instance.level;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(tmp85, dest);
        }
        // The element's own extension data goes inside its sub-item, so it stays attached to that
        // element when read back.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Writes a multiplier table. The type string is omitted when it is null, and each list element
    /// becomes its own length-delimited field 2 entry.
    /// </summary>
    static void
    Write(calvetra.cascade.proto.MultiplierTableDescription instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(calvetra.cascade.proto.MultiplierTableDescription)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.MultiplierTableDescription), instance.GetType());
        {
            string tmp87 = instance.type;
            // A null type writes nothing, while an empty string is still written as key 0x0A
            // followed by length 0.
            if (!(tmp87 is null))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(tmp87, dest);
            }
        }
        {
            List<calvetra.cascade.proto.MultiplierDescription> tmp89 = instance.multipliers;
            // A null list writes no field 2 entries, and a reader then adds no elements.
            if (!(tmp89 is null))
            {
                List<calvetra.cascade.proto.MultiplierDescription> list92 = tmp89;
                foreach (calvetra.cascade.proto.MultiplierDescription item91 in list92)
                {
                    // Field 2 with the String wire type gives key byte 0x12 before each element.
                    // The entries are not packed, because nested messages cannot be packed.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    // StartSubItem reserves the length for this element, the nested Write fills
                    // the body, and EndSubItem completes the length. The three calls must stay in
                    // this order for each element.
                    var tmp90 = ProtoWriter.StartSubItem(item91, dest);
                    Write(item91, dest);
                    ProtoWriter.EndSubItem(tmp90, dest);
                }
            }
        }
        // Table-level extension data is written after all elements.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a PatternDescription made of an id string in field 1 and a repeated windowIds string
    /// list in field 2.
    /// </summary>
    static calvetra.cascade.proto.PatternDescription
    Read(calvetra.cascade.proto.PatternDescription value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                {
                    string tmp213 = source.ReadString();
                    if (value == default(calvetra.cascade.proto.PatternDescription))
                    {
                        var tmp215 = new calvetra.cascade.proto.PatternDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp215, source);
                        value = tmp215;
                    }
                    // A null id from the reader leaves the existing id unchanged.
                    if (!(tmp213 is null))
                    {
                        value.id = tmp213;
                    }
                    break;
                }
            case 2:
                {
                    if (value == default(calvetra.cascade.proto.PatternDescription))
                    {
                        var tmp217 = new calvetra.cascade.proto.PatternDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp217, source);
                        value = tmp217;
                    }
                    // Window ids are added to the list held in windowIds, after any entries it
                    // already has.
                    List<string> tmp218 = value.windowIds ?? new List<string>();
                    // Consecutive field 2 headers are consumed in this inner loop. A header with a
                    // different number ends it and is passed back to the outer switch.
                    int pos219 = source.FieldNumber;
                    do
                    {
                        // Each occurrence adds one string, and duplicates are kept in wire order.
                        tmp218.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(pos219));
                    break;
                }
            default:
                {
                    if (value == default(calvetra.cascade.proto.PatternDescription))
                    {
                        var tmp220 = new calvetra.cascade.proto.PatternDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp220, source);
                        value = tmp220;
                    }
                    // Unknown fields inside a pattern are kept as extension data.
                    source.AppendExtensionData(value);
                    break;
                }
            }
        }
        // A pattern message with no fields still yields a new object.
        if (value == default(calvetra.cascade.proto.PatternDescription))
        {
            var tmp221 = new calvetra.cascade.proto.PatternDescription();
            ProtoBuf.ProtoReader.NoteObject(tmp221, source);
            value = tmp221;
        }
        return value;
    }
    /// <summary>
    /// Reads a ReelDescription, which holds an id, a repeated list of window id strings, a repeated
    /// list of nested strip positions, and an optional population strategy enum.
    /// </summary>
    static calvetra.cascade.proto.ReelDescription
    Read(calvetra.cascade.proto.ReelDescription value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // The decoded strategy is held in a variable declared outside the loop and copied into the
        // object each time field 4 is read.
        calvetra.cascade.proto.ReelDescription.PopulationStrategy tmp188 = default(calvetra.cascade.proto.ReelDescription.PopulationStrategy);
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                {
                    string tmp146 = source.ReadString();
                    if (value == default(calvetra.cascade.proto.ReelDescription))
                    {
                        var tmp148 = new calvetra.cascade.proto.ReelDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp148, source);
                        value = tmp148;
                    }
                    if (!(tmp146 is null))
                    {
                        value.id = tmp146;
                    }
                    break;
                }
            case 2:
                {
                    if (value == default(calvetra.cascade.proto.ReelDescription))
                    {
                        var tmp150 = new calvetra.cascade.proto.ReelDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp150, source);
                        value = tmp150;
                    }
                    // Window ids are added after the existing entries of windowIds, in the order
                    // they arrive.
                    List<string> tmp151 = value.windowIds ?? new List<string>();
                    int pos152 = source.FieldNumber;
                    do
                    {
                        tmp151.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(pos152));
                    break;
                }
            case 3:
                {
                    if (value == default(calvetra.cascade.proto.ReelDescription))
                    {
                        var tmp153 = new calvetra.cascade.proto.ReelDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp153, source);
                        value = tmp153;
                    }
                    // Strip positions are added to the list in strip, so their order on the wire
                    // becomes the order of the strip.
                    List<calvetra.cascade.proto.ReelPositionDescription> tmp154 = value.strip ?? new List<calvetra.cascade.proto.ReelPositionDescription>();
                    int pos155 = source.FieldNumber;
                    do
                    {
                        var tmp157 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each position is decoded into a new ReelPositionDescription through its
                        // own overload, limited by the sub-item token.
                        calvetra.cascade.proto.ReelPositionDescription tmp156 = Read(default(calvetra.cascade.proto.ReelPositionDescription), source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp157, source);
                        calvetra.cascade.proto.ReelPositionDescription tmp158 = tmp156;
                        // A null position result is not added, so the strip only receives decoded
                        // objects.
                        if (!(tmp158 is null))
                        {
                            tmp154.Add(tmp158);
                        }
                    }
                    while (source.TryReadFieldHeader(pos155));
                    break;
                }
            case 4:
                {
                    if (value == default(calvetra.cascade.proto.ReelDescription))
                    {
                        var tmp159 = new calvetra.cascade.proto.ReelDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp159, source);
                        value = tmp159;
                    }
                    // The enum arrives as a raw int32 and is mapped explicitly. Wire value 0
                    // becomes IN_ORDER and 1 becomes RANDOM.
                    int tmp160 = source.ReadInt32();
                    if (tmp160 == 0)
                    {
                        tmp188 = calvetra.cascade.proto.ReelDescription.PopulationStrategy.IN_ORDER;
                    }
                    else if (tmp160 == 1)
                    {
                        tmp188 = calvetra.cascade.proto.ReelDescription.PopulationStrategy.RANDOM;
                    }
                    else
                    {
                        // Any other number, such as 2, throws through ThrowEnumException, so an
                        // unknown strategy stops the whole read and is not stored as extension
                        // data.
                        source.ThrowEnumException(typeof(calvetra.cascade.proto.ReelDescription.PopulationStrategy), tmp160);
                    }
                    calvetra.cascade.proto.ReelDescription.PopulationStrategy tmp162 = tmp188;
                    // The Specified flag records that field 4 was present. Writing this object
                    // again emits the field even when it holds IN_ORDER, whose wire value is 0.
                    value.populationStrategy = tmp162;
                    value.populationStrategySpecified = true;
                    break;
                }
            default:
                {
                    if (value == default(calvetra.cascade.proto.ReelDescription))
                    {
                        var tmp163 = new calvetra.cascade.proto.ReelDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp163, source);
                        value = tmp163;
                    }
                    // Unknown fields of a reel are kept as extension data on the reel object.
                    source.AppendExtensionData(value);
                    break;
                }
            }
        }
        // A reel with no fields comes back as a new empty ReelDescription.
        if (value == default(calvetra.cascade.proto.ReelDescription))
        {
            var tmp164 = new calvetra.cascade.proto.ReelDescription();
            ProtoBuf.ProtoReader.NoteObject(tmp164, source);
            value = tmp164;
        }
        return value;
    }
    /// <summary>
    /// Reads one reel strip position, which is a symbolId string and an unsigned weight. Both the
    /// reel reader and any direct caller use this overload.
    /// </summary>
    static calvetra.cascade.proto.ReelPositionDescription
    Read(calvetra.cascade.proto.ReelPositionDescription value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                {
                    string tmp165 = source.ReadString();
                    if (value == default(calvetra.cascade.proto.ReelPositionDescription))
                    {
                        var tmp167 = new calvetra.cascade.proto.ReelPositionDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp167, source);
                        value = tmp167;
                    }
                    // A null string is not assigned, so symbolId keeps its previous value.
                    if (!(tmp165 is null))
                    {
                        value.symbolId = tmp165;
                    }
                    break;
                }
            case 2:
                {
                    // The weight is an unsigned varint, and when it appears more than once the
                    // last occurrence wins.
                    uint tmp169 = source.ReadUInt32();
                    if (value == default(calvetra.cascade.proto.ReelPositionDescription))
                    {
                        var tmp171 = new calvetra.cascade.proto.ReelPositionDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp171, source);
                        value = tmp171;
                    }
                    value.weight = tmp169;
                    break;
                }
            default:
                {
                    if (value == default(calvetra.cascade.proto.ReelPositionDescription))
                    {
                        var tmp172 = new calvetra.cascade.proto.ReelPositionDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp172, source);
                        value = tmp172;
                    }
                    // Unknown fields of a position are kept as extension data.
                    source.AppendExtensionData(value);
                    break;
                }
            }
        }
        // A zero-length position still produces an object, so the reel reader adds it to the
        // strip.
        if (value == default(calvetra.cascade.proto.ReelPositionDescription))
        {
            var tmp173 = new calvetra.cascade.proto.ReelPositionDescription();
            ProtoBuf.ProtoReader.NoteObject(tmp173, source);
            value = tmp173;
        }
        return value;
    }
    /// <summary>
    /// Reads a SymbolDescription with seven known fields. These are the id, a repeated list of
    /// substitution strings, two optional ranges with presence flags, two repeated uint lists, and
    /// a repeated list of award strings.
    /// </summary>
    static calvetra.cascade.proto.SymbolDescription
    Read(calvetra.cascade.proto.SymbolDescription value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                {
                    string tmp105 = source.ReadString();
                    if (value == default(calvetra.cascade.proto.SymbolDescription))
                    {
                        var tmp107 = new calvetra.cascade.proto.SymbolDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp107, source);
                        value = tmp107;
                    }
                    if (!(tmp105 is null))
                    {
                        value.id = tmp105;
                    }
                    break;
                }
            case 2:
                {
                    if (value == default(calvetra.cascade.proto.SymbolDescription))
                    {
                        var tmp109 = new calvetra.cascade.proto.SymbolDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp109, source);
                        value = tmp109;
                    }
                    // Substitutions are added after any entries already in the list, and duplicate
                    // strings are kept.
                    List<string> tmp110 = value.substitutions ?? new List<string>();
                    int pos111 = source.FieldNumber;
                    do
                    {
                        tmp110.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(pos111));
                    break;
                }
            case 3:
                {
                    if (value == default(calvetra.cascade.proto.SymbolDescription))
                    {
                        var tmp112 = new calvetra.cascade.proto.SymbolDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp112, source);
                        value = tmp112;
                    }
                    // Setting the Specified flag together with the value lets a range of 0 that
                    // was present on the wire be written out again. Without the flag, the writer
                    // would drop field 3.
                    uint tmp113 = source.ReadUInt32();
                    value.expandingUpRange = tmp113;
                    value.expandingUpRangeSpecified = true;
                    break;
                }
            case 4:
                {
                    if (value == default(calvetra.cascade.proto.SymbolDescription))
                    {
                        var tmp115 = new calvetra.cascade.proto.SymbolDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp115, source);
                        value = tmp115;
                    }
                    // Field 4 follows the same pattern, and expandingDownRangeSpecified controls
                    // whether the writer emits it again.
                    uint tmp117 = source.ReadUInt32();
                    value.expandingDownRange = tmp117;
                    value.expandingDownRangeSpecified = true;
                    break;
                }
            case 5:
                {
                    if (value == default(calvetra.cascade.proto.SymbolDescription))
                    {
                        var tmp118 = new calvetra.cascade.proto.SymbolDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp118, source);
                        value = tmp118;
                    }
                    // New values are added to the list held in mysteryWildMultipliers, so input
                    // that splits the values across several occurrences adds them up in order.
                    List<uint> tmp119 = value.mysteryWildMultipliers ?? new List<uint>();
                    // Both repeated encodings are accepted. Wire type Variant means one key per
                    // value, and wire type String means a packed block. For example, the
                    // multipliers 2 and 3 can arrive as 28 02 28 03 or as 2A 02 02 03.
                    if (source.WireType != global::ProtoBuf.WireType.String)
                    {
                        int pos120 = source.FieldNumber;
                        do
                        {
                            tmp119.Add(source.ReadUInt32());
                        }
                        while (source.TryReadFieldHeader(pos120));
                    }
                    else
                    {
                        var tmp121 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Inside a packed block, varints are read until the sub-item's length runs
                        // out. EndSubItem then checks that the block was consumed exactly.
                        while (ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                        {
                            tmp119.Add(source.ReadUInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(tmp121, source);
                    }
                    break;
                }
            case 6:
                {
                    if (value == default(calvetra.cascade.proto.SymbolDescription))
                    {
                        var tmp123 = new calvetra.cascade.proto.SymbolDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp123, source);
                        value = tmp123;
                    }
                    List<uint> tmp124 = value.mysteryWildWeights ?? new List<uint>();
                    // Weights use the same dual decoding as the multipliers, with packed key 0x32
                    // and unpacked key 0x30 for field 6.
                    if (source.WireType != global::ProtoBuf.WireType.String)
                    {
                        int pos125 = source.FieldNumber;
                        do
                        {
                            // In the unpacked form, each consecutive field 6 header adds one
                            // weight, and a different header ends the inner loop.
                            tmp124.Add(source.ReadUInt32());
                        }
                        while (source.TryReadFieldHeader(pos125));
                    }
                    else
                    {
                        var tmp126 = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                        {
                            tmp124.Add(source.ReadUInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(tmp126, source);
                    }
                    break;
                }
            case 7:
                {
                    if (value == default(calvetra.cascade.proto.SymbolDescription))
                    {
                        var tmp128 = new calvetra.cascade.proto.SymbolDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp128, source);
                        value = tmp128;
                    }
                    // Award strings are always length-delimited, so only the repeated-key form is
                    // read for field 7.
                    List<string> tmp129 = value.mysteryWildAwards ?? new List<string>();
                    int pos130 = source.FieldNumber;
                    do
                    {
                        tmp129.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(pos130));
                    break;
                }
            default:
                {
                    if (value == default(calvetra.cascade.proto.SymbolDescription))
                    {
                        var tmp131 = new calvetra.cascade.proto.SymbolDescription();
                        ProtoBuf.ProtoReader.NoteObject(tmp131, source);
                        value = tmp131;
                    }
                    // Unknown fields of a symbol are kept as extension data.
                    source.AppendExtensionData(value);
                    break;
                }
            }
        }
        // A symbol message with no fields still returns a new empty object.
        if (value == default(calvetra.cascade.proto.SymbolDescription))
        {
            var tmp132 = new calvetra.cascade.proto.SymbolDescription();
            ProtoBuf.ProtoReader.NoteObject(tmp132, source);
            value = tmp132;
        }
        return value;
    }
    /// <summary>
    /// Writes a pattern. The id is emitted only when it is non-null, and each window id is emitted
    /// as a separate field 2 string.
    /// </summary>
    static void
    Write(calvetra.cascade.proto.PatternDescription instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(calvetra.cascade.proto.PatternDescription)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.PatternDescription), instance.GetType());
        {
            string tmp175 = instance.id;
            // A null id writes nothing, so a reader keeps whatever id its target already held.
            if (!(tmp175 is null))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(tmp175, dest);
            }
        }
        {
            List<string> tmp177 = instance.windowIds;
            if (!(tmp177 is null))
            {
                List<string> list180 = tmp177;
                foreach (string item179 in list180)
                {
                    // Every window id gets its own key 0x12 and length prefix, and duplicates are
                    // written as many times as they occur.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    ProtoWriter.WriteString(item179, dest);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Writes a reel in field order: id, window ids, the strip as nested messages, and then the
    /// strategy only when its presence flag is set.
    /// </summary>
    static void
    Write(calvetra.cascade.proto.ReelDescription instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(calvetra.cascade.proto.ReelDescription)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.ReelDescription), instance.GetType());
        {
            string tmp182 = instance.id;
            if (!(tmp182 is null))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(tmp182, dest);
            }
        }
        {
            List<string> tmp184 = instance.windowIds;
            // A null windowIds list writes no field 2 entries.
            if (!(tmp184 is null))
            {
                List<string> list187 = tmp184;
                foreach (string item186 in list187)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    ProtoWriter.WriteString(item186, dest);
                }
            }
        }
        {
            List<calvetra.cascade.proto.ReelPositionDescription> tmp189 = instance.strip;
            if (!(tmp189 is null))
            {
                List<calvetra.cascade.proto.ReelPositionDescription> list192 = tmp189;
                foreach (calvetra.cascade.proto.ReelPositionDescription item191 in list192)
                {
                    // Field 3 with the String wire type gives key byte 0x1A before each strip
                    // position.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    // The position's length is reserved, its body is written by the
                    // ReelPositionDescription overload, and EndSubItem completes the length, once
                    // per element.
                    var tmp190 = ProtoWriter.StartSubItem(item191, dest);
                    Write(item191, dest);
                    ProtoWriter.EndSubItem(tmp190, dest);
                }
            }
        }
        {
            calvetra.cascade.proto.ReelDescription.PopulationStrategy tmp193 = instance.populationStrategy;
            // When populationStrategySpecified is false, field 4 is left out entirely, whatever
            // value populationStrategy holds.
            if (instance.populationStrategySpecified)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                calvetra.cascade.proto.ReelDescription.PopulationStrategy tmp198 = tmp193;
                // This mapping mirrors the reader: IN_ORDER is written as 0 and RANDOM as 1, after
                // the key byte 0x20.
                if (tmp198 == calvetra.cascade.proto.ReelDescription.PopulationStrategy.IN_ORDER)
                {
                    ProtoWriter.WriteInt32(0, dest);
                }
                else
                {
                    if (tmp198 == calvetra.cascade.proto.ReelDescription.PopulationStrategy.RANDOM)
                    {
                        ProtoWriter.WriteInt32(1, dest);
                    }
                    else
                    {
                        // A strategy outside IN_ORDER and RANDOM has no wire number, so the write
                        // stops with an exception.
                        ProtoWriter.ThrowEnumException(dest, tmp198);
                    }
                }
            }
        }
        // Reel extension data is written last, after the optional strategy field.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Writes one strip position. The symbolId is omitted when it is null, and the weight is always
    /// written, so a weight of 0 becomes the bytes 10 00.
    /// </summary>
    static void
    Write(calvetra.cascade.proto.ReelPositionDescription instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(calvetra.cascade.proto.ReelPositionDescription)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.ReelPositionDescription), instance.GetType());
        {
            string tmp200 = instance.symbolId;
            // Only a non-null symbolId is written, under key 0x0A.
            if (!(tmp200 is null))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(tmp200, dest);
            }
        }
        {
            uint tmp202 = instance.weight;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(tmp202, dest);
        }
        // The position's extension data ends up inside the sub-item that the reel writer opened
        // for it.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Writes a symbol. The two ranges are gated by their Specified flags, and each repeated list
    /// is written with one key per element. Null lists are skipped.
    /// </summary>
    static void
    Write(calvetra.cascade.proto.SymbolDescription instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(calvetra.cascade.proto.SymbolDescription)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.SymbolDescription), instance.GetType());
        {
            string tmp134 = instance.id;
            if (!(tmp134 is null))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(tmp134, dest);
            }
        }
        {
            List<string> tmp136 = instance.substitutions;
            if (!(tmp136 is null))
            {
                List<string> list139 = tmp136;
                foreach (string item138 in list139)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    ProtoWriter.WriteString(item138, dest);
                }
            }
        }
        {
            uint tmp140 = instance.expandingUpRange;
            // A range of 0 is still written when its flag is set, while an unset flag leaves field
            // 3 out even if the value is nonzero.
            if (instance.expandingUpRangeSpecified)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(tmp140, dest);
            }
        }
        {
            uint tmp142 = instance.expandingDownRange;
            // The down range follows the same rule under field 4, with key byte 0x20.
            if (instance.expandingDownRangeSpecified)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(tmp142, dest);
            }
        }
        {
            List<uint> tmp144 = instance.mysteryWildMultipliers;
            if (!(tmp144 is null))
            {
                List<uint> list147 = tmp144;
                foreach (uint item146 in list147)
                {
                    // Values are written unpacked, one key 0x28 per value, so the multipliers 2
                    // and 3 become 28 02 28 03. The reader accepts this form and the packed form.
                    ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(item146, dest);
                }
            }
        }
        {
            List<uint> tmp149 = instance.mysteryWildWeights;
            if (!(tmp149 is null))
            {
                List<uint> list152 = tmp149;
                foreach (uint item151 in list152)
                {
                    // Weights are written unpacked with key 0x30 per value, and their order
                    // matches the list order.
                    ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(item151, dest);
                }
            }
        }
        {
            List<string> tmp153 = instance.mysteryWildAwards;
            if (!(tmp153 is null))
            {
                List<string> list156 = tmp153;
                foreach (string item155 in list156)
                {
                    // Each award string gets its own field 7 entry with key byte 0x3A and a length
                    // prefix.
                    ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                    ProtoWriter.WriteString(item155, dest);
                }
            }
        }
        // Symbol extension data is written after all seven known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
