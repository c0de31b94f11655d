/*
 * Converts tournament configuration pieces (tournament, level range, prize, prize category, prize
 * rank, activation window) and viral settings to and from the protobuf wire format using
 * protobuf-net's ProtoReader and ProtoWriter. Each Read loops over field headers until
 * ReadFieldHeader returns 0. It creates the target object lazily on the first field and registers
 * it with NoteObject, dispatches on the field number, and hands unknown fields to extension data.
 * If no field arrives, it still builds an empty object, so none of these Read methods returns
 * null. Each Write rejects subclasses, emits only fields whose Specified flag is set, and wraps
 * child messages in StartSubItem/EndSubItem before appending stored extension data. The field
 * numbers and wire types in each Write must match those its Read expects, so a change to one needs
 * the same change in the other.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using calvetra.cascade.config.viral;
using calvetra.cascade.tournaments.entity;

public sealed partial class MSlotsProtoSerializer : TypeModel {
    /// <summary>
    /// Passing an existing config merges incoming fields into it, while passing null lets the first
    /// field header create a fresh one. The loop ends when the reader reaches the end of the
    /// current message or sub-item.
    /// </summary>
    private static TournamentConfig Read(TournamentConfig config, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The object is created and registered with NoteObject before any field or nested
            // sub-item is read, so the reader knows the instance while its children are being
            // parsed.
            if (config == null) {
                config = new TournamentConfig();
                ProtoReader.NoteObject(config, reader);
            }
            switch (field) {
                case 1: {
                    string name = reader.ReadString();
                    if (name != null) {
                        config.name = name;
                    }
                    // The flag is set even when ReadString gave back null and the old name was
                    // kept, so the field still counts as present afterwards.
                    config.nameSpecified = true;
                    break;
                }
                case 2:
                    config.duration = reader.ReadUInt32();
                    config.durationSpecified = true;
                    break;
                case 3: {
                    // Repeated strings arrive as separate field-3 records. The header of the first
                    // is already consumed, so the do/while reads that value and then uses
                    // TryReadFieldHeader to consume the next header only if it is field 3 again.
                    // For example, three adjacent field-3 records give three Add calls in one
                    // pass. A field-3 record that appears after some other field re-enters this
                    // case later.
                    List<string> slotMachineIds = config.slotMachineIds ?? new List<string>();
                    // The number is captured so the loop continues only while the next header
                    // repeats this same field.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        slotMachineIds.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 4:
                    config.refreshTime = reader.ReadUInt32();
                    config.refreshTimeSpecified = true;
                    break;
                case 5:
                    config.minimumCoinPrizePool = reader.ReadUInt64();
                    config.minimumCoinPrizePoolSpecified = true;
                    break;
                case 6: {
                    // Each level is a length-delimited sub-item. StartSubItem confines the reader
                    // to that item's bytes, so the nested Read stops at its end, and EndSubItem
                    // moves past it. Passing null makes every element a new LevelConfig instead of
                    // merging into an earlier one.
                    List<LevelConfig> levels = config.levelConfig ?? new List<LevelConfig>();
                    int fieldNumber = reader.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        LevelConfig level = Read((LevelConfig)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        levels.Add(level);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 7:
                    config.minimumScoreToWin = reader.ReadUInt64();
                    config.minimumScoreToWinSpecified = true;
                    break;
                case 8:
                    config.weight = reader.ReadUInt32();
                    config.weightSpecified = true;
                    break;
                case 9:
                    config.prizePoolMultiplier = reader.ReadDouble();
                    config.prizePoolMultiplierSpecified = true;
                    break;
                case 10: {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Unlike the repeated fields, the current activation is passed in, so a second
                    // field-10 record merges into the same object. This follows protobuf's rule
                    // for singular embedded messages.
                    Activation activation = Read(config.activation, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (activation != null) {
                        config.activation = activation;
                    }
                    break;
                }
                case 11: {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // The prize is merged the same way as activation, so repeated field-11 records
                    // add to one PrizeConfig.
                    PrizeConfig prize = Read(config.prize, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (prize != null) {
                        config.prize = prize;
                    }
                    break;
                }
                case 12:
                    config.bucketSize = reader.ReadUInt32();
                    config.bucketSizeSpecified = true;
                    break;
                case 13: {
                    List<string> versions = config.applicableVersions ?? new List<string>();
                    int fieldNumber = reader.FieldNumber;
                    do {
                        versions.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    // Unknown field numbers are stored on the object as extension data, which lets
                    // the matching Write re-emit them through AppendExtensionData, so fields this
                    // code does not know survive a read-then-write round trip.
                    reader.AppendExtensionData(config);
                    break;
            }
        }
        // An empty message, such as a zero-length sub-item, still produces a registered,
        // default-valued TournamentConfig.
        if (config == null) {
            config = new TournamentConfig();
            ProtoReader.NoteObject(config, reader);
        }
        return config;
    }
    private static void Write(LevelConfig level, ProtoWriter writer) {
        // Only the exact type is accepted, because a subclass's extra members would not be
        // written. ThrowUnexpectedSubtype throws instead of silently dropping them.
        if (level.GetType() != typeof(LevelConfig)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(LevelConfig), level.GetType());
        }
        // The Specified flag alone decides whether a field is written. A minLevel of 0 with the
        // flag false is left out, while the flag true writes an explicit 0 as a varint.
        if (level.minLevelSpecified) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(level.minLevel, writer);
        }
        if (level.maxLevelSpecified) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(level.maxLevel, writer);
        }
        // Extension data goes last, after all known fields, using whatever unknown fields the Read
        // stored on this object.
        ProtoWriter.AppendExtensionData(level, writer);
    }
    /// <summary>
    /// Field 1 is read into minLevel and field 2 into maxLevel, each setting its Specified flag,
    /// which mirrors the numbering used by the Write above.
    /// </summary>
    private static LevelConfig Read(LevelConfig level, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (level == null) {
                level = new LevelConfig();
                ProtoReader.NoteObject(level, reader);
            }
            switch (field) {
                case 1:
                    level.minLevel = reader.ReadUInt32();
                    level.minLevelSpecified = true;
                    break;
                case 2:
                    level.maxLevel = reader.ReadUInt32();
                    level.maxLevelSpecified = true;
                    break;
                default:
                    reader.AppendExtensionData(level);
                    break;
            }
        }
        if (level == null) {
            level = new LevelConfig();
            ProtoReader.NoteObject(level, reader);
        }
        return level;
    }
    private static void Write(PrizeConfig prize, ProtoWriter writer) {
        if (prize.GetType() != typeof(PrizeConfig)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(PrizeConfig), prize.GetType());
        }
        // Each category becomes its own field-1 record of length-delimited wire type. StartSubItem
        // and EndSubItem frame the nested bytes with their length. A null list writes nothing, and
        // so does an empty one.
        List<PrizeCategory> categories = prize.categories;
        if (categories != null) {
            foreach (PrizeCategory category in categories) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(category, writer);
                Write(category, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // scoreDivisor is written as field 2 only when its flag is set, after all category
        // records.
        if (prize.scoreDivisorSpecified) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(prize.scoreDivisor, writer);
        }
        ProtoWriter.AppendExtensionData(prize, writer);
    }
    private static PrizeConfig Read(PrizeConfig prize, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (prize == null) {
                prize = new PrizeConfig();
                ProtoReader.NoteObject(prize, reader);
            }
            switch (field) {
                case 1: {
                    // Repeated categories use the same same-field do/while as the other lists,
                    // with each element read from its own sub-item into a fresh PrizeCategory.
                    List<PrizeCategory> categories = prize.categories ?? new List<PrizeCategory>();
                    int fieldNumber = reader.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        PrizeCategory category = Read((PrizeCategory)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        categories.Add(category);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 2:
                    prize.scoreDivisor = reader.ReadUInt32();
                    prize.scoreDivisorSpecified = true;
                    break;
                default:
                    reader.AppendExtensionData(prize);
                    break;
            }
        }
        if (prize == null) {
            prize = new PrizeConfig();
            ProtoReader.NoteObject(prize, reader);
        }
        return prize;
    }
    private static void Write(PrizeCategory category, ProtoWriter writer) {
        if (category.GetType() != typeof(PrizeCategory)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(PrizeCategory), category.GetType());
        }
        // minimumNoOfPlayers is field 1 and the ranks are field 2, so Read must keep that
        // numbering for the two to round-trip.
        if (category.minimumNoOfPlayersSpecified) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(category.minimumNoOfPlayers, writer);
        }
        List<PrizeRank> ranks = category.rank;
        if (ranks != null) {
            foreach (PrizeRank rank in ranks) {
                // Each rank is framed as its own length-delimited field-2 record, and its content
                // is written by the PrizeRank overload.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(rank, writer);
                Write(rank, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(category, writer);
    }
    private static PrizeCategory Read(PrizeCategory category, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (category == null) {
                category = new PrizeCategory();
                ProtoReader.NoteObject(category, reader);
            }
            switch (field) {
                case 1:
                    category.minimumNoOfPlayers = reader.ReadUInt32();
                    category.minimumNoOfPlayersSpecified = true;
                    break;
                case 2: {
                    // The ranks are read one sub-item at a time, and each gets a new PrizeRank
                    // because null is passed to the nested Read.
                    List<PrizeRank> ranks = category.rank ?? new List<PrizeRank>();
                    int fieldNumber = reader.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        PrizeRank rank = Read((PrizeRank)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        ranks.Add(rank);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData(category);
                    break;
            }
        }
        if (category == null) {
            category = new PrizeCategory();
            ProtoReader.NoteObject(category, reader);
        }
        return category;
    }
    private static void Write(PrizeRank rank, ProtoWriter writer) {
        if (rank.GetType() != typeof(PrizeRank)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(PrizeRank), rank.GetType());
        }
        // The position bounds are plain varints, each written only when its own flag is set, so a
        // rank may carry just one of them.
        if (rank.minPositionSpecified) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(rank.minPosition, writer);
        }
        if (rank.maxPositionSpecified) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(rank.maxPosition, writer);
        }
        if (rank.percentageOfPrizePoolSpecified) {
            // The percentage is written as a double in the 8-byte Fixed64 wire type. Read's case 3
            // uses ReadDouble, which expects those same 8 bytes.
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(rank.percentageOfPrizePool, writer);
        }
        ProtoWriter.AppendExtensionData(rank, writer);
    }
    private static PrizeRank Read(PrizeRank rank, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (rank == null) {
                rank = new PrizeRank();
                ProtoReader.NoteObject(rank, reader);
            }
            switch (field) {
                case 1:
                    rank.minPosition = reader.ReadUInt32();
                    rank.minPositionSpecified = true;
                    break;
                case 2:
                    rank.maxPosition = reader.ReadUInt32();
                    rank.maxPositionSpecified = true;
                    break;
                case 3:
                    rank.percentageOfPrizePool = reader.ReadDouble();
                    rank.percentageOfPrizePoolSpecified = true;
                    break;
                default:
                    reader.AppendExtensionData(rank);
                    break;
            }
        }
        if (rank == null) {
            rank = new PrizeRank();
            ProtoReader.NoteObject(rank, reader);
        }
        return rank;
    }
    private static void Write(Activation activation, ProtoWriter writer) {
        if (activation.GetType() != typeof(Activation)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(Activation), activation.GetType());
        }
        // Writing needs both the flag and a non-null string. With fromSpecified true but from
        // null, nothing is written, so a later Read of that data leaves fromSpecified false.
        if (activation.fromSpecified) {
            string from = activation.from;
            if (from != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(from, writer);
            }
        }
        if (activation.immediateSpecified) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            // The boolean is written as a varint, 1 for true and 0 for false.
            ProtoWriter.WriteBoolean(activation.immediate, writer);
        }
        if (activation.tillSpecified) {
            string till = activation.till;
            if (till != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(till, writer);
            }
        }
        ProtoWriter.AppendExtensionData(activation, writer);
    }
    private static Activation Read(Activation activation, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (activation == null) {
                activation = new Activation();
                ProtoReader.NoteObject(activation, reader);
            }
            switch (field) {
                case 1: {
                    // As with the tournament name, a null read keeps the old value, yet the flag
                    // is still set.
                    string from = reader.ReadString();
                    if (from != null) {
                        activation.from = from;
                    }
                    activation.fromSpecified = true;
                    break;
                }
                case 2:
                    activation.immediate = reader.ReadBoolean();
                    activation.immediateSpecified = true;
                    break;
                case 3: {
                    // till mirrors from as field 3, read as a string and flagged even when the old
                    // value is kept.
                    string till = reader.ReadString();
                    if (till != null) {
                        activation.till = till;
                    }
                    activation.tillSpecified = true;
                    break;
                }
                default:
                    reader.AppendExtensionData(activation);
                    break;
            }
        }
        if (activation == null) {
            activation = new Activation();
            ProtoReader.NoteObject(activation, reader);
        }
        return activation;
    }
    private static void Write(ViralSettings settings, ProtoWriter writer) {
        if (settings.GetType() != typeof(ViralSettings)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(ViralSettings), settings.GetType());
        }
        // The fan pages are written as repeated field 1 and the app stores as repeated field 2.
        // Each element is nested through the Write overload for its own type.
        List<FanPageSettings> fanPages = settings.fanPages;
        if (fanPages != null) {
            foreach (FanPageSettings fanPage in fanPages) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(fanPage, writer);
                Write(fanPage, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<AppStoreSettings> appStores = settings.appStores;
        if (appStores != null) {
            foreach (AppStoreSettings appStore in appStores) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(appStore, writer);
                Write(appStore, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(settings, writer);
    }
    private static ViralSettings Read(ViralSettings settings, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (settings == null) {
                settings = new ViralSettings();
                ProtoReader.NoteObject(settings, reader);
            }
            switch (field) {
                case 1: {
                    // Field 1 elements are read as FanPageSettings sub-items, each built fresh
                    // from null.
                    List<FanPageSettings> fanPages = settings.fanPages ?? new List<FanPageSettings>();
                    int fieldNumber = reader.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        FanPageSettings fanPage = Read((FanPageSettings)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        fanPages.Add(fanPage);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 2: {
                    // Field 2 elements are read as AppStoreSettings sub-items in the same
                    // same-field loop, so fan pages and app stores may arrive in either order.
                    List<AppStoreSettings> appStores = settings.appStores ?? new List<AppStoreSettings>();
                    int fieldNumber = reader.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        AppStoreSettings appStore = Read((AppStoreSettings)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        appStores.Add(appStore);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData(settings);
                    break;
            }
        }
        // With no fields present, an empty ViralSettings is created and registered, so callers get
        // an object rather than null.
        if (settings == null) {
            settings = new ViralSettings();
            ProtoReader.NoteObject(settings, reader);
        }
        return settings;
    }
}
