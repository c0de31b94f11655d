/*
 * Hand-written protobuf-net serializers for the viral configuration messages: each message type
 * has a Write that emits its fields by number and a Read that rebuilds an instance from a
 * ProtoReader. ViralConfig is the container. Its Write and Read call the FanPageConfig and
 * AppStoreConfig overloads once per list entry, wrapping each entry in a length-delimited
 * sub-item. Each optional field is paired with a Specified flag, which decides what Write emits
 * and which Read sets once the field arrives. Enum values travel as varints and are mapped case by
 * case, so a value outside the listed members throws in either direction. Unknown fields are
 * captured on read and replayed on write through the IExtensible extension data.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class MSlotsProtoSerializer : TypeModel {
    /// <summary>
    /// Emits fields 1 (type), 2 (region), 3 (app_version) and 4 (reminderTimestamp) in that order.
    /// Each is written only when its Specified flag is true, so a fresh instance with no flags set
    /// writes nothing but its extension data.
    /// </summary>
    private static void Write(calvetra.cascade.config.viral.AppStoreSettings obj, ProtoWriter writer) {
        // Only the exact type is accepted. A derived instance throws here rather than being
        // written with only this class's fields.
        if (obj.GetType() != typeof (calvetra.cascade.config.viral.AppStoreSettings)) TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.config.viral.AppStoreSettings), obj.GetType());
        if (obj.typeSpecified) {
            calvetra.cascade.config.viral.AppStoreType val = obj.type;
            // The header is written before the value is checked, so an unmapped enum value throws
            // after the tag for field 1 is already in the output. That tag byte is (1 << 3) | 0 =
            // 0x08.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // Each known member is written as its own number, so type 2 becomes the bytes 0x08
            // 0x02. Adding a member to the enum means adding a case here or it will throw.
            switch (val) {
                case (calvetra.cascade.config.viral.AppStoreType) 0:
                    ProtoWriter.WriteInt32(((int) 0), writer);
                    break;
                case (calvetra.cascade.config.viral.AppStoreType) 1:
                    ProtoWriter.WriteInt32(((int) 1), writer);
                    break;
                case (calvetra.cascade.config.viral.AppStoreType) 2:
                    ProtoWriter.WriteInt32(((int) 2), writer);
                    break;
                case (calvetra.cascade.config.viral.AppStoreType) 3:
                    ProtoWriter.WriteInt32(((int) 3), writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, val);
                    break;
            }
        }
        // Region accepts only 0 and 1. As with type, the field-2 tag (0x10) is written first, so
        // region 1 encodes as 0x10 0x01.
        if (obj.regionSpecified) {
            calvetra.cascade.config.viral.Region val = obj.region;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (val) {
                case (calvetra.cascade.config.viral.Region) 0:
                    ProtoWriter.WriteInt32(((int) 0), writer);
                    break;
                case (calvetra.cascade.config.viral.Region) 1:
                    ProtoWriter.WriteInt32(((int) 1), writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, val);
                    break;
            }
        }
        // app_version needs both the flag and a non-null string. A flagged null produces no field
        // 3 at all, so it reads back as unspecified.
        if (obj.app_versionSpecified) {
            System.String val = obj.app_version;
            if (val != null) {
                // String is the length-delimited wire type: tag (3 << 3) | 2 = 0x1A, then the
                // UTF-8 byte length, then the bytes. A three-character ASCII version therefore
                // takes 0x1A 0x03 plus three bytes.
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(val, writer);
            }
        }
        if (obj.reminderTimestampSpecified) {
            System.UInt64 val = obj.reminderTimestamp;
            // reminderTimestamp is an unsigned 64-bit varint with no unit conversion here. A value
            // of 300 encodes as 0x20 0xAC 0x02.
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(val, writer);
        }
        // Unknown fields kept by an earlier Read are appended after the known ones, so fields this
        // code has no case for survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which marks the end of the current message or
    /// sub-item. Fields may arrive in any order, and a repeated scalar field overwrites the earlier
    /// value, so the last one wins. Passing a non-null obj merges into it; passing null makes the
    /// method create one.
    /// </summary>
    private static calvetra.cascade.config.viral.AppStoreSettings Read(calvetra.cascade.config.viral.AppStoreSettings obj, ProtoReader reader) {
        int num;
        int enumValue;
        while ((num = reader.ReadFieldHeader()) > 0) switch (num) {
            case 1:
                // The instance is created lazily on the first field and registered with the reader
                // through NoteObject before any value is assigned. The guard repeats in every case
                // because any field may be the first one on the wire.
                if (obj == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.AppStoreSettings()), reader);
                }
                // The varint is read as int32 and only 0 to 3 are accepted. Any other number, such
                // as 4 or -1, throws and aborts the whole read.
                switch (enumValue = reader.ReadInt32()) {
                    case 0:
                        obj.type = ((calvetra.cascade.config.viral.AppStoreType) 0);
                        break;
                    case 1:
                        obj.type = ((calvetra.cascade.config.viral.AppStoreType) 1);
                        break;
                    case 2:
                        obj.type = ((calvetra.cascade.config.viral.AppStoreType) 2);
                        break;
                    case 3:
                        obj.type = ((calvetra.cascade.config.viral.AppStoreType) 3);
                        break;
                    default:
                        reader.ThrowEnumException(typeof (calvetra.cascade.config.viral.AppStoreType), enumValue);
                        break;
                }
                // The flag is set only after the switch has mapped the value successfully.
                obj.typeSpecified = true;
                break;
            // Region follows the same pattern with just 0 and 1 accepted; a 2 on the wire throws.
            case 2:
                if (obj == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.AppStoreSettings()), reader);
                }
                switch (enumValue = reader.ReadInt32()) {
                    case 0:
                        obj.region = ((calvetra.cascade.config.viral.Region) 0);
                        break;
                    case 1:
                        obj.region = ((calvetra.cascade.config.viral.Region) 1);
                        break;
                    default:
                        reader.ThrowEnumException(typeof (calvetra.cascade.config.viral.Region), enumValue);
                        break;
                }
                obj.regionSpecified = true;
                break;
            case 3:
                if (obj == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.AppStoreSettings()), reader);
                }
                // The Specified flag below is set even if the null check skips the assignment, in
                // which case app_version keeps whatever it held before.
                System.String val = reader.ReadString();
                if (val != null) {
                    obj.app_version = val;
                }
                obj.app_versionSpecified = true;
                break;
            case 4:
                if (obj == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.AppStoreSettings()), reader);
                }
                // Decoded straight into the field with no range check, so any unsigned 64-bit
                // value is accepted.
                System.UInt64 timestamp = reader.ReadUInt64();
                obj.reminderTimestamp = (timestamp);
                obj.reminderTimestampSpecified = true;
                break;
            // Field numbers with no case here, such as 5, are stored as extension data on the
            // instance rather than discarded. The Write side later appends them.
            default:
                if (obj == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.AppStoreSettings()), reader);
                }
                reader.AppendExtensionData((IExtensible) obj);
                break;
        }
        // An empty message has no fields, so the loop never runs. When obj came in null, this
        // still returns a fresh, registered instance with every Specified flag false, never null.
        if (obj == null) {
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.AppStoreSettings()), reader);
        }
        return obj;
    }
    /// <summary>
    /// Same pattern as AppStoreSettings, with three fields: network (1), region (2) and
    /// reminderTimestamp (3). The timestamp sits in field 3 here, not field 4, so the two settings
    /// messages do not share a layout.
    /// </summary>
    private static void Write(calvetra.cascade.config.viral.FanPageSettings obj, ProtoWriter writer) {
        if (obj.GetType() != typeof (calvetra.cascade.config.viral.FanPageSettings)) TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.config.viral.FanPageSettings), obj.GetType());
        if (obj.networkSpecified) {
            calvetra.cascade.config.viral.Network val = obj.network;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // Network has a single accepted member, 0, and anything else throws. A specified
            // network 0 is still written as 0x08 0x00 rather than being left out as a default.
            switch (val) {
                case (calvetra.cascade.config.viral.Network) 0:
                    ProtoWriter.WriteInt32(((int) 0), writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, val);
                    break;
            }
        }
        if (obj.regionSpecified) {
            calvetra.cascade.config.viral.Region val = obj.region;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (val) {
                case (calvetra.cascade.config.viral.Region) 0:
                    ProtoWriter.WriteInt32(((int) 0), writer);
                    break;
                case (calvetra.cascade.config.viral.Region) 1:
                    ProtoWriter.WriteInt32(((int) 1), writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, val);
                    break;
            }
        }
        if (obj.reminderTimestampSpecified) {
            System.UInt64 val = obj.reminderTimestamp;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(val, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }
    /// <summary>
    /// Mirrors the FanPageSettings Write: field 1 maps to network, 2 to region, 3 to
    /// reminderTimestamp, and anything else goes to extension data. Creation and last-wins
    /// behaviour match the other Read methods.
    /// </summary>
    private static calvetra.cascade.config.viral.FanPageSettings Read(calvetra.cascade.config.viral.FanPageSettings obj, ProtoReader reader) {
        int num;
        int enumValue;
        while ((num = reader.ReadFieldHeader()) > 0) switch (num) {
            case 1:
                if (obj == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.FanPageSettings()), reader);
                }
                // Only 0 maps to Network; a 1 throws even though it is a well-formed varint.
                switch (enumValue = reader.ReadInt32()) {
                    case 0:
                        obj.network = ((calvetra.cascade.config.viral.Network) 0);
                        break;
                    default:
                        reader.ThrowEnumException(typeof (calvetra.cascade.config.viral.Network), enumValue);
                        break;
                }
                obj.networkSpecified = true;
                break;
            case 2:
                if (obj == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.FanPageSettings()), reader);
                }
                switch (enumValue = reader.ReadInt32()) {
                    case 0:
                        obj.region = ((calvetra.cascade.config.viral.Region) 0);
                        break;
                    case 1:
                        obj.region = ((calvetra.cascade.config.viral.Region) 1);
                        break;
                    default:
                        reader.ThrowEnumException(typeof (calvetra.cascade.config.viral.Region), enumValue);
                        break;
                }
                obj.regionSpecified = true;
                break;
            case 3:
                if (obj == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.FanPageSettings()), reader);
                }
                System.UInt64 val = reader.ReadUInt64();
                obj.reminderTimestamp = (val);
                obj.reminderTimestampSpecified = true;
                break;
            default:
                if (obj == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.FanPageSettings()), reader);
                }
                reader.AppendExtensionData((IExtensible) obj);
                break;
        }
        if (obj == null) {
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.FanPageSettings()), reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes each fanPages entry as its own field 1, then each appStores entry as its own field 2,
    /// then the two durations as fields 3 and 4. Lists are not packed: three fan pages produce
    /// three separate field-1 records. A null list writes nothing, exactly like an empty one.
    /// </summary>
    private static void Write(calvetra.cascade.config.viral.ViralConfig obj, ProtoWriter writer) {
        if (obj.GetType() != typeof (calvetra.cascade.config.viral.ViralConfig)) TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.config.viral.ViralConfig), obj.GetType());
        {
            System.Collections.Generic.List<calvetra.cascade.config.viral.FanPageConfig> instances = obj.fanPages;
            if (instances != null) {
                for (System.Int32 i = 0; i < instances.Count; i++) {
                    calvetra.cascade.config.viral.FanPageConfig instance = instances[i];
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // StartSubItem opens a length-delimited nested message and EndSubItem closes
                    // it with the returned token. The two calls must pair up around the nested
                    // Write on the same writer, before the next header is written.
                    SubItemToken token = ProtoWriter.StartSubItem(instance, writer);
                    // Overload resolution picks the FanPageConfig Write, so every entry goes
                    // through that method's exact-type check.
                    Write(instance, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        {
            System.Collections.Generic.List<calvetra.cascade.config.viral.AppStoreConfig> instances = obj.appStores;
            if (instances != null) {
                for (System.Int32 i = 0; i < instances.Count; i++) {
                    calvetra.cascade.config.viral.AppStoreConfig instance = instances[i];
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(instance, writer);
                    // Same sub-item wrapping for app store entries, dispatched to the
                    // AppStoreConfig Write.
                    Write(instance, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        // The two durations are plain unsigned varints, each written only when its flag is set.
        if (obj.likeReminderDurationSpecified) {
            System.UInt64 val = obj.likeReminderDuration;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(val, writer);
        }
        if (obj.rateReminderDurationSpecified) {
            System.UInt64 val = obj.rateReminderDuration;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(val, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Rebuilds a ViralConfig. List fields are read in runs of consecutive entries, while the
    /// scalar durations follow the last-wins rule of the other Read methods.
    /// </summary>
    private static calvetra.cascade.config.viral.ViralConfig Read(calvetra.cascade.config.viral.ViralConfig obj, ProtoReader reader) {
        int tmp;
        while ((tmp = reader.ReadFieldHeader()) > 0) switch (tmp) {
            case 1:
                if (obj == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.ViralConfig()), reader);
                }
                System.Collections.Generic.List<calvetra.cascade.config.viral.FanPageConfig> list = obj.fanPages;
                if (list == null) {
                    list = new System.Collections.Generic.List<calvetra.cascade.config.viral.FanPageConfig>();
                }
                // The current field number is saved so the do-while keeps consuming entries only
                // while the next header carries the same number.
                int field = reader.FieldNumber;
                // The outer loop has already read the first entry's header, so the body runs once
                // before any check. TryReadFieldHeader consumes the next header only if it
                // matches; otherwise it leaves the header for the outer ReadFieldHeader. For
                // fields 1, 1, 3 this loop reads two entries, and the outer loop then sees 3.
                do {
                    System.Collections.Generic.List<calvetra.cascade.config.viral.FanPageConfig> _fanPages_investigate = list;
                    // StartSubItem limits the reader to this one entry, so the nested Read's loop
                    // stops at its end. EndSubItem then returns the reader to the parent message.
                    SubItemToken _token_iter_lookingForArrayItem = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Null is passed so the FanPageConfig Read creates a new instance per entry
                    // instead of merging every entry into one object.
                    calvetra.cascade.config.viral.FanPageConfig _fanPages_iter_lookingForArrayItem = Read(((calvetra.cascade.config.viral.FanPageConfig) null), reader);
                    ProtoBuf.ProtoReader.EndSubItem(_token_iter_lookingForArrayItem, reader);
                    // Entries are appended in wire order.
                    _fanPages_investigate.Add(_fanPages_iter_lookingForArrayItem);
                } while (reader.TryReadFieldHeader(field));
                break;
            case 2:
                if (obj == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.ViralConfig()), reader);
                }
                System.Collections.Generic.List<calvetra.cascade.config.viral.AppStoreConfig> appStoreList = obj.appStores;
                if (appStoreList == null) {
                    appStoreList = new System.Collections.Generic.List<calvetra.cascade.config.viral.AppStoreConfig>();
                }
                // Same run-reading as for fan pages, keyed on field 2. If fan page and app store
                // entries interleave on the wire, each switch back starts a new run through the
                // outer loop.
                int appStoreField = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<calvetra.cascade.config.viral.AppStoreConfig> _appStores_investigate = appStoreList;
                    SubItemToken _token_iter_lookingForArrayItem = ProtoBuf.ProtoReader.StartSubItem(reader);
                    calvetra.cascade.config.viral.AppStoreConfig _appStores_iter_lookingForArrayItem = Read(((calvetra.cascade.config.viral.AppStoreConfig) null), reader);
                    ProtoBuf.ProtoReader.EndSubItem(_token_iter_lookingForArrayItem, reader);
                    _appStores_investigate.Add(_appStores_iter_lookingForArrayItem);
                } while (reader.TryReadFieldHeader(appStoreField));
                break;
            case 3:
                if (obj == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.ViralConfig()), reader);
                }
                // likeReminderDuration is stored as read, with no range check or unit conversion
                // in this method.
                System.UInt64 val = reader.ReadUInt64();
                obj.likeReminderDuration = (val);
                obj.likeReminderDurationSpecified = true;
                break;
            case 4:
                if (obj == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.ViralConfig()), reader);
                }
                // rateReminderDuration is handled the same way, in field 4.
                System.UInt64 rateVal = reader.ReadUInt64();
                obj.rateReminderDuration = (rateVal);
                obj.rateReminderDurationSpecified = true;
                break;
            default:
                if (obj == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.ViralConfig()), reader);
                }
                reader.AppendExtensionData(obj);
                break;
        }
        if (obj == null) {
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.ViralConfig()), reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes one fan page entry as network (1), region (2) and pageId (3). The ViralConfig Write
    /// calls it once per entry, inside that entry's sub-item.
    /// </summary>
    private static void Write(calvetra.cascade.config.viral.FanPageConfig obj, ProtoWriter writer) {
        if (obj.GetType() != typeof (calvetra.cascade.config.viral.FanPageConfig)) TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.config.viral.FanPageConfig), obj.GetType());
        if (obj.networkSpecified) {
            calvetra.cascade.config.viral.Network val = obj.network;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (val) {
                case (calvetra.cascade.config.viral.Network) 0:
                    ProtoWriter.WriteInt32(((int) 0), writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, val);
                    break;
            }
        }
        if (obj.regionSpecified) {
            calvetra.cascade.config.viral.Region val = obj.region;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (val) {
                case (calvetra.cascade.config.viral.Region) 0:
                    ProtoWriter.WriteInt32(((int) 0), writer);
                    break;
                case (calvetra.cascade.config.viral.Region) 1:
                    ProtoWriter.WriteInt32(((int) 1), writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, val);
                    break;
            }
        }
        // pageId, like the other strings here, is written only when both the flag is set and the
        // value is non-null.
        if (obj.pageIdSpecified) {
            System.String val = obj.pageId;
            if (val != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(val, writer);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }
    /// <summary>
    /// The ViralConfig Read calls this with null for each entry, so obj is created here on the
    /// first field. The loop ends at the sub-item boundary that caller set up.
    /// </summary>
    private static calvetra.cascade.config.viral.FanPageConfig Read(calvetra.cascade.config.viral.FanPageConfig obj, ProtoReader reader) {
        int num;
        int enumValue;
        while ((num = reader.ReadFieldHeader()) > 0) switch (num) {
            case 1:
                if (obj == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.FanPageConfig()), reader);
                }
                switch (enumValue = reader.ReadInt32()) {
                    case 0:
                        obj.network = ((calvetra.cascade.config.viral.Network) 0);
                        break;
                    default:
                        reader.ThrowEnumException(typeof (calvetra.cascade.config.viral.Network), enumValue);
                        break;
                }
                obj.networkSpecified = true;
                break;
            case 2:
                if (obj == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.FanPageConfig()), reader);
                }
                switch (enumValue = reader.ReadInt32()) {
                    case 0:
                        obj.region = ((calvetra.cascade.config.viral.Region) 0);
                        break;
                    case 1:
                        obj.region = ((calvetra.cascade.config.viral.Region) 1);
                        break;
                    default:
                        reader.ThrowEnumException(typeof (calvetra.cascade.config.viral.Region), enumValue);
                        break;
                }
                obj.regionSpecified = true;
                break;
            case 3:
                if (obj == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.FanPageConfig()), reader);
                }
                // As with app_version, pageIdSpecified is set even when a null result skips the
                // assignment.
                System.String val = reader.ReadString();
                if (val != null) {
                    obj.pageId = val;
                }
                obj.pageIdSpecified = true;
                break;
            default:
                if (obj == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.FanPageConfig()), reader);
                }
                reader.AppendExtensionData((IExtensible) obj);
                break;
        }
        if (obj == null) {
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.FanPageConfig()), reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes one app store entry. It uses the same type and region encodings as AppStoreSettings,
    /// but carries a url in field 3 and has no timestamp.
    /// </summary>
    private static void Write(calvetra.cascade.config.viral.AppStoreConfig obj, ProtoWriter writer) {
        if (obj.GetType() != typeof (calvetra.cascade.config.viral.AppStoreConfig)) TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.config.viral.AppStoreConfig), obj.GetType());
        if (obj.typeSpecified) {
            calvetra.cascade.config.viral.AppStoreType val = obj.type;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (val) {
                case (calvetra.cascade.config.viral.AppStoreType) 0:
                    ProtoWriter.WriteInt32(((int) 0), writer);
                    break;
                case (calvetra.cascade.config.viral.AppStoreType) 1:
                    ProtoWriter.WriteInt32(((int) 1), writer);
                    break;
                case (calvetra.cascade.config.viral.AppStoreType) 2:
                    ProtoWriter.WriteInt32(((int) 2), writer);
                    break;
                case (calvetra.cascade.config.viral.AppStoreType) 3:
                    ProtoWriter.WriteInt32(((int) 3), writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, val);
                    break;
            }
        }
        if (obj.regionSpecified) {
            calvetra.cascade.config.viral.Region val = obj.region;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (val) {
                case (calvetra.cascade.config.viral.Region) 0:
                    ProtoWriter.WriteInt32(((int) 0), writer);
                    break;
                case (calvetra.cascade.config.viral.Region) 1:
                    ProtoWriter.WriteInt32(((int) 1), writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, val);
                    break;
            }
        }
        // url needs both its flag and a non-null value. Its tag is 0x1A, followed by the length
        // and the UTF-8 bytes.
        if (obj.urlSpecified) {
            System.String val = obj.url;
            if (val != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(val, writer);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }
    /// <summary>
    /// Fields 1 to 3 map to type, region and url, with the same enum checks, lazy creation and
    /// extension-data fallback as the other Read methods.
    /// </summary>
    private static calvetra.cascade.config.viral.AppStoreConfig Read(calvetra.cascade.config.viral.AppStoreConfig obj, ProtoReader reader) {
        int num;
        int enumValue;
        while ((num = reader.ReadFieldHeader()) > 0) switch (num) {
            case 1:
                if (obj == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.AppStoreConfig()), reader);
                }
                switch (enumValue = reader.ReadInt32()) {
                    case 0:
                        obj.type = ((calvetra.cascade.config.viral.AppStoreType) 0);
                        break;
                    case 1:
                        obj.type = ((calvetra.cascade.config.viral.AppStoreType) 1);
                        break;
                    case 2:
                        obj.type = ((calvetra.cascade.config.viral.AppStoreType) 2);
                        break;
                    case 3:
                        obj.type = ((calvetra.cascade.config.viral.AppStoreType) 3);
                        break;
                    default:
                        reader.ThrowEnumException(typeof (calvetra.cascade.config.viral.AppStoreType), enumValue);
                        break;
                }
                obj.typeSpecified = true;
                break;
            case 2:
                if (obj == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.AppStoreConfig()), reader);
                }
                switch (enumValue = reader.ReadInt32()) {
                    case 0:
                        obj.region = ((calvetra.cascade.config.viral.Region) 0);
                        break;
                    case 1:
                        obj.region = ((calvetra.cascade.config.viral.Region) 1);
                        break;
                    default:
                        reader.ThrowEnumException(typeof (calvetra.cascade.config.viral.Region), enumValue);
                        break;
                }
                obj.regionSpecified = true;
                break;
            case 3:
                if (obj == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.AppStoreConfig()), reader);
                }
                // urlSpecified is set after this check whether or not the assignment ran.
                System.String val = reader.ReadString();
                if (val != null) {
                    obj.url = val;
                }
                obj.urlSpecified = true;
                break;
            default:
                if (obj == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.AppStoreConfig()), reader);
                }
                reader.AppendExtensionData((IExtensible) obj);
                break;
        }
        if (obj == null) {
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new calvetra.cascade.config.viral.AppStoreConfig()), reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes a bare Network value as field 1 of its own message, so 0 gives the bytes 0x08 0x00.
    /// Inside the messages above, network fields instead use their parent's field numbers.
    /// </summary>
    private static void Write(calvetra.cascade.config.viral.Network obj, ProtoWriter writer) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (obj) {
            case (calvetra.cascade.config.viral.Network) 0:
                ProtoWriter.WriteInt32(((int) 0), writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// Reads the varint at the current position and maps it. The obj argument is ignored, and the
    /// result starts from the enum default, which is returned only for 0 because anything else
    /// throws.
    /// </summary>
    private static calvetra.cascade.config.viral.Network Read(calvetra.cascade.config.viral.Network obj, ProtoReader reader) {
        calvetra.cascade.config.viral.Network newObj = default (calvetra.cascade.config.viral.Network);
        int value = reader.ReadInt32();
        switch (value) {
            case 0:
                newObj = ((calvetra.cascade.config.viral.Network) 0);
                break;
            default:
                reader.ThrowEnumException(typeof (calvetra.cascade.config.viral.Network), value);
                break;
        }
        return newObj;
    }
    /// <summary>
    /// Standalone Region writer under field 1, accepting 0 and 1; a region of 1 encodes as 0x08
    /// 0x01.
    /// </summary>
    private static void Write(calvetra.cascade.config.viral.Region obj, ProtoWriter writer) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (obj) {
            case (calvetra.cascade.config.viral.Region) 0:
                ProtoWriter.WriteInt32(((int) 0), writer);
                break;
            case (calvetra.cascade.config.viral.Region) 1:
                ProtoWriter.WriteInt32(((int) 1), writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// Accepts only 0 and 1. A 2 on the wire throws rather than returning the cast value.
    /// </summary>
    private static calvetra.cascade.config.viral.Region Read(calvetra.cascade.config.viral.Region obj, ProtoReader reader) {
        calvetra.cascade.config.viral.Region newObj = default (calvetra.cascade.config.viral.Region);
        int value = reader.ReadInt32();
        switch (value) {
            case 0:
                newObj = ((calvetra.cascade.config.viral.Region) 0);
                break;
            case 1:
                newObj = ((calvetra.cascade.config.viral.Region) 1);
                break;
            default:
                reader.ThrowEnumException(typeof (calvetra.cascade.config.viral.Region), value);
                break;
        }
        return newObj;
    }
    /// <summary>
    /// Standalone AppStoreType writer for members 0 to 3 under field 1. It repeats the mapping used
    /// by the type fields in the settings and config messages, so a new member must be added to
    /// every one of these switches.
    /// </summary>
    private static void Write(calvetra.cascade.config.viral.AppStoreType obj, ProtoWriter writer) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (obj) {
            case (calvetra.cascade.config.viral.AppStoreType) 0:
                ProtoWriter.WriteInt32(((int) 0), writer);
                break;
            case (calvetra.cascade.config.viral.AppStoreType) 1:
                ProtoWriter.WriteInt32(((int) 1), writer);
                break;
            case (calvetra.cascade.config.viral.AppStoreType) 2:
                ProtoWriter.WriteInt32(((int) 2), writer);
                break;
            case (calvetra.cascade.config.viral.AppStoreType) 3:
                ProtoWriter.WriteInt32(((int) 3), writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
}
