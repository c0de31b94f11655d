public sealed partial class MSlotsProtoSerializer : ProtoBuf.Meta.TypeModel
{
    private static calvetra.cascade.proto.RainMoneyMrDalvatiaConfig Read(calvetra.cascade.proto.RainMoneyMrDalvatiaConfig value, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                // Every case creates the instance on its first field only. NoteObject registers
                // the new object with the reader right after construction and before any member is
                // filled, so the reader's reference tracking sees the same object the caller gets
                // back.
                if (value == null)
                {
                    calvetra.cascade.proto.RainMoneyMrDalvatiaConfig created = new calvetra.cascade.proto.RainMoneyMrDalvatiaConfig();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    value = created;
                }
                // A null result leaves library as it was, so a caller-supplied value keeps its
                // existing string.
                var text = source.ReadString();
                if (text != null)
                {
                    value.library = text;
                }
                break;
            case 2:
                if (value == null)
                {
                    calvetra.cascade.proto.RainMoneyMrDalvatiaConfig created = new calvetra.cascade.proto.RainMoneyMrDalvatiaConfig();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    value = created;
                }
                text = source.ReadString();
                if (text != null)
                {
                    value.name = text;
                }
                break;
            case 3:
                if (value == null)
                {
                    calvetra.cascade.proto.RainMoneyMrDalvatiaConfig created = new calvetra.cascade.proto.RainMoneyMrDalvatiaConfig();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    value = created;
                }
                text = source.ReadString();
                if (text != null)
                {
                    value.pack = text;
                }
                break;
            case 4:
                if (value == null)
                {
                    calvetra.cascade.proto.RainMoneyMrDalvatiaConfig created = new calvetra.cascade.proto.RainMoneyMrDalvatiaConfig();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    value = created;
                }
                // ReadUInt32 decodes a varint; for example the bytes AC 02 give 300, stored as is
                // in moveSpeed. If field 4 appears twice, the later value wins.
                uint number = source.ReadUInt32();
                value.moveSpeed = number;
                break;
            case 5:
                if (value == null)
                {
                    calvetra.cascade.proto.RainMoneyMrDalvatiaConfig created = new calvetra.cascade.proto.RainMoneyMrDalvatiaConfig();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    value = created;
                }
                // number is reused from field 4's case because all switch sections share one
                // scope; each case assigns it before use.
                number = source.ReadUInt32();
                value.sideStepDistance = number;
                break;
            default:
                if (value == null)
                {
                    calvetra.cascade.proto.RainMoneyMrDalvatiaConfig created = new calvetra.cascade.proto.RainMoneyMrDalvatiaConfig();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    value = created;
                }
                // Unknown field numbers are not simply skipped. AppendExtensionData copies the raw
                // field into value's extension data so a matching Write can emit it again, which
                // keeps fields this code does not know across a read and write.
                source.AppendExtensionData(value);
                break;
            }
        }
        // An empty message, such as a zero-length sub-item, never enters the loop, so the object
        // is created here; the method returns non-null whenever it returns normally.
        if (value == null)
        {
            calvetra.cascade.proto.RainMoneyMrDalvatiaConfig created = new calvetra.cascade.proto.RainMoneyMrDalvatiaConfig();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            value = created;
        }
        // When the caller passed a non-null value, that same object is returned after being
        // updated in place.
        return value;
    }

    /// <summary>
    /// Writes a RainMoneyMysteryBoxRevealConfig as fields 1 to 5 in ascending order, then any
    /// extension data kept from reading. Each of the four strings is skipped when null, so a reader
    /// leaves that field at its default.
    /// </summary>
    private static void Write(calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted; a subclass instance throws here instead of being
        // written with just these members.
        if (instance.GetType() != typeof(calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig), instance.GetType());
        }
        var library = instance.library;
        if (library != null)
        {
            // Field 1 with the String wire type has the header byte 0x0A, which is (1 << 3) | 2.
            // WriteString then emits a length varint and the UTF-8 bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(library, dest);
        }
        var name = instance.name;
        if (name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(name, dest);
        }
        var pack = instance.pack;
        if (pack != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(pack, dest);
        }
        var awardType = instance.awardType;
        if (awardType != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(awardType, dest);
        }
        var category = instance.category;
        // Field 5 as a varint has header byte 0x28, which is (5 << 3) | 0; for DIAMONDS the two
        // bytes out are 28 04.
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        var current = category;
        // Category is always written, even for UNKNOWN, because there is no "specified" flag for
        // it. The header goes out before the value is checked, so an unknown category throws with
        // a header already in the output.
        if (current != calvetra.cascade.proto.RainMoneyMysteryBoxCategory.UNKNOWN)
        {
            if (current != calvetra.cascade.proto.RainMoneyMysteryBoxCategory.DEED)
            {
                if (current != calvetra.cascade.proto.RainMoneyMysteryBoxCategory.MOVER)
                {
                    if (current != calvetra.cascade.proto.RainMoneyMysteryBoxCategory.COINS)
                    {
                        if (current != calvetra.cascade.proto.RainMoneyMysteryBoxCategory.DIAMONDS)
                        {
                            // Any enum value outside UNKNOWN..DIAMONDS, such as one cast from an int,
                            // stops the write here rather than emitting a number the reader would
                            // reject.
                            ProtoBuf.ProtoWriter.ThrowEnumException(dest, current);
                        }
                        else
                        {
                            // The wire numbers are fixed by position, not by the enum's own
                            // values: UNKNOWN is 0, DEED is 1, up to DIAMONDS as 4. Keep this table
                            // in step with both Read methods, or records will change category when
                            // read back.
                            ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                        }
                    }
                    else
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    }
                }
                else
                {
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                }
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            }
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        }
        // Writes back any fields a Read stored through AppendExtensionData, after the known
        // fields, so a record that is read and written again keeps fields this code does not know.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a RainMoneyMysteryBoxRevealConfig with the same lazy creation and merge rules as the
    /// other Read methods. Field 5 is turned from an int into the category enum through a fixed
    /// table.
    /// </summary>
    private static calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig Read(calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig value, ProtoBuf.ProtoReader source)
    {
        // result lives outside the loop, but each pass through case 5 assigns it on every path
        // that does not throw, so a value from an earlier pass is never stored by mistake.
        var result = default(calvetra.cascade.proto.RainMoneyMysteryBoxCategory);
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                if (value == null)
                {
                    calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig created = new calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    value = created;
                }
                // Same null rule as the other string fields: a null leaves the existing library
                // untouched.
                var text = source.ReadString();
                if (text != null)
                {
                    value.library = text;
                }
                break;
            case 2:
                if (value == null)
                {
                    calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig created = new calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    value = created;
                }
                text = source.ReadString();
                if (text != null)
                {
                    value.name = text;
                }
                break;
            case 3:
                if (value == null)
                {
                    calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig created = new calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    value = created;
                }
                text = source.ReadString();
                if (text != null)
                {
                    value.pack = text;
                }
                break;
            case 4:
                if (value == null)
                {
                    calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig created = new calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    value = created;
                }
                // A null result keeps the existing awardType; otherwise a repeated field 4
                // replaces it, last one winning.
                text = source.ReadString();
                if (text != null)
                {
                    value.awardType = text;
                }
                break;
            case 5:
                if (value == null)
                {
                    calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig created = new calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    value = created;
                }
                // ReadInt32 decodes the varint as a signed 32-bit value, so a negative number
                // comes back negative and falls through to the throw below.
                var number = source.ReadInt32();
                // This is the reverse of the write table: 0 to 4 map to UNKNOWN to DIAMONDS. Any
                // other number, such as 5 or -1, throws, so a record with a newer category cannot
                // be read.
                if (number != 0)
                {
                    if (number != 1)
                    {
                        if (number != 2)
                        {
                            if (number != 3)
                            {
                                if (number != 4)
                                {
                                    // The exception ends the read. Fields already set on a
                                    // caller-supplied value stay set, but category keeps its
                                    // previous value.
                                    source.ThrowEnumException(typeof(calvetra.cascade.proto.RainMoneyMysteryBoxCategory), number);
                                }
                                else
                                {
                                    result = calvetra.cascade.proto.RainMoneyMysteryBoxCategory.DIAMONDS;
                                }
                            }
                            else
                            {
                                result = calvetra.cascade.proto.RainMoneyMysteryBoxCategory.COINS;
                            }
                        }
                        else
                        {
                            result = calvetra.cascade.proto.RainMoneyMysteryBoxCategory.MOVER;
                        }
                    }
                    else
                    {
                        result = calvetra.cascade.proto.RainMoneyMysteryBoxCategory.DEED;
                    }
                }
                else
                {
                    result = calvetra.cascade.proto.RainMoneyMysteryBoxCategory.UNKNOWN;
                }
                // A repeated field 5 overwrites category, so the last occurrence wins.
                value.category = result;
                break;
            default:
                if (value == null)
                {
                    calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig created = new calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    value = created;
                }
                // Unknown fields go to extension data, the same as in the MrDalvatia reader.
                source.AppendExtensionData(value);
                break;
            }
        }
        // As in the other readers, an empty message yields a fresh object rather than null.
        if (value == null)
        {
            calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig created = new calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes the category alone as field 1, a varint, using the same 0 to 4 table as the field 5
    /// write in the reveal config. Here too the header goes out before the value is checked.
    /// </summary>
    private static void Write(calvetra.cascade.proto.RainMoneyMysteryBoxCategory instance, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        var category = instance;
        if (category != calvetra.cascade.proto.RainMoneyMysteryBoxCategory.UNKNOWN)
        {
            if (category != calvetra.cascade.proto.RainMoneyMysteryBoxCategory.DEED)
            {
                if (category != calvetra.cascade.proto.RainMoneyMysteryBoxCategory.MOVER)
                {
                    if (category != calvetra.cascade.proto.RainMoneyMysteryBoxCategory.COINS)
                    {
                        if (category != calvetra.cascade.proto.RainMoneyMysteryBoxCategory.DIAMONDS)
                        {
                            // instance and category hold the same value, so the exception reports
                            // the enum value that has no entry in the table.
                            ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance);
                        }
                        else
                        {
                            ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                        }
                    }
                    else
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    }
                }
                else
                {
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                }
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            }
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        }
    }

    /// <summary>
    /// Converts the value of a field whose header the caller has already read; it reads no header
    /// itself, so source must already sit on the value. For example 2 gives MOVER and 7 throws.
    /// </summary>
    private static calvetra.cascade.proto.RainMoneyMysteryBoxCategory Read(calvetra.cascade.proto.RainMoneyMysteryBoxCategory value, ProtoBuf.ProtoReader source)
    {
        var result = default(calvetra.cascade.proto.RainMoneyMysteryBoxCategory);
        // Negative inputs fail all five checks and throw, the same as numbers above 4.
        var number = source.ReadInt32();
        if (number != 0)
        {
            if (number != 1)
            {
                if (number != 2)
                {
                    if (number != 3)
                    {
                        if (number != 4)
                        {
                            source.ThrowEnumException(typeof(calvetra.cascade.proto.RainMoneyMysteryBoxCategory), number);
                        }
                        else
                        {
                            result = calvetra.cascade.proto.RainMoneyMysteryBoxCategory.DIAMONDS;
                        }
                    }
                    else
                    {
                        result = calvetra.cascade.proto.RainMoneyMysteryBoxCategory.COINS;
                    }
                }
                else
                {
                    result = calvetra.cascade.proto.RainMoneyMysteryBoxCategory.MOVER;
                }
            }
            else
            {
                result = calvetra.cascade.proto.RainMoneyMysteryBoxCategory.DEED;
            }
        }
        else
        {
            result = calvetra.cascade.proto.RainMoneyMysteryBoxCategory.UNKNOWN;
        }
        // result is only returned after one of the five branches has assigned it; the throw path
        // never gets here.
        return result;
    }

    /// <summary>
    /// Writes ReelConfigs: first the two repeated message fields, each element as its own
    /// length-prefixed sub-item, then five scalars, then extension data. The scalars have no null
    /// or specified check, so they are written even when zero.
    /// </summary>
    private static void Write(calvetra.cascade.proto.ReelConfigs instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(calvetra.cascade.proto.ReelConfigs))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.ReelConfigs), instance.GetType());
        }
        var reelConfigs = instance.reelConfig;
        // A null list writes nothing for field 1, and so does an empty list, so a reader cannot
        // tell the two apart.
        if (reelConfigs != null)
        {
            // The using block disposes the enumerator even if a nested write throws.
            using (var enumerator = reelConfigs.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var reelConfig = enumerator.Current;
                    // Each element repeats the header 0x0A for field 1, so three reel configs give
                    // three separate field-1 entries rather than one packed block.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    // StartSubItem opens a length-prefixed block and returns a token. EndSubItem
                    // must receive that token after the nested write, so the length covers exactly
                    // the bytes Write emitted; these calls must nest in this order.
                    var token = ProtoBuf.ProtoWriter.StartSubItem(reelConfig, dest);
                    // Overload resolution on the static type ReelConfig sends this call to the
                    // ReelConfig Write method below.
                    Write(reelConfig, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        var patternConfigs = instance.patternConfigs;
        if (patternConfigs != null)
        {
            using (var patternEnumerator = patternConfigs.GetEnumerator())
            {
                while (patternEnumerator.MoveNext())
                {
                    var patternConfig = patternEnumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    var patternToken = ProtoBuf.ProtoWriter.StartSubItem(patternConfig, dest);
                    // Overload resolution picks the PatternConfig Write method; the sub-item token
                    // is handled the same way as for field 1.
                    Write(patternConfig, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(patternToken, dest);
                }
            }
        }
        var holdTimeAutoTrigger = instance.holdTimeAutoTrigger;
        // Floats use Fixed32: the header 0x1D, which is (3 << 3) | 5, then four little-endian
        // bytes. So 1.5f goes out as 1D 00 00 C0 3F.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(holdTimeAutoTrigger, dest);
        var autoSpinIntervalIdle = instance.autoSpinIntervalIdle;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(autoSpinIntervalIdle, dest);
        var anticipationReelStart = instance.anticipationReelStart;
        // Unsigned varints: 0 still takes one value byte, and 300 in field 5 is written as 28 AC
        // 02.
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(anticipationReelStart, dest);
        var anticipationReelEnd = instance.anticipationReelEnd;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(anticipationReelEnd, dest);
        var slamStopTimeout = instance.slamStopTimeout;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(slamStopTimeout, dest);
        // Extension data stored on read goes out last, after field 7.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads ReelConfigs, merging into a passed instance or creating one when first needed.
    /// Repeated fields 1 and 2 read each element as a sub-item through the ReelConfig and
    /// PatternConfig Read overloads. Fields 3 to 7 are scalars, and a later occurrence overwrites
    /// an earlier one.
    /// </summary>
    private static calvetra.cascade.proto.ReelConfigs Read(calvetra.cascade.proto.ReelConfigs value, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                if (value == null)
                {
                    calvetra.cascade.proto.ReelConfigs created = new calvetra.cascade.proto.ReelConfigs();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    value = created;
                }
                var reelConfigList = value.reelConfig;
                // When value.reelConfig is null, a new List is made here and this pass adds its
                // items to that list.
                if (reelConfigList == null)
                {
                    reelConfigList = new System.Collections.Generic.List<calvetra.cascade.proto.ReelConfig>();
                }
                // FieldNumber is the field whose header was just read, 1 here; the loop below goes
                // on while the next header has the same number.
                var fieldNumber = source.FieldNumber;
                do
                {
                    var items = reelConfigList;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes, so the nested Read sees ReadFieldHeader return 0 at the element's
                    // end. EndSubItem then restores the outer limit.
                    var token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing null makes the element Read create a fresh ReelConfig for each entry
                    // instead of merging into an existing one.
                    var item = Read((calvetra.cascade.proto.ReelConfig)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    items.Add(item);
                }
                while (source.TryReadFieldHeader(fieldNumber));
                break;
            case 2:
                if (value == null)
                {
                    calvetra.cascade.proto.ReelConfigs created = new calvetra.cascade.proto.ReelConfigs();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    value = created;
                }
                var patternConfigList = value.patternConfigs;
                if (patternConfigList == null)
                {
                    patternConfigList = new System.Collections.Generic.List<calvetra.cascade.proto.PatternConfig>();
                }
                // fieldNumber is reused from case 1 and set again here, now to 2.
                fieldNumber = source.FieldNumber;
                do
                {
                    var items = patternConfigList;
                    var token = ProtoBuf.ProtoReader.StartSubItem(source);
                    var item = Read((calvetra.cascade.proto.PatternConfig)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    items.Add(item);
                }
                while (source.TryReadFieldHeader(fieldNumber));
                break;
            case 3:
                if (value == null)
                {
                    calvetra.cascade.proto.ReelConfigs created = new calvetra.cascade.proto.ReelConfigs();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    value = created;
                }
                // ReadSingle reads the four Fixed32 bytes back into a float, the reverse of
                // WriteSingle in the writer.
                var single = source.ReadSingle();
                value.holdTimeAutoTrigger = single;
                break;
            case 4:
                if (value == null)
                {
                    calvetra.cascade.proto.ReelConfigs created = new calvetra.cascade.proto.ReelConfigs();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    value = created;
                }
                single = source.ReadSingle();
                value.autoSpinIntervalIdle = single;
                break;
            case 5:
                if (value == null)
                {
                    calvetra.cascade.proto.ReelConfigs created = new calvetra.cascade.proto.ReelConfigs();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    value = created;
                }
                // Fields 5, 6 and 7 share number; each case assigns it before storing.
                var number = source.ReadUInt32();
                value.anticipationReelStart = number;
                break;
            case 6:
                if (value == null)
                {
                    calvetra.cascade.proto.ReelConfigs created = new calvetra.cascade.proto.ReelConfigs();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    value = created;
                }
                number = source.ReadUInt32();
                value.anticipationReelEnd = number;
                break;
            case 7:
                if (value == null)
                {
                    calvetra.cascade.proto.ReelConfigs created = new calvetra.cascade.proto.ReelConfigs();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    value = created;
                }
                number = source.ReadUInt32();
                value.slamStopTimeout = number;
                break;
            default:
                if (value == null)
                {
                    calvetra.cascade.proto.ReelConfigs created = new calvetra.cascade.proto.ReelConfigs();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    value = created;
                }
                source.AppendExtensionData(value);
                break;
            }
        }
        // With no fields read, value is still null only when the caller passed null. It is created
        // here so the result is never null.
        if (value == null)
        {
            calvetra.cascade.proto.ReelConfigs created = new calvetra.cascade.proto.ReelConfigs();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a ReelConfig: the id string when non-null, each optional scalar only when its
    /// matching Specified flag is true, the tallSymbols strings, then extension data. Fields go out
    /// in ascending order from 1 to 30, with field 13 between 12 and 14.
    /// </summary>
    private static void Write(calvetra.cascade.proto.ReelConfig instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(calvetra.cascade.proto.ReelConfig))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.ReelConfig), instance.GetType());
        }
        var id = instance.id;
        if (id != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(id, dest);
        }
        // A false flag leaves the field out entirely, so a reader keeps symbolWidth at whatever
        // default it starts with.
        if (instance.symbolWidthSpecified)
        {
            var symbolWidth = instance.symbolWidth;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(symbolWidth, dest);
        }
        if (instance.symbolHeightSpecified)
        {
            var symbolHeight = instance.symbolHeight;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(symbolHeight, dest);
        }
        if (instance.spinUpTimeSpecified)
        {
            var spinUpTime = instance.spinUpTime;
            // spinUpTime is a float and goes out as Fixed32, with the header byte 0x25, which is
            // (4 << 3) | 5.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(spinUpTime, dest);
        }
        if (instance.spinTimeSpecified)
        {
            var spinTime = instance.spinTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(spinTime, dest);
        }
        if (instance.prewindSpeedSpecified)
        {
            var prewindSpeed = instance.prewindSpeed;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(prewindSpeed, dest);
        }
        if (instance.initSpeedSpecified)
        {
            var initSpeed = instance.initSpeed;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(initSpeed, dest);
        }
        if (instance.maxSpeedSpecified)
        {
            var maxSpeed = instance.maxSpeed;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(maxSpeed, dest);
        }
        if (instance.exitSpeedSpecified)
        {
            var exitSpeed = instance.exitSpeed;
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(exitSpeed, dest);
        }
        if (instance.bounceSpeedSpecified)
        {
            var bounceSpeed = instance.bounceSpeed;
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(bounceSpeed, dest);
        }
        if (instance.startSpindownFromSpecified)
        {
            var startSpindownFrom = instance.startSpindownFrom;
            // startSpindownFrom is a uint, so it uses the varint type, with the header byte 0x58,
            // which is (11 << 3) | 0.
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(startSpindownFrom, dest);
        }
        if (instance.numLeadingSymbolsSpecified)
        {
            var numLeadingSymbols = instance.numLeadingSymbols;
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(numLeadingSymbols, dest);
        }
        var tallSymbols = instance.tallSymbols;
        if (tallSymbols != null)
        {
            using (var enumerator = tallSymbols.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var tallSymbol = enumerator.Current;
                    // Each string is its own field 13 entry with header 0x6A, which is (13 << 3) |
                    // 2. An empty or null list writes nothing.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(tallSymbol, dest);
                }
            }
        }
        if (instance.delaySpinSpecified)
        {
            var delaySpin = instance.delaySpin;
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(delaySpin, dest);
        }
        if (instance.spinDirectionSpecified)
        {
            var spinDirection = instance.spinDirection;
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(spinDirection, dest);
        }
        if (instance.startSlamStopFromSpecified)
        {
            var startSlamStopFrom = instance.startSlamStopFrom;
            ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
            // Field 16 is the first that needs a two-byte header: (16 << 3) | 0 is 128, written as
            // the varint 80 01. Every header from here to field 30 takes two bytes.
            ProtoBuf.ProtoWriter.WriteUInt32(startSlamStopFrom, dest);
        }
        if (instance.spinDownTimeSpecified)
        {
            var spinDownTime = instance.spinDownTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Fixed32, dest);
            // The field 17 Fixed32 header is 141, sent as 8D 01, followed by the four float bytes.
            ProtoBuf.ProtoWriter.WriteSingle(spinDownTime, dest);
        }
        // Fields 18 to 25 repeat the float pattern for the auto variants, each guarded by its own
        // flag.
        if (instance.autoPrewindSpeedSpecified)
        {
            var autoPrewindSpeed = instance.autoPrewindSpeed;
            ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(autoPrewindSpeed, dest);
        }
        if (instance.autoInitSpeedSpecified)
        {
            var autoInitSpeed = instance.autoInitSpeed;
            ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(autoInitSpeed, dest);
        }
        if (instance.autoMaxSpeedSpecified)
        {
            var autoMaxSpeed = instance.autoMaxSpeed;
            ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(autoMaxSpeed, dest);
        }
        if (instance.autoExitSpeedSpecified)
        {
            var autoExitSpeed = instance.autoExitSpeed;
            ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(autoExitSpeed, dest);
        }
        if (instance.autoBounceSpeedSpecified)
        {
            var autoBounceSpeed = instance.autoBounceSpeed;
            ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(autoBounceSpeed, dest);
        }
        if (instance.autoSpinTimeSpecified)
        {
            var autoSpinTime = instance.autoSpinTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(autoSpinTime, dest);
        }
        if (instance.autoSpinUpTimeSpecified)
        {
            var autoSpinUpTime = instance.autoSpinUpTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(autoSpinUpTime, dest);
        }
        if (instance.autoSpinDownTimeSpecified)
        {
            var autoSpinDownTime = instance.autoSpinDownTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(autoSpinDownTime, dest);
        }
        // autoSpinDownFrom is the only varint among fields 18 to 26; the rest of that run is
        // Fixed32.
        if (instance.autoSpinDownFromSpecified)
        {
            var autoSpinDownFrom = instance.autoSpinDownFrom;
            ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(autoSpinDownFrom, dest);
        }
        if (instance.anticipationTimeAddedSpecified)
        {
            var anticipationTimeAdded = instance.anticipationTimeAdded;
            ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(anticipationTimeAdded, dest);
        }
        if (instance.anticipationSpinDownStartSpecified)
        {
            var anticipationSpinDownStart = instance.anticipationSpinDownStart;
            ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(anticipationSpinDownStart, dest);
        }
        if (instance.showPrewindSpecified)
        {
            var showPrewind = instance.showPrewind;
            ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.Variant, dest);
            // WriteBoolean writes true as the varint 1 and false as 0. With the flag set, false is
            // still written: the header E8 01, then 00.
            ProtoBuf.ProtoWriter.WriteBoolean(showPrewind, dest);
        }
        if (instance.showBounceSpecified)
        {
            var showBounce = instance.showBounce;
            ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(showBounce, dest);
        }
        // Unknown fields kept from reading go out after field 30.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
