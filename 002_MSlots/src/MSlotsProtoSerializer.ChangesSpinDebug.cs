public sealed partial class MSlotsProtoSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes a SpinChange body as fields 1 to 6 in ascending order, each written only when
    /// present, then any kept unknown fields. The length prefix around the body comes from the
    /// caller's StartSubItem and EndSubItem pair, as at the award and rideStatus calls below, so
    /// this method writes only the fields themselves.
    /// </summary>
    private static void Write(global::calvetra.cascade.save.change.SpinChange instance, global::ProtoBuf.ProtoWriter writer)
    {
        var actual = instance.GetType();
        // The comparison is on the exact runtime type, not `is`. An instance of a derived class
        // would carry members this method never writes, so it is rejected through
        // ThrowUnexpectedSubtype instead of being quietly cut down to a plain SpinChange.
        if(actual != typeof(global::calvetra.cascade.save.change.SpinChange))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.save.change.SpinChange), actual);
        }
        // Presence comes from the Specified flag. When it is false, field 1 is left off the wire,
        // so a reader sees it as absent rather than as some default. A null string is skipped as
        // well, even when flagged.
        if(instance.machine_idSpecified)
        {
            string val = instance.machine_id;
            if(val != null)
            {
                // Field 1 with wire type String gives the key byte (1 << 3) | 2 = 10. A varint
                // byte count and the UTF-8 bytes of the string follow it.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val,writer);
            }
        }
        // awards has no Specified flag. A null list and an empty list both produce no bytes at
        // all, so the reading side cannot tell them apart.
        global::System.Collections.Generic.List<global::calvetra.cascade.award.Award> _awards = instance.awards;
        if(_awards != null)
        {
            System.Collections.Generic.List<global::calvetra.cascade.award.Award> __args = _awards;
            // Each award goes out as its own field-2 record, as an unpacked repeated field. Three
            // awards therefore yield three key, length and body groups, in list order.
            foreach(global::calvetra.cascade.award.Award val in __args)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                // StartSubItem returns a token, and EndSubItem uses it to fill in the body length
                // once the nested Write has finished. The two calls must stay paired and in this
                // order, or the length prefix will not match the body.
                global::ProtoBuf.SubItemToken _to1 = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                // Overload resolution picks the Award overload of Write, which writes that
                // message's own fields inside the sub-item opened just above.
                Write(val, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(_to1, writer);
            }
        }
        if(instance.suiteIdSpecified)
        {
            string val = instance.suiteId;
            if(val != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val,writer);
            }
        }
        // The nested message has no Specified flag, so a null rideStatus is the only way to leave
        // field 4 out.
        global::calvetra.cascade.proto.RideStatus _rideStatus = instance.rideStatus;
        if(_rideStatus != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken _to2 = global::ProtoBuf.ProtoWriter.StartSubItem(_rideStatus, writer);
            Write(_rideStatus, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(_to2, writer);
        }
        if(instance.betAmountSpecified)
        {
            long val = instance.betAmount;
            // The long is zigzag encoded (ZigZag in the contract), so small negative bets stay short.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.SignedVariant, writer);
            // Worked values: a bet of -3 zigzags to 5 and a bet of 2 to 4, each a single varint
            // byte. Field 5's key is (5 << 3) | 0 = 40, because SignedVariant goes on the wire as
            // an ordinary varint.
            global::ProtoBuf.ProtoWriter.WriteInt64(val,writer);
        }
        if(instance.stopSuiteUnlockSpecified)
        {
            bool val = instance.stopSuiteUnlock;
            // A bool travels as a one-byte varint, 1 or 0. Since only the Specified flag gates it,
            // an explicit false is still written and stays distinct from an absent field.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(val,writer);
        }
        // Writes back the fields that Read put aside through AppendExtensionData because their
        // numbers were not recognised. A read followed by a write therefore keeps data this code
        // does not understand.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Rebuilds a SpinChange from the current message body. It merges into instance when one is
    /// passed in, and otherwise creates one on demand; in every path it returns a non-null object.
    /// </summary>
    private static global::calvetra.cascade.save.change.SpinChange Read(global::calvetra.cascade.save.change.SpinChange instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends the
        // loop. Fields may arrive in any order, and when a scalar field appears twice the later
        // value overwrites the earlier one.
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch(fieldNumber)
            {
                case 1:
                    // The object is created only when the first field arrives. NoteObject
                    // registers it with the reader right after construction, before any of its
                    // fields are filled in; every case below repeats this guard.
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.SpinChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    string val_ema = reader.ReadString();
                    // If ReadString yields null, the old machine_id stays in place, but the flag
                    // is still set to true. A later Write then emits whatever value the instance
                    // already held.
                    if(val_ema != null) instance.machine_id = val_ema;
                    instance.machine_idSpecified = true;
                    continue;
                case 2:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.SpinChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // When instance.awards already exists, its contents are kept and the new
                    // awards are added after them. Reading into a pre-filled instance therefore
                    // accumulates awards rather than replacing them.
                    global::System.Collections.Generic.List<global::calvetra.cascade.award.Award> _awards = instance.awards;
                    if(_awards == null)
                    {
                        _awards = new global::System.Collections.Generic.List<global::calvetra.cascade.award.Award>();
                    }
                    // The current field number is captured so the do-while can keep reading
                    // elements. TryReadFieldHeader consumes the next header only if it repeats
                    // this number, so back-to-back awards are read in one pass, and any other
                    // field falls through to the outer switch.
                    int _awards_field = reader.FieldNumber;
                    do {
                        global::System.Collections.Generic.List<global::calvetra.cascade.award.Award> __tmp = _awards;
                        global::ProtoBuf.SubItemToken _to1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null asks the Award overload of Read for a new element each
                        // time, instead of merging into an existing award.
                        global::calvetra.cascade.award.Award _award = Read((global::calvetra.cascade.award.Award)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(_to1, reader);
                        // Elements are added in stream order, which matches the order the Write
                        // loop above emitted them in.
                        __tmp.Add(_award);
                    } while (reader.TryReadFieldHeader(_awards_field));
                    continue;
                case 3:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.SpinChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    string val_emi = reader.ReadString();
                    if(val_emi != null) instance.suiteId = val_emi;
                    instance.suiteIdSpecified = true;
                    continue;
                case 4:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.SpinChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // The current rideStatus is handed to the RideStatus overload so incoming
                    // fields can merge into it, rather than always starting from nothing.
                    global::calvetra.cascade.proto.RideStatus val_emj = instance.rideStatus;
                    global::ProtoBuf.SubItemToken _to2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    val_emj = Read(val_emj, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(_to2, reader);
                    // Only a non-null result is stored, so a null from the nested Read leaves any
                    // existing rideStatus as it was.
                    if(val_emj != null) instance.rideStatus = val_emj;
                    continue;
                case 5:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.SpinChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // Hint marks the coming varint as zigzag encoded, to match the SignedVariant
                    // header on the write side. Without it, the 5 written for a bet of -3 would be
                    // decoded as 5 instead of -3.
                    reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                    long val_emk = reader.ReadInt64();
                    // The value and its flag are set together, so a bet of 0 read from the stream
                    // still counts as present on a later Write.
                    instance.betAmount = val_emk;
                    instance.betAmountSpecified = true;
                    continue;
                case 6:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.SpinChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    bool val_eml = reader.ReadBoolean();
                    // As with the other scalars, a false read from the stream still sets the flag,
                    // so the field survives a round trip.
                    instance.stopSuiteUnlock = val_eml;
                    instance.stopSuiteUnlockSpecified = true;
                    continue;
                default:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.SpinChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // Unknown field numbers are stored on the instance, not thrown away, so that
                    // Write can append them back unchanged at the end of the body.
                    reader.AppendExtensionData(instance);
                    // break leaves only the switch; the while loop goes on to the next header.
                    break;
            }
        // A body with no headers at all still yields a new, registered SpinChange, which is why
        // callers never see null.
        if(instance == null)
        {
            instance = new global::calvetra.cascade.save.change.SpinChange();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes a SlotUnlockChange body: two optional strings as fields 1 and 2. Each needs its
    /// Specified flag set and a non-null value, and unknown fields kept from a read come after
    /// them.
    /// </summary>
    private static void Write(global::calvetra.cascade.save.change.SlotUnlockChange instance, global::ProtoBuf.ProtoWriter writer)
    {
        var actual = instance.GetType();
        // Exact-type check as in the other Write overloads: a derived instance is refused rather
        // than written without its extra members.
        if(actual != typeof(global::calvetra.cascade.save.change.SlotUnlockChange))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.save.change.SlotUnlockChange), actual);
        }
        if(instance.machine_idSpecified)
        {
            string val = instance.machine_id;
            if(val != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val,writer);
            }
        }
        // Field 2 as a string gives the key byte (2 << 3) | 2 = 18.
        if(instance.SuiteProgressIdSpecified)
        {
            string val = instance.SuiteProgressId;
            if(val != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val,writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads SlotUnlockChange fields into instance, or into a new object created when the first
    /// header arrives. Headers it does not recognise are kept as extension data, and an empty body
    /// returns a fresh object.
    /// </summary>
    private static global::calvetra.cascade.save.change.SlotUnlockChange Read(global::calvetra.cascade.save.change.SlotUnlockChange instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch(fieldNumber)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.SlotUnlockChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    string val_emm = reader.ReadString();
                    if(val_emm != null) instance.machine_id = val_emm;
                    instance.machine_idSpecified = true;
                    continue;
                case 2:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.SlotUnlockChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    string val_emn = reader.ReadString();
                    // Like machine_id, SuiteProgressId keeps its previous value when ReadString
                    // gives null, while its flag still becomes true.
                    if(val_emn != null) instance.SuiteProgressId = val_emn;
                    instance.SuiteProgressIdSpecified = true;
                    continue;
                default:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.SlotUnlockChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.AppendExtensionData(instance);
                    break;
            }
        if(instance == null)
        {
            instance = new global::calvetra.cascade.save.change.SlotUnlockChange();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes a PlayBoardBonusChange, which has only xp as field 1. Example: xp 100 zigzags to 200,
    /// which takes two varint bytes because 200 is above 127, while -1 takes one.
    /// </summary>
    private static void Write(global::calvetra.cascade.save.change.PlayBoardBonusChange instance, global::ProtoBuf.ProtoWriter writer)
    {
        var actual = instance.GetType();
        if(actual != typeof(global::calvetra.cascade.save.change.PlayBoardBonusChange))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.save.change.PlayBoardBonusChange), actual);
        }
        if(instance.xpSpecified)
        {
            // The int32 is zigzag encoded (ZigZag in the contract): -1 takes one byte.
            int val = instance.xp;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val,writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads the single xp field back. Field numbers it does not know go into extension data, and
    /// an instance is created even when the body is empty.
    /// </summary>
    private static global::calvetra.cascade.save.change.PlayBoardBonusChange Read(global::calvetra.cascade.save.change.PlayBoardBonusChange instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch(fieldNumber)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.PlayBoardBonusChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // The zigzag hint must match the write side. With it, the stored 200 decodes
                    // back to 100; without it, the result would be 200.
                    reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int val_emo = reader.ReadInt32();
                    instance.xp = val_emo;
                    instance.xpSpecified = true;
                    continue;
                default:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.PlayBoardBonusChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.AppendExtensionData(instance);
                    break;
            }
        if(instance == null)
        {
            instance = new global::calvetra.cascade.save.change.PlayBoardBonusChange();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes a LevelUpChange: a nested XP message as field 1, then two zigzag int32 amounts as
    /// fields 2 and 3. A null xp leaves field 1 out, and the amounts depend only on their Specified
    /// flags.
    /// </summary>
    private static void Write(global::calvetra.cascade.save.change.LevelUpChange instance, global::ProtoBuf.ProtoWriter writer)
    {
        var actual = instance.GetType();
        if(actual != typeof(global::calvetra.cascade.save.change.LevelUpChange))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.save.change.LevelUpChange), actual);
        }
        global::calvetra.cascade.proto.XP _xp = instance.xp;
        if(_xp != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            // The XP sub-item is bracketed by a token so its length can be filled in after the XP
            // overload of Write has written its fields.
            global::ProtoBuf.SubItemToken _to1 = global::ProtoBuf.ProtoWriter.StartSubItem(_xp, writer);
            Write(_xp, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(_to1, writer);
        }
        if(instance.coinsToAwardSpecified)
        {
            int val = instance.coinsToAward;
            // Example: coinsToAward 50 zigzags to 100 and -50 to 99, so both fit in one varint
            // byte; field 2's key byte is (2 << 3) | 0 = 16.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val,writer);
        }
        if(instance.diamondsToAwardSpecified)
        {
            int val = instance.diamondsToAward;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val,writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads LevelUpChange fields in whatever order they arrive. The object is created on the first
    /// header or, failing that, after the loop.
    /// </summary>
    private static global::calvetra.cascade.save.change.LevelUpChange Read(global::calvetra.cascade.save.change.LevelUpChange instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch(fieldNumber)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.LevelUpChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    global::calvetra.cascade.proto.XP val_emp = instance.xp;
                    global::ProtoBuf.SubItemToken _to1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    val_emp = Read(val_emp, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(_to1, reader);
                    if(val_emp != null) instance.xp = val_emp;
                    continue;
                case 2:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.LevelUpChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // Fields 2 and 3 both need the SignedVariant hint before ReadInt32, or zigzag
                    // values such as 99 would come back as 99 instead of -50.
                    reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int val_emq = reader.ReadInt32();
                    instance.coinsToAward = val_emq;
                    instance.coinsToAwardSpecified = true;
                    continue;
                case 3:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.LevelUpChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int val_emr = reader.ReadInt32();
                    instance.diamondsToAward = val_emr;
                    instance.diamondsToAwardSpecified = true;
                    continue;
                default:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.LevelUpChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.AppendExtensionData(instance);
                    break;
            }
        if(instance == null)
        {
            instance = new global::calvetra.cascade.save.change.LevelUpChange();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes an AnalyticsChanges wrapper: its changes list becomes repeated field 1, one
    /// length-prefixed record per element, in list order. A null or empty list writes only the
    /// extension data.
    /// </summary>
    private static void Write(global::calvetra.cascade.save.change.AnalyticsChanges instance, global::ProtoBuf.ProtoWriter writer)
    {
        var actual = instance.GetType();
        if(actual != typeof(global::calvetra.cascade.save.change.AnalyticsChanges))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.save.change.AnalyticsChanges), actual);
        }
        global::System.Collections.Generic.List<global::calvetra.cascade.save.change.AnalyticsChange> _changes = instance.changes;
        if(_changes != null)
        {
            System.Collections.Generic.List<global::calvetra.cascade.save.change.AnalyticsChange> __args = _changes;
            foreach(global::calvetra.cascade.save.change.AnalyticsChange val in __args)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken _to1 = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                // This resolves to the AnalyticsChange overload further down, which repeats the
                // exact-type check for each element.
                Write(val, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(_to1, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads the repeated field-1 records into the changes list, and keeps field numbers it does
    /// not know as extension data.
    /// </summary>
    private static global::calvetra.cascade.save.change.AnalyticsChanges Read(global::calvetra.cascade.save.change.AnalyticsChanges instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch(fieldNumber)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.AnalyticsChanges();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    global::System.Collections.Generic.List<global::calvetra.cascade.save.change.AnalyticsChange> _changes = instance.changes;
                    if(_changes == null)
                    {
                        _changes = new global::System.Collections.Generic.List<global::calvetra.cascade.save.change.AnalyticsChange>();
                    }
                    // As with awards, TryReadFieldHeader keeps consuming records while the next
                    // header is field 1 again. A change record placed after some other field is
                    // picked up later through the outer switch.
                    int _changes_field = reader.FieldNumber;
                    do {
                        global::System.Collections.Generic.List<global::calvetra.cascade.save.change.AnalyticsChange> __tmp = _changes;
                        global::ProtoBuf.SubItemToken _to1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The AnalyticsChange overload of Read, shown below, creates an object
                        // even for an empty body, so every element added here is non-null.
                        global::calvetra.cascade.save.change.AnalyticsChange _change = Read((global::calvetra.cascade.save.change.AnalyticsChange)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(_to1, reader);
                        __tmp.Add(_change);
                    } while (reader.TryReadFieldHeader(_changes_field));
                    continue;
                default:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.AnalyticsChanges();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.AppendExtensionData(instance);
                    break;
            }
        if(instance == null)
        {
            instance = new global::calvetra.cascade.save.change.AnalyticsChanges();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes an AnalyticsChange as two optional strings, event_id as field 1 and event_data as
    /// field 2. Each needs its Specified flag and a non-null value, and unknown fields follow.
    /// </summary>
    private static void Write(global::calvetra.cascade.save.change.AnalyticsChange instance, global::ProtoBuf.ProtoWriter writer)
    {
        var actual = instance.GetType();
        if(actual != typeof(global::calvetra.cascade.save.change.AnalyticsChange))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.save.change.AnalyticsChange), actual);
        }
        if(instance.event_idSpecified)
        {
            string val = instance.event_id;
            if(val != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val,writer);
            }
        }
        if(instance.event_dataSpecified)
        {
            string val = instance.event_data;
            if(val != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val,writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads event_id and event_data in any order, setting each flag when its field appears.
    /// Unknown numbers go into extension data, and the method returns a new object even for an
    /// empty body.
    /// </summary>
    private static global::calvetra.cascade.save.change.AnalyticsChange Read(global::calvetra.cascade.save.change.AnalyticsChange instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch(fieldNumber)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.AnalyticsChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    string val_ems = reader.ReadString();
                    // A null from ReadString keeps any earlier event_id while still marking it
                    // specified.
                    if(val_ems != null) instance.event_id = val_ems;
                    instance.event_idSpecified = true;
                    continue;
                case 2:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.AnalyticsChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    string val_emt = reader.ReadString();
                    if(val_emt != null) instance.event_data = val_emt;
                    instance.event_dataSpecified = true;
                    continue;
                default:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.AnalyticsChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.AppendExtensionData(instance);
                    break;
            }
        if(instance == null)
        {
            instance = new global::calvetra.cascade.save.change.AnalyticsChange();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes a DebugGiveCoinsChange, whose one field is a zigzag int32 amount. Example: amount -1
    /// zigzags to 1, so the whole field is two bytes, key 8 and then 1.
    /// </summary>
    private static void Write(global::calvetra.cascade.save.change.DebugGiveCoinsChange instance, global::ProtoBuf.ProtoWriter writer)
    {
        var actual = instance.GetType();
        if(actual != typeof(global::calvetra.cascade.save.change.DebugGiveCoinsChange))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.save.change.DebugGiveCoinsChange), actual);
        }
        if(instance.amountSpecified)
        {
            int val = instance.amount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val,writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads the amount back with the matching zigzag hint, so the byte 1 decodes to -1. Extension
    /// data and the empty-body case behave as in the other Read overloads.
    /// </summary>
    private static global::calvetra.cascade.save.change.DebugGiveCoinsChange Read(global::calvetra.cascade.save.change.DebugGiveCoinsChange instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch(fieldNumber)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.DebugGiveCoinsChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int val_emu = reader.ReadInt32();
                    instance.amount = val_emu;
                    instance.amountSpecified = true;
                    continue;
                default:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.DebugGiveCoinsChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.AppendExtensionData(instance);
                    break;
            }
        if(instance == null)
        {
            instance = new global::calvetra.cascade.save.change.DebugGiveCoinsChange();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Same layout as the coins change: amount is field 1 as a zigzag int32, written only when
    /// amountSpecified is true.
    /// </summary>
    private static void Write(global::calvetra.cascade.save.change.DebugGiveXpChange instance, global::ProtoBuf.ProtoWriter writer)
    {
        var actual = instance.GetType();
        if(actual != typeof(global::calvetra.cascade.save.change.DebugGiveXpChange))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.save.change.DebugGiveXpChange), actual);
        }
        if(instance.amountSpecified)
        {
            int val = instance.amount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val,writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Mirrors the write above. A second field-1 record overwrites amount, and unknown fields are
    /// kept for the next Write.
    /// </summary>
    private static global::calvetra.cascade.save.change.DebugGiveXpChange Read(global::calvetra.cascade.save.change.DebugGiveXpChange instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch(fieldNumber)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.DebugGiveXpChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int val_emv = reader.ReadInt32();
                    instance.amount = val_emv;
                    instance.amountSpecified = true;
                    continue;
                default:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.DebugGiveXpChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.AppendExtensionData(instance);
                    break;
            }
        if(instance == null)
        {
            instance = new global::calvetra.cascade.save.change.DebugGiveXpChange();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Another single-amount change, with the same field-1 zigzag layout. A negative amount is not
    /// turned away here; it is simply encoded, for example -2 as 3.
    /// </summary>
    private static void Write(global::calvetra.cascade.save.change.DebugGivePremiumCurrencyChange instance, global::ProtoBuf.ProtoWriter writer)
    {
        var actual = instance.GetType();
        if(actual != typeof(global::calvetra.cascade.save.change.DebugGivePremiumCurrencyChange))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.save.change.DebugGivePremiumCurrencyChange), actual);
        }
        if(instance.amountSpecified)
        {
            int val = instance.amount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val,writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads the amount with the zigzag hint and sets amountSpecified, so a value of 0 still counts
    /// as present.
    /// </summary>
    private static global::calvetra.cascade.save.change.DebugGivePremiumCurrencyChange Read(global::calvetra.cascade.save.change.DebugGivePremiumCurrencyChange instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch(fieldNumber)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.DebugGivePremiumCurrencyChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int val_emx = reader.ReadInt32();
                    instance.amount = val_emx;
                    instance.amountSpecified = true;
                    continue;
                default:
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.save.change.DebugGivePremiumCurrencyChange();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.AppendExtensionData(instance);
                    break;
            }
        if(instance == null)
        {
            instance = new global::calvetra.cascade.save.change.DebugGivePremiumCurrencyChange();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes an EnterBonusModeChange: machine_id and suite_id as string fields 1 and 2, the nested
    /// BonusModeState as field 3, and the stopSuiteUnlock bool as field 4, followed by unknown
    /// fields kept from a read.
    /// </summary>
    private static void Write(global::calvetra.cascade.save.change.EnterBonusModeChange instance, global::ProtoBuf.ProtoWriter writer)
    {
        var actual = instance.GetType();
        if(actual != typeof(global::calvetra.cascade.save.change.EnterBonusModeChange))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.save.change.EnterBonusModeChange), actual);
        }
        if(instance.machine_idSpecified)
        {
            string val = instance.machine_id;
            if(val != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val,writer);
            }
        }
        if(instance.suite_idSpecified)
        {
            string val = instance.suite_id;
            if(val != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val,writer);
            }
        }
        // The nested state has no Specified flag, so null omits field 3. Otherwise its body is
        // length-prefixed through the token pair around the BonusModeState overload of Write.
        global::calvetra.cascade.bonus.BonusModeState _state = instance.state;
        if(_state != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken _to1 = global::ProtoBuf.ProtoWriter.StartSubItem(_state, writer);
            Write(_state, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(_to1, writer);
        }
        if(instance.stopSuiteUnlockSpecified)
        {
            bool val = instance.stopSuiteUnlock;
            // Field 4 as a varint gives the key byte (4 << 3) | 0 = 32, followed by a single 0 or
            // 1.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(val,writer);
        }
        // Unknown fields go after every known field, so a round trip keeps them, though they now
        // come after the known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
}
