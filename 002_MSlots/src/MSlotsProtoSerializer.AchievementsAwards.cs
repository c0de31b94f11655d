using System;
using ProtoBuf;
using ProtoBuf.Meta;

using System.Collections.Generic;

// Readers and writers the Serialize/Deserialize switches call that stood in no copy of this class,
// written after their neighbours from the [ProtoMember] attributes of the 001 types.
public sealed partial class MSlotsProtoSerializer : TypeModel
{
    /// <summary>
    /// Reads a bare ParameterType varint. Only 0 and 1 are accepted; anything else goes to
    /// ThrowEnumException, and the return after it only gives that path a value.
    /// </summary>
    private static calvetra.velvet.telemetry.ParameterType Read(calvetra.velvet.telemetry.ParameterType type, ProtoReader reader)
    {
        int value = reader.ReadInt32();
        switch (value)
        {
            // The wire number becomes the enum's underlying value unchanged. There is no
            // member-by-member mapping here, unlike the AwardType and BonusModeType code below.
            case 0: case 1: return (calvetra.velvet.telemetry.ParameterType) value;
            default: reader.ThrowEnumException(typeof(calvetra.velvet.telemetry.ParameterType), value); return type;
        }
    }

    /// <summary>
    /// Writes a bare ParameterPosition as field 1; only 1 to 10 are mapped, as for SynergyParameter.position.
    /// </summary>
    private static void Write(calvetra.velvet.telemetry.ParameterPosition position, ProtoWriter writer)
    {
        // The header goes out before the range check. By the time an out-of-range position throws,
        // the header is already in the output.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        int value = (int) position;
        // Example: position 10 writes the varint 10; 0 or 11 throws.
        if (value >= 1 && value <= 10) ProtoWriter.WriteInt32(value, writer);
        else ProtoWriter.ThrowEnumException(writer, position);
    }

    /// <summary>
    /// Mirrors the Write above with the same 1 to 10 range. The incoming position is returned only
    /// on the path after ThrowEnumException.
    /// </summary>
    private static calvetra.velvet.telemetry.ParameterPosition Read(calvetra.velvet.telemetry.ParameterPosition position, ProtoReader reader)
    {
        int value = reader.ReadInt32();
        if (value >= 1 && value <= 10) return (calvetra.velvet.telemetry.ParameterPosition) value;
        reader.ThrowEnumException(typeof(calvetra.velvet.telemetry.ParameterPosition), value);
        return position;
    }

