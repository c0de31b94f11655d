/*
 * Converts player-profile and push-template objects to and from the protobuf wire format, with one
 * Write and one Read overload per message type, picked by the static type of the argument. The
 * Write methods first reject any object whose runtime type is not exactly the declared type. They
 * then emit each non-null member under a fixed field number in ascending order, wrap nested
 * messages between StartSubItem and EndSubItem, and finish by replaying stored unknown fields. The
 * Read methods loop over field headers until the reader reports none left. They create the target
 * object when the first field arrives, or at the end if none did, and register it with NoteObject
 * before filling it. A nested message is merged into the child the parent already holds, while
 * list entries are read with no existing instance and appended; unknown field numbers are kept as
 * extension data so a later Write sends them out again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class @MSlotsProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads an Energy message field by field, merging into value when one is passed in, so fields
    /// absent from the stream keep their old values. If the same field number occurs twice, the
    /// later occurrence overwrites the earlier one. Example: an existing object with maxValue 100,
    /// read from a stream holding field 2 = 40.0 and field 5 = 0.5, comes back as the same object
    /// with maxValue 100, currentValue 40 and growthRate 0.5.
    /// </summary>
    private static calvetra.velvet.player.@Energy Read(calvetra.velvet.player.@Energy @value, ProtoBuf.ProtoReader @reader)
    {
        int num;
        // ReadFieldHeader returns 0 once the current message or the enclosing sub-item is used up,
        // which ends the loop; inside a nested read the bound comes from the caller's
        // StartSubItem.
        while ((num = @reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    // The object is created only when a field actually arrives, and NoteObject
                    // registers it with the reader before any member is set, so the reader's
                    // reference tracking sees the same instance that is being filled.
                    if (@value == null)
                    {
                        calvetra.velvet.player.@Energy __newref = new calvetra.velvet.player.@Energy();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    // Fields 1, 2 and 5 are read as 64-bit doubles and fields 3 and 4 as signed
                    // 64-bit integers; each reader call has to match the type the writer used for
                    // that field number.
                    double __i1 = @reader.ReadDouble();
                    @value.maxValue = __i1;
                    break;
                case 2:
                    if (@value == null)
                    {
                        calvetra.velvet.player.@Energy __newref = new calvetra.velvet.player.@Energy();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    double __i2 = @reader.ReadDouble();
                    @value.currentValue = __i2;
                    break;
                case 3:
                    if (@value == null)
                    {
                        calvetra.velvet.player.@Energy __newref = new calvetra.velvet.player.@Energy();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    long __i3 = @reader.ReadInt64();
                    @value.timeToNextRefresh = __i3;
                    break;
                case 4:
                    if (@value == null)
                    {
                        calvetra.velvet.player.@Energy __newref = new calvetra.velvet.player.@Energy();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    long __i4 = @reader.ReadInt64();
                    @value.currentTimestamp = __i4;
                    break;
                case 5:
                    if (@value == null)
                    {
                        calvetra.velvet.player.@Energy __newref = new calvetra.velvet.player.@Energy();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    double __i5 = @reader.ReadDouble();
                    @value.growthRate = __i5;
                    break;
                // Any field number not handled above, for example 9, is stored as raw extension
                // data on the object instead of being dropped. The cast throws
                // InvalidCastException if the type does not implement IExtensible.
                default:
                    if (@value == null)
                    {
                        calvetra.velvet.player.@Energy __newref = new calvetra.velvet.player.@Energy();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    @reader.AppendExtensionData((global::ProtoBuf.IExtensible)@value);
                    break;
            }
        
        // A message with no fields at all still yields a new, registered object, so this method
        // never returns null: either the passed-in object or a fresh one comes back.
        if (@value == null)
        {
            calvetra.velvet.player.@Energy __newref = new calvetra.velvet.player.@Energy();
            global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
            @value = __newref;
        }
        return @value;
    }
    /// <summary>
    /// Writes a BasePlayer as fields 1 to 6 in order, skipping null members. Repeated members
    /// produce one header per element rather than a packed block, and nested messages are written
    /// through their own Write overloads inside length-delimited sub-items.
    /// </summary>
    private static void Write(calvetra.velvet.player.@BasePlayer @value, ProtoBuf.ProtoWriter @writer)
    {
        // The check compares the exact runtime type, so an instance of a derived class is rejected
        // with an exception instead of being written with only the base layout.
        if (((object)@value).GetType() != typeof(calvetra.velvet.player.@BasePlayer))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.player.@BasePlayer), ((object)@value).GetType());
        List<string> __frequiredFieldsBag;
        // A null list and an empty list both write nothing, so on the wire they cannot be told
        // apart from an absent field. Example: fields holding "a" and "b" emits two separate
        // field-1 string records.
        if ((__frequiredFieldsBag = @value.fields) != null)
        {
            List<string> __fToSerialize = __frequiredFieldsBag;
            // This repeats the outer null test on the same reference; the Count test is what skips
            // an empty list.
            if (__fToSerialize != null && __fToSerialize.Count > 0)
                for (int __i = 0; __i < __fToSerialize.Count; __i++)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, @writer);
                    global::ProtoBuf.ProtoWriter.WriteString(__fToSerialize[__i], @writer);
                }
                
        }
        
        String __optionalFieldsBag;
        // Only null is skipped, so an empty tntId string is still written as a field-2 header
        // followed by a zero length.
        if ((__optionalFieldsBag = @value.tntId) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, @writer);
            global::ProtoBuf.ProtoWriter.WriteString(__optionalFieldsBag, @writer);
        }
        
        calvetra.velvet.player.@GuestPlayer __optionalFieldsBag21;
        if ((__optionalFieldsBag21 = @value.guestPlayer) != null)
        {
            // Nested messages use the length-delimited String wire type. StartSubItem opens the
            // block and EndSubItem closes it with the token StartSubItem returned, so the two
            // calls must stay paired around the nested Write.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, @writer);
            global::ProtoBuf.SubItemToken __optionalFieldToken21 = global::ProtoBuf.ProtoWriter.StartSubItem(__optionalFieldsBag21, @writer);
            calvetra.velvet.player.@GuestPlayer @r = (calvetra.velvet.player.@GuestPlayer)__optionalFieldsBag21;
            Write(@r, @writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(__optionalFieldToken21, @writer);
        }
        
        calvetra.velvet.player.@FacebookPlayer __optionalFieldsBag23;
        if ((__optionalFieldsBag23 = @value.facebookPlayer) != null)
        {
            // The facebookPlayer sub-message follows the same sequence as guestPlayer under field
            // 4; a present but empty child still produces a header and an empty block.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, @writer);
            global::ProtoBuf.SubItemToken __optionalFieldToken23 = global::ProtoBuf.ProtoWriter.StartSubItem(__optionalFieldsBag23, @writer);
            calvetra.velvet.player.@FacebookPlayer @r = (calvetra.velvet.player.@FacebookPlayer)__optionalFieldsBag23;
            Write(@r, @writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(__optionalFieldToken23, @writer);
        }
        
        calvetra.velvet.player.@Energy __optionalFieldsBag25;
        if ((__optionalFieldsBag25 = @value.energy) != null)
        {
            // The energy child goes out as field 5 through the Energy Write overload, between its
            // own sub-item open and close.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, @writer);
            global::ProtoBuf.SubItemToken __optionalFieldToken25 = global::ProtoBuf.ProtoWriter.StartSubItem(__optionalFieldsBag25, @writer);
            calvetra.velvet.player.@Energy @r = (calvetra.velvet.player.@Energy)__optionalFieldsBag25;
            Write(@r, @writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(__optionalFieldToken25, @writer);
        }
        
        List<calvetra.velvet.player.@Wallet> __rfToSerialize27;
        if ((__rfToSerialize27 = @value.wallets) != null)
        {
            List<calvetra.velvet.player.@Wallet> __fToSerialize = __rfToSerialize27;
            if (__fToSerialize != null && __fToSerialize.Count > 0)
                for (int __i = 0; __i < __fToSerialize.Count; __i++)
                {
                    // Each wallet becomes its own field-6 record with its own length-delimited
                    // block; a list of three wallets yields three headers and three blocks, in
                    // list order.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, @writer);
                    global::ProtoBuf.SubItemToken __fToken27 = global::ProtoBuf.ProtoWriter.StartSubItem(__fToSerialize[__i], @writer);
                    Write(__fToSerialize[__i], @writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__fToken27, @writer);
                }
                
        }
        
        // Unknown fields captured by an earlier Read are written after the known ones, so they
        // survive a read-modify-write cycle through this object.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@value, @writer);
    }
    /// <summary>
    /// Reads a BasePlayer, merging into value when one is passed in. String fields overwrite,
    /// nested sub-messages merge into the child already present, and list fields append to a list
    /// the object already holds instead of replacing it.
    /// </summary>
    private static calvetra.velvet.player.@BasePlayer Read(calvetra.velvet.player.@BasePlayer @value, ProtoBuf.ProtoReader @reader)
    {
        int num;
        while ((num = @reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (@value == null)
                    {
                        calvetra.velvet.player.@BasePlayer __newref = new calvetra.velvet.player.@BasePlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    // Entries are added to whatever fields already contains, so reading into an
                    // object that already has entries accumulates rather than resets them.
                    List<string> __list1 = @value.fields;
                    if (__list1 == null)
                        __list1 = new List<string>();
                    // The current field number is kept so TryReadFieldHeader consumes the next
                    // header only if it has the same number. A run of consecutive field-1 strings
                    // is therefore handled in one visit, e.g. three in a row loop three times. A
                    // different field in between ends the run, and later field-1 entries re-enter
                    // this case and append again.
                    int __i1 = @reader.FieldNumber;
                    do
                        __list1.Add(@reader.ReadString());
                    while (@reader.TryReadFieldHeader(__i1));
                    break;
                case 2:
                    if (@value == null)
                    {
                        calvetra.velvet.player.@BasePlayer __newref = new calvetra.velvet.player.@BasePlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    string __i2 = @reader.ReadString();
                    // The string is assigned only when ReadString returns non-null; otherwise
                    // tntId keeps its previous value.
                    if (__i2 != null)
                        @value.tntId = __i2;
                    break;
                case 3:
                    if (@value == null)
                    {
                        calvetra.velvet.player.@BasePlayer __newref = new calvetra.velvet.player.@BasePlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    {
                        // The existing guestPlayer, possibly null, is handed to Read so new data
                        // merges into it. The sub-item token bounds that nested read to the length
                        // of the embedded message.
                        calvetra.velvet.player.@GuestPlayer __i3 = @value.guestPlayer;
                        global::ProtoBuf.SubItemToken __subToken3 = global::ProtoBuf.ProtoReader.StartSubItem(@reader);
                        calvetra.velvet.player.@GuestPlayer __ti3 = Read(__i3, @reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(__subToken3, @reader);
                        calvetra.velvet.player.@GuestPlayer __ti2 = __ti3;
                        // The parent's reference is replaced only with a non-null result, which
                        // leaves an existing child untouched if nothing usable came back.
                        if (__ti2 != null)
                            @value.guestPlayer = __ti2;
                    }
                    break;
                case 4:
                    if (@value == null)
                    {
                        calvetra.velvet.player.@BasePlayer __newref = new calvetra.velvet.player.@BasePlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    {
                        // Same merge pattern as guestPlayer: the present facebookPlayer is updated
                        // in place by the field-4 sub-message rather than rebuilt.
                        calvetra.velvet.player.@FacebookPlayer __i4 = @value.facebookPlayer;
                        global::ProtoBuf.SubItemToken __subToken4 = global::ProtoBuf.ProtoReader.StartSubItem(@reader);
                        calvetra.velvet.player.@FacebookPlayer __ti4 = Read(__i4, @reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(__subToken4, @reader);
                        calvetra.velvet.player.@FacebookPlayer __ti3 = __ti4;
                        if (__ti3 != null)
                            @value.facebookPlayer = __ti3;
                    }
                    break;
                case 5:
                    if (@value == null)
                    {
                        calvetra.velvet.player.@BasePlayer __newref = new calvetra.velvet.player.@BasePlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    {
                        // Merges into the current energy. Example: an existing child with maxValue
                        // 100 and a sub-message holding only field 2 = 40 gives back the same
                        // child with maxValue 100 and currentValue 40, as traced through the
                        // Energy Read above.
                        calvetra.velvet.player.@Energy __i5 = @value.energy;
                        global::ProtoBuf.SubItemToken __subToken5 = global::ProtoBuf.ProtoReader.StartSubItem(@reader);
                        calvetra.velvet.player.@Energy __ti5 = Read(__i5, @reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(__subToken5, @reader);
                        calvetra.velvet.player.@Energy __ti4 = __ti5;
                        if (__ti4 != null)
                            @value.energy = __ti4;
                    }
                    break;
                case 6:
                    if (@value == null)
                    {
                        calvetra.velvet.player.@BasePlayer __newref = new calvetra.velvet.player.@BasePlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    // New wallets are appended after any already in the list, following the same
                    // run-of-headers loop as field 1.
                    List<calvetra.velvet.player.@Wallet> __list6 = @value.wallets;
                    if (__list6 == null)
                        __list6 = new List<calvetra.velvet.player.@Wallet>();
                    int __i6 = @reader.FieldNumber;
                    do
                    {
                        List<calvetra.velvet.player.@Wallet> __i7 = __list6;
                        global::ProtoBuf.SubItemToken __subToken7 = global::ProtoBuf.ProtoReader.StartSubItem(@reader);
                        // Each wallet record is read with no existing instance, so every record
                        // becomes a separate entry; earlier wallets are never merged with new
                        // ones.
                        calvetra.velvet.player.@Wallet __ti7 = Read((calvetra.velvet.player.@Wallet)null, @reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(__subToken7, @reader);
                        calvetra.velvet.player.@Wallet __ti6 = __ti7;
                        __i7.Add(__ti6);
                    }
                    while (@reader.TryReadFieldHeader(__i6));
                    break;
                default:
                    if (@value == null)
                    {
                        calvetra.velvet.player.@BasePlayer __newref = new calvetra.velvet.player.@BasePlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    // Unrecognised fields of the player message are stored for replay by the
                    // matching Write.
                    @reader.AppendExtensionData((global::ProtoBuf.IExtensible)@value);
                    break;
            }
        
        // With no fields at all, a fresh registered BasePlayer is returned rather than null.
        if (@value == null)
        {
            calvetra.velvet.player.@BasePlayer __newref = new calvetra.velvet.player.@BasePlayer();
            global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
            @value = __newref;
        }
        return @value;
    }
    /// <summary>
    /// Writes up to three string fields in order: tntId as 1, facebookId as 2 and url as 3. Each is
    /// written only when non-null, followed by any stored extension data.
    /// </summary>
    private static void Write(calvetra.velvet.player.@FacebookProfileUrl @value, ProtoBuf.ProtoWriter @writer)
    {
        if (((object)@value).GetType() != typeof(calvetra.velvet.player.@FacebookProfileUrl))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.player.@FacebookProfileUrl), ((object)@value).GetType());
        String __optionalFieldsBag;
        if ((__optionalFieldsBag = @value.tntId) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, @writer);
            global::ProtoBuf.ProtoWriter.WriteString(__optionalFieldsBag, @writer);
        }
        
        String __optionalFieldsBag31;
        if ((__optionalFieldsBag31 = @value.facebookId) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, @writer);
            global::ProtoBuf.ProtoWriter.WriteString(__optionalFieldsBag31, @writer);
        }
        
        String __optionalFieldsBag33;
        if ((__optionalFieldsBag33 = @value.url) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, @writer);
            global::ProtoBuf.ProtoWriter.WriteString(__optionalFieldsBag33, @writer);
        }
        
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@value, @writer);
    }
    /// <summary>
    /// Reads the three string fields into value, creating it when needed. For a repeated field
    /// number the later string wins, and a null read result leaves the earlier value in place.
    /// </summary>
    private static calvetra.velvet.player.@FacebookProfileUrl Read(calvetra.velvet.player.@FacebookProfileUrl @value, ProtoBuf.ProtoReader @reader)
    {
        int num;
        while ((num = @reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (@value == null)
                    {
                        calvetra.velvet.player.@FacebookProfileUrl __newref = new calvetra.velvet.player.@FacebookProfileUrl();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    string __i1 = @reader.ReadString();
                    // The null guard keeps a previously set tntId when the reader yields no
                    // string.
                    if (__i1 != null)
                        @value.tntId = __i1;
                    break;
                case 2:
                    if (@value == null)
                    {
                        calvetra.velvet.player.@FacebookProfileUrl __newref = new calvetra.velvet.player.@FacebookProfileUrl();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    string __i2 = @reader.ReadString();
                    if (__i2 != null)
                        @value.facebookId = __i2;
                    break;
                case 3:
                    if (@value == null)
                    {
                        calvetra.velvet.player.@FacebookProfileUrl __newref = new calvetra.velvet.player.@FacebookProfileUrl();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    string __i3 = @reader.ReadString();
                    if (__i3 != null)
                        @value.url = __i3;
                    break;
                default:
                    if (@value == null)
                    {
                        calvetra.velvet.player.@FacebookProfileUrl __newref = new calvetra.velvet.player.@FacebookProfileUrl();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    // Unknown field numbers on this message are retained as extension data instead
                    // of being skipped.
                    @reader.AppendExtensionData((global::ProtoBuf.IExtensible)@value);
                    break;
            }
        
        if (@value == null)
        {
            calvetra.velvet.player.@FacebookProfileUrl __newref = new calvetra.velvet.player.@FacebookProfileUrl();
            global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
            @value = __newref;
        }
        return @value;
    }
    /// <summary>
    /// Writes the profiles list as repeated field-1 sub-messages through the single-entry Write
    /// above. A non-null entry whose three strings are all null still produces a header and an
    /// empty block, so the entry count is kept on the wire.
    /// </summary>
    private static void Write(calvetra.velvet.player.@FacebookProfileUrls @value, ProtoBuf.ProtoWriter @writer)
    {
        if (((object)@value).GetType() != typeof(calvetra.velvet.player.@FacebookProfileUrls))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.player.@FacebookProfileUrls), ((object)@value).GetType());
        List<calvetra.velvet.player.@FacebookProfileUrl> __rfToSerialize35;
        if ((__rfToSerialize35 = @value.profiles) != null)
        {
            List<calvetra.velvet.player.@FacebookProfileUrl> __fToSerialize = __rfToSerialize35;
            if (__fToSerialize != null && __fToSerialize.Count > 0)
                for (int __i = 0; __i < __fToSerialize.Count; __i++)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, @writer);
                    global::ProtoBuf.SubItemToken __fToken35 = global::ProtoBuf.ProtoWriter.StartSubItem(__fToSerialize[__i], @writer);
                    Write(__fToSerialize[__i], @writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__fToken35, @writer);
                }
                
        }
        
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@value, @writer);
    }
    /// <summary>
    /// Reads repeated field-1 entries and appends each decoded entry to profiles; any other field
    /// number goes to extension data.
    /// </summary>
    private static calvetra.velvet.player.@FacebookProfileUrls Read(calvetra.velvet.player.@FacebookProfileUrls @value, ProtoBuf.ProtoReader @reader)
    {
        int num;
        while ((num = @reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (@value == null)
                    {
                        calvetra.velvet.player.@FacebookProfileUrls __newref = new calvetra.velvet.player.@FacebookProfileUrls();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    List<calvetra.velvet.player.@FacebookProfileUrl> __list1 = @value.profiles;
                    if (__list1 == null)
                        __list1 = new List<calvetra.velvet.player.@FacebookProfileUrl>();
                    // Consecutive field-1 headers are consumed in one pass of the do-while; a run
                    // of two profiles loops twice.
                    int __i1 = @reader.FieldNumber;
                    do
                    {
                        List<calvetra.velvet.player.@FacebookProfileUrl> __i2 = __list1;
                        global::ProtoBuf.SubItemToken __subToken2 = global::ProtoBuf.ProtoReader.StartSubItem(@reader);
                        // Each entry is read with no existing instance. Because that Read always
                        // returns an object, the list never gains a null entry from this loop.
                        calvetra.velvet.player.@FacebookProfileUrl __ti2 = Read((calvetra.velvet.player.@FacebookProfileUrl)null, @reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(__subToken2, @reader);
                        calvetra.velvet.player.@FacebookProfileUrl __ti1 = __ti2;
                        __i2.Add(__ti1);
                    }
                    while (@reader.TryReadFieldHeader(__i1));
                    break;
                default:
                    if (@value == null)
                    {
                        calvetra.velvet.player.@FacebookProfileUrls __newref = new calvetra.velvet.player.@FacebookProfileUrls();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    @reader.AppendExtensionData((global::ProtoBuf.IExtensible)@value);
                    break;
            }
        
        if (@value == null)
        {
            calvetra.velvet.player.@FacebookProfileUrls __newref = new calvetra.velvet.player.@FacebookProfileUrls();
            global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
            @value = __newref;
        }
        return @value;
    }
    /// <summary>
    /// Writes language as field 1 only when languageSpecified is true and language is non-null, and
    /// text as field 2 whenever it is non-null.
    /// </summary>
    private static void Write(calvetra.velvet.push.@LocalizableString @value, ProtoBuf.ProtoWriter @writer)
    {
        if (((object)@value).GetType() != typeof(calvetra.velvet.push.@LocalizableString))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.push.@LocalizableString), ((object)@value).GetType());
        // Both tests must pass: with languageSpecified false a non-null language is not sent, and
        // with it true but language null nothing is sent either.
        if (@value.languageSpecified)
        {
            String __optionalFieldsBag;
            if ((__optionalFieldsBag = @value.language) != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, @writer);
                global::ProtoBuf.ProtoWriter.WriteString(__optionalFieldsBag, @writer);
            }
            
        }
        
        String __optionalFieldsBag41;
        if ((__optionalFieldsBag41 = @value.text) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, @writer);
            global::ProtoBuf.ProtoWriter.WriteString(__optionalFieldsBag41, @writer);
        }
        
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@value, @writer);
    }
    /// <summary>
    /// Reads language and text into value, creating it on the first field or at the end if the
    /// message was empty.
    /// </summary>
    private static calvetra.velvet.push.@LocalizableString Read(calvetra.velvet.push.@LocalizableString @value, ProtoBuf.ProtoReader @reader)
    {
        int num;
        while ((num = @reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (@value == null)
                    {
                        calvetra.velvet.push.@LocalizableString __newref = new calvetra.velvet.push.@LocalizableString();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    string __i1 = @reader.ReadString();
                    if (__i1 != null)
                        @value.language = __i1;
                    // The flag is set whenever field 1 appears, even if no string was assigned, so
                    // writing the object back re-emits language. Example: reading field 1 = "en"
                    // gives language "en" with languageSpecified true.
                    @value.languageSpecified = true;
                    break;
                case 2:
                    if (@value == null)
                    {
                        calvetra.velvet.push.@LocalizableString __newref = new calvetra.velvet.push.@LocalizableString();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    string __i2 = @reader.ReadString();
                    // text has no presence flag, so any non-null value read here will be written
                    // again by the Write overload.
                    if (__i2 != null)
                        @value.text = __i2;
                    break;
                default:
                    if (@value == null)
                    {
                        calvetra.velvet.push.@LocalizableString __newref = new calvetra.velvet.push.@LocalizableString();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    @reader.AppendExtensionData((global::ProtoBuf.IExtensible)@value);
                    break;
            }
        
        if (@value == null)
        {
            calvetra.velvet.push.@LocalizableString __newref = new calvetra.velvet.push.@LocalizableString();
            global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
            @value = __newref;
        }
        return @value;
    }
    /// <summary>
    /// Writes templateName as field 1, then the iosTemplate and androidTemplate children as
    /// length-delimited sub-messages in fields 2 and 3, each only when non-null.
    /// </summary>
    private static void Write(calvetra.velvet.push.@PushTemplate @value, ProtoBuf.ProtoWriter @writer)
    {
        if (((object)@value).GetType() != typeof(calvetra.velvet.push.@PushTemplate))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.push.@PushTemplate), ((object)@value).GetType());
        String __optionalFieldsBag;
        if ((__optionalFieldsBag = @value.templateName) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, @writer);
            global::ProtoBuf.ProtoWriter.WriteString(__optionalFieldsBag, @writer);
        }
        
        calvetra.velvet.push.@IOSPushTemplate __optionalFieldsBag48;
        if ((__optionalFieldsBag48 = @value.iosTemplate) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, @writer);
            // The child's own Write runs between StartSubItem and EndSubItem so its bytes land
            // inside the field-2 block.
            global::ProtoBuf.SubItemToken __optionalFieldToken48 = global::ProtoBuf.ProtoWriter.StartSubItem(__optionalFieldsBag48, @writer);
            calvetra.velvet.push.@IOSPushTemplate @r = (calvetra.velvet.push.@IOSPushTemplate)__optionalFieldsBag48;
            Write(@r, @writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(__optionalFieldToken48, @writer);
        }
        
        calvetra.velvet.push.@AndroidPushTemplate __optionalFieldsBag50;
        if ((__optionalFieldsBag50 = @value.androidTemplate) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, @writer);
            // The Android child follows the same open, write, close sequence under field 3.
            global::ProtoBuf.SubItemToken __optionalFieldToken50 = global::ProtoBuf.ProtoWriter.StartSubItem(__optionalFieldsBag50, @writer);
            calvetra.velvet.push.@AndroidPushTemplate @r = (calvetra.velvet.push.@AndroidPushTemplate)__optionalFieldsBag50;
            Write(@r, @writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(__optionalFieldToken50, @writer);
        }
        
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@value, @writer);
    }
    /// <summary>
    /// Reads a PushTemplate, overwriting templateName and merging the two platform children into
    /// any instances the object already holds.
    /// </summary>
    private static calvetra.velvet.push.@PushTemplate Read(calvetra.velvet.push.@PushTemplate @value, ProtoBuf.ProtoReader @reader)
    {
        int num;
        while ((num = @reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (@value == null)
                    {
                        calvetra.velvet.push.@PushTemplate __newref = new calvetra.velvet.push.@PushTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    string __i1 = @reader.ReadString();
                    if (__i1 != null)
                        @value.templateName = __i1;
                    break;
                case 2:
                    if (@value == null)
                    {
                        calvetra.velvet.push.@PushTemplate __newref = new calvetra.velvet.push.@PushTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    {
                        // The current iosTemplate is passed in so fields missing from this
                        // sub-message keep their old values on that child.
                        calvetra.velvet.push.@IOSPushTemplate __i2 = @value.iosTemplate;
                        global::ProtoBuf.SubItemToken __subToken2 = global::ProtoBuf.ProtoReader.StartSubItem(@reader);
                        calvetra.velvet.push.@IOSPushTemplate __ti2 = Read(__i2, @reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(__subToken2, @reader);
                        calvetra.velvet.push.@IOSPushTemplate __ti1 = __ti2;
                        if (__ti1 != null)
                            @value.iosTemplate = __ti1;
                    }
                    break;
                case 3:
                    if (@value == null)
                    {
                        calvetra.velvet.push.@PushTemplate __newref = new calvetra.velvet.push.@PushTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    {
                        // The current androidTemplate is passed to its Read overload for merging,
                        // with the sub-item token limiting how far that read may go.
                        calvetra.velvet.push.@AndroidPushTemplate __i3 = @value.androidTemplate;
                        global::ProtoBuf.SubItemToken __subToken3 = global::ProtoBuf.ProtoReader.StartSubItem(@reader);
                        calvetra.velvet.push.@AndroidPushTemplate __ti3 = Read(__i3, @reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(__subToken3, @reader);
                        calvetra.velvet.push.@AndroidPushTemplate __ti2 = __ti3;
                        if (__ti2 != null)
                            @value.androidTemplate = __ti2;
                    }
                    break;
                default:
                    if (@value == null)
                    {
                        calvetra.velvet.push.@PushTemplate __newref = new calvetra.velvet.push.@PushTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    // Field numbers above 3 or otherwise unknown are kept for replay on write.
                    @reader.AppendExtensionData((global::ProtoBuf.IExtensible)@value);
                    break;
            }
        
        if (@value == null)
        {
            calvetra.velvet.push.@PushTemplate __newref = new calvetra.velvet.push.@PushTemplate();
            global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
            @value = __newref;
        }
        return @value;
    }
    /// <summary>
    /// Writes alert as repeated field-1 sub-messages, sound as field 2 when soundSpecified is true
    /// and sound is non-null, and badge as a field-3 varint when badgeSpecified is true.
    /// </summary>
    private static void Write(calvetra.velvet.push.@IOSPushTemplate @value, ProtoBuf.ProtoWriter @writer)
    {
        if (((object)@value).GetType() != typeof(calvetra.velvet.push.@IOSPushTemplate))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.push.@IOSPushTemplate), ((object)@value).GetType());
        List<calvetra.velvet.push.@LocalizableString> __rfToSerialize52;
        // Each alert entry goes through the LocalizableString Write inside its own block; an empty
        // or null list emits nothing.
        if ((__rfToSerialize52 = @value.alert) != null)
        {
            List<calvetra.velvet.push.@LocalizableString> __fToSerialize = __rfToSerialize52;
            if (__fToSerialize != null && __fToSerialize.Count > 0)
                for (int __i = 0; __i < __fToSerialize.Count; __i++)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, @writer);
                    global::ProtoBuf.SubItemToken __fToken52 = global::ProtoBuf.ProtoWriter.StartSubItem(__fToSerialize[__i], @writer);
                    Write(__fToSerialize[__i], @writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__fToken52, @writer);
                }
                
        }
        
        // soundSpecified gates the whole field, so a sound string set without the flag is not
        // sent.
        if (@value.soundSpecified)
        {
            String __optionalFieldsBag;
            if ((__optionalFieldsBag = @value.sound) != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, @writer);
                global::ProtoBuf.ProtoWriter.WriteString(__optionalFieldsBag, @writer);
            }
            
        }
        
        // badge is a value type, so there is no null test and the flag alone decides. With
        // badgeSpecified true and badge 0, a header and a zero varint are still written; with the
        // flag false, even a badge of 5 is omitted.
        if (@value.badgeSpecified)
        {
            int __optionalFieldsBag56 = @value.badge;
            // WriteInt32 under the Variant wire type uses the protobuf varint encoding, where a
            // negative int32 is sign-extended and takes ten bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, @writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(__optionalFieldsBag56, @writer);
        }
        
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@value, @writer);
    }
    /// <summary>
    /// Reads alerts, sound and badge into value, setting each presence flag when its field arrives
    /// so that a later Write reproduces the same fields.
    /// </summary>
    private static calvetra.velvet.push.@IOSPushTemplate Read(calvetra.velvet.push.@IOSPushTemplate @value, ProtoBuf.ProtoReader @reader)
    {
        int num;
        while ((num = @reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (@value == null)
                    {
                        calvetra.velvet.push.@IOSPushTemplate __newref = new calvetra.velvet.push.@IOSPushTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    // Alerts are appended to an existing alert list, which accumulates across
                    // repeated reads into the same object.
                    List<calvetra.velvet.push.@LocalizableString> __list1 = @value.alert;
                    if (__list1 == null)
                        __list1 = new List<calvetra.velvet.push.@LocalizableString>();
                    int __i1 = @reader.FieldNumber;
                    do
                    {
                        List<calvetra.velvet.push.@LocalizableString> __l2 = __list1;
                        global::ProtoBuf.SubItemToken __subToken2 = global::ProtoBuf.ProtoReader.StartSubItem(@reader);
                        // Each alert is read with no existing instance, and that Read always
                        // returns an object, so no null entries are added.
                        calvetra.velvet.push.@LocalizableString __ti2 = Read((calvetra.velvet.push.@LocalizableString)null, @reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(__subToken2, @reader);
                        calvetra.velvet.push.@LocalizableString __ti1 = __ti2;
                        __l2.Add(__ti1);
                    }
                    while (@reader.TryReadFieldHeader(__i1));
                    break;
                case 2:
                    if (@value == null)
                    {
                        calvetra.velvet.push.@IOSPushTemplate __newref = new calvetra.velvet.push.@IOSPushTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    string __i2 = @reader.ReadString();
                    if (__i2 != null)
                        @value.sound = __i2;
                    // soundSpecified becomes true as soon as field 2 is seen, independent of
                    // whether a string was assigned.
                    @value.soundSpecified = true;
                    break;
                case 3:
                    if (@value == null)
                    {
                        calvetra.velvet.push.@IOSPushTemplate __newref = new calvetra.velvet.push.@IOSPushTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    // A badge of 0 read from the stream still sets badgeSpecified, so it is
                    // written back rather than dropped.
                    int __i3 = @reader.ReadInt32();
                    @value.badge = __i3;
                    @value.badgeSpecified = true;
                    break;
                default:
                    if (@value == null)
                    {
                        calvetra.velvet.push.@IOSPushTemplate __newref = new calvetra.velvet.push.@IOSPushTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
                        @value = __newref;
                    }
                    @reader.AppendExtensionData((global::ProtoBuf.IExtensible)@value);
                    break;
            }
        
        if (@value == null)
        {
            calvetra.velvet.push.@IOSPushTemplate __newref = new calvetra.velvet.push.@IOSPushTemplate();
            global::ProtoBuf.ProtoReader.NoteObject(__newref, @reader);
            @value = __newref;
        }
        return @value;
    }
    /// <summary>
    /// Writes title as repeated field 1 and alert as repeated field 2, both made of
    /// LocalizableString sub-messages, then type as field 3 and id as field 4. The last two are
    /// written only when their Specified flag is true and the string is non-null.
    /// </summary>
    private static void Write(calvetra.velvet.push.@AndroidPushTemplate @value, ProtoBuf.ProtoWriter @writer)
    {
        if (((object)@value).GetType() != typeof(calvetra.velvet.push.@AndroidPushTemplate))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.push.@AndroidPushTemplate), ((object)@value).GetType());
        List<calvetra.velvet.push.@LocalizableString> __rfToSerialize58;
        // A list of two titles produces two field-1 blocks, each opened and closed around one
        // LocalizableString Write.
        if ((__rfToSerialize58 = @value.title) != null)
        {
            List<calvetra.velvet.push.@LocalizableString> __fToSerialize = __rfToSerialize58;
            if (__fToSerialize != null && __fToSerialize.Count > 0)
                for (int __i = 0; __i < __fToSerialize.Count; __i++)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, @writer);
                    global::ProtoBuf.SubItemToken __fToken58 = global::ProtoBuf.ProtoWriter.StartSubItem(__fToSerialize[__i], @writer);
                    Write(__fToSerialize[__i], @writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__fToken58, @writer);
                }
                
        }
        
        List<calvetra.velvet.push.@LocalizableString> __rfToSerialize60;
        // alert uses field 2 here, whereas the iOS template writes its alert as field 1.
        if ((__rfToSerialize60 = @value.alert) != null)
        {
            List<calvetra.velvet.push.@LocalizableString> __fToSerialize = __rfToSerialize60;
            if (__fToSerialize != null && __fToSerialize.Count > 0)
                for (int __i = 0; __i < __fToSerialize.Count; __i++)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, @writer);
                    global::ProtoBuf.SubItemToken __fToken60 = global::ProtoBuf.ProtoWriter.StartSubItem(__fToSerialize[__i], @writer);
                    Write(__fToSerialize[__i], @writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__fToken60, @writer);
                }
                
        }
        
        // Without typeSpecified a non-null type is not written; with the flag but a null string
        // nothing is written either.
        if (@value.typeSpecified)
        {
            String __optionalFieldsBag;
            if ((__optionalFieldsBag = @value.type) != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, @writer);
                global::ProtoBuf.ProtoWriter.WriteString(__optionalFieldsBag, @writer);
            }
            
        }
        
        // id follows the same two-part gate as type, under field number 4.
        if (@value.idSpecified)
        {
            String __optionalFieldsBag65;
            if ((__optionalFieldsBag65 = @value.id) != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, @writer);
                global::ProtoBuf.ProtoWriter.WriteString(__optionalFieldsBag65, @writer);
            }
            
        }
        
        // Stored unknown fields of the Android template are appended after field 4 so they survive
        // a later write.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@value, @writer);
    }
}
