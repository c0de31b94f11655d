public sealed partial class MSlotsProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes one SlotConfig message from the reader. If the caller passes an existing instance,
    /// the fields are merged into it; otherwise an instance is created lazily on the first field.
    /// The loop dispatches field numbers 1 to 15 and hands any other number to AppendExtensionData.
    /// The nested messages in fields 7, 9 and 11 are read by calls to the matching Read overloads,
    /// each wrapped in StartSubItem and EndSubItem.
    /// </summary>
    private static calvetra.cascade.proto.SlotConfig Read(calvetra.cascade.proto.SlotConfig value, ProtoBuf.ProtoReader source)
    {
        // Holds the decoded slot type between the numeric check and the assignment to
        // value.slotType. It is only assigned inside case 14.
        calvetra.cascade.proto.SlotType nonOptionalValue = default;
        int num;
        // ReadFieldHeader returns the field number of the next key, or 0 when nothing is left, so
        // the loop stops at the end of the message or of the enclosing sub-item. A field number
        // may appear more than once; scalar fields then keep the last value read.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // Each case creates the instance only if none exists yet, so the object is
                    // built on the first field present. NoteObject registers the new instance with
                    // the reader before any of its fields are set.
                    if (value == null)
                    {
                        calvetra.cascade.proto.SlotConfig @object = new calvetra.cascade.proto.SlotConfig();
                        ProtoBuf.ProtoReader.NoteObject(@object, source);
                        value = @object;
                    }
                    
                    string text = source.ReadString();
                    // A null string leaves id at its previous value. No Specified flag is kept for
                    // id or for the pack names in fields 3 to 6.
                    if (text != null)
                    {
                        value.id = text;
                        continue;
                    }
                    continue;
                case 2:
                    if (value == null)
                    {
                        calvetra.cascade.proto.SlotConfig @object2 = new calvetra.cascade.proto.SlotConfig();
                        ProtoBuf.ProtoReader.NoteObject(@object2, source);
                        value = @object2;
                    }
                    // Field 2 is a varint. For example, an unlock level of 12 arrives as key byte
                    // 0x10 (field 2, wire type 0) followed by 0x0C. unlockLevelSpecified records
                    // that the field was present, which matters when 0 was sent, since 0 is also
                    // the default.
                    uint num2 = source.ReadUInt32();
                    value.unlockLevel = num2;
                    value.unlockLevelSpecified = true;
                    continue;
                case 3:
                    if (value == null)
                    {
                        calvetra.cascade.proto.SlotConfig @object3 = new calvetra.cascade.proto.SlotConfig();
                        ProtoBuf.ProtoReader.NoteObject(@object3, source);
                        value = @object3;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        value.audioPack = text;
                        continue;
                    }
                    continue;
                case 4:
                    if (value == null)
                    {
                        calvetra.cascade.proto.SlotConfig @object4 = new calvetra.cascade.proto.SlotConfig();
                        ProtoBuf.ProtoReader.NoteObject(@object4, source);
                        value = @object4;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        value.resourcesPack = text;
                        continue;
                    }
                    continue;
                case 5:
                    if (value == null)
                    {
                        calvetra.cascade.proto.SlotConfig @object5 = new calvetra.cascade.proto.SlotConfig();
                        ProtoBuf.ProtoReader.NoteObject(@object5, source);
                        value = @object5;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        value.betcontrolsPack = text;
                        continue;
                    }
                    continue;
                case 6:
                    if (value == null)
                    {
                        calvetra.cascade.proto.SlotConfig @object6 = new calvetra.cascade.proto.SlotConfig();
                        ProtoBuf.ProtoReader.NoteObject(@object6, source);
                        value = @object6;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        value.layoutPack = text;
                        continue;
                    }
                    continue;
                case 7:
                    if (value == null)
                    {
                        calvetra.cascade.proto.SlotConfig object2 = new calvetra.cascade.proto.SlotConfig();
                        ProtoBuf.ProtoReader.NoteObject(object2, source);
                        value = object2;
                    }
                    
                    // Field 7 holds a nested message of the same SlotConfig type. The current
                    // freespinSlotConfig is passed in, so a second occurrence of field 7 merges
                    // into the instance already read instead of starting over. The recursion ends
                    // when a nested message carries no field 7 of its own.
                    calvetra.cascade.proto.SlotConfig freespinSlotConfig = value.freespinSlotConfig;
                    // StartSubItem reads the length prefix and bounds the reader to that many
                    // bytes, so the recursive Read sees a field number of 0 at the end of the
                    // nested message. EndSubItem must follow with the same token to restore the
                    // outer bound before the loop reads the next key.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    calvetra.cascade.proto.SlotConfig slotConfig = Read(freespinSlotConfig, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    calvetra.cascade.proto.SlotConfig slotConfig2 = slotConfig;
                    // The recursive Read creates an instance even for an empty nested message, so
                    // it never returns null. This branch therefore stores either the object that
                    // was passed in or the newly created one.
                    if (slotConfig2 != null)
                    {
                        value.freespinSlotConfig = slotConfig2;
                        continue;
                    }
                    continue;
                case 8:
                    if (value == null)
                    {
                        calvetra.cascade.proto.SlotConfig object3 = new calvetra.cascade.proto.SlotConfig();
                        ProtoBuf.ProtoReader.NoteObject(object3, source);
                        value = object3;
                    }
                    // Unlike fields 3 to 6, field 8 sets bonusPanelsPackSpecified even when
                    // ReadString yields null. The flag marks that the key was present, not that a
                    // non-null value was stored.
                    text = source.ReadString();
                    if (text != null)
                    {
                        value.bonusPanelsPack = text;
                    }
                    value.bonusPanelsPackSpecified = true;
                    continue;
                case 9:
                    if (value == null)
                    {
                        calvetra.cascade.proto.SlotConfig object4 = new calvetra.cascade.proto.SlotConfig();
                        ProtoBuf.ProtoReader.NoteObject(object4, source);
                        value = object4;
                    }
                    
                    // Field 9 is read through the RainingMoneyConfig overload into any
                    // rainingMoneyConfig already present. The token variable is reused from field
                    // 7; this works because each StartSubItem and EndSubItem pair completes before
                    // the next case runs.
                    calvetra.cascade.proto.RainingMoneyConfig rainingMoneyConfig = value.rainingMoneyConfig;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    calvetra.cascade.proto.RainingMoneyConfig rainingMoneyConfig2 = Read(rainingMoneyConfig, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    calvetra.cascade.proto.RainingMoneyConfig rainingMoneyConfig3 = rainingMoneyConfig2;
                    if (rainingMoneyConfig3 != null)
                    {
                        value.rainingMoneyConfig = rainingMoneyConfig3;
                        continue;
                    }
                    continue;
                case 10:
                    if (value == null)
                    {
                        calvetra.cascade.proto.SlotConfig object5 = new calvetra.cascade.proto.SlotConfig();
                        ProtoBuf.ProtoReader.NoteObject(object5, source);
                        value = object5;
                    }
                    // themeColor follows the same presence rule as field 8: the flag is set
                    // whenever the key appears.
                    text = source.ReadString();
                    if (text != null)
                    {
                        value.themeColor = text;
                    }
                    value.themeColorSpecified = true;
                    continue;
                case 11:
                    if (value == null)
                    {
                        calvetra.cascade.proto.SlotConfig object6 = new calvetra.cascade.proto.SlotConfig();
                        ProtoBuf.ProtoReader.NoteObject(object6, source);
                        value = object6;
                    }
                    
                    // Field 11 uses the ATWPickerConfig overload, which also decodes the repeated
                    // modes list in packed or unpacked form. Like fields 7 and 9, it merges into
                    // an existing instance when there is one.
                    calvetra.cascade.proto.ATWPickerConfig atwPickerConfig = value.atwPickerConfig;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    calvetra.cascade.proto.ATWPickerConfig atwPickerConfig2 = Read(atwPickerConfig, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    calvetra.cascade.proto.ATWPickerConfig atwPickerConfig3 = atwPickerConfig2;
                    if (atwPickerConfig3 != null)
                    {
                        value.atwPickerConfig = atwPickerConfig3;
                        continue;
                    }
                    continue;
                case 12:
                    if (value == null)
                    {
                        calvetra.cascade.proto.SlotConfig object7 = new calvetra.cascade.proto.SlotConfig();
                        ProtoBuf.ProtoReader.NoteObject(object7, source);
                        value = object7;
                    }
                    // freeSpinType is kept as free text, not an enum, so no value check is made
                    // here. The flag is set on presence, as for fields 8 and 10.
                    text = source.ReadString();
                    if (text != null)
                    {
                        value.freeSpinType = text;
                    }
                    value.freeSpinTypeSpecified = true;
                    continue;
                case 13:
                    if (value == null)
                    {
                        calvetra.cascade.proto.SlotConfig object8 = new calvetra.cascade.proto.SlotConfig();
                        ProtoBuf.ProtoReader.NoteObject(object8, source);
                        value = object8;
                    }
                    // ReadSingle reads a 32-bit float. The multiplier is stored exactly as sent,
                    // with no range check, and slotXPMultiplierSpecified records that it was
                    // present.
                    float num3 = source.ReadSingle();
                    value.slotXPMultiplier = num3;
                    value.slotXPMultiplierSpecified = true;
                    continue;
                case 14:
                    if (value == null)
                    {
                        calvetra.cascade.proto.SlotConfig object9 = new calvetra.cascade.proto.SlotConfig();
                        ProtoBuf.ProtoReader.NoteObject(object9, source);
                        value = object9;
                    }
                    // Slot type is read as a plain int and checked here: 0 is BASIC, 1 is
                    // WATERWORKS, anything else throws.
                    int num4 = source.ReadInt32();
                    if (num4 != 0)
                    {
                        if (num4 != 1)
                        {
                            source.ThrowEnumException(typeof(calvetra.cascade.proto.SlotType), num4);
                        }
                        else
                        {
                            nonOptionalValue = calvetra.cascade.proto.SlotType.WATERWORKS;
                        }
                    }
                    else
                    {
                        nonOptionalValue = calvetra.cascade.proto.SlotType.BASIC;
                    }
                    // The assignment and the flag are reached only after a value of 0 or 1 was
                    // accepted. Any other number reaches ThrowEnumException, which raises an
                    // exception, so this line is never reached for it.
                    value.slotType = nonOptionalValue;
                    value.slotTypeSpecified = true;
                    continue;
                case 15:
                    if (value == null)
                    {
                        calvetra.cascade.proto.SlotConfig object10 = new calvetra.cascade.proto.SlotConfig();
                        ProtoBuf.ProtoReader.NoteObject(object10, source);
                        value = object10;
                    }
                    // The flag is what tells an explicit false on the wire apart from a field that
                    // was absent; both leave isActive false.
                    bool flag = source.ReadBoolean();
                    value.isActive = flag;
                    value.isActiveSpecified = true;
                    continue;
            }
            // This point is reached only for field numbers without a case above. The instance is
            // created first so that AppendExtensionData has an object to store the raw field on,
            // and a later Write can emit it again.
            if (value == null)
            {
                calvetra.cascade.proto.SlotConfig object11 = new calvetra.cascade.proto.SlotConfig();
                ProtoBuf.ProtoReader.NoteObject(object11, source);
                value = object11;
            }
            source.AppendExtensionData(value);
        }
        // A message with no fields at all, such as a zero-length nested field 7, never enters a
        // case, so the instance is created here. Callers never get null back.
        if (value == null)
        {
            calvetra.cascade.proto.SlotConfig object12 = new calvetra.cascade.proto.SlotConfig();
            ProtoBuf.ProtoReader.NoteObject(object12, source);
            value = object12;
        }
        return value;
    }

    /// <summary>
    /// Encodes a ComingSoonConfig in field-number order. id is written as field 1 when it is not
    /// null. unlockLevel is written as field 2 only when unlockLevelSpecified is set, whatever its
    /// value. Extension data kept by Read is appended last, so fields this model does not know
    /// survive a read-write round trip.
    /// </summary>
    private static void Write(calvetra.cascade.proto.ComingSoonConfig value, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass instance makes ThrowUnexpectedSubtype raise,
        // because this method writes only the fields declared on ComingSoonConfig.
        if (((object)value).GetType() != typeof(calvetra.cascade.proto.ComingSoonConfig))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.ComingSoonConfig), ((object)value).GetType());
        }
        string text = value.id;
        if (text != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text, dest);
        }
        // A level of 0 is still written when the flag is true, and a non-zero level is dropped
        // when the flag is false.
        if (value.unlockLevelSpecified)
        {
            uint num = value.unlockLevel;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Reads the two known fields of ComingSoonConfig using the same lazy-creation and
    /// extension-data steps as the SlotConfig reader. It pairs with the Write above: a value
    /// written with unlockLevelSpecified true comes back with the flag set.
    /// </summary>
    private static calvetra.cascade.proto.ComingSoonConfig Read(calvetra.cascade.proto.ComingSoonConfig value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        calvetra.cascade.proto.ComingSoonConfig @object = new calvetra.cascade.proto.ComingSoonConfig();
                        ProtoBuf.ProtoReader.NoteObject(@object, source);
                        value = @object;
                    }
                    
                    string text = source.ReadString();
                    if (text != null)
                    {
                        value.id = text;
                        continue;
                    }
                    continue;
                case 2:
                    if (value == null)
                    {
                        calvetra.cascade.proto.ComingSoonConfig @object2 = new calvetra.cascade.proto.ComingSoonConfig();
                        ProtoBuf.ProtoReader.NoteObject(@object2, source);
                        value = @object2;
                    }
                    uint num2 = source.ReadUInt32();
                    value.unlockLevel = num2;
                    value.unlockLevelSpecified = true;
                    continue;
            }
            // Field numbers other than 1 and 2 are kept as extension data rather than skipped.
            if (value == null)
            {
                calvetra.cascade.proto.ComingSoonConfig @object3 = new calvetra.cascade.proto.ComingSoonConfig();
                ProtoBuf.ProtoReader.NoteObject(@object3, source);
                value = @object3;
            }
            source.AppendExtensionData(value);
        }
        // An empty input still yields a new, registered instance rather than null.
        if (value == null)
        {
            calvetra.cascade.proto.ComingSoonConfig object4 = new calvetra.cascade.proto.ComingSoonConfig();
            ProtoBuf.ProtoReader.NoteObject(object4, source);
            value = object4;
        }
        return value;
    }

    /// <summary>
    /// Writes the six string fields of RainingMoneyConfig as fields 1 to 6, each only when it is
    /// not null. There are no Specified flags here, so an empty string is written while a null one
    /// is omitted. collectionsPack is field 3 and bonusPanelsPack is field 5; these numbers differ
    /// from the ones the same names carry in SlotConfig.
    /// </summary>
    private static void Write(calvetra.cascade.proto.RainingMoneyConfig value, ProtoBuf.ProtoWriter dest)
    {
        if (((object)value).GetType() != typeof(calvetra.cascade.proto.RainingMoneyConfig))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.RainingMoneyConfig), ((object)value).GetType());
        }
        // Example: an id of three characters is written as key byte 0x0A (field 1, wire type 2),
        // then a length byte of 3, then its UTF-8 bytes.
        string text = value.id;
        if (text != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text, dest);
        }
        text = value.audioPack;
        if (text != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text, dest);
        }
        text = value.collectionsPack;
        if (text != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text, dest);
        }
        text = value.resourcesPack;
        if (text != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text, dest);
        }
        text = value.bonusPanelsPack;
        if (text != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text, dest);
        }
        text = value.layoutPack;
        if (text != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text, dest);
        }
        // Extension data follows the known fields. The readers accept fields in any order, so this
        // position does not change how the message decodes.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Decodes a RainingMoneyConfig. It is reached from SlotConfig field 9 with the reader already
    /// bounded by StartSubItem, so ReadFieldHeader returns 0 at the end of that nested message
    /// rather than at the end of the stream.
    /// </summary>
    private static calvetra.cascade.proto.RainingMoneyConfig Read(calvetra.cascade.proto.RainingMoneyConfig value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        calvetra.cascade.proto.RainingMoneyConfig @object = new calvetra.cascade.proto.RainingMoneyConfig();
                        ProtoBuf.ProtoReader.NoteObject(@object, source);
                        value = @object;
                    }
                    
                    string text = source.ReadString();
                    // As in the SlotConfig reader, a null string keeps the previous value, and no
                    // presence flag is tracked for these six fields.
                    if (text != null)
                    {
                        value.id = text;
                        continue;
                    }
                    continue;
                case 2:
                    if (value == null)
                    {
                        calvetra.cascade.proto.RainingMoneyConfig @object2 = new calvetra.cascade.proto.RainingMoneyConfig();
                        ProtoBuf.ProtoReader.NoteObject(@object2, source);
                        value = @object2;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        value.audioPack = text;
                        continue;
                    }
                    continue;
                case 3:
                    if (value == null)
                    {
                        calvetra.cascade.proto.RainingMoneyConfig @object3 = new calvetra.cascade.proto.RainingMoneyConfig();
                        ProtoBuf.ProtoReader.NoteObject(@object3, source);
                        value = @object3;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        value.collectionsPack = text;
                        continue;
                    }
                    continue;
                case 4:
                    if (value == null)
                    {
                        calvetra.cascade.proto.RainingMoneyConfig @object4 = new calvetra.cascade.proto.RainingMoneyConfig();
                        ProtoBuf.ProtoReader.NoteObject(@object4, source);
                        value = @object4;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        value.resourcesPack = text;
                        continue;
                    }
                    continue;
                case 5:
                    if (value == null)
                    {
                        calvetra.cascade.proto.RainingMoneyConfig @object5 = new calvetra.cascade.proto.RainingMoneyConfig();
                        ProtoBuf.ProtoReader.NoteObject(@object5, source);
                        value = @object5;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        value.bonusPanelsPack = text;
                        continue;
                    }
                    continue;
                case 6:
                    if (value == null)
                    {
                        calvetra.cascade.proto.RainingMoneyConfig @object6 = new calvetra.cascade.proto.RainingMoneyConfig();
                        ProtoBuf.ProtoReader.NoteObject(@object6, source);
                        value = @object6;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        value.layoutPack = text;
                        continue;
                    }
                    continue;
            }
            if (value == null)
            {
                calvetra.cascade.proto.RainingMoneyConfig @object7 = new calvetra.cascade.proto.RainingMoneyConfig();
                ProtoBuf.ProtoReader.NoteObject(@object7, source);
                value = @object7;
            }
            source.AppendExtensionData(value);
        }
        if (value == null)
        {
            calvetra.cascade.proto.RainingMoneyConfig object8 = new calvetra.cascade.proto.RainingMoneyConfig();
            ProtoBuf.ProtoReader.NoteObject(object8, source);
            value = object8;
        }
        return value;
    }

    /// <summary>
    /// Encodes an ATWPickerConfig. id goes out as field 1 and each entry of modes as its own field
    /// 2 varint. Four optional strings follow as fields 3 to 6, each written only when its
    /// Specified flag is true and its text is not null.
    /// </summary>
    private static void Write(calvetra.cascade.proto.ATWPickerConfig value, ProtoBuf.ProtoWriter dest)
    {
        if (((object)value).GetType() != typeof(calvetra.cascade.proto.ATWPickerConfig))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.ATWPickerConfig), ((object)value).GetType());
        }
        string text = value.id;
        if (text != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text, dest);
        }
        // modes is written unpacked: one key per element, in list order. The reader below also
        // accepts the packed form, so a packed block and a run of single keys decode to the same
        // sequence.
        System.Collections.Generic.List<calvetra.cascade.proto.ATWPickerModes> list = value.modes;
        if (list != null)
        {
            System.Collections.Generic.List<calvetra.cascade.proto.ATWPickerModes> list2 = list;
            foreach (calvetra.cascade.proto.ATWPickerModes item in list2)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                calvetra.cascade.proto.ATWPickerModes atwpickerModes = item;
                // Members are mapped to fixed wire numbers instead of being cast: STANDARD 0,
                // MATCH 1, MULTIPLIER 2, SURVIVAL 3, REJECT 4. For example, the list [MATCH,
                // REJECT] produces two field 2 entries carrying 1 and 4. The reader uses the same
                // table in reverse.
                if (atwpickerModes != calvetra.cascade.proto.ATWPickerModes.STANDARD)
                {
                    if (atwpickerModes != calvetra.cascade.proto.ATWPickerModes.MATCH)
                    {
                        if (atwpickerModes != calvetra.cascade.proto.ATWPickerModes.MULTIPLIER)
                        {
                            if (atwpickerModes != calvetra.cascade.proto.ATWPickerModes.SURVIVAL)
                            {
                                if (atwpickerModes != calvetra.cascade.proto.ATWPickerModes.REJECT)
                                {
                                    // A value outside the five named members reaches
                                    // ThrowEnumException with that value.
                                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, atwpickerModes);
                                    continue;
                                }
                                ProtoBuf.ProtoWriter.WriteInt32(4, dest);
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
        }
        // Both the flag and non-null text are needed. The reader sets the flag even when the
        // string it read was null, and such an entry is then skipped here.
        if (value.audioPackSpecified)
        {
            text = value.audioPack;
            if (text != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(text, dest);
            }
        }
        if (value.layoutPackSpecified)
        {
            text = value.layoutPack;
            if (text != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(text, dest);
            }
        }
        if (value.resourcesPackSpecified)
        {
            text = value.resourcesPack;
            if (text != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(text, dest);
            }
        }
        if (value.avatarPackSpecified)
        {
            text = value.avatarPack;
            if (text != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(text, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Decodes an ATWPickerConfig, including the repeated modes field in either unpacked or packed
    /// form. The four string fields set their Specified flags on every occurrence, which is what
    /// the Write above checks before emitting them.
    /// </summary>
    private static calvetra.cascade.proto.ATWPickerConfig Read(calvetra.cascade.proto.ATWPickerConfig value, ProtoBuf.ProtoReader source)
    {
        // Holds the decoded mode; it is reused by both the unpacked and the packed loop in case 2.
        calvetra.cascade.proto.ATWPickerModes nonOptionalValue = default;
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        calvetra.cascade.proto.ATWPickerConfig @object = new calvetra.cascade.proto.ATWPickerConfig();
                        ProtoBuf.ProtoReader.NoteObject(@object, source);
                        value = @object;
                    }
                    
                    string text = source.ReadString();
                    if (text != null)
                    {
                        value.id = text;
                        continue;
                    }
                    continue;
                case 2:
                    if (value == null)
                    {
                        calvetra.cascade.proto.ATWPickerConfig @object2 = new calvetra.cascade.proto.ATWPickerConfig();
                        ProtoBuf.ProtoReader.NoteObject(@object2, source);
                        value = @object2;
                    }
                    
                    // Decoded modes are appended to list, which starts as the current value.modes,
                    // or as a new empty list when that is null.
                    System.Collections.Generic.List<calvetra.cascade.proto.ATWPickerModes> list = value.modes;
                    if (list == null)
                    {
                        list = new System.Collections.Generic.List<calvetra.cascade.proto.ATWPickerModes>();
                    }
                    int num2;
                    // The wire type tells the two encodings apart. A varint wire type means
                    // unpacked, with a key before each element. Wire type String means packed: one
                    // length-prefixed block of consecutive varints under a single key.
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        // num2 keeps the field number so that TryReadFieldHeader consumes the next
                        // key only if it is field 2 again. A run of three consecutive field 2 keys
                        // is read in one pass of this do-while, and any other key is left for the
                        // outer loop.
                        num2 = source.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<calvetra.cascade.proto.ATWPickerModes> list2 = list;
                            // Uses the same table as the writer: 0 STANDARD, 1 MATCH, 2
                            // MULTIPLIER, 3 SURVIVAL, 4 REJECT. Any other number, such as 5,
                            // reaches ThrowEnumException.
                            int num3 = source.ReadInt32();
                            if (num3 != 0)
                            {
                                if (num3 != 1)
                                {
                                    if (num3 != 2)
                                    {
                                        if (num3 != 3)
                                        {
                                            if (num3 != 4)
                                            {
                                                source.ThrowEnumException(typeof(calvetra.cascade.proto.ATWPickerModes), num3);
                                            }
                                            else
                                            {
                                                nonOptionalValue = calvetra.cascade.proto.ATWPickerModes.REJECT;
                                            }
                                        }
                                        else
                                        {
                                            nonOptionalValue = calvetra.cascade.proto.ATWPickerModes.SURVIVAL;
                                        }
                                    }
                                    else
                                    {
                                        nonOptionalValue = calvetra.cascade.proto.ATWPickerModes.MULTIPLIER;
                                    }
                                }
                                else
                                {
                                    nonOptionalValue = calvetra.cascade.proto.ATWPickerModes.MATCH;
                                }
                            }
                            else
                            {
                                nonOptionalValue = calvetra.cascade.proto.ATWPickerModes.STANDARD;
                            }
                            list2.Add(nonOptionalValue);
                        }
                        while (source.TryReadFieldHeader(num2));
                    }
                    else
                    {
                        // For the packed form, StartSubItem bounds the reader to the block, and
                        // HasSubValue returns true while bytes remain in it. A block holding the
                        // bytes 01 04 therefore yields MATCH, then REJECT. EndSubItem closes the
                        // block before the outer loop reads the next key.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            System.Collections.Generic.List<calvetra.cascade.proto.ATWPickerModes> list3 = list;
                            int num4 = source.ReadInt32();
                            if (num4 != 0)
                            {
                                if (num4 != 1)
                                {
                                    if (num4 != 2)
                                    {
                                        if (num4 != 3)
                                        {
                                            if (num4 != 4)
                                            {
                                                source.ThrowEnumException(typeof(calvetra.cascade.proto.ATWPickerModes), num4);
                                            }
                                            else
                                            {
                                                nonOptionalValue = calvetra.cascade.proto.ATWPickerModes.REJECT;
                                            }
                                        }
                                        else
                                        {
                                            nonOptionalValue = calvetra.cascade.proto.ATWPickerModes.SURVIVAL;
                                        }
                                    }
                                    else
                                    {
                                        nonOptionalValue = calvetra.cascade.proto.ATWPickerModes.MULTIPLIER;
                                    }
                                }
                                else
                                {
                                    nonOptionalValue = calvetra.cascade.proto.ATWPickerModes.MATCH;
                                }
                            }
                            else
                            {
                                nonOptionalValue = calvetra.cascade.proto.ATWPickerModes.STANDARD;
                            }
                            list3.Add(nonOptionalValue);
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        continue;
                    }
                    continue;
                case 3:
                    if (value == null)
                    {
                        calvetra.cascade.proto.ATWPickerConfig object3 = new calvetra.cascade.proto.ATWPickerConfig();
                        ProtoBuf.ProtoReader.NoteObject(object3, source);
                        value = object3;
                    }
                    // The presence flag is set whenever field 3 appears, even if the string read
                    // is null; fields 4 to 6 below follow the same rule.
                    text = source.ReadString();
                    if (text != null)
                    {
                        value.audioPack = text;
                    }
                    value.audioPackSpecified = true;
                    continue;
                case 4:
                    if (value == null)
                    {
                        calvetra.cascade.proto.ATWPickerConfig object4 = new calvetra.cascade.proto.ATWPickerConfig();
                        ProtoBuf.ProtoReader.NoteObject(object4, source);
                        value = object4;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        value.layoutPack = text;
                    }
                    value.layoutPackSpecified = true;
                    continue;
                case 5:
                    if (value == null)
                    {
                        calvetra.cascade.proto.ATWPickerConfig object5 = new calvetra.cascade.proto.ATWPickerConfig();
                        ProtoBuf.ProtoReader.NoteObject(object5, source);
                        value = object5;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        value.resourcesPack = text;
                    }
                    value.resourcesPackSpecified = true;
                    continue;
                case 6:
                    if (value == null)
                    {
                        calvetra.cascade.proto.ATWPickerConfig object6 = new calvetra.cascade.proto.ATWPickerConfig();
                        ProtoBuf.ProtoReader.NoteObject(object6, source);
                        value = object6;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        value.avatarPack = text;
                    }
                    value.avatarPackSpecified = true;
                    continue;
            }
            if (value == null)
            {
                calvetra.cascade.proto.ATWPickerConfig object7 = new calvetra.cascade.proto.ATWPickerConfig();
                ProtoBuf.ProtoReader.NoteObject(object7, source);
                value = object7;
            }
            // Field numbers other than 1 to 6 are stored as extension data, so the Write above
            // appends them again after avatarPack.
            source.AppendExtensionData(value);
        }
        if (value == null)
        {
            calvetra.cascade.proto.ATWPickerConfig object8 = new calvetra.cascade.proto.ATWPickerConfig();
            ProtoBuf.ProtoReader.NoteObject(object8, source);
            value = object8;
        }
        return value;
    }

    /// <summary>
    /// Encodes a CollectionsConfig. Each deed is written as a separate field 1 sub-message, then
    /// the minor, major and jackpot configs as fields 2, 3 and 4 when they are not null. Each
    /// nested message is written through the matching Write overload inside StartSubItem and
    /// EndSubItem, which frame it with its length.
    /// </summary>
    private static void Write(calvetra.cascade.proto.CollectionsConfig value, ProtoBuf.ProtoWriter dest)
    {
        if (((object)value).GetType() != typeof(calvetra.cascade.proto.CollectionsConfig))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.CollectionsConfig), ((object)value).GetType());
        }
        System.Collections.Generic.List<calvetra.cascade.proto.DeedConfig> deeds = value.deeds;
        if (deeds != null)
        {
            System.Collections.Generic.List<calvetra.cascade.proto.DeedConfig> list = deeds;
            // An empty deeds list writes no bytes, the same as a null list.
            foreach (calvetra.cascade.proto.DeedConfig item in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                // StartSubItem receives the item itself, and EndSubItem takes the token it
                // returned. The pair must enclose exactly one nested Write so that the length
                // recorded for the block matches its content.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        calvetra.cascade.proto.MinorCollectConfig minorConfig = value.minorConfig;
        if (minorConfig != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(minorConfig, dest);
            Write(minorConfig, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
        }
        calvetra.cascade.proto.MajorCollectConfig majorConfig = value.majorConfig;
        if (majorConfig != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(majorConfig, dest);
            Write(majorConfig, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
        }
        calvetra.cascade.proto.JackpotCollectConfig jackpotConfig = value.jackpotConfig;
        if (jackpotConfig != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoWriter.StartSubItem(jackpotConfig, dest);
            Write(jackpotConfig, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token4, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Decodes a CollectionsConfig. Deeds are repeated sub-messages, each read into a new object.
    /// The minor, major and jackpot configs are single sub-messages that merge into any instance
    /// already present.
    /// </summary>
    private static calvetra.cascade.proto.CollectionsConfig Read(calvetra.cascade.proto.CollectionsConfig value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        calvetra.cascade.proto.CollectionsConfig @object = new calvetra.cascade.proto.CollectionsConfig();
                        ProtoBuf.ProtoReader.NoteObject(@object, source);
                        value = @object;
                    }
                    
                    // Deeds are appended to list, which starts as value.deeds, or as a new empty
                    // list when that is null.
                    System.Collections.Generic.List<calvetra.cascade.proto.DeedConfig> list = value.deeds;
                    if (list == null)
                    {
                        list = new System.Collections.Generic.List<calvetra.cascade.proto.DeedConfig>();
                    }
                    // Repeated sub-messages have no packed form, so only the unpacked loop is
                    // needed. TryReadFieldHeader(num2) keeps reading while the next key is field 1
                    // again.
                    int num2 = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<calvetra.cascade.proto.DeedConfig> list2 = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each deed is read with a null target, so every element becomes a new
                        // DeedConfig rather than merging into an earlier one. For example, two
                        // consecutive field 1 entries give two separate items.
                        calvetra.cascade.proto.DeedConfig item = Read((calvetra.cascade.proto.DeedConfig)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list2.Add(item);
                    }
                    while (source.TryReadFieldHeader(num2));
                    continue;
                case 2:
                    if (value == null)
                    {
                        calvetra.cascade.proto.CollectionsConfig object2 = new calvetra.cascade.proto.CollectionsConfig();
                        ProtoBuf.ProtoReader.NoteObject(object2, source);
                        value = object2;
                    }
                    
                    // The existing minorConfig is passed in, so a repeated field 2 merges its
                    // fields into the same object. The major (field 3) and jackpot (field 4) cases
                    // follow the same steps with their own types.
                    calvetra.cascade.proto.MinorCollectConfig minorConfig = value.minorConfig;
                    ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
                    calvetra.cascade.proto.MinorCollectConfig minorCollectConfig = Read(minorConfig, source);
                    ProtoBuf.ProtoReader.EndSubItem(token2, source);
                    calvetra.cascade.proto.MinorCollectConfig minorCollectConfig2 = minorCollectConfig;
                    if (minorCollectConfig2 != null)
                    {
                        value.minorConfig = minorCollectConfig2;
                        continue;
                    }
                    continue;
                case 3:
                    if (value == null)
                    {
                        calvetra.cascade.proto.CollectionsConfig object3 = new calvetra.cascade.proto.CollectionsConfig();
                        ProtoBuf.ProtoReader.NoteObject(object3, source);
                        value = object3;
                    }
                    
                    calvetra.cascade.proto.MajorCollectConfig majorConfig = value.majorConfig;
                    ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(source);
                    calvetra.cascade.proto.MajorCollectConfig majorCollectConfig = Read(majorConfig, source);
                    ProtoBuf.ProtoReader.EndSubItem(token3, source);
                    calvetra.cascade.proto.MajorCollectConfig majorCollectConfig2 = majorCollectConfig;
                    if (majorCollectConfig2 != null)
                    {
                        value.majorConfig = majorCollectConfig2;
                        continue;
                    }
                    continue;
                case 4:
                    if (value == null)
                    {
                        calvetra.cascade.proto.CollectionsConfig object4 = new calvetra.cascade.proto.CollectionsConfig();
                        ProtoBuf.ProtoReader.NoteObject(object4, source);
                        value = object4;
                    }
                    
                    calvetra.cascade.proto.JackpotCollectConfig jackpotConfig = value.jackpotConfig;
                    ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(source);
                    calvetra.cascade.proto.JackpotCollectConfig jackpotCollectConfig = Read(jackpotConfig, source);
                    ProtoBuf.ProtoReader.EndSubItem(token4, source);
                    calvetra.cascade.proto.JackpotCollectConfig jackpotCollectConfig2 = jackpotCollectConfig;
                    if (jackpotCollectConfig2 != null)
                    {
                        value.jackpotConfig = jackpotCollectConfig2;
                        continue;
                    }
                    continue;
            }
            // Fields other than 1 to 4 are kept as extension data, and the Write above emits them
            // after the jackpot config.
            if (value == null)
            {
                calvetra.cascade.proto.CollectionsConfig object5 = new calvetra.cascade.proto.CollectionsConfig();
                ProtoBuf.ProtoReader.NoteObject(object5, source);
                value = object5;
            }
            source.AppendExtensionData(value);
        }
        // A CollectionsConfig with no fields still comes back as a new, registered instance, never
        // as null.
        if (value == null)
        {
            calvetra.cascade.proto.CollectionsConfig object6 = new calvetra.cascade.proto.CollectionsConfig();
            ProtoBuf.ProtoReader.NoteObject(object6, source);
            value = object6;
        }
        return value;
    }
}