    /// <summary>
    /// Writes each achievement as a length-prefixed sub-message under field 1, in list order. An
    /// empty list writes only the extension data. The list itself must not be null, and a null
    /// entry fails at GetType inside the nested Write.
    /// </summary>
    private static void Write(calvetra.cascade.proto.AchievementConfig config, ProtoWriter writer)
    {
        if (config.GetType() != typeof(calvetra.cascade.proto.AchievementConfig))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.AchievementConfig), config.GetType());
        }
        foreach (calvetra.cascade.proto.Achievement achievement in config.achievements)
        {
            // The token from StartSubItem must reach EndSubItem on the same writer, which closes
            // the length prefix around the nested achievement.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(achievement, writer); Write(achievement, writer); ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(config, writer);
    }

    private static calvetra.cascade.proto.AchievementConfig Read(calvetra.cascade.proto.AchievementConfig config, ProtoReader reader)
    {
        // ReadFieldHeader gives 0 at the end of the message or of the enclosing sub-item, and that
        // ends the loop.
        int field; while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The instance is created and registered with NoteObject before any field body is
            // read, so nested reads that refer back find it.
            if (config == null) { calvetra.cascade.proto.AchievementConfig created = new calvetra.cascade.proto.AchievementConfig(); ProtoReader.NoteObject(created, reader); config = created; }
            switch (field)
            {
                case 1:
                    // The list is the instance's own readonly list, so entries are appended to it.
                    do { SubItemToken token = ProtoReader.StartSubItem(reader); config.achievements.Add(Read((calvetra.cascade.proto.Achievement) null, reader)); ProtoReader.EndSubItem(token, reader); }
                    while (reader.TryReadFieldHeader(1));
                    // TryReadFieldHeader consumes the next header only when it is field 1 again.
                    // Any other header stays for ReadFieldHeader at the top of the loop.
                    continue;
                default:
                    // Unknown fields are kept on the config, and Write emits them again through
                    // AppendExtensionData.
                    reader.AppendExtensionData(config); continue;
            }
        }
        // A message with no fields still returns a new, empty config rather than null.
        if (config == null) { calvetra.cascade.proto.AchievementConfig created = new calvetra.cascade.proto.AchievementConfig(); ProtoReader.NoteObject(created, reader); config = created; }
        return config;
    }

    /// <summary>
    /// Fields go out in tag order: 1 id, 2 incrementalCount (always), 3 achievementType, 4 googlePlayIdNA
    /// and 6 googlePlayIdROW when specified, 5 category.
    /// </summary>
    private static void Write(calvetra.cascade.proto.Achievement achievement, ProtoWriter writer)
    {
        if (achievement.GetType() != typeof(calvetra.cascade.proto.Achievement))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.Achievement), achievement.GetType());
        }
        if (achievement.id != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(achievement.id, writer); }
        // incrementalCount has no presence check, so 0 is written too, as header 0x10 then 0x00. A
        // reader cannot tell an unset count from zero.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteUInt32(achievement.incrementalCount, writer);
        if (achievement.achievementType != null) { ProtoWriter.WriteFieldHeader(3, WireType.String, writer); ProtoWriter.WriteString(achievement.achievementType, writer); }
        // Fields 4 and 6 are gated by their Specified flags, not by a null check like fields 1, 3
        // and 5.
        if (achievement.googlePlayIdNASpecified) { ProtoWriter.WriteFieldHeader(4, WireType.String, writer); ProtoWriter.WriteString(achievement.googlePlayIdNA, writer); }
        if (achievement.category != null) { ProtoWriter.WriteFieldHeader(5, WireType.String, writer); ProtoWriter.WriteString(achievement.category, writer); }
        if (achievement.googlePlayIdROWSpecified) { ProtoWriter.WriteFieldHeader(6, WireType.String, writer); ProtoWriter.WriteString(achievement.googlePlayIdROW, writer); }
        ProtoWriter.AppendExtensionData(achievement, writer);
    }

    private static calvetra.cascade.proto.Achievement Read(calvetra.cascade.proto.Achievement achievement, ProtoReader reader)
    {
        int field; while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (achievement == null) { calvetra.cascade.proto.Achievement created = new calvetra.cascade.proto.Achievement(); ProtoReader.NoteObject(created, reader); achievement = created; }
            string text;
            switch (field)
            {
                // A null string leaves the previous value in place. Every case below overwrites,
                // so a repeated field keeps its last value.
                case 1: text = reader.ReadString(); if (text != null) achievement.id = text; continue;
                case 2: achievement.incrementalCount = reader.ReadUInt32(); continue;
                case 3: text = reader.ReadString(); if (text != null) achievement.achievementType = text; continue;
                case 4: text = reader.ReadString(); if (text != null) achievement.googlePlayIdNA = text; continue;
                case 5: text = reader.ReadString(); if (text != null) achievement.category = text; continue;
                case 6: text = reader.ReadString(); if (text != null) achievement.googlePlayIdROW = text; continue;
                default: reader.AppendExtensionData(achievement); continue;
            }
        }
        if (achievement == null) { calvetra.cascade.proto.Achievement created = new calvetra.cascade.proto.Achievement(); ProtoReader.NoteObject(created, reader); achievement = created; }
        return achievement;
    }

    /// <summary>
    /// Optional numbers and flags are written only when specified; the three url lists one element per field.
    /// </summary>
    private static void Write(calvetra.cascade.proto.AgeCheckConfig config, ProtoWriter writer)
    {
        if (config.GetType() != typeof(calvetra.cascade.proto.AgeCheckConfig))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.AgeCheckConfig), config.GetType());
        }
        if (config.minimumAgeSpecified) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteUInt32(config.minimumAge, writer); }
        // Each URL is its own field 2 entry, in list order. An empty list writes nothing, and the
        // list must not be null.
        foreach (string url in config.eaPrivacyPolicyUrl) { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(url, writer); }
        foreach (string url in config.eaTermsOfServiceUrl) { ProtoWriter.WriteFieldHeader(3, WireType.String, writer); ProtoWriter.WriteString(url, writer); }
        foreach (string url in config.eaEndUserLicenceAgreementUrl) { ProtoWriter.WriteFieldHeader(4, WireType.String, writer); ProtoWriter.WriteString(url, writer); }
        if (config.checkMinutesDeltaSpecified) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteUInt32(config.checkMinutesDelta, writer); }
        if (config.ageGateDisabledSpecified) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer); ProtoWriter.WriteBoolean(config.ageGateDisabled, writer); }
        if (config.simpleGateDisabledSpecified) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer); ProtoWriter.WriteBoolean(config.simpleGateDisabled, writer); }
        if (config.maxAllowedAttemptsSpecified) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer); ProtoWriter.WriteUInt32(config.maxAllowedAttempts, writer); }
        ProtoWriter.AppendExtensionData(config, writer);
    }

    private static calvetra.cascade.proto.AgeCheckConfig Read(calvetra.cascade.proto.AgeCheckConfig config, ProtoReader reader)
    {
        int field; while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (config == null) { calvetra.cascade.proto.AgeCheckConfig created = new calvetra.cascade.proto.AgeCheckConfig(); ProtoReader.NoteObject(created, reader); config = created; }
            switch (field)
            {
                // Numbers and flags overwrite, so a repeated field keeps its last value.
                case 1: config.minimumAge = reader.ReadUInt32(); continue;
                // URLs are appended to the existing lists. Reading into a config that already
                // holds URLs adds to them instead of replacing them.
                case 2: do { config.eaPrivacyPolicyUrl.Add(reader.ReadString()); } while (reader.TryReadFieldHeader(2)); continue;
                case 3: do { config.eaTermsOfServiceUrl.Add(reader.ReadString()); } while (reader.TryReadFieldHeader(3)); continue;
                case 4: do { config.eaEndUserLicenceAgreementUrl.Add(reader.ReadString()); } while (reader.TryReadFieldHeader(4)); continue;
                case 5: config.checkMinutesDelta = reader.ReadUInt32(); continue;
                case 6: config.ageGateDisabled = reader.ReadBoolean(); continue;
                case 7: config.simpleGateDisabled = reader.ReadBoolean(); continue;
                case 8: config.maxAllowedAttempts = reader.ReadUInt32(); continue;
                default: reader.AppendExtensionData(config); continue;
            }
        }
        if (config == null) { calvetra.cascade.proto.AgeCheckConfig created = new calvetra.cascade.proto.AgeCheckConfig(); ProtoReader.NoteObject(created, reader); config = created; }
        return config;
    }

    private static void Write(calvetra.cascade.award.Award award, ProtoWriter writer)
    {
        if (award.GetType() != typeof(calvetra.cascade.award.Award))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.award.Award), award.GetType());
        }
        // A null name or value is left out. On Read, an absent field leaves the property as it
        // was.
        if (award.name != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(award.name, writer); }
        if (award.value != null) { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(award.value, writer); }
        ProtoWriter.AppendExtensionData(award, writer);
    }

    private static calvetra.cascade.award.Award Read(calvetra.cascade.award.Award award, ProtoReader reader)
    {
        int field; while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (award == null) { calvetra.cascade.award.Award created = new calvetra.cascade.award.Award(); ProtoReader.NoteObject(created, reader); award = created; }
            string text;
            switch (field)
            {
                case 1: text = reader.ReadString(); if (text != null) award.name = text; continue;
                case 2: text = reader.ReadString(); if (text != null) award.value = text; continue;
                default: reader.AppendExtensionData(award); continue;
            }
        }
        if (award == null) { calvetra.cascade.award.Award created = new calvetra.cascade.award.Award(); ProtoReader.NoteObject(created, reader); award = created; }
        return award;
    }

    /// <summary>
    /// Same layout as calvetra.cascade.award.Award: 1 name, 2 value.
    /// </summary>
    private static void Write(calvetra.cascade.config.award.Award award, ProtoWriter writer)
    {
        if (award.GetType() != typeof(calvetra.cascade.config.award.Award))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.config.award.Award), award.GetType());
        }
        if (award.name != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(award.name, writer); }
        if (award.value != null) { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(award.value, writer); }
        ProtoWriter.AppendExtensionData(award, writer);
    }

    private static calvetra.cascade.config.award.Award Read(calvetra.cascade.config.award.Award award, ProtoReader reader)
    {
        int field; while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (award == null) { calvetra.cascade.config.award.Award created = new calvetra.cascade.config.award.Award(); ProtoReader.NoteObject(created, reader); award = created; }
            string text;
            switch (field)
            {
                case 1: text = reader.ReadString(); if (text != null) award.name = text; continue;
                case 2: text = reader.ReadString(); if (text != null) award.value = text; continue;
                default: reader.AppendExtensionData(award); continue;
            }
        }
        if (award == null) { calvetra.cascade.config.award.Award created = new calvetra.cascade.config.award.Award(); ProtoReader.NoteObject(created, reader); award = created; }
        return award;
    }

    /// <summary>
    /// 1 awardId, 2 delta (always, as a plain varint), 3 type when specified: AWARD 0, MODE 1.
    /// </summary>
    private static void Write(calvetra.cascade.config.award.AwardDescription description, ProtoWriter writer)
    {
        if (description.GetType() != typeof(calvetra.cascade.config.award.AwardDescription))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.config.award.AwardDescription), description.GetType());
        }
        if (description.awardId != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(description.awardId, writer); }
        // delta has no presence check and is a signed int32 varint, sign-extended to 64 bits.
        // Example: 1 takes one byte, -1 takes ten.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(description.delta, writer);
        if (description.typeSpecified)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            // Members are mapped by name to 0 and 1, so the wire numbers do not follow the enum's
            // underlying values. An unmapped value throws after the field 3 header is already out.
            switch (description.type)
            {
                case calvetra.cascade.config.award.AwardDescription.AwardType.AWARD: ProtoWriter.WriteInt32(0, writer); break;
                case calvetra.cascade.config.award.AwardDescription.AwardType.MODE: ProtoWriter.WriteInt32(1, writer); break;
                default: ProtoWriter.ThrowEnumException(writer, description.type); break;
            }
        }
        ProtoWriter.AppendExtensionData(description, writer);
    }

    private static calvetra.cascade.config.award.AwardDescription Read(calvetra.cascade.config.award.AwardDescription description, ProtoReader reader)
    {
        int field; while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (description == null) { calvetra.cascade.config.award.AwardDescription created = new calvetra.cascade.config.award.AwardDescription(); ProtoReader.NoteObject(created, reader); description = created; }
            switch (field)
            {
                case 1: string text = reader.ReadString(); if (text != null) description.awardId = text; continue;
                case 2: description.delta = reader.ReadInt32(); continue;
                case 3:
                    // Any number other than 0 or 1 goes to ThrowEnumException. type is set only
                    // for the two mapped values.
                    int value = reader.ReadInt32();
                    switch (value)
                    {
                        case 0: description.type = calvetra.cascade.config.award.AwardDescription.AwardType.AWARD; break;
                        case 1: description.type = calvetra.cascade.config.award.AwardDescription.AwardType.MODE; break;
                        default: reader.ThrowEnumException(typeof(calvetra.cascade.config.award.AwardDescription.AwardType), value); break;
                    }
                    continue;
                default: reader.AppendExtensionData(description); continue;
            }
        }
        if (description == null) { calvetra.cascade.config.award.AwardDescription created = new calvetra.cascade.config.award.AwardDescription(); ProtoReader.NoteObject(created, reader); description = created; }
        return description;
    }

    /// <summary>
    /// 1 mode_id, 2 mode_type (always: PICKER 0, FREE_SPIN 1), then each sub-state that is not null.
    /// </summary>
    private static void Write(calvetra.cascade.bonus.BonusModeState state, ProtoWriter writer)
    {
        if (state.GetType() != typeof(calvetra.cascade.bonus.BonusModeState))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.bonus.BonusModeState), state.GetType());
        }
        if (state.mode_id != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(state.mode_id, writer); }
        // mode_type is always written, with no presence check. An unmapped value throws after this
        // header is already out.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        switch (state.mode_type)
        {
            case calvetra.cascade.bonus.BonusModeType.PICKER: ProtoWriter.WriteInt32(0, writer); break;
            case calvetra.cascade.bonus.BonusModeType.FREE_SPIN: ProtoWriter.WriteInt32(1, writer); break;
            default: ProtoWriter.ThrowEnumException(writer, state.mode_type); break;
        }
        // Each sub-state is written on its own null check; nothing here ties which ones are
        // present to mode_type.
        if (state.slot_machine_state != null) { ProtoWriter.WriteFieldHeader(3, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(state.slot_machine_state, writer); Write(state.slot_machine_state, writer); ProtoWriter.EndSubItem(token, writer); }
        if (state.picker_state != null) { ProtoWriter.WriteFieldHeader(4, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(state.picker_state, writer); Write(state.picker_state, writer); ProtoWriter.EndSubItem(token, writer); }
        if (state.free_spin_state != null) { ProtoWriter.WriteFieldHeader(5, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(state.free_spin_state, writer); Write(state.free_spin_state, writer); ProtoWriter.EndSubItem(token, writer); }
        ProtoWriter.AppendExtensionData(state, writer);
    }
}
