public sealed partial class MSlotsProtoSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Builds or fills an XP object from the reader's current message, field by field, until
    /// ReadFieldHeader returns 0 at the end of the message or at the end of the enclosing sub-item.
    /// A caller may pass an existing instance to merge into, or null to let the method create one.
    /// The return value is never null, because an instance is created at the latest after the loop.
    /// Fields 1 and 2 map to level and points. Any other field number is kept as extension data
    /// rather than dropped.
    /// </summary>
    private static global::calvetra.cascade.proto.XP Read(global::calvetra.cascade.proto.XP instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns the next field number and leaves the wire type in the reader.
        // When it yields 0 there is no more data for this message, which ends the loop. Inside a
        // StartSubItem block, that happens at the sub-item's length boundary.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The instance is created lazily, on the first field that needs it, so a
                    // caller's instance is never replaced. The same guard repeats in every case
                    // because any field may arrive first; protobuf does not fix field order.
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.XP reference = new global::calvetra.cascade.proto.XP();
                        // NoteObject registers the new object with the reader right after
                        // construction, before any of its content is read. This lets the reader's
                        // reference tracking see the object while its fields are still being
                        // filled.
                        global::ProtoBuf.ProtoReader.NoteObject(reference, source);
                        instance = reference;
                    }
                    // The level arrives as a varint. For example, 300 is encoded as the two bytes
                    // 0xAC 0x02. The matching Specified flag is set so that a writer emits the
                    // field again even when its value is 0.
                    instance.level = source.ReadUInt32();
                    instance.levelSpecified = true;
                    continue;
                case 2:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.XP reference1 = new global::calvetra.cascade.proto.XP();
                        global::ProtoBuf.ProtoReader.NoteObject(reference1, source);
                        instance = reference1;
                    }
                    // The points value is read as a 64-bit varint. If field 2 appears twice, the
                    // later value overwrites the earlier one, which matches protobuf's
                    // last-one-wins rule for scalars.
                    instance.points = source.ReadUInt64();
                    instance.pointsSpecified = true;
                    continue;
            }
            // Control reaches here only for field numbers without a case. The instance must exist
            // before the unknown field can be attached to it.
            if(instance == null)
            {
                global::calvetra.cascade.proto.XP reference2 = new global::calvetra.cascade.proto.XP();
                global::ProtoBuf.ProtoReader.NoteObject(reference2, source);
                instance = reference2;
            }
            // AppendExtensionData consumes the unknown field's payload and stores it on the
            // instance. The matching Write call can then re-emit it, so a round trip keeps fields
            // this code does not model.
            source.AppendExtensionData (instance);
        }
        // With an empty message the loop never runs. This guard then still returns a fresh,
        // registered object with no Specified flags set, never null.
        if(instance == null)
        {
            global::calvetra.cascade.proto.XP reference3 = new global::calvetra.cascade.proto.XP();
            global::ProtoBuf.ProtoReader.NoteObject(reference3, source);
            instance = reference3;
        }
        return instance;
    }

    /// <summary>
    /// Serializes a SlotMachine as fields 1 to 3, followed by any stored extension data. The
    /// instance must be non-null, since GetType is called on it first. Optional scalars are gated
    /// by their Specified flags, while the nested bonus state is gated only by being non-null.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.SlotMachine instance, global::ProtoBuf.ProtoWriter dest)
    {
        // The check compares exact types, so a subclass of SlotMachine is rejected through
        // ThrowUnexpectedSubtype instead of being written with only the base fields.
        if (!(instance.GetType() == typeof(global::calvetra.cascade.proto.SlotMachine)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.SlotMachine), instance.GetType());
        }
        // Both the flag and a non-null value are needed. If slotIdSpecified is true but slotId is
        // null, field 1 is silently left out.
        if (instance.slotIdSpecified)
        {
            string x = instance.slotId;
            if (x != null)
            {
                // Field 1 with the length-delimited wire type gives the key byte (1 << 3) | 2 =
                // 10. The UTF-8 length and bytes follow.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(x, dest);
            }
        }
        // A bool is written whenever its flag is set, including false. Field 2 as a varint gives
        // key (2 << 3) | 0 = 16, followed by 0 or 1.
        if (instance.newSlotSpecified)
        {
            bool x1 = instance.newSlot;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(x1, dest);
        }
        // The nested message is written only when present, and no Specified flag is involved. Its
        // content goes through the Write overload for BonusModeState.
        global::calvetra.cascade.bonus.BonusModeState x2 = instance.bonus_mode_state;
        if(x2 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            // The nested message is written as a length-delimited block. The token from
            // StartSubItem must be passed to the matching EndSubItem, in nested order, so the
            // block's length is recorded correctly.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(x2, dest);
            Write(x2, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // Stored unknown fields are emitted after all known fields, so in the output they follow
        // field 3 whatever order they had in the input.
        global::ProtoBuf.ProtoWriter.AppendExtensionData (instance, dest);
    }

    /// <summary>
    /// Reads a SlotMachine, merging into the given instance or into a lazily created one, and never
    /// returns null. Fields 1 and 2 set scalar values and their Specified flags. Field 3 is read as
    /// a nested BonusModeState, and other field numbers are kept as extension data.
    /// </summary>
    private static global::calvetra.cascade.proto.SlotMachine Read(global::calvetra.cascade.proto.SlotMachine instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.SlotMachine reference = new global::calvetra.cascade.proto.SlotMachine();
                        global::ProtoBuf.ProtoReader.NoteObject(reference, source);
                        instance = reference;
                    }
                    {
                        // ReadString consumes the length-delimited payload. When it returns null,
                        // the current slotId is left as it was.
                        string x = source.ReadString();
                        if(x != null)
                        {
                             instance.slotId = x;
                        }
                    }
                    // The flag is set whenever field 1 is present, whether or not the assignment
                    // above took place.
                    instance.slotIdSpecified = true;
                    continue;
                case 2:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.SlotMachine reference1 = new global::calvetra.cascade.proto.SlotMachine();
                        global::ProtoBuf.ProtoReader.NoteObject(reference1, source);
                        instance = reference1;
                    }
                    // ReadBoolean treats the varint payload as the bool value, so the key 16
                    // followed by 0x01 yields true with newSlotSpecified set.
                    instance.newSlot = source.ReadBoolean();
                    instance.newSlotSpecified = true;
                    continue;
                case 3:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.SlotMachine reference2 = new global::calvetra.cascade.proto.SlotMachine();
                        global::ProtoBuf.ProtoReader.NoteObject(reference2, source);
                        instance = reference2;
                    }
                    {
                        // The existing bonus state is passed in, so a second field 3 (or an object
                        // already holding one) is merged into rather than replaced. This follows
                        // protobuf's merge rule for repeated occurrences of a message field.
                        global::calvetra.cascade.bonus.BonusModeState value = instance.bonus_mode_state;
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. The nested Read therefore stops at the sub-item's end, and
                        // EndSubItem then restores the outer limit.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::calvetra.cascade.bonus.BonusModeState x1 = Read(value, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // The nested Read always returns an object, so in practice this assigns
                        // the merged or newly built state back to the field.
                        if(x1 != null)
                        {
                             instance.bonus_mode_state = x1;
                        }
                    }
                    continue;
            }
            // Field numbers other than 1 to 3 are kept as extension data, which Write appends
            // after the known fields.
            if(instance == null)
            {
                global::calvetra.cascade.proto.SlotMachine reference3 = new global::calvetra.cascade.proto.SlotMachine();
                global::ProtoBuf.ProtoReader.NoteObject(reference3, source);
                instance = reference3;
            }
            source.AppendExtensionData (instance);
        }
        // An empty SlotMachine message, such as a zero-length sub-item, still produces a
        // registered, empty instance.
        if(instance == null)
        {
            global::calvetra.cascade.proto.SlotMachine reference4 = new global::calvetra.cascade.proto.SlotMachine();
            global::ProtoBuf.ProtoReader.NoteObject(reference4, source);
            instance = reference4;
        }
        return instance;
    }

    /// <summary>
    /// Serializes a SuiteProgress: the id, the nested board progress, each slot machine as its own
    /// field 3 entry, then fields 7 to 9, and finally extension data. Field numbers 4 to 6 are
    /// never written here. The instance must be non-null and of exactly this type.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.SuiteProgress instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (!(instance.GetType() == typeof(global::calvetra.cascade.proto.SuiteProgress)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.SuiteProgress), instance.GetType());
        }
        // The id is written only when flagged and non-null, with key byte 10 (field 1,
        // length-delimited).
        if (instance.idSpecified)
        {
            string x = instance.id;
            if (x != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(x, dest);
            }
        }
        // progress is written through the BoardProgress overload inside a length-delimited field
        // 2, whose key is (2 << 3) | 2 = 18. It is left out when null.
        global::calvetra.cascade.proto.BoardProgress x1 = instance.progress;
        if(x1 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(x1, dest);
            Write(x1, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // Slots are written as repeated, non-packed field 3, one key and length-delimited block
        // per element. A null or empty list writes nothing. Each element must be non-null, because
        // the nested Write calls GetType on it.
        System.Collections.Generic.List<global::calvetra.cascade.proto.SlotMachine> list = instance.slots;
        if(list != null)
        {
            foreach (global::calvetra.cascade.proto.SlotMachine element in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(element, dest);
                // Each element goes through the SlotMachine Write above, so its own Specified
                // flags and nested bonus state apply inside this block.
                Write(element, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token1, dest);
            }
        }
        // The field numbering jumps from 3 to 7. The key for field 7 as a varint is (7 << 3) | 0 =
        // 56, then 64 for field 8 and 72 for field 9.
        if (instance.minorlHarvestTimeStampSpecified)
        {
            ulong x2 = instance.minorlHarvestTimeStamp;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            // The 64-bit value is written as a varint whenever the flag is set, so 0 still costs
            // two bytes: the key and a single 0x00.
            global::ProtoBuf.ProtoWriter.WriteUInt64(x2, dest);
        }
        if (instance.majorHarvestTimeStampSpecified)
        {
            ulong x3 = instance.majorHarvestTimeStamp;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(x3, dest);
        }
        // As with other bools, false is written whenever jackpotCollectedSpecified is true.
        if (instance.jackpotCollectedSpecified)
        {
            bool x4 = instance.jackpotCollected;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(x4, dest);
        }
        // Stored unknown fields, including any 4 to 6 read earlier, are appended after field 9.
        global::ProtoBuf.ProtoWriter.AppendExtensionData (instance, dest);
    }

    /// <summary>
    /// Reads a SuiteProgress into the given or a lazily created instance and never returns null.
    /// The cases are field 1 (id), field 2 (nested BoardProgress, merged), field 3 (repeated
    /// SlotMachine, each read as a fresh object), and fields 7 to 9 (scalars with Specified flags).
    /// Every other number, including 4 to 6, goes to extension data.
    /// </summary>
    private static global::calvetra.cascade.proto.SuiteProgress Read(global::calvetra.cascade.proto.SuiteProgress instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.SuiteProgress reference = new global::calvetra.cascade.proto.SuiteProgress();
                        global::ProtoBuf.ProtoReader.NoteObject(reference, source);
                        instance = reference;
                    }
                    {
                        // A null from ReadString leaves id unchanged, but idSpecified is still set
                        // below.
                        string x = source.ReadString();
                        if(x != null)
                        {
                             instance.id = x;
                        }
                    }
                    instance.idSpecified = true;
                    continue;
                case 2:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.SuiteProgress reference1 = new global::calvetra.cascade.proto.SuiteProgress();
                        global::ProtoBuf.ProtoReader.NoteObject(reference1, source);
                        instance = reference1;
                    }
                    {
                        // The current progress object is handed to the nested Read, so repeated
                        // field 2 blocks merge into one BoardProgress rather than the last one
                        // replacing it.
                        global::calvetra.cascade.proto.BoardProgress value = instance.progress;
                        // The length prefix bounds the nested read. EndSubItem must follow the
                        // nested Read with this same token.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::calvetra.cascade.proto.BoardProgress x1 = Read(value, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if(x1 != null)
                        {
                             instance.progress = x1;
                        }
                    }
                    continue;
                case 3:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.SuiteProgress reference2 = new global::calvetra.cascade.proto.SuiteProgress();
                        global::ProtoBuf.ProtoReader.NoteObject(reference2, source);
                        instance = reference2;
                    }
                    {
                        // The existing slots list is reused when present. Otherwise a new list is
                        // created to collect the entries read below.
                        System.Collections.Generic.List<global::calvetra.cascade.proto.SlotMachine> x2 = instance.slots;
                        if(x2 == null)
                        {
                            x2 = new System.Collections.Generic.List<global::calvetra.cascade.proto.SlotMachine>();
                        }
                        // FieldNumber is the number of the header just read, here 3. It is
                        // captured so the loop can test whether the next header is another field
                        // 3.
                        int x3 = source.FieldNumber;
                        // Runs at least once for the header already read. TryReadFieldHeader
                        // consumes the next header only when it carries the captured number, so a
                        // run of consecutive field 3 blocks is read in one pass. A different field
                        // ends the loop and is handled by the outer while.
                        do
                        {
                            System.Collections.Generic.List<global::calvetra.cascade.proto.SlotMachine> list1 = x2;
                            global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each entry is read with a null instance, so every block becomes a
                            // new SlotMachine instead of merging into a previous element.
                            global::calvetra.cascade.proto.SlotMachine x4 = Read((global::calvetra.cascade.proto.SlotMachine)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
                            // Entries are added in wire order. Because Read never returns null,
                            // every block adds exactly one element.
                            list1.Add(x4);
                        }
                        while (source.TryReadFieldHeader(x3));
                    }
                    continue;
                // Fields 7 and 8 are 64-bit varints. For example, the key 56 followed by 0x01
                // gives minorlHarvestTimeStamp = 1 with its flag set.
                case 7:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.SuiteProgress reference3 = new global::calvetra.cascade.proto.SuiteProgress();
                        global::ProtoBuf.ProtoReader.NoteObject(reference3, source);
                        instance = reference3;
                    }
                    instance.minorlHarvestTimeStamp = source.ReadUInt64();
                    instance.minorlHarvestTimeStampSpecified = true;
                    continue;
                case 8:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.SuiteProgress reference4 = new global::calvetra.cascade.proto.SuiteProgress();
                        global::ProtoBuf.ProtoReader.NoteObject(reference4, source);
                        instance = reference4;
                    }
                    instance.majorHarvestTimeStamp = source.ReadUInt64();
                    instance.majorHarvestTimeStampSpecified = true;
                    continue;
                case 9:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.SuiteProgress reference5 = new global::calvetra.cascade.proto.SuiteProgress();
                        global::ProtoBuf.ProtoReader.NoteObject(reference5, source);
                        instance = reference5;
                    }
                    // A varint 0 gives false, but the flag is still set, so a later Write emits
                    // field 9 again.
                    instance.jackpotCollected = source.ReadBoolean();
                    instance.jackpotCollectedSpecified = true;
                    continue;
            }
            // Field numbers 4 to 6, and any above 9, fall through to here and are kept for
            // round-tripping.
            if(instance == null)
            {
                global::calvetra.cascade.proto.SuiteProgress reference6 = new global::calvetra.cascade.proto.SuiteProgress();
                global::ProtoBuf.ProtoReader.NoteObject(reference6, source);
                instance = reference6;
            }
            source.AppendExtensionData (instance);
        }
        // An empty message yields a new SuiteProgress with null progress, null slots and every
        // flag false.
        if(instance == null)
        {
            global::calvetra.cascade.proto.SuiteProgress reference7 = new global::calvetra.cascade.proto.SuiteProgress();
            global::ProtoBuf.ProtoReader.NoteObject(reference7, source);
            instance = reference7;
        }
        return instance;
    }

    /// <summary>
    /// Serializes a BoardProgress as the position string, the freeParkingBonus varint, and each
    /// board property as its own field 3 block, then extension data. The instance must be non-null
    /// and exactly of this type.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.BoardProgress instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (!(instance.GetType() == typeof(global::calvetra.cascade.proto.BoardProgress)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.BoardProgress), instance.GetType());
        }
        // position is written only when both its flag is set and the string is non-null.
        if (instance.positionSpecified)
        {
            string x = instance.position;
            if (x != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(x, dest);
            }
        }
        if (instance.freeParkingBonusSpecified)
        {
            // A uint is written as a varint whenever flagged. For example, 5 becomes the key 16
            // followed by 0x05.
            uint x1 = instance.freeParkingBonus;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(x1, dest);
        }
        // Each property becomes a separate field 3 entry with key 26, wrapped in its own
        // length-delimited block. A null or empty list emits nothing, and a null element would
        // fail inside the nested Write on GetType.
        System.Collections.Generic.List<global::calvetra.cascade.proto.PropertyStatus> list = instance.boardProperties;
        if(list != null)
        {
            foreach (global::calvetra.cascade.proto.PropertyStatus element in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(element, dest);
                Write(element, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Unknown fields stored on this object follow the known ones.
        global::ProtoBuf.ProtoWriter.AppendExtensionData (instance, dest);
    }

    /// <summary>
    /// Reads a BoardProgress into the given or a new instance and always returns an object. Fields
    /// 1 and 2 set position and freeParkingBonus with their flags. Field 3 collects PropertyStatus
    /// entries, and other numbers become extension data.
    /// </summary>
    private static global::calvetra.cascade.proto.BoardProgress Read(global::calvetra.cascade.proto.BoardProgress instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.BoardProgress reference = new global::calvetra.cascade.proto.BoardProgress();
                        global::ProtoBuf.ProtoReader.NoteObject(reference, source);
                        instance = reference;
                    }
                    {
                        // If ReadString yields null, position keeps its prior value, while
                        // positionSpecified is still set.
                        string x = source.ReadString();
                        if(x != null)
                        {
                             instance.position = x;
                        }
                    }
                    instance.positionSpecified = true;
                    continue;
                case 2:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.BoardProgress reference1 = new global::calvetra.cascade.proto.BoardProgress();
                        global::ProtoBuf.ProtoReader.NoteObject(reference1, source);
                        instance = reference1;
                    }
                    // The uint varint is read into freeParkingBonus. Repeated occurrences
                    // overwrite it, last one wins.
                    instance.freeParkingBonus = source.ReadUInt32();
                    instance.freeParkingBonusSpecified = true;
                    continue;
                case 3:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.BoardProgress reference2 = new global::calvetra.cascade.proto.BoardProgress();
                        global::ProtoBuf.ProtoReader.NoteObject(reference2, source);
                        instance = reference2;
                    }
                    {
                        // The existing boardProperties list is reused when present. Otherwise a
                        // new list collects the entries read below.
                        System.Collections.Generic.List<global::calvetra.cascade.proto.PropertyStatus> x1 = instance.boardProperties;
                        if(x1 == null)
                        {
                            x1 = new System.Collections.Generic.List<global::calvetra.cascade.proto.PropertyStatus>();
                        }
                        // The current field number, 3, is captured so TryReadFieldHeader can keep
                        // consuming only consecutive field 3 headers.
                        int x2 = source.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<global::calvetra.cascade.proto.PropertyStatus> list2 = x1;
                            global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each block is read into a fresh PropertyStatus, so entries never
                            // merge with one another.
                            global::calvetra.cascade.proto.PropertyStatus x3 = Read((global::calvetra.cascade.proto.PropertyStatus)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                            list2.Add(x3);
                        }
                        while (source.TryReadFieldHeader(x2));
                    }
                    continue;
            }
            // Any field other than 1 to 3 is stored as extension data on the instance.
            if(instance == null)
            {
                global::calvetra.cascade.proto.BoardProgress reference3 = new global::calvetra.cascade.proto.BoardProgress();
                global::ProtoBuf.ProtoReader.NoteObject(reference3, source);
                instance = reference3;
            }
            source.AppendExtensionData (instance);
        }
        if(instance == null)
        {
            global::calvetra.cascade.proto.BoardProgress reference4 = new global::calvetra.cascade.proto.BoardProgress();
            global::ProtoBuf.ProtoReader.NoteObject(reference4, source);
            instance = reference4;
        }
        return instance;
    }

    /// <summary>
    /// Serializes a PropertyStatus as id (field 1, string), upgradeLevel (field 2, varint) and
    /// harvestTimeStamp (field 3, varint), then extension data. Each field is gated by its
    /// Specified flag, and the string is also skipped when null.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.PropertyStatus instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (!(instance.GetType() == typeof(global::calvetra.cascade.proto.PropertyStatus)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.PropertyStatus), instance.GetType());
        }
        if (instance.idSpecified)
        {
            string x = instance.id;
            if (x != null)
            {
                // Key byte 10 marks field 1 as length-delimited. An empty but non-null id is still
                // written, as a zero length.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(x, dest);
            }
        }
        if (instance.upgradeLevelSpecified)
        {
            uint x1 = instance.upgradeLevel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(x1, dest);
        }
        // Unlike the other nested types, field 3 here is a varint with key 24, not a
        // length-delimited block.
        if (instance.harvestTimeStampSpecified)
        {
            ulong x2 = instance.harvestTimeStamp;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(x2, dest);
        }
        // Extension data is written after field 3.
        global::ProtoBuf.ProtoWriter.AppendExtensionData (instance, dest);
    }

    /// <summary>
    /// Reads a PropertyStatus into the given or a lazily created instance and never returns null.
    /// Fields 1 to 3 set id, upgradeLevel and harvestTimeStamp and their flags, and other numbers
    /// are kept as extension data.
    /// </summary>
    private static global::calvetra.cascade.proto.PropertyStatus Read(global::calvetra.cascade.proto.PropertyStatus instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.PropertyStatus reference = new global::calvetra.cascade.proto.PropertyStatus();
                        global::ProtoBuf.ProtoReader.NoteObject(reference, source);
                        instance = reference;
                    }
                    {
                        // A null string leaves id unchanged, but idSpecified is set regardless.
                        string x = source.ReadString();
                        if(x != null)
                        {
                             instance.id = x;
                        }
                    }
                    instance.idSpecified = true;
                    continue;
                case 2:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.PropertyStatus reference1 = new global::calvetra.cascade.proto.PropertyStatus();
                        global::ProtoBuf.ProtoReader.NoteObject(reference1, source);
                        instance = reference1;
                    }
                    // upgradeLevel is read as a 32-bit varint, so 3 arrives as the single byte
                    // 0x03 after key 16.
                    instance.upgradeLevel = source.ReadUInt32();
                    instance.upgradeLevelSpecified = true;
                    continue;
                case 3:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.PropertyStatus reference2 = new global::calvetra.cascade.proto.PropertyStatus();
                        global::ProtoBuf.ProtoReader.NoteObject(reference2, source);
                        instance = reference2;
                    }
                    // harvestTimeStamp is read as a 64-bit varint. A later duplicate field 3
                    // overwrites it.
                    instance.harvestTimeStamp = source.ReadUInt64();
                    instance.harvestTimeStampSpecified = true;
                    continue;
            }
            if(instance == null)
            {
                global::calvetra.cascade.proto.PropertyStatus reference3 = new global::calvetra.cascade.proto.PropertyStatus();
                global::ProtoBuf.ProtoReader.NoteObject(reference3, source);
                instance = reference3;
            }
            source.AppendExtensionData (instance);
        }
        // A zero-length PropertyStatus block yields an empty instance, so the caller's list still
        // gains an element.
        if(instance == null)
        {
            global::calvetra.cascade.proto.PropertyStatus reference4 = new global::calvetra.cascade.proto.PropertyStatus();
            global::ProtoBuf.ProtoReader.NoteObject(reference4, source);
            instance = reference4;
        }
        return instance;
    }

    /// <summary>
    /// Serializes a RideStatus as rideId (string, field 1), then phase, phaseIndex and
    /// coinsAtStartOfPhase as varints in fields 2 to 4, then extension data. Each is written only
    /// when its Specified flag is set, and rideId also only when non-null.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.RideStatus instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (!(instance.GetType() == typeof(global::calvetra.cascade.proto.RideStatus)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.RideStatus), instance.GetType());
        }
        if (instance.rideIdSpecified)
        {
            string x = instance.rideId;
            if (x != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(x, dest);
            }
        }
        if (instance.phaseSpecified)
        {
            // phase and phaseIndex are separate uint fields with keys 16 and 24. Each is written
            // independently of the other's flag.
            uint x1 = instance.phase;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(x1, dest);
        }
        if (instance.phaseIndexSpecified)
        {
            uint x2 = instance.phaseIndex;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(x2, dest);
        }
        if (instance.coinsAtStartOfPhaseSpecified)
        {
            // The 64-bit coin value is written as a varint with key (4 << 3) | 0 = 32.
            ulong x3 = instance.coinsAtStartOfPhase;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(x3, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData (instance, dest);
    }

    /// <summary>
    /// Reads a RideStatus into the given or a lazily created instance and returns it, never null.
    /// Fields 1 to 4 map to rideId, phase, phaseIndex and coinsAtStartOfPhase, and other numbers
    /// become extension data.
    /// </summary>
    private static global::calvetra.cascade.proto.RideStatus Read(global::calvetra.cascade.proto.RideStatus instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.RideStatus reference = new global::calvetra.cascade.proto.RideStatus();
                        global::ProtoBuf.ProtoReader.NoteObject(reference, source);
                        instance = reference;
                    }
                    {
                        // If ReadString returns null, rideId keeps its prior value while
                        // rideIdSpecified is still set.
                        string x = source.ReadString();
                        if(x != null)
                        {
                             instance.rideId = x;
                        }
                    }
                    instance.rideIdSpecified = true;
                    continue;
                case 2:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.RideStatus reference1 = new global::calvetra.cascade.proto.RideStatus();
                        global::ProtoBuf.ProtoReader.NoteObject(reference1, source);
                        instance = reference1;
                    }
                    // phase is read as a 32-bit varint. Its flag lets a value of 0 be written back
                    // instead of being treated as absent.
                    instance.phase = source.ReadUInt32();
                    instance.phaseSpecified = true;
                    continue;
                case 3:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.RideStatus reference2 = new global::calvetra.cascade.proto.RideStatus();
                        global::ProtoBuf.ProtoReader.NoteObject(reference2, source);
                        instance = reference2;
                    }
                    instance.phaseIndex = source.ReadUInt32();
                    instance.phaseIndexSpecified = true;
                    continue;
                case 4:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.RideStatus reference3 = new global::calvetra.cascade.proto.RideStatus();
                        global::ProtoBuf.ProtoReader.NoteObject(reference3, source);
                        instance = reference3;
                    }
                    // The 64-bit varint is read into coinsAtStartOfPhase with its flag set, and
                    // last occurrence wins.
                    instance.coinsAtStartOfPhase = source.ReadUInt64();
                    instance.coinsAtStartOfPhaseSpecified = true;
                    continue;
            }
            // Field numbers above 4 are kept as extension data for the next Write.
            if(instance == null)
            {
                global::calvetra.cascade.proto.RideStatus reference4 = new global::calvetra.cascade.proto.RideStatus();
                global::ProtoBuf.ProtoReader.NoteObject(reference4, source);
                instance = reference4;
            }
            source.AppendExtensionData (instance);
        }
        if(instance == null)
        {
            global::calvetra.cascade.proto.RideStatus reference5 = new global::calvetra.cascade.proto.RideStatus();
            global::ProtoBuf.ProtoReader.NoteObject(reference5, source);
            instance = reference5;
        }
        return instance;
    }

    /// <summary>
    /// Serializes an AgeCheck as two varints, age in field 1 and timestamp in field 2, then
    /// extension data. Here field 1 is a varint with key 8 rather than a string.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.AgeCheck instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (!(instance.GetType() == typeof(global::calvetra.cascade.proto.AgeCheck)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.AgeCheck), instance.GetType());
        }
        // age is written whenever ageSpecified is true, including 0, which encodes as key 8
        // followed by 0x00.
        if (instance.ageSpecified)
        {
            uint x = instance.age;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(x, dest);
        }
        if (instance.timestampSpecified)
        {
            ulong x1 = instance.timestamp;
            // timestamp is a 64-bit varint under key 16.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(x1, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData (instance, dest);
    }

    /// <summary>
    /// Reads an AgeCheck into the given or a lazily created instance and never returns null. Fields
    /// 1 and 2 set age and timestamp with their flags, and any other number is stored as extension
    /// data.
    /// </summary>
    private static global::calvetra.cascade.proto.AgeCheck Read(global::calvetra.cascade.proto.AgeCheck instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.AgeCheck reference = new global::calvetra.cascade.proto.AgeCheck();
                        global::ProtoBuf.ProtoReader.NoteObject(reference, source);
                        instance = reference;
                    }
                    // age is read as a 32-bit varint and its flag is set.
                    instance.age = source.ReadUInt32();
                    instance.ageSpecified = true;
                    continue;
                case 2:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.AgeCheck reference1 = new global::calvetra.cascade.proto.AgeCheck();
                        global::ProtoBuf.ProtoReader.NoteObject(reference1, source);
                        instance = reference1;
                    }
                    instance.timestamp = source.ReadUInt64();
                    instance.timestampSpecified = true;
                    continue;
            }
            // Unknown fields are stored on the instance, which must exist before they can be
            // attached.
            if(instance == null)
            {
                global::calvetra.cascade.proto.AgeCheck reference2 = new global::calvetra.cascade.proto.AgeCheck();
                global::ProtoBuf.ProtoReader.NoteObject(reference2, source);
                instance = reference2;
            }
            source.AppendExtensionData (instance);
        }
        if(instance == null)
        {
            global::calvetra.cascade.proto.AgeCheck reference3 = new global::calvetra.cascade.proto.AgeCheck();
            global::ProtoBuf.ProtoReader.NoteObject(reference3, source);
            instance = reference3;
        }
        return instance;
    }

    /// <summary>
    /// Serializes a UserRating as is_rated (bool, field 1), app_version (string, field 2),
    /// timestamp (varint, field 3) and is_liked (bool, field 4), then extension data. Each is gated
    /// by its Specified flag, and app_version also by being non-null.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.UserRating instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (!(instance.GetType() == typeof(global::calvetra.cascade.proto.UserRating)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.UserRating), instance.GetType());
        }
        // is_rated is written with key 8 whenever flagged, so false is still emitted as 0x08 0x00.
        if (instance.is_ratedSpecified)
        {
            bool x = instance.is_rated;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(x, dest);
        }
        if (instance.app_versionSpecified)
        {
            string x1 = instance.app_version;
            if (x1 != null)
            {
                // Field 2 as length-delimited gives key 18, then the string's UTF-8 length and
                // bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(x1, dest);
            }
        }
        if (instance.timestampSpecified)
        {
            ulong x2 = instance.timestamp;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(x2, dest);
        }
        // is_liked uses key 32 and follows the same rule as is_rated: flagged means written, even
        // when false.
        if (instance.is_likedSpecified)
        {
            bool x3 = instance.is_liked;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(x3, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData (instance, dest);
    }

    /// <summary>
    /// Reads a UserRating into the given or a lazily created instance and never returns null.
    /// Fields 1 to 4 set is_rated, app_version, timestamp and is_liked with their flags, and other
    /// numbers go to extension data.
    /// </summary>
    private static global::calvetra.cascade.proto.UserRating Read(global::calvetra.cascade.proto.UserRating instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.UserRating reference = new global::calvetra.cascade.proto.UserRating();
                        global::ProtoBuf.ProtoReader.NoteObject(reference, source);
                        instance = reference;
                    }
                    instance.is_rated = source.ReadBoolean();
                    instance.is_ratedSpecified = true;
                    continue;
                case 2:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.UserRating reference1 = new global::calvetra.cascade.proto.UserRating();
                        global::ProtoBuf.ProtoReader.NoteObject(reference1, source);
                        instance = reference1;
                    }
                    {
                        // A null from ReadString leaves app_version unchanged, while
                        // app_versionSpecified is still set below.
                        string x = source.ReadString();
                        if(x != null)
                        {
                             instance.app_version = x;
                        }
                    }
                    instance.app_versionSpecified = true;
                    continue;
                case 3:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.UserRating reference2 = new global::calvetra.cascade.proto.UserRating();
                        global::ProtoBuf.ProtoReader.NoteObject(reference2, source);
                        instance = reference2;
                    }
                    // timestamp is read as a 64-bit varint, and a repeated field 3 overwrites it.
                    instance.timestamp = source.ReadUInt64();
                    instance.timestampSpecified = true;
                    continue;
                case 4:
                    if(instance == null)
                    {
                        global::calvetra.cascade.proto.UserRating reference3 = new global::calvetra.cascade.proto.UserRating();
                        global::ProtoBuf.ProtoReader.NoteObject(reference3, source);
                        instance = reference3;
                    }
                    // is_liked comes from the varint payload, with 0 read as false, and its flag
                    // is set either way.
                    instance.is_liked = source.ReadBoolean();
                    instance.is_likedSpecified = true;
                    continue;
            }
            if(instance == null)
            {
                global::calvetra.cascade.proto.UserRating reference4 = new global::calvetra.cascade.proto.UserRating();
                global::ProtoBuf.ProtoReader.NoteObject(reference4, source);
                instance = reference4;
            }
            source.AppendExtensionData (instance);
        }
        // An empty message yields a fresh UserRating with all flags false.
        if(instance == null)
        {
            global::calvetra.cascade.proto.UserRating reference5 = new global::calvetra.cascade.proto.UserRating();
            global::ProtoBuf.ProtoReader.NoteObject(reference5, source);
            instance = reference5;
        }
        return instance;
    }

    /// <summary>
    /// Serializes a FirstTimeFlag as ft_enum (uint varint, field 1) and has_seen (bool, field 2),
    /// then extension data. The instance must be non-null and exactly of this type, or
    /// ThrowUnexpectedSubtype is called.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.FirstTimeFlag instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (!(instance.GetType() == typeof(global::calvetra.cascade.proto.FirstTimeFlag)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.FirstTimeFlag), instance.GetType());
        }
        // ft_enum is written as a plain uint varint under key 8 whenever flagged, including 0.
        if (instance.ft_enumSpecified)
        {
            uint x = instance.ft_enum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(x, dest);
        }
        // has_seen uses key 16 and is written when flagged, even when false.
        if (instance.has_seenSpecified)
        {
            bool x1 = instance.has_seen;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(x1, dest);
        }
        // Any stored unknown fields are appended after field 2.
        global::ProtoBuf.ProtoWriter.AppendExtensionData (instance, dest);
    }

}
