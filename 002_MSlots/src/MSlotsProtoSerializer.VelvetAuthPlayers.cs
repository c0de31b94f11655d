public sealed partial class MSlotsProtoSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes one analytics event as up to eight length-delimited string fields, numbered 1 to
    /// 8 in ascending order. A field is emitted only when its Specified flag is true and its value
    /// is non-null, so an unset or null property leaves no bytes on the wire. Unknown fields kept
    /// from an earlier read are appended last.
    /// </summary>
    private static void Write(global::calvetra.velvet.analytics.AnalyticsEventDto inst, global::ProtoBuf.ProtoWriter writer)
    {
        // The check compares exact runtime types, so a derived instance throws instead of being
        // written with only the base type's eight fields and losing whatever the subtype adds.
        if (inst.GetType() != typeof(global::calvetra.velvet.analytics.AnalyticsEventDto)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.velvet.analytics.AnalyticsEventDto), inst.GetType());
        // The Specified flag is the first gate; a property holding a value while its flag is false
        // is skipped entirely, so callers that set a value must also set the flag for it to be
        // sent.
        if (inst.tnt_idSpecified)
        {
            System.String tmp = inst.tnt_id;


            // A property marked specified but holding null still writes nothing. A reader
            // therefore never sees field 1, and on its side tnt_idSpecified stays false.
            if ((object)tmp != null)
            {
                // For field 1 with the length-delimited wire type the header is (1 << 3) | 2 =
                // 0x0A, followed by a varint byte length and the UTF-8 bytes; the two-character
                // value "ab" becomes 0x0A 0x02 0x61 0x62.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
            }
        }
        if (inst.session_tokenSpecified)
        {
            System.String tmp = inst.session_token;


            if ((object)tmp != null)
            {
                // Same pattern as field 1 with header (2 << 3) | 2 = 0x12; each field's header and
                // payload are written back to back, so the order of these blocks fixes the byte
                // order of the output.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
            }
        }
        if (inst.event_idSpecified)
        {
            System.String tmp = inst.event_id;


            if ((object)tmp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
            }
        }
        if (inst.event_dataSpecified)
        {
            System.String tmp = inst.event_data;


            if ((object)tmp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
            }
        }
        if (inst.platformSpecified)
        {
            System.String tmp = inst.platform;


            if ((object)tmp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
            }
        }
        if (inst.device_idSpecified)
        {
            System.String tmp = inst.device_id;


            if ((object)tmp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
            }
        }
        if (inst.synergy_idSpecified)
        {
            System.String tmp = inst.synergy_id;


            if ((object)tmp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
            }
        }
        // Field 8 is the highest number here, and its header (8 << 3) | 2 = 66 still fits in one
        // byte, as every field number up to 15 does.
        if (inst.client_ipSpecified)
        {
            System.String tmp = inst.client_ip;


            if ((object)tmp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
            }
        }
        // Re-emits any unrecognized fields that the matching Read stored on this instance, so
        // fields from a newer schema survive a read-then-write round trip, always after the known
        // fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(inst, writer);
    }
    /// <summary>
    /// Deserializes fields into the given instance, merging over its current values, or into a new
    /// one when null is passed. It loops over field headers until the current message or sub-item
    /// ends, dispatching each by field number. It never returns null, even for an empty message.
    /// </summary>
    private static global::calvetra.velvet.analytics.AnalyticsEventDto Read(global::calvetra.velvet.analytics.AnalyticsEventDto instance, global::ProtoBuf.ProtoReader reader)
    {
        int tmp;
        // ReadFieldHeader yields 0 at the end of the input or of the enclosing sub-item, which
        // ends the loop; any positive result is a field number, handled below.
        while ((tmp = reader.ReadFieldHeader()) > 0)
            switch (tmp)
            {
                // Any field number other than 1 to 8 is not discarded but stored in the instance's
                // extension data, which the Write above appends again.
                default:
                    // The object is created lazily on the first field and passed to NoteObject
                    // before its contents are read, so the reader's object tracking knows the
                    // instance before any nested data is processed.
                    if (instance == null)
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.analytics.AnalyticsEventDto(), reader);
                    reader.AppendExtensionData(instance);
                    break;
                case 1 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.analytics.AnalyticsEventDto(), reader);
                        // The string is read first and only then assigned, so the property keeps
                        // its previous value unless a non-null string was actually produced.
                        System.String tmp77 = reader.ReadString();


                        if (tmp77 != null)
                        {
                            instance.tnt_id = tmp77;
                        }
                        // The flag is set whenever field 1 appears on the wire, including when the
                        // string was empty, so an explicitly sent empty value is distinguishable
                        // from an absent one.
                        instance.tnt_idSpecified = true;
                    }

                    break;
                case 2 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.analytics.AnalyticsEventDto(), reader);
                        System.String tmp117 = reader.ReadString();


                        if (tmp117 != null)
                        {
                            instance.session_token = tmp117;
                        }
                        // As with field 1, seeing field 2 at all marks session_token as specified;
                        // a message repeating field 2 leaves the last value read.
                        instance.session_tokenSpecified = true;
                    }

                    break;
                case 3 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.analytics.AnalyticsEventDto(), reader);
                        System.String tmp157 = reader.ReadString();


                        if (tmp157 != null)
                        {
                            instance.event_id = tmp157;
                        }
                        instance.event_idSpecified = true;
                    }

                    break;
                case 4 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.analytics.AnalyticsEventDto(), reader);
                        System.String tmp197 = reader.ReadString();


                        if (tmp197 != null)
                        {
                            instance.event_data = tmp197;
                        }
                        instance.event_dataSpecified = true;
                    }

                    break;
                case 5 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.analytics.AnalyticsEventDto(), reader);
                        System.String tmp237 = reader.ReadString();


                        if (tmp237 != null)
                        {
                            instance.platform = tmp237;
                        }
                        instance.platformSpecified = true;
                    }

                    break;
                case 6 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.analytics.AnalyticsEventDto(), reader);
                        System.String tmp277 = reader.ReadString();


                        if (tmp277 != null)
                        {
                            instance.device_id = tmp277;
                        }
                        instance.device_idSpecified = true;
                    }

                    break;
                case 7 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.analytics.AnalyticsEventDto(), reader);
                        System.String tmp317 = reader.ReadString();


                        if (tmp317 != null)
                        {
                            instance.synergy_id = tmp317;
                        }
                        instance.synergy_idSpecified = true;
                    }

                    break;
                case 8 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.analytics.AnalyticsEventDto(), reader);
                        System.String tmp357 = reader.ReadString();


                        if (tmp357 != null)
                        {
                            instance.client_ip = tmp357;
                        }
                        instance.client_ipSpecified = true;
                    }

                    break;
            }
        // Covers a message with no fields at all, e.g. a zero-length sub-item, so callers always
        // receive an object rather than null.
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.analytics.AnalyticsEventDto(), reader);
        return instance;
    }
    /// <summary>
    /// Serializes the event batch as a repeated field 1, where each event is a nested
    /// length-delimited message produced by the single-event Write above.
    /// </summary>
    private static void Write(global::calvetra.velvet.analytics.AnalyticsEventDtos inst, global::ProtoBuf.ProtoWriter writer)
    {
        if (inst.GetType() != typeof(global::calvetra.velvet.analytics.AnalyticsEventDtos)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.velvet.analytics.AnalyticsEventDtos), inst.GetType());
        // A null list writes no field 1 at all, and so does an empty list, so a reader cannot tell
        // the two apart.
        System.Collections.Generic.List<global::calvetra.velvet.analytics.AnalyticsEventDto> tmp = inst.events;


        if (tmp != null)
        {
            // The struct enumerator of List is used directly; changing the list while it is being
            // written makes MoveNext throw InvalidOperationException, so the list must not be
            // changed during serialization.
            System.Collections.Generic.List<global::calvetra.velvet.analytics.AnalyticsEventDto>.Enumerator tmp373 = tmp.GetEnumerator();
            try
            {
                while (tmp373.MoveNext())
                {
                    global::calvetra.velvet.analytics.AnalyticsEventDto tmp379 = tmp373.Current;


                    // Every element gets its own field-1 header; nested messages cannot be packed,
                    // so three events produce three separate header-plus-payload entries.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem opens the length-delimited body for this element and must be
                    // paired with the EndSubItem below before the next header is written, or the
                    // length prefix and the following bytes go out of step.
                    global::ProtoBuf.SubItemToken stoken403 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp379, writer);
                    // Resolves to the single-event Write overload, which also applies the
                    // exact-type check to each element.
                    Write(tmp379, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(stoken403, writer);
                }
            }
            finally
            {
                // The finally block disposes the enumerator even when writing an element throws
                // partway through the list.
                tmp373.Dispose();
            }
        }
        // Extension data for the batch object itself follows all event entries.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(inst, writer);
    }
    /// <summary>
    /// Reads a batch: each run of consecutive field-1 entries is decoded into event objects
    /// appended in wire order, and unknown fields go to extension data as in the single-event Read.
    /// </summary>
    private static global::calvetra.velvet.analytics.AnalyticsEventDtos Read(global::calvetra.velvet.analytics.AnalyticsEventDtos instance, global::ProtoBuf.ProtoReader reader)
    {
        int tmp;
        while ((tmp = reader.ReadFieldHeader()) > 0)
            switch (tmp)
            {
                default:
                    if (instance == null)
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.analytics.AnalyticsEventDtos(), reader);
                    reader.AppendExtensionData(instance);
                    break;
                case 1 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.analytics.AnalyticsEventDtos(), reader);
                        // The existing events list is taken first, so a merge into an instance
                        // that already holds events appends after them instead of replacing them.
                        System.Collections.Generic.List<global::calvetra.velvet.analytics.AnalyticsEventDto> tmp409 = instance.events;
                        if (tmp409 == null)
                            tmp409 = new System.Collections.Generic.List<global::calvetra.velvet.analytics.AnalyticsEventDto>();
                        // A do-while is used because the header of the first element has already
                        // been consumed by the outer loop; the body must read that element before
                        // checking for more.
                        do
                        {
                            // StartSubItem limits the reader to this element's length, so the
                            // nested Read's ReadFieldHeader returns 0 at the element's end instead
                            // of running into the next one.
                            global::ProtoBuf.SubItemToken stoken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing null makes the nested Read create a fresh event for every
                            // element rather than merging successive elements into one object.
                            global::calvetra.velvet.analytics.AnalyticsEventDto item = Read((global::calvetra.velvet.analytics.AnalyticsEventDto)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(stoken, reader);
                            tmp409.Add(item);
                        }
                        while (reader.TryReadFieldHeader(1));
                    }

                    break;
            }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.analytics.AnalyticsEventDtos(), reader);
        return instance;
    }
    /// <summary>
    /// Serializes an auth request as up to three string fields, 1 to 3, each gated by both its
    /// Specified flag and a non-null value, in the same way as the analytics event.
    /// </summary>
    private static void Write(global::calvetra.velvet.auth.AuthRequest inst, global::ProtoBuf.ProtoWriter writer)
    {
        // Exact-type check, as above; a subclass instance throws before anything is written.
        if (inst.GetType() != typeof(global::calvetra.velvet.auth.AuthRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.velvet.auth.AuthRequest), inst.GetType());
        if (inst.tntIdSpecified)
        {
            System.String tmp = inst.tntId;


            if ((object)tmp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
            }
        }
        if (inst.accessCodeSpecified)
        {
            System.String tmp = inst.accessCode;


            if ((object)tmp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
            }
        }
        if (inst.deviceIdSpecified)
        {
            System.String tmp = inst.deviceId;


            if ((object)tmp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(inst, writer);
    }
    /// <summary>
    /// Reads up to three string fields, setting each value only when non-null and marking its
    /// Specified flag whenever the field appears; unknown numbers go to extension data.
    /// </summary>
    private static global::calvetra.velvet.auth.AuthRequest Read(global::calvetra.velvet.auth.AuthRequest instance, global::ProtoBuf.ProtoReader reader)
    {
        int tmp;
        while ((tmp = reader.ReadFieldHeader()) > 0)
            switch (tmp)
            {
                default:
                    if (instance == null)
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.auth.AuthRequest(), reader);
                    reader.AppendExtensionData(instance);
                    break;
                case 1 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.auth.AuthRequest(), reader);
                        System.String tmp79 = reader.ReadString();


                        if (tmp79 != null)
                        {
                            instance.tntId = tmp79;
                        }
                        // The flag records that field 1 was present on the wire, independent of
                        // whether the string replaced the old value.
                        instance.tntIdSpecified = true;
                    }

                    break;
                case 2 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.auth.AuthRequest(), reader);
                        System.String tmp119 = reader.ReadString();


                        if (tmp119 != null)
                        {
                            instance.accessCode = tmp119;
                        }
                        instance.accessCodeSpecified = true;
                    }

                    break;
                case 3 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.auth.AuthRequest(), reader);
                        System.String tmp159 = reader.ReadString();


                        if (tmp159 != null)
                        {
                            instance.deviceId = tmp159;
                        }
                        instance.deviceIdSpecified = true;
                    }

                    break;
            }
        // An empty message still yields a new, non-null request with every Specified flag false.
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.auth.AuthRequest(), reader);
        return instance;
    }
    /// <summary>
    /// Serializes an auth response: a gated string in field 1 and an unsigned 32-bit value in field
    /// 2 encoded as a varint.
    /// </summary>
    private static void Write(global::calvetra.velvet.auth.AuthResponse inst, global::ProtoBuf.ProtoWriter writer)
    {
        if (inst.GetType() != typeof(global::calvetra.velvet.auth.AuthResponse)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.velvet.auth.AuthResponse), inst.GetType());
        if (inst.sessionTokenSpecified)
        {
            System.String tmp = inst.sessionToken;


            if ((object)tmp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
            }
        }
        // Unlike the strings, the uint needs no null check; it is written whenever its flag is
        // set, including the value 0. The value 300 becomes header 0x10 followed by 0xAC 0x02, and
        // the largest uint needs five varint bytes.
        if (inst.tokenExpirySpecified)
        {
            uint tmp83 = inst.tokenExpiry;


            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(tmp83, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(inst, writer);
    }
    /// <summary>
    /// Reads the token string and the expiry value; both set their Specified flag when their field
    /// is seen, and unknown fields are kept in extension data.
    /// </summary>
    private static global::calvetra.velvet.auth.AuthResponse Read(global::calvetra.velvet.auth.AuthResponse instance, global::ProtoBuf.ProtoReader reader)
    {
        int tmp;
        while ((tmp = reader.ReadFieldHeader()) > 0)
            switch (tmp)
            {
                default:
                    if (instance == null)
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.auth.AuthResponse(), reader);
                    reader.AppendExtensionData(instance);
                    break;
                case 1 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.auth.AuthResponse(), reader);
                        System.String tmp81 = reader.ReadString();


                        if (tmp81 != null)
                        {
                            instance.sessionToken = tmp81;
                        }
                        instance.sessionTokenSpecified = true;
                    }

                    break;
                case 2 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.auth.AuthResponse(), reader);
                        // ReadUInt32 decodes the varint; the value is assigned directly because a
                        // number has no null case to guard against.
                        uint tmp121 = reader.ReadUInt32();


                        instance.tokenExpiry = tmp121;
                        // Setting the flag here is what lets the Write above emit field 2 again
                        // after a round trip, including for a received 0.
                        instance.tokenExpirySpecified = true;
                    }

                    break;
            }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.auth.AuthResponse(), reader);
        return instance;
    }
    /// <summary>
    /// Serializes a link-creation request holding a single string in field 1, written only when
    /// flagged and non-null.
    /// </summary>
    private static void Write(global::calvetra.velvet.link.CreateLinkRequest inst, global::ProtoBuf.ProtoWriter writer)
    {
        if (inst.GetType() != typeof(global::calvetra.velvet.link.CreateLinkRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.velvet.link.CreateLinkRequest), inst.GetType());
        if (inst.accountTokenSpecified)
        {
            System.String tmp = inst.accountToken;


            if ((object)tmp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(inst, writer);
    }
    /// <summary>
    /// Reads field 1 into accountToken and marks it specified; any other field number is kept as
    /// extension data.
    /// </summary>
    private static global::calvetra.velvet.link.CreateLinkRequest Read(global::calvetra.velvet.link.CreateLinkRequest instance, global::ProtoBuf.ProtoReader reader)
    {
        int tmp;
        while ((tmp = reader.ReadFieldHeader()) > 0)
            switch (tmp)
            {
                default:
                    if (instance == null)
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.link.CreateLinkRequest(), reader);
                    reader.AppendExtensionData(instance);
                    break;
                case 1 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.link.CreateLinkRequest(), reader);
                        System.String tmp79 = reader.ReadString();


                        if (tmp79 != null)
                        {
                            instance.accountToken = tmp79;
                        }
                        instance.accountTokenSpecified = true;
                    }

                    break;
            }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.link.CreateLinkRequest(), reader);
        return instance;
    }
    /// <summary>
    /// Serializes a map and, recursively, its child maps. Field 1 has no Specified flag and is
    /// written whenever it is non-null, field 2 is gated by its flag, and field 3 repeats once per
    /// child.
    /// </summary>
    private static void Write(global::calvetra.velvet.maps.Map inst, global::ProtoBuf.ProtoWriter writer)
    {
        if (inst.GetType() != typeof(global::calvetra.velvet.maps.Map)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.velvet.maps.Map), inst.GetType());
        // The id depends only on null: an empty but non-null string is still written as header
        // 0x0A with length 0.
        System.String tmp = inst.id;


        if ((object)tmp != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
        }
        if (inst.gameConfigIdSpecified)
        {
            System.String tmp89 = inst.gameConfigId;


            if ((object)tmp89 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp89, writer);
            }
        }
        // Children are written depth-first: each child's whole subtree is emitted inside its own
        // length-delimited body before the next sibling starts.
        System.Collections.Generic.List<global::calvetra.velvet.maps.Map> tmp130 = inst.childMaps;


        if (tmp130 != null)
        {
            System.Collections.Generic.List<global::calvetra.velvet.maps.Map>.Enumerator tmp136 = tmp130.GetEnumerator();
            try
            {
                while (tmp136.MoveNext())
                {
                    global::calvetra.velvet.maps.Map tmp142 = tmp136.Current;


                    // Every child carries its own field-3 header, (3 << 3) | 2 = 0x1A, since
                    // nested messages are not packed.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken stoken160 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp142, writer);
                    // Recursive call into this same overload; depth of the output nesting equals
                    // the depth of the map tree, and each level uses one stack frame.
                    Write(tmp142, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(stoken160, writer);
                }
            }
            finally
            {
                tmp136.Dispose();
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(inst, writer);
    }
    /// <summary>
    /// Reads a map, recursing into field-3 entries to rebuild child maps; each consecutive run of
    /// field 3 is read as a batch of children.
    /// </summary>
    private static global::calvetra.velvet.maps.Map Read(global::calvetra.velvet.maps.Map instance, global::ProtoBuf.ProtoReader reader)
    {
        int tmp;
        while ((tmp = reader.ReadFieldHeader()) > 0)
            switch (tmp)
            {
                default:
                    if (instance == null)
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.maps.Map(), reader);
                    reader.AppendExtensionData(instance);
                    break;
                case 1 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.maps.Map(), reader);
                        // Field 1 has no Specified flag, so whether the id was present can only be
                        // inferred from its value.
                        var tmp166 = reader.ReadString();


                        if (tmp166 != null)
                        {
                            instance.id = tmp166;
                        }
                    }

                    break;
                case 2 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.maps.Map(), reader);
                        System.String tmp206 = reader.ReadString();


                        if (tmp206 != null)
                        {
                            instance.gameConfigId = tmp206;
                        }
                        instance.gameConfigIdSpecified = true;
                    }

                    break;
                case 3 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.maps.Map(), reader);
                        // The current child list is read first, so merging into an existing map
                        // appends newly read children after the ones it already has.
                        System.Collections.Generic.List<global::calvetra.velvet.maps.Map> tmp246 = instance.childMaps;
                        if (tmp246 == null)
                            tmp246 = new System.Collections.Generic.List<global::calvetra.velvet.maps.Map>();
                        do
                        {
                            global::ProtoBuf.SubItemToken stoken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each child is read with a fresh instance into the same overload,
                            // which may recurse again for grandchildren within the bounds set by
                            // StartSubItem.
                            global::calvetra.velvet.maps.Map item = Read((global::calvetra.velvet.maps.Map)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(stoken, reader);
                            tmp246.Add(item);
                        }
                        while (reader.TryReadFieldHeader(3));
                    }

                    break;
            }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.maps.Map(), reader);
        return instance;
    }
    /// <summary>
    /// Serializes a wallet: field 1 is a signed 64-bit varint written unconditionally, and field 2
    /// is a string written only when non-null.
    /// </summary>
    private static void Write(global::calvetra.velvet.player.Wallet inst, global::ProtoBuf.ProtoWriter writer)
    {
        if (inst.GetType() != typeof(global::calvetra.velvet.player.Wallet)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.velvet.player.Wallet), inst.GetType());
        long tmp = inst.balance;


        // Balance has no flag and is always written, even 0 (header 0x08 then 0x00). The value 300
        // becomes 0x08 0xAC 0x02, and any negative balance takes ten varint bytes because the
        // int64 is encoded as its two's-complement bits.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(tmp, writer);
        System.String tmp277 = inst.currencyType;


        // A null currencyType omits field 2, and the Read below then leaves that property at
        // whatever the instance already held.
        if ((object)tmp277 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp277, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(inst, writer);
    }
    /// <summary>
    /// Reads balance and currencyType with no Specified flags; the last occurrence of each field
    /// wins, and unknown fields go to extension data.
    /// </summary>
    private static global::calvetra.velvet.player.Wallet Read(global::calvetra.velvet.player.Wallet instance, global::ProtoBuf.ProtoReader reader)
    {
        int tmp;
        while ((tmp = reader.ReadFieldHeader()) > 0)
            switch (tmp)
            {
                default:
                    if (instance == null)
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.player.Wallet(), reader);
                    reader.AppendExtensionData(instance);
                    break;
                case 1 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.player.Wallet(), reader);
                        long tmp280 = reader.ReadInt64();


                        // The varint is assigned as-is; a message lacking field 1 leaves balance
                        // at the instance's existing or default value.
                        instance.balance = tmp280;
                    }

                    break;
                case 2 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.player.Wallet(), reader);
                        System.String tmp320 = reader.ReadString();


                        if (tmp320 != null)
                        {
                            instance.currencyType = tmp320;
                        }
                    }

                    break;
            }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.player.Wallet(), reader);
        return instance;
    }
    /// <summary>
    /// Serializes a guest player as one string in field 1, written whenever the username is
    /// non-null.
    /// </summary>
    private static void Write(global::calvetra.velvet.player.GuestPlayer inst, global::ProtoBuf.ProtoWriter writer)
    {
        if (inst.GetType() != typeof(global::calvetra.velvet.player.GuestPlayer)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.velvet.player.GuestPlayer), inst.GetType());
        System.String tmp = inst.username;


        if ((object)tmp != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(inst, writer);
    }
    /// <summary>
    /// Reads the username from field 1 and preserves other field numbers as extension data.
    /// </summary>
    private static global::calvetra.velvet.player.GuestPlayer Read(global::calvetra.velvet.player.GuestPlayer instance, global::ProtoBuf.ProtoReader reader)
    {
        int tmp;
        while ((tmp = reader.ReadFieldHeader()) > 0)
            switch (tmp)
            {
                default:
                    if (instance == null)
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.player.GuestPlayer(), reader);
                    reader.AppendExtensionData(instance);
                    break;
                case 1 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.player.GuestPlayer(), reader);
                        var tmp312 = reader.ReadString();


                        if (tmp312 != null)
                        {
                            instance.username = tmp312;
                        }
                    }

                    break;
            }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.player.GuestPlayer(), reader);
        return instance;
    }
    /// <summary>
    /// Serializes a social-login player: two optional strings in fields 1 and 2, followed by the
    /// friends list as a repeated string field 3.
    /// </summary>
    private static void Write(global::calvetra.velvet.player.FacebookPlayer inst, global::ProtoBuf.ProtoWriter writer)
    {
        if (inst.GetType() != typeof(global::calvetra.velvet.player.FacebookPlayer)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.velvet.player.FacebookPlayer), inst.GetType());
        System.String tmp = inst.facebookId;


        if ((object)tmp != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
        }
        System.String tmp337 = inst.facebookUsername;


        if ((object)tmp337 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp337, writer);
        }
        // A null or empty friends list writes no field 3; otherwise each entry gets its own 0x1A
        // header and length-prefixed value, in list order.
        System.Collections.Generic.List<System.String> tmp378 = inst.friends;


        if (tmp378 != null)
        {
            System.Collections.Generic.List<System.String>.Enumerator tmp384 = tmp378.GetEnumerator();
            try
            {
                while (tmp384.MoveNext())
                {
                    System.String tmp390 = tmp384.Current;


                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp390, writer);
                }
            }
            finally
            {
                // Disposes the enumerator even if writing an entry throws.
                tmp384.Dispose();
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(inst, writer);
    }
    /// <summary>
    /// Reads the two identity strings and accumulates friend entries; consecutive field-3 entries
    /// are gathered in one inner loop, and a later separate run re-enters case 3.
    /// </summary>
    private static global::calvetra.velvet.player.FacebookPlayer Read(global::calvetra.velvet.player.FacebookPlayer instance, global::ProtoBuf.ProtoReader reader)
    {
        int tmp;
        while ((tmp = reader.ReadFieldHeader()) > 0)
            switch (tmp)
            {
                default:
                    if (instance == null)
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.player.FacebookPlayer(), reader);
                    reader.AppendExtensionData(instance);
                    break;
                case 1 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.player.FacebookPlayer(), reader);
                        var tmp414 = reader.ReadString();


                        if (tmp414 != null)
                        {
                            instance.facebookId = tmp414;
                        }
                    }

                    break;
                case 2 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.player.FacebookPlayer(), reader);
                        var tmp454 = reader.ReadString();


                        if (tmp454 != null)
                        {
                            instance.facebookUsername = tmp454;
                        }
                    }

                    break;
                case 3 :
                    {
                        if (instance == null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.player.FacebookPlayer(), reader);
                        // The existing friends list is taken first, so reading into an instance
                        // that already has friends appends to them.
                        System.Collections.Generic.List<System.String> tmp494 = instance.friends;
                        if (tmp494 == null)
                            tmp494 = new System.Collections.Generic.List<System.String>();
                        // The first string's header was consumed by the outer loop, so it is read
                        // unconditionally; TryReadFieldHeader(3) consumes the next header only
                        // when it is field 3, leaving any other header for the outer loop.
                        do tmp494.Add(reader.ReadString());
                        while (reader.TryReadFieldHeader(3));
                    }

                    break;
            }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.velvet.player.FacebookPlayer(), reader);
        return instance;
    }
    /// <summary>
    /// Serializes energy state with all five fields written unconditionally: three doubles as
    /// 8-byte Fixed64 values and two longs as varints.
    /// </summary>
    private static void Write(global::calvetra.velvet.player.Energy inst, global::ProtoBuf.ProtoWriter writer)
    {
        if (inst.GetType() != typeof(global::calvetra.velvet.player.Energy)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.velvet.player.Energy), inst.GetType());
        double tmp = inst.maxValue;


        // The header for field 1 with Fixed64 is (1 << 3) | 1 = 0x09, followed by the eight raw
        // bytes of the double. An all-zero Energy totals 31 bytes: 9 each for fields 1, 2 and 5,
        // and 2 each for fields 3 and 4.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed64, writer);
        global::ProtoBuf.ProtoWriter.WriteDouble(tmp, writer);
        double tmp547 = inst.currentValue;


        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, writer);
        global::ProtoBuf.ProtoWriter.WriteDouble(tmp547, writer);
        // A negative timeToNextRefresh or currentTimestamp costs ten varint bytes, while small
        // non-negative values take one or two bytes after the header.
        long tmp577 = inst.timeToNextRefresh;


        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(tmp577, writer);
        long tmp607 = inst.currentTimestamp;


        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(tmp607, writer);
        double tmp637 = inst.growthRate;


        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed64, writer);
        global::ProtoBuf.ProtoWriter.WriteDouble(tmp637, writer);
        // Extension data goes last, after the five fixed fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(inst, writer);
    }
}
