public sealed partial class MSlotsProtoSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Serializes a KillSwitchConfig as protobuf fields. A flag is written only when its matching
    /// "Specified" member is true. So a flag explicitly set to false still goes out as a field,
    /// while a flag never set is left off the wire entirely. The Read overload below can tell those
    /// two cases apart. Fields go out in ascending number order, 1 to 13, followed by any unknown
    /// fields kept from an earlier read. Callers must pass a non-null obj, because GetType is
    /// called on it straight away.
    /// </summary>
    private static void Write(calvetra.cascade.proto.KillSwitchConfig obj, ProtoBuf.ProtoWriter writer) {
        // The check is for exact type equality, not assignability. An instance of any class
        // derived from KillSwitchConfig makes ThrowUnexpectedSubtype throw before a single byte is
        // written, because this writer knows only the fields declared here.
        if (obj.GetType() != typeof(calvetra.cascade.proto.KillSwitchConfig)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.KillSwitchConfig), obj.GetType());
        }
        // Each block writes a one-byte tag, (field << 3) | wire type, and then the boolean as a
        // varint of 0 or 1. For field 1 set to true, the bytes are 0x08 0x01. For field 1 set to
        // false with Specified true, they are 0x08 0x00.
        if (obj.tntAuthEnabledSpecified) {
            bool num = obj.tntAuthEnabled;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(num, writer);
        }
        if (obj.collectiblesEnabledSpecified) {
            bool num2 = obj.collectiblesEnabled;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(num2, writer);
        }
        if (obj.googleGamesBrowserLoginEnabledSpecified) {
            bool num3 = obj.googleGamesBrowserLoginEnabled;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(num3, writer);
        }
        if (obj.tournamentsEnabledSpecified) {
            bool num4 = obj.tournamentsEnabled;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(num4, writer);
        }
        if (obj.playhavenEnabledSpecified) {
            bool num5 = obj.playhavenEnabled;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(num5, writer);
        }
        if (obj.questsEnabledSpecified) {
            bool num6 = obj.questsEnabled;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(num6, writer);
        }
        if (obj.wwceEnabledSpecified) {
            bool num7 = obj.wwceEnabled;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(num7, writer);
        }
        if (obj.gpgsSigninFtueEnabledSpecified) {
            bool num8 = obj.gpgsSigninFtueEnabled;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(num8, writer);
        }
        if (obj.ministoreEnabledSpecified) {
            bool num9 = obj.ministoreEnabled;
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(num9, writer);
        }
        if (obj.softRestartEnabledSpecified) {
            bool num10 = obj.softRestartEnabled;
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(num10, writer);
        }
        if (obj.rateMyAppEnabledSpecified) {
            bool num11 = obj.rateMyAppEnabled;
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(num11, writer);
        }
        if (obj.videoAdEnabledSpecified) {
            bool num12 = obj.videoAdEnabled;
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(num12, writer);
        }
        // Field 13 is the highest number here. Its tag is (13 << 3) | 0 = 104 = 0x68, so it still
        // fits in a single byte. Field numbers of 16 and above would need a two-byte tag.
        if (obj.mSafeEnabledSpecified) {
            bool num13 = obj.mSafeEnabled;
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(num13, writer);
        }
        // Writes back any unrecognised fields that Read stored through AppendExtensionData, so
        // unknown data survives a read-then-write round trip. Those fields always come after the
        // known ones, whatever position they had in the original input.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Deserializes a KillSwitchConfig and merges it into obj when obj is non-null. Fields present
    /// in the input overwrite the matching members and set their Specified flags. Fields that are
    /// absent keep whatever value obj already had. When obj is null, a new instance is created on
    /// the first field, or after the loop if the input is empty. The instance that was filled is
    /// returned, so callers must use the return value rather than their original argument.
    /// </summary>
    private static calvetra.cascade.proto.KillSwitchConfig Read(calvetra.cascade.proto.KillSwitchConfig obj, ProtoBuf.ProtoReader reader) {
        int num;
        // ReadFieldHeader returns the next field number, or 0 when the current message or sub-item
        // ends. The loop therefore stops exactly at this message's boundary. Fields may arrive in
        // any order. If a field number repeats, each occurrence overwrites the previous one, so
        // the last value wins.
        while ((num = reader.ReadFieldHeader()) > 0) {
            bool flag;
            switch (num) {
                case 1:
                    // The instance is created lazily inside whichever case runs first. NoteObject
                    // registers it with the reader before any of its fields are assigned. Every
                    // later iteration sees a non-null obj and skips this block, so at most one
                    // instance is ever created per call.
                    if (obj == null) {
                        calvetra.cascade.proto.KillSwitchConfig killSwitchConfig = new calvetra.cascade.proto.KillSwitchConfig();
                        ProtoBuf.ProtoReader.NoteObject(killSwitchConfig, reader);
                        obj = killSwitchConfig;
                    }
                    // The value and its Specified flag are set together. This keeps the Write
                    // overload above emitting the field again, even when the value read was false.
                    flag = reader.ReadBoolean();
                    obj.tntAuthEnabled = flag;
                    obj.tntAuthEnabledSpecified = true;
                    break;
                case 2:
                    if (obj == null) {
                        calvetra.cascade.proto.KillSwitchConfig killSwitchConfig2 = new calvetra.cascade.proto.KillSwitchConfig();
                        ProtoBuf.ProtoReader.NoteObject(killSwitchConfig2, reader);
                        obj = killSwitchConfig2;
                    }
                    flag = reader.ReadBoolean();
                    obj.collectiblesEnabled = flag;
                    obj.collectiblesEnabledSpecified = true;
                    break;
                case 3:
                    if (obj == null) {
                        calvetra.cascade.proto.KillSwitchConfig killSwitchConfig3 = new calvetra.cascade.proto.KillSwitchConfig();
                        ProtoBuf.ProtoReader.NoteObject(killSwitchConfig3, reader);
                        obj = killSwitchConfig3;
                    }
                    flag = reader.ReadBoolean();
                    obj.googleGamesBrowserLoginEnabled = flag;
                    obj.googleGamesBrowserLoginEnabledSpecified = true;
                    break;
                case 4:
                    if (obj == null) {
                        calvetra.cascade.proto.KillSwitchConfig killSwitchConfig4 = new calvetra.cascade.proto.KillSwitchConfig();
                        ProtoBuf.ProtoReader.NoteObject(killSwitchConfig4, reader);
                        obj = killSwitchConfig4;
                    }
                    flag = reader.ReadBoolean();
                    obj.tournamentsEnabled = flag;
                    obj.tournamentsEnabledSpecified = true;
                    break;
                case 5:
                    if (obj == null) {
                        calvetra.cascade.proto.KillSwitchConfig killSwitchConfig5 = new calvetra.cascade.proto.KillSwitchConfig();
                        ProtoBuf.ProtoReader.NoteObject(killSwitchConfig5, reader);
                        obj = killSwitchConfig5;
                    }
                    flag = reader.ReadBoolean();
                    obj.playhavenEnabled = flag;
                    obj.playhavenEnabledSpecified = true;
                    break;
                case 6:
                    if (obj == null) {
                        calvetra.cascade.proto.KillSwitchConfig killSwitchConfig6 = new calvetra.cascade.proto.KillSwitchConfig();
                        ProtoBuf.ProtoReader.NoteObject(killSwitchConfig6, reader);
                        obj = killSwitchConfig6;
                    }
                    flag = reader.ReadBoolean();
                    obj.questsEnabled = flag;
                    obj.questsEnabledSpecified = true;
                    break;
                case 7:
                    if (obj == null) {
                        calvetra.cascade.proto.KillSwitchConfig killSwitchConfig7 = new calvetra.cascade.proto.KillSwitchConfig();
                        ProtoBuf.ProtoReader.NoteObject(killSwitchConfig7, reader);
                        obj = killSwitchConfig7;
                    }
                    flag = reader.ReadBoolean();
                    obj.wwceEnabled = flag;
                    obj.wwceEnabledSpecified = true;
                    break;
                case 8:
                    if (obj == null) {
                        calvetra.cascade.proto.KillSwitchConfig killSwitchConfig8 = new calvetra.cascade.proto.KillSwitchConfig();
                        ProtoBuf.ProtoReader.NoteObject(killSwitchConfig8, reader);
                        obj = killSwitchConfig8;
                    }
                    flag = reader.ReadBoolean();
                    obj.gpgsSigninFtueEnabled = flag;
                    obj.gpgsSigninFtueEnabledSpecified = true;
                    break;
                case 9:
                    if (obj == null) {
                        calvetra.cascade.proto.KillSwitchConfig killSwitchConfig9 = new calvetra.cascade.proto.KillSwitchConfig();
                        ProtoBuf.ProtoReader.NoteObject(killSwitchConfig9, reader);
                        obj = killSwitchConfig9;
                    }
                    flag = reader.ReadBoolean();
                    obj.ministoreEnabled = flag;
                    obj.ministoreEnabledSpecified = true;
                    break;
                case 10:
                    if (obj == null) {
                        calvetra.cascade.proto.KillSwitchConfig killSwitchConfig10 = new calvetra.cascade.proto.KillSwitchConfig();
                        ProtoBuf.ProtoReader.NoteObject(killSwitchConfig10, reader);
                        obj = killSwitchConfig10;
                    }
                    flag = reader.ReadBoolean();
                    obj.softRestartEnabled = flag;
                    obj.softRestartEnabledSpecified = true;
                    break;
                case 11:
                    if (obj == null) {
                        calvetra.cascade.proto.KillSwitchConfig killSwitchConfig11 = new calvetra.cascade.proto.KillSwitchConfig();
                        ProtoBuf.ProtoReader.NoteObject(killSwitchConfig11, reader);
                        obj = killSwitchConfig11;
                    }
                    flag = reader.ReadBoolean();
                    obj.rateMyAppEnabled = flag;
                    obj.rateMyAppEnabledSpecified = true;
                    break;
                case 12:
                    if (obj == null) {
                        calvetra.cascade.proto.KillSwitchConfig killSwitchConfig12 = new calvetra.cascade.proto.KillSwitchConfig();
                        ProtoBuf.ProtoReader.NoteObject(killSwitchConfig12, reader);
                        obj = killSwitchConfig12;
                    }
                    flag = reader.ReadBoolean();
                    obj.videoAdEnabled = flag;
                    obj.videoAdEnabledSpecified = true;
                    break;
                case 13:
                    if (obj == null) {
                        calvetra.cascade.proto.KillSwitchConfig killSwitchConfig13 = new calvetra.cascade.proto.KillSwitchConfig();
                        ProtoBuf.ProtoReader.NoteObject(killSwitchConfig13, reader);
                        obj = killSwitchConfig13;
                    }
                    flag = reader.ReadBoolean();
                    obj.mSafeEnabled = flag;
                    obj.mSafeEnabledSpecified = true;
                    break;
                // Any field number other than 1 to 13 is not discarded. AppendExtensionData stores
                // its raw data on obj, and the Write overload above re-emits it. The instance
                // still has to exist first, which is why the lazy creation is repeated here.
                default:
                    if (obj == null) {
                        calvetra.cascade.proto.KillSwitchConfig killSwitchConfig14 = new calvetra.cascade.proto.KillSwitchConfig();
                        ProtoBuf.ProtoReader.NoteObject(killSwitchConfig14, reader);
                        obj = killSwitchConfig14;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // This is reached when the loop never ran, for example for a zero-length sub-item, and no
        // obj was passed in. The result is a fresh instance with every Specified flag false, never
        // null.
        if (obj == null) {
            calvetra.cascade.proto.KillSwitchConfig killSwitchConfig15 = new calvetra.cascade.proto.KillSwitchConfig();
            ProtoBuf.ProtoReader.NoteObject(killSwitchConfig15, reader);
            obj = killSwitchConfig15;
        }
        // The object returned is either the caller's obj, merged in place, or the instance created
        // above.
        return obj;
    }

    /// <summary>
    /// Serializes a BurstlyBootConfig made of four string fields, numbered 1 to 4. Each field is
    /// written as a length-delimited field with tag (n &lt;&lt; 3) | 2. For field 1 that is 0x0A,
    /// followed by the UTF-8 byte length as a varint and then the bytes. For example, "ab" becomes
    /// 0x0A 0x02 0x61 0x62.
    /// </summary>
    private static void Write(calvetra.cascade.proto.BurstlyBootConfig obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(calvetra.cascade.proto.BurstlyBootConfig)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.BurstlyBootConfig), obj.GetType());
        }
        if (obj.easqZoneSetupSpecified) {
            string text = obj.easqZoneSetup;
            // Writing needs both conditions: the Specified flag must be true and the string must
            // be non-null. A Specified string that holds null produces no bytes at all, so reading
            // the result back leaves that Specified flag false.
            if (text != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
        }
        if (obj.lobbyIntZoneSetupSpecified) {
            string text2 = obj.lobbyIntZoneSetup;
            if (text2 != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text2, writer);
            }
        }
        if (obj.postSlotIntZoneSetupSpecified) {
            string text3 = obj.postSlotIntZoneSetup;
            if (text3 != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text3, writer);
            }
        }
        if (obj.postBonusIntZoneSetupSpecified) {
            string text4 = obj.postBonusIntZoneSetup;
            if (text4 != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text4, writer);
            }
        }
        // Unknown fields captured by the Read overload below are appended after fields 1 to 4.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads the same four string fields back, using the same lazy-creation, merge and
    /// extension-data rules as the KillSwitchConfig reader above. Repeated field numbers overwrite,
    /// so the last one wins.
    /// </summary>
    private static calvetra.cascade.proto.BurstlyBootConfig Read(calvetra.cascade.proto.BurstlyBootConfig obj, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            string text;
            switch (num) {
                case 1:
                    if (obj == null) {
                        calvetra.cascade.proto.BurstlyBootConfig burstlyBootConfig = new calvetra.cascade.proto.BurstlyBootConfig();
                        ProtoBuf.ProtoReader.NoteObject(burstlyBootConfig, reader);
                        obj = burstlyBootConfig;
                    }
                    // If ReadString returns null, the member keeps its previous value, but the
                    // Specified flag is still set to true on the next statement. An empty string
                    // "" is not null, so it is assigned normally.
                    text = reader.ReadString();
                    if (text != null) {
                        obj.easqZoneSetup = text;
                    }
                    obj.easqZoneSetupSpecified = true;
                    break;
                case 2:
                    if (obj == null) {
                        calvetra.cascade.proto.BurstlyBootConfig burstlyBootConfig2 = new calvetra.cascade.proto.BurstlyBootConfig();
                        ProtoBuf.ProtoReader.NoteObject(burstlyBootConfig2, reader);
                        obj = burstlyBootConfig2;
                    }
                    text = reader.ReadString();
                    if (text != null) {
                        obj.lobbyIntZoneSetup = text;
                    }
                    obj.lobbyIntZoneSetupSpecified = true;
                    break;
                case 3:
                    if (obj == null) {
                        calvetra.cascade.proto.BurstlyBootConfig burstlyBootConfig3 = new calvetra.cascade.proto.BurstlyBootConfig();
                        ProtoBuf.ProtoReader.NoteObject(burstlyBootConfig3, reader);
                        obj = burstlyBootConfig3;
                    }
                    text = reader.ReadString();
                    if (text != null) {
                        obj.postSlotIntZoneSetup = text;
                    }
                    obj.postSlotIntZoneSetupSpecified = true;
                    break;
                case 4:
                    if (obj == null) {
                        calvetra.cascade.proto.BurstlyBootConfig burstlyBootConfig4 = new calvetra.cascade.proto.BurstlyBootConfig();
                        ProtoBuf.ProtoReader.NoteObject(burstlyBootConfig4, reader);
                        obj = burstlyBootConfig4;
                    }
                    text = reader.ReadString();
                    if (text != null) {
                        obj.postBonusIntZoneSetup = text;
                    }
                    obj.postBonusIntZoneSetupSpecified = true;
                    break;
                default:
                    if (obj == null) {
                        calvetra.cascade.proto.BurstlyBootConfig burstlyBootConfig5 = new calvetra.cascade.proto.BurstlyBootConfig();
                        ProtoBuf.ProtoReader.NoteObject(burstlyBootConfig5, reader);
                        obj = burstlyBootConfig5;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) {
            calvetra.cascade.proto.BurstlyBootConfig burstlyBootConfig6 = new calvetra.cascade.proto.BurstlyBootConfig();
            ProtoBuf.ProtoReader.NoteObject(burstlyBootConfig6, reader);
            obj = burstlyBootConfig6;
        }
        return obj;
    }

    /// <summary>
    /// Serializes a TournamentsBootConfig made of four unsigned integers. Each is written as a
    /// varint only when its Specified flag is true, so an explicit 0 is still sent. Varints use 7
    /// bits per byte. For example, 300 becomes 0xAC 0x02 after tag 0x08 for field 1. The largest
    /// uint takes five bytes.
    /// </summary>
    private static void Write(calvetra.cascade.proto.TournamentsBootConfig obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(calvetra.cascade.proto.TournamentsBootConfig)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.TournamentsBootConfig), obj.GetType());
        }
        if (obj.autoFullRefreshMinIntervalSpecified) {
            uint num = obj.autoFullRefreshMinInterval;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
        }
        if (obj.autoSlotOnlyRefreshMinIntervalSpecified) {
            uint num2 = obj.autoSlotOnlyRefreshMinInterval;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num2, writer);
        }
        if (obj.autoHistoryRefreshMinIntervalSpecified) {
            uint num3 = obj.autoHistoryRefreshMinInterval;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num3, writer);
        }
        if (obj.spinCountRefreshThresholdSpecified) {
            uint num4 = obj.spinCountRefreshThreshold;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num4, writer);
        }
        // Any fields kept from an earlier read are written after field 4.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads the four unsigned fields back, using the same lazy-creation, merge and last-wins rules
    /// as the readers above. Unrecognised numbers go to extension data.
    /// </summary>
    private static calvetra.cascade.proto.TournamentsBootConfig Read(calvetra.cascade.proto.TournamentsBootConfig obj, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            uint num2;
            switch (num) {
                case 1:
                    if (obj == null) {
                        calvetra.cascade.proto.TournamentsBootConfig tournamentsBootConfig = new calvetra.cascade.proto.TournamentsBootConfig();
                        ProtoBuf.ProtoReader.NoteObject(tournamentsBootConfig, reader);
                        obj = tournamentsBootConfig;
                    }
                    // ReadUInt32 decodes the varint. The value and its Specified flag are then set
                    // together, so a 0 read here still counts as present.
                    num2 = reader.ReadUInt32();
                    obj.autoFullRefreshMinInterval = num2;
                    obj.autoFullRefreshMinIntervalSpecified = true;
                    break;
                case 2:
                    if (obj == null) {
                        calvetra.cascade.proto.TournamentsBootConfig tournamentsBootConfig2 = new calvetra.cascade.proto.TournamentsBootConfig();
                        ProtoBuf.ProtoReader.NoteObject(tournamentsBootConfig2, reader);
                        obj = tournamentsBootConfig2;
                    }
                    num2 = reader.ReadUInt32();
                    obj.autoSlotOnlyRefreshMinInterval = num2;
                    obj.autoSlotOnlyRefreshMinIntervalSpecified = true;
                    break;
                case 3:
                    if (obj == null) {
                        calvetra.cascade.proto.TournamentsBootConfig tournamentsBootConfig3 = new calvetra.cascade.proto.TournamentsBootConfig();
                        ProtoBuf.ProtoReader.NoteObject(tournamentsBootConfig3, reader);
                        obj = tournamentsBootConfig3;
                    }
                    num2 = reader.ReadUInt32();
                    obj.autoHistoryRefreshMinInterval = num2;
                    obj.autoHistoryRefreshMinIntervalSpecified = true;
                    break;
                case 4:
                    if (obj == null) {
                        calvetra.cascade.proto.TournamentsBootConfig tournamentsBootConfig4 = new calvetra.cascade.proto.TournamentsBootConfig();
                        ProtoBuf.ProtoReader.NoteObject(tournamentsBootConfig4, reader);
                        obj = tournamentsBootConfig4;
                    }
                    num2 = reader.ReadUInt32();
                    obj.spinCountRefreshThreshold = num2;
                    obj.spinCountRefreshThresholdSpecified = true;
                    break;
                default:
                    if (obj == null) {
                        calvetra.cascade.proto.TournamentsBootConfig tournamentsBootConfig5 = new calvetra.cascade.proto.TournamentsBootConfig();
                        ProtoBuf.ProtoReader.NoteObject(tournamentsBootConfig5, reader);
                        obj = tournamentsBootConfig5;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) {
            calvetra.cascade.proto.TournamentsBootConfig tournamentsBootConfig6 = new calvetra.cascade.proto.TournamentsBootConfig();
            ProtoBuf.ProtoReader.NoteObject(tournamentsBootConfig6, reader);
            obj = tournamentsBootConfig6;
        }
        return obj;
    }

    /// <summary>
    /// Serializes a BoosterSeedConfig that mixes wire types. Fields 1 and 4 are unsigned varints,
    /// written whenever they are Specified. Fields 2 and 3 are length-delimited strings that also
    /// have to be non-null to be written.
    /// </summary>
    private static void Write(calvetra.cascade.proto.BoosterSeedConfig obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(calvetra.cascade.proto.BoosterSeedConfig)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.BoosterSeedConfig), obj.GetType());
        }
        if (obj.minEligibleLevelSpecified) {
            uint num = obj.minEligibleLevel;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
        }
        if (obj.ftuePackNameSpecified) {
            string text = obj.ftuePackName;
            if (text != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
        }
        if (obj.boosterSeedsSpecified) {
            string text2 = obj.boosterSeeds;
            if (text2 != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text2, writer);
            }
        }
        if (obj.boosterFTUEAtLevelSpecified) {
            uint num2 = obj.boosterFTUEAtLevel;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num2, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a BoosterSeedConfig. num2 is shared by both unsigned cases, 1 and 4, while each string
    /// case declares its own local. A null string leaves the member unchanged but still sets
    /// Specified, as in the BurstlyBootConfig reader.
    /// </summary>
    private static calvetra.cascade.proto.BoosterSeedConfig Read(calvetra.cascade.proto.BoosterSeedConfig obj, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            uint num2;
            switch (num) {
                case 1:
                    if (obj == null) {
                        calvetra.cascade.proto.BoosterSeedConfig boosterSeedConfig = new calvetra.cascade.proto.BoosterSeedConfig();
                        ProtoBuf.ProtoReader.NoteObject(boosterSeedConfig, reader);
                        obj = boosterSeedConfig;
                    }
                    num2 = reader.ReadUInt32();
                    obj.minEligibleLevel = num2;
                    obj.minEligibleLevelSpecified = true;
                    break;
                case 2:
                    if (obj == null) {
                        calvetra.cascade.proto.BoosterSeedConfig boosterSeedConfig2 = new calvetra.cascade.proto.BoosterSeedConfig();
                        ProtoBuf.ProtoReader.NoteObject(boosterSeedConfig2, reader);
                        obj = boosterSeedConfig2;
                    }
                    string text = reader.ReadString();
                    if (text != null) {
                        obj.ftuePackName = text;
                    }
                    obj.ftuePackNameSpecified = true;
                    break;
                case 3:
                    if (obj == null) {
                        calvetra.cascade.proto.BoosterSeedConfig boosterSeedConfig3 = new calvetra.cascade.proto.BoosterSeedConfig();
                        ProtoBuf.ProtoReader.NoteObject(boosterSeedConfig3, reader);
                        obj = boosterSeedConfig3;
                    }
                    string text2 = reader.ReadString();
                    if (text2 != null) {
                        obj.boosterSeeds = text2;
                    }
                    obj.boosterSeedsSpecified = true;
                    break;
                case 4:
                    if (obj == null) {
                        calvetra.cascade.proto.BoosterSeedConfig boosterSeedConfig4 = new calvetra.cascade.proto.BoosterSeedConfig();
                        ProtoBuf.ProtoReader.NoteObject(boosterSeedConfig4, reader);
                        obj = boosterSeedConfig4;
                    }
                    num2 = reader.ReadUInt32();
                    obj.boosterFTUEAtLevel = num2;
                    obj.boosterFTUEAtLevelSpecified = true;
                    break;
                // Field numbers above 4, or 0-free numbers outside 1 to 4, are kept as extension
                // data rather than dropped.
                default:
                    if (obj == null) {
                        calvetra.cascade.proto.BoosterSeedConfig boosterSeedConfig5 = new calvetra.cascade.proto.BoosterSeedConfig();
                        ProtoBuf.ProtoReader.NoteObject(boosterSeedConfig5, reader);
                        obj = boosterSeedConfig5;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // Empty input with a null obj still returns a fresh instance, never null.
        if (obj == null) {
            calvetra.cascade.proto.BoosterSeedConfig boosterSeedConfig6 = new calvetra.cascade.proto.BoosterSeedConfig();
            ProtoBuf.ProtoReader.NoteObject(boosterSeedConfig6, reader);
            obj = boosterSeedConfig6;
        }
        return obj;
    }

    /// <summary>
    /// Serializes the top-level BootStrapConfig, which holds nine nested messages numbered 1 to 9.
    /// Unlike the flat writers above, there are no Specified flags here. A nested message is
    /// written exactly when its reference is non-null, so the null checks below are also what keep
    /// the nested writers from calling GetType on null. Each nested message is wrapped as a
    /// length-delimited sub-item, with its contents produced by the matching Write overload.
    /// </summary>
    private static void Write(calvetra.cascade.proto.BootStrapConfig obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(calvetra.cascade.proto.BootStrapConfig)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.BootStrapConfig), obj.GetType());
        }
        // The property is read once into a local. The same reference is then used for the null
        // test, for StartSubItem and for the nested Write call.
        calvetra.cascade.proto.SaveIntervalConfig saveIntervalConfig = obj.saveIntervalConfig;
        if (saveIntervalConfig != null) {
            // Wire type String is the length-delimited type, used here for an embedded message.
            // The tag for field 1 is (1 << 3) | 2 = 0x0A. For field 5 it is 0x2A, and for field 9
            // it is 0x4A.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            // StartSubItem opens the length-prefixed region and returns a token. The nested fields
            // are written in between, and EndSubItem must be called with that same token to close
            // the region and fix its length. The start and end calls must stay paired and properly
            // nested. A missing or reordered EndSubItem would leave the length prefix of this and
            // every enclosing sub-item wrong.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(saveIntervalConfig, writer);
            // The overload is chosen at compile time from the local's static type. Each nested
            // Write also runs its own exact-type check, so a derived instance throws here.
            Write(saveIntervalConfig, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        calvetra.cascade.proto.AssetConfig asset_config = obj.asset_config;
        if (asset_config != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(asset_config, writer);
            Write(asset_config, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
        }
        calvetra.cascade.proto.ConfigSettings config_settings = obj.config_settings;
        if (config_settings != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(config_settings, writer);
            Write(config_settings, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
        }
        // The KillSwitchConfig, BurstlyBootConfig, TournamentsBootConfig and BoosterSeedConfig
        // sub-items use the writers defined earlier in this class. Inside each sub-item, only
        // their Specified fields appear. An empty nested object still produces a tag and a zero
        // length, for example 0x22 0x00 for field 4.
        calvetra.cascade.proto.KillSwitchConfig killSwitchConfig = obj.killSwitchConfig;
        if (killSwitchConfig != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoWriter.StartSubItem(killSwitchConfig, writer);
            Write(killSwitchConfig, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token4, writer);
        }
        calvetra.cascade.proto.BurstlyBootConfig burstlyBootConfig = obj.burstlyBootConfig;
        if (burstlyBootConfig != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoWriter.StartSubItem(burstlyBootConfig, writer);
            Write(burstlyBootConfig, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
        }
        calvetra.cascade.proto.TournamentsBootConfig tournamentsBootConfig = obj.tournamentsBootConfig;
        if (tournamentsBootConfig != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token6 = ProtoBuf.ProtoWriter.StartSubItem(tournamentsBootConfig, writer);
            Write(tournamentsBootConfig, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token6, writer);
        }
        calvetra.cascade.proto.AgeCheckConfig ageCheckConfig = obj.ageCheckConfig;
        if (ageCheckConfig != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token7 = ProtoBuf.ProtoWriter.StartSubItem(ageCheckConfig, writer);
            Write(ageCheckConfig, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token7, writer);
        }
        // The nested order on the wire follows the field numbers, 1 to 9. A reader loop like the
        // ones above accepts them in any order.
        calvetra.cascade.proto.BoosterSeedConfig boosterSeedConfig = obj.boosterSeedConfig;
        if (boosterSeedConfig != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token8 = ProtoBuf.ProtoWriter.StartSubItem(boosterSeedConfig, writer);
            Write(boosterSeedConfig, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token8, writer);
        }
        calvetra.cascade.proto.GameProperties gameProperties = obj.gameProperties;
        if (gameProperties != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token9 = ProtoBuf.ProtoWriter.StartSubItem(gameProperties, writer);
            Write(gameProperties, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token9, writer);
        }
        // After all nine nested fields, any unknown top-level fields stored on obj are re-emitted.
        // This keeps unrecognised top-level data intact across a round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
