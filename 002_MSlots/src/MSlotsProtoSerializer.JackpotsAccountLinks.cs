public sealed partial class MSlotsProtoSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes an award as two fields: the name as field 1 with a length prefix, then the value as
    /// field 2 as a varint. Any stored unknown fields come last.
    /// </summary>
    private static void Write(calvetra.cascade.jackpot.CommunityAward award, ProtoBuf.ProtoWriter writer) {
        // Only the exact CommunityAward type is accepted. A derived instance throws rather than
        // being written with just the base fields, which would silently lose data.
        if(award.GetType() != typeof(calvetra.cascade.jackpot.CommunityAward)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.jackpot.CommunityAward), award.GetType());
        string name = award.name;
        // A null name is left out entirely, so on read the award keeps whatever name it already
        // had or was constructed with.
        if (name != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
        // The value has no presence flag and is written even when zero. Every award written here
        // therefore carries field 2, and a zero costs one varint byte.
        ulong value = award.value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(value, writer);
        // Unknown fields kept from an earlier Read go back out after the known fields, so a decode
        // and re-encode round trip keeps them.
        ProtoBuf.ProtoWriter.AppendExtensionData(award, writer);
    }

    /// <summary>
    /// Decodes fields into the given award, or into a new one when null is passed. The result is
    /// never null.
    /// </summary>
    private static calvetra.cascade.jackpot.CommunityAward Read(calvetra.cascade.jackpot.CommunityAward award, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the message or the current sub-item, which ends
        // the loop. Fields may arrive in any order and each is handled as it comes.
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The nested inequality tests dispatch on the field number: 1 is the name, 2 is the
            // value, and anything else is kept as extension data.
            if (field != 1) {
                if (field != 2) {
                    // The award is created lazily on the first field that needs it and registered
                    // with the reader through NoteObject. Every branch repeats this guard because
                    // any field may be the first one seen.
                    if (award == null) ProtoBuf.ProtoReader.NoteObject(award = new calvetra.cascade.jackpot.CommunityAward(), reader);
                    // Fields this type does not model are stored on the award, not dropped, so the
                    // matching Write can emit them again.
                    reader.AppendExtensionData(award);
                } else {
                    if (award == null) ProtoBuf.ProtoReader.NoteObject(award = new calvetra.cascade.jackpot.CommunityAward(), reader);
                    ulong value = reader.ReadUInt64();
                    // A repeated field 2 overwrites the earlier one, so the last value on the wire
                    // wins.
                    award.value = value;
                }
            } else {
                if (award == null) ProtoBuf.ProtoReader.NoteObject(award = new calvetra.cascade.jackpot.CommunityAward(), reader);
                string name = reader.ReadString();
                // The guard keeps an existing name if ReadString yields null.
                if (name != null) award.name = name;
            }
        }
        // An empty message still produces a fresh award, so callers never receive null from this
        // method.
        if (award == null) ProtoBuf.ProtoReader.NoteObject(award = new calvetra.cascade.jackpot.CommunityAward(), reader);
        return award;
    }

    /// <summary>
    /// Writes the start time as field 1, each config entry as its own field 2 sub-message, and the
    /// optional track number and end time as fields 3 and 4.
    /// </summary>
    private static void Write(calvetra.cascade.jackpot.JackpotConfigs configs, ProtoBuf.ProtoWriter writer) {
        if(configs.GetType() != typeof(calvetra.cascade.jackpot.JackpotConfigs)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.jackpot.JackpotConfigs), configs.GetType());
        // The start time is always written, even when zero, because it has no Specified flag.
        ulong startTime = configs.startTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(startTime, writer);
        System.Collections.Generic.List<calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig> configList = configs.jackpotConfig;
        // A null list writes nothing. An empty list also writes nothing because the loop never
        // runs, so the two look the same on the wire.
        if (configList != null) {
            System.Collections.Generic.List<calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig> items = configList;
            foreach(calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig item in items) {
                // Each entry gets its own header, so the list goes out as repeated, unpacked
                // length-delimited fields.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                // StartSubItem reserves room for the length prefix, and EndSubItem fills it in.
                // The token must be passed back in the same nesting order or the lengths come out
                // wrong.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // The track number is written only when its Specified flag is set. A zero with the flag
        // set is still emitted, unlike an unflagged value.
        if (configs.trackNumberSpecified) {
            uint trackNumber = configs.trackNumber;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(trackNumber, writer);
        }
        // The end time follows the same rule, so an unset end time is absent from the wire rather
        // than written as zero.
        if (configs.endTimeSpecified) {
            ulong endTime = configs.endTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt64(endTime, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(configs, writer);
    }

    /// <summary>
    /// Decodes a JackpotConfigs, creating one on the first field when null is passed, and merges
    /// fields into an existing instance otherwise.
    /// </summary>
    private static calvetra.cascade.jackpot.JackpotConfigs Read(calvetra.cascade.jackpot.JackpotConfigs configs, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (field != 2) {
                    if (field != 3) {
                        if (field != 4) {
                            if (configs == null) ProtoBuf.ProtoReader.NoteObject(configs = new calvetra.cascade.jackpot.JackpotConfigs(), reader);
                            reader.AppendExtensionData(configs);
                        } else {
                            if (configs == null) ProtoBuf.ProtoReader.NoteObject(configs = new calvetra.cascade.jackpot.JackpotConfigs(), reader);
                            ulong endTime = reader.ReadUInt64();
                            // The Specified flag is set alongside the value so a later Write emits
                            // field 4 again. Without it, a decoded end time would be dropped on
                            // re-encode.
                            configs.endTime = endTime;
                            configs.endTimeSpecified = true;
                        }
                    } else {
                        if (configs == null) ProtoBuf.ProtoReader.NoteObject(configs = new calvetra.cascade.jackpot.JackpotConfigs(), reader);
                        uint trackNumber = reader.ReadUInt32();
                        configs.trackNumber = trackNumber;
                        // The same pairing applies to the track number. A decoded zero sets the
                        // flag and so round-trips as an explicit zero.
                        configs.trackNumberSpecified = true;
                    }
                } else {
                    if (configs == null) ProtoBuf.ProtoReader.NoteObject(configs = new calvetra.cascade.jackpot.JackpotConfigs(), reader);
                    System.Collections.Generic.List<calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig> configList = configs.jackpotConfig;
                    // When the object already holds a list, decoded entries are appended after the
                    // existing ones rather than replacing them.
                    if (configList == null) configList = new System.Collections.Generic.List<calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig>();
                    // The current field number is captured so the loop below can keep consuming
                    // adjacent entries that repeat it.
                    int fieldNumber = reader.FieldNumber;
                    // Each pass reads one length-delimited entry. TryReadFieldHeader advances only
                    // when the next header has the same number, so a run of three consecutive
                    // field 2 entries is read in this one branch visit.
                    do {
                        System.Collections.Generic.List<calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig> items = configList;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Null is passed so every entry is a new JackpotConfig instance rather
                        // than a merge into a previous one.
                        calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig item = Read((calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig) null, reader);
                        // EndSubItem checks that the nested read stopped exactly at the entry's
                        // length boundary before the outer loop continues.
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        items.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                }
            } else {
                if (configs == null) ProtoBuf.ProtoReader.NoteObject(configs = new calvetra.cascade.jackpot.JackpotConfigs(), reader);
                ulong startTime = reader.ReadUInt64();
                configs.startTime = startTime;
            }
        }
        if (configs == null) ProtoBuf.ProtoReader.NoteObject(configs = new calvetra.cascade.jackpot.JackpotConfigs(), reader);
        return configs;
    }

    /// <summary>
    /// Wraps a list of JackpotConfigs, writing each as a field 1 sub-message through the
    /// JackpotConfigs overload. That overload in turn nests each of its own entries one level
    /// deeper.
    /// </summary>
    private static void Write(calvetra.cascade.jackpot.MultipleJackpotConfigs configs, ProtoBuf.ProtoWriter writer) {
        if(configs.GetType() != typeof(calvetra.cascade.jackpot.MultipleJackpotConfigs)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.jackpot.MultipleJackpotConfigs), configs.GetType());
        System.Collections.Generic.List<calvetra.cascade.jackpot.JackpotConfigs> allConfigs = configs.allConfigs;
        if (allConfigs != null) {
            System.Collections.Generic.List<calvetra.cascade.jackpot.JackpotConfigs> items = allConfigs;
            foreach(calvetra.cascade.jackpot.JackpotConfigs item in items) {
                // Each element, including any null entry, gets a separate header, so the list is
                // encoded as repeated fields and not a packed block.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Unknown fields stored on the wrapper are emitted after the list.
        ProtoBuf.ProtoWriter.AppendExtensionData(configs, writer);
    }

    /// <summary>
    /// Reads repeated field 1 entries, each decoded by the JackpotConfigs Read overload, and keeps
    /// any other field as extension data.
    /// </summary>
    private static calvetra.cascade.jackpot.MultipleJackpotConfigs Read(calvetra.cascade.jackpot.MultipleJackpotConfigs configs, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (configs == null) ProtoBuf.ProtoReader.NoteObject(configs = new calvetra.cascade.jackpot.MultipleJackpotConfigs(), reader);
                reader.AppendExtensionData(configs);
            } else {
                if (configs == null) ProtoBuf.ProtoReader.NoteObject(configs = new calvetra.cascade.jackpot.MultipleJackpotConfigs(), reader);
                System.Collections.Generic.List<calvetra.cascade.jackpot.JackpotConfigs> allConfigs = configs.allConfigs;
                if (allConfigs == null) allConfigs = new System.Collections.Generic.List<calvetra.cascade.jackpot.JackpotConfigs>();
                // Consecutive field 1 entries are drained in one loop. An entry that reappears
                // after an unrelated field re-enters this branch and is appended after the earlier
                // ones.
                int fieldNumber = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<calvetra.cascade.jackpot.JackpotConfigs> items = allConfigs;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each nested entry starts from null, so state never carries over from one
                    // JackpotConfigs to the next.
                    calvetra.cascade.jackpot.JackpotConfigs item = Read((calvetra.cascade.jackpot.JackpotConfigs) null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    items.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        // A message with no fields still yields an instance.
        if (configs == null) ProtoBuf.ProtoReader.NoteObject(configs = new calvetra.cascade.jackpot.MultipleJackpotConfigs(), reader);
        return configs;
    }

    /// <summary>
    /// Writes each jackpot as a field 1 sub-message, delegating the contents to the
    /// Jackpots.Jackpot overload.
    /// </summary>
    private static void Write(calvetra.cascade.jackpot.Jackpots jackpots, ProtoBuf.ProtoWriter writer) {
        if(jackpots.GetType() != typeof(calvetra.cascade.jackpot.Jackpots)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.jackpot.Jackpots), jackpots.GetType());
        System.Collections.Generic.List<calvetra.cascade.jackpot.Jackpots.Jackpot> jackpotList = jackpots.jackpot;
        if (jackpotList != null) {
            System.Collections.Generic.List<calvetra.cascade.jackpot.Jackpots.Jackpot> items = jackpotList;
            foreach(calvetra.cascade.jackpot.Jackpots.Jackpot item in items) {
                // Length-delimited wire type is required here because the entry is a nested
                // message whose size must precede it.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(jackpots, writer);
    }

    /// <summary>
    /// Decodes the repeated jackpot entries and keeps unrecognised fields, returning a non-null
    /// Jackpots in every case.
    /// </summary>
    private static calvetra.cascade.jackpot.Jackpots Read(calvetra.cascade.jackpot.Jackpots jackpots, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (jackpots == null) ProtoBuf.ProtoReader.NoteObject(jackpots = new calvetra.cascade.jackpot.Jackpots(), reader);
                reader.AppendExtensionData(jackpots);
            } else {
                if (jackpots == null) ProtoBuf.ProtoReader.NoteObject(jackpots = new calvetra.cascade.jackpot.Jackpots(), reader);
                System.Collections.Generic.List<calvetra.cascade.jackpot.Jackpots.Jackpot> jackpotList = jackpots.jackpot;
                if (jackpotList == null) jackpotList = new System.Collections.Generic.List<calvetra.cascade.jackpot.Jackpots.Jackpot>();
                // The field number is kept so TryReadFieldHeader only accepts further jackpot
                // entries and leaves other headers for the outer loop.
                int fieldNumber = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<calvetra.cascade.jackpot.Jackpots.Jackpot> items = jackpotList;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Entries are decoded into fresh instances one at a time and appended in wire
                    // order.
                    calvetra.cascade.jackpot.Jackpots.Jackpot item = Read((calvetra.cascade.jackpot.Jackpots.Jackpot) null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    items.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        if (jackpots == null) ProtoBuf.ProtoReader.NoteObject(jackpots = new calvetra.cascade.jackpot.Jackpots(), reader);
        return jackpots;
    }

    /// <summary>
    /// Writes the three optional fields of an account link: the external id as field 1, the network
    /// as field 2 and the tnt id as field 3. Each is gated by its Specified flag.
    /// </summary>
    private static void Write(calvetra.cascade.proto.AccountLinkDefinition definition, ProtoBuf.ProtoWriter writer) {
        if(definition.GetType() != typeof(calvetra.cascade.proto.AccountLinkDefinition)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.AccountLinkDefinition), definition.GetType());
        // Both the flag and a non-null value are needed. A flagged but null external id writes
        // nothing.
        if (definition.externalIdSpecified) {
            string externalId = definition.externalId;
            if (externalId != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(externalId, writer);
            }
        }
        if (definition.networkNameSpecified) {
            calvetra.cascade.proto.AccountLinkDefinition.Network network = definition.networkName;
            // The header is written before the switch. An unmapped network therefore throws after
            // the header is already in the writer.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            // Wire values are fixed: FACEBOOK is 0, GOOGLE_PLAY is 1 and ANONYMOUS is 2. Any other enum value throws
            // instead of writing a number the reader would reject.
            switch (network) {
            case calvetra.cascade.proto.AccountLinkDefinition.Network.FACEBOOK:
                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case calvetra.cascade.proto.AccountLinkDefinition.Network.GOOGLE_PLAY:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case calvetra.cascade.proto.AccountLinkDefinition.Network.ANONYMOUS:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, network);
                break;
            }
        }
        // The tnt id uses the same flag-and-null rule as the external id.
        if (definition.tntIdSpecified) {
            string tntId = definition.tntId;
            if (tntId != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tntId, writer);
            }
        }
        // Extension data is appended after the three known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(definition, writer);
    }

    /// <summary>
    /// Decodes an account link definition and maps the wire network number back to the enum.
    /// </summary>
    private static calvetra.cascade.proto.AccountLinkDefinition Read(calvetra.cascade.proto.AccountLinkDefinition definition, ProtoBuf.ProtoReader reader) {
        // The local network value is declared outside the loop and reassigned on each field 2.
        // Every accepted raw number sets it, and an unmapped one throws through
        // ThrowEnumException.
        calvetra.cascade.proto.AccountLinkDefinition.Network network = default(calvetra.cascade.proto.AccountLinkDefinition.Network);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (field != 2) {
                    if (field != 3) {
                        if (definition == null) ProtoBuf.ProtoReader.NoteObject(definition = new calvetra.cascade.proto.AccountLinkDefinition(), reader);
                        reader.AppendExtensionData(definition);
                    } else {
                        if (definition == null) ProtoBuf.ProtoReader.NoteObject(definition = new calvetra.cascade.proto.AccountLinkDefinition(), reader);
                        string tntId = reader.ReadString();
                        if (tntId != null) definition.tntId = tntId;
                        // The tnt id flag is set even when the guard above skipped the assignment,
                        // so a later Write still checks for null before emitting.
                        definition.tntIdSpecified = true;
                    }
                } else {
                    if (definition == null) ProtoBuf.ProtoReader.NoteObject(definition = new calvetra.cascade.proto.AccountLinkDefinition(), reader);
                    // The raw wire number is mapped to the enum by the switch. For example, a 1
                    // read here selects GOOGLE_PLAY, and a 2 selects ANONYMOUS.
                    int rawValue = reader.ReadInt32();
                    switch (rawValue) {
                    case 0:
                        network = calvetra.cascade.proto.AccountLinkDefinition.Network.FACEBOOK;
                        break;
                    case 1:
                        network = calvetra.cascade.proto.AccountLinkDefinition.Network.GOOGLE_PLAY;
                        break;
                    case 2:
                        network = calvetra.cascade.proto.AccountLinkDefinition.Network.ANONYMOUS;
                        break;
                    default:
                        // Numbers outside 0 to 2 are rejected with an exception, so unknown
                        // network values do not pass through as undeclared enum values.
                        reader.ThrowEnumException(typeof(calvetra.cascade.proto.AccountLinkDefinition.Network), rawValue);
                        break;
                    }
                    calvetra.cascade.proto.AccountLinkDefinition.Network networkName = network;
                    // Setting the flag with the value means a decoded network is written back as
                    // field 2 by Write.
                    definition.networkName = networkName;
                    definition.networkNameSpecified = true;
                }
            } else {
                if (definition == null) ProtoBuf.ProtoReader.NoteObject(definition = new calvetra.cascade.proto.AccountLinkDefinition(), reader);
                string externalId = reader.ReadString();
                if (externalId != null) definition.externalId = externalId;
                // The flag marks the external id as present, which keeps it on re-encode.
                definition.externalIdSpecified = true;
            }
        }
        // An input with no fields returns a new definition with no flags set.
        if (definition == null) ProtoBuf.ProtoReader.NoteObject(definition = new calvetra.cascade.proto.AccountLinkDefinition(), reader);
        return definition;
    }

    /// <summary>
    /// Writes the container of definitions as repeated field 1 sub-messages, each encoded by the
    /// single-definition overload above.
    /// </summary>
    private static void Write(calvetra.cascade.proto.AccountLinkDefinitions definitions, ProtoBuf.ProtoWriter writer) {
        if(definitions.GetType() != typeof(calvetra.cascade.proto.AccountLinkDefinitions)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.AccountLinkDefinitions), definitions.GetType());
        System.Collections.Generic.List<calvetra.cascade.proto.AccountLinkDefinition> definitionList = definitions.accountLinkDefinitions;
        if (definitionList != null) {
            System.Collections.Generic.List<calvetra.cascade.proto.AccountLinkDefinition> items = definitionList;
            foreach(calvetra.cascade.proto.AccountLinkDefinition item in items) {
                // Each definition gets its own header, so a list of N definitions produces N
                // separate length-delimited fields.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(definitions, writer);
    }

    /// <summary>
    /// Reads repeated definitions from field 1 and stores any other field as extension data on the
    /// container.
    /// </summary>
    private static calvetra.cascade.proto.AccountLinkDefinitions Read(calvetra.cascade.proto.AccountLinkDefinitions definitions, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (definitions == null) ProtoBuf.ProtoReader.NoteObject(definitions = new calvetra.cascade.proto.AccountLinkDefinitions(), reader);
                reader.AppendExtensionData(definitions);
            } else {
                if (definitions == null) ProtoBuf.ProtoReader.NoteObject(definitions = new calvetra.cascade.proto.AccountLinkDefinitions(), reader);
                System.Collections.Generic.List<calvetra.cascade.proto.AccountLinkDefinition> definitionList = definitions.accountLinkDefinitions;
                if (definitionList == null) definitionList = new System.Collections.Generic.List<calvetra.cascade.proto.AccountLinkDefinition>();
                // The captured number limits the inner loop to adjacent field 1 headers.
                int fieldNumber = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<calvetra.cascade.proto.AccountLinkDefinition> items = definitionList;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each definition is decoded into a new instance, so flags from one entry
                    // never leak into the next.
                    calvetra.cascade.proto.AccountLinkDefinition item = Read((calvetra.cascade.proto.AccountLinkDefinition) null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    items.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        if (definitions == null) ProtoBuf.ProtoReader.NoteObject(definitions = new calvetra.cascade.proto.AccountLinkDefinitions(), reader);
        return definitions;
    }

    /// <summary>
    /// Writes the lobby settings: location ids as repeated field 1 strings, the preload count as
    /// field 2, and four float settings as fields 3 to 6.
    /// </summary>
    private static void Write(calvetra.cascade.proto.MachineLobbyConfig config, ProtoBuf.ProtoWriter writer) {
        if(config.GetType() != typeof(calvetra.cascade.proto.MachineLobbyConfig)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.MachineLobbyConfig), config.GetType());
        System.Collections.Generic.List<string> locationIds = config.locationIds;
        if (locationIds != null) {
            System.Collections.Generic.List<string> items = locationIds;
            // Each location id is a separate field 1 string, not a packed block, and the ids are
            // written in list order.
            foreach(string locationId in items) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(locationId, writer);
            }
        }
        // The preload count is always written as a varint, even when zero.
        uint preloadCount = config.preloadCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(preloadCount, writer);
        float fullShiftDuration = config.fullShiftDuration;
        // Floats use the Fixed32 wire type, so each takes exactly four bytes after its header
        // whatever the value.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(fullShiftDuration, writer);
        float lobbyScrollingFactor = config.lobbyScrollingFactor;
        // Fields 4, 5 and 6 all follow the same four-byte float encoding, and each is written
        // unconditionally.
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(lobbyScrollingFactor, writer);
        float middlegroundScrollingFactor = config.middlegroundScrollingFactor;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(middlegroundScrollingFactor, writer);
        float backgroundScrollingFactor = config.backgroundScrollingFactor;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(backgroundScrollingFactor, writer);
        // Unknown fields kept from a previous read are written last.
        ProtoBuf.ProtoWriter.AppendExtensionData(config, writer);
    }

    /// <summary>
    /// Decodes lobby settings, dispatching fields 1 to 6 and keeping anything else as extension
    /// data.
    /// </summary>
    private static calvetra.cascade.proto.MachineLobbyConfig Read(calvetra.cascade.proto.MachineLobbyConfig config, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (field != 2) {
                    if (field != 3) {
                        if (field != 4) {
                            if (field != 5) {
                                if (field != 6) {
                                    if (config == null) ProtoBuf.ProtoReader.NoteObject(config = new calvetra.cascade.proto.MachineLobbyConfig(), reader);
                                    reader.AppendExtensionData(config);
                                } else {
                                    if (config == null) ProtoBuf.ProtoReader.NoteObject(config = new calvetra.cascade.proto.MachineLobbyConfig(), reader);
                                    // ReadSingle expects the four-byte fixed encoding that Write
                                    // produced for fields 3 to 6.
                                    float backgroundScrollingFactor = reader.ReadSingle();
                                    config.backgroundScrollingFactor = backgroundScrollingFactor;
                                }
                            } else {
                                if (config == null) ProtoBuf.ProtoReader.NoteObject(config = new calvetra.cascade.proto.MachineLobbyConfig(), reader);
                                float middlegroundScrollingFactor = reader.ReadSingle();
                                config.middlegroundScrollingFactor = middlegroundScrollingFactor;
                            }
                        } else {
                            if (config == null) ProtoBuf.ProtoReader.NoteObject(config = new calvetra.cascade.proto.MachineLobbyConfig(), reader);
                            float lobbyScrollingFactor = reader.ReadSingle();
                            config.lobbyScrollingFactor = lobbyScrollingFactor;
                        }
                    } else {
                        if (config == null) ProtoBuf.ProtoReader.NoteObject(config = new calvetra.cascade.proto.MachineLobbyConfig(), reader);
                        float fullShiftDuration = reader.ReadSingle();
                        config.fullShiftDuration = fullShiftDuration;
                    }
                } else {
                    if (config == null) ProtoBuf.ProtoReader.NoteObject(config = new calvetra.cascade.proto.MachineLobbyConfig(), reader);
                    uint preloadCount = reader.ReadUInt32();
                    // A repeated field 2 overwrites the earlier count, so the last one read wins.
                    config.preloadCount = preloadCount;
                }
            } else {
                if (config == null) ProtoBuf.ProtoReader.NoteObject(config = new calvetra.cascade.proto.MachineLobbyConfig(), reader);
                System.Collections.Generic.List<string> locationIds = config.locationIds;
                // Existing ids on the object come first, and decoded ids are appended after them.
                if (locationIds == null) locationIds = new System.Collections.Generic.List<string>();
                int fieldNumber = reader.FieldNumber;
                do {
                    // Strings are added directly without a sub-item token because they are plain
                    // length-prefixed values, not nested messages. Consecutive field 1 entries are
                    // consumed in this loop.
                    locationIds.Add(reader.ReadString());
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        // As with the other readers, an empty message still returns a new object.
        if (config == null) ProtoBuf.ProtoReader.NoteObject(config = new calvetra.cascade.proto.MachineLobbyConfig(), reader);
        return config;
    }

    /// <summary>
    /// Writes a lobby layout: each container as a field 1 sub-message, followed by the optional
    /// slot container and scrollable message container as fields 2 and 3.
    /// </summary>
    private static void Write(calvetra.cascade.proto.lobbyv2.Config config, ProtoBuf.ProtoWriter writer) {
        if(config.GetType() != typeof(calvetra.cascade.proto.lobbyv2.Config)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.lobbyv2.Config), config.GetType());
        System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.ContainerConfig> containers = config.containers;
        if (containers != null) {
            System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.ContainerConfig> items = containers;
            // Every container is written through the ContainerConfig overload inside its own
            // length-prefixed sub-item.
            foreach(calvetra.cascade.proto.lobbyv2.ContainerConfig container in items) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken containerToken = ProtoBuf.ProtoWriter.StartSubItem(container, writer);
                Write(container, writer);
                ProtoBuf.ProtoWriter.EndSubItem(containerToken, writer);
            }
        }
        calvetra.cascade.proto.lobbyv2.SlotContainerConfig slotContainerConfig = config.slotContainerConfig;
        // The slot container section is omitted entirely when null, so its absence is signalled by
        // a missing field 2 and not by an empty message.
        if (slotContainerConfig != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken slotToken = ProtoBuf.ProtoWriter.StartSubItem(slotContainerConfig, writer);
            Write(slotContainerConfig, writer);
            ProtoBuf.ProtoWriter.EndSubItem(slotToken, writer);
        }
        calvetra.cascade.proto.lobbyv2.ScrollableMessageContainerConfig messageContainerConfig = config.scrollableMessageContainerConfig;
        // The scrollable message container uses the same null-means-absent rule for field 3.
        if (messageContainerConfig != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken messageToken = ProtoBuf.ProtoWriter.StartSubItem(messageContainerConfig, writer);
            Write(messageContainerConfig, writer);
            ProtoBuf.ProtoWriter.EndSubItem(messageToken, writer);
        }
        // Extension data stored on the config is written after all three sections.
        ProtoBuf.ProtoWriter.AppendExtensionData(config, writer);
    }
}
