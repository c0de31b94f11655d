/*
 * Converts bonus-mode, slot-machine, reel, picker, free-spin, booster and booster-pack objects to
 * and from the protobuf wire format, using protobuf-net's ProtoReader and ProtoWriter inside a
 * partial TypeModel. Each Write checks that the object is exactly the expected type, writes its
 * known fields in ascending field-number order, and then appends any stored unknown fields. Each
 * Read loops over field headers, creates the target object only when the first field arrives, and
 * merges values into an instance passed in. Nested messages are handled by recursive Write/Read
 * overloads. Each nested call is bracketed by a StartSubItem/EndSubItem token pair that must match
 * in order.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

using System.Collections.Generic;

public sealed partial class MSlotsProtoSerializer : TypeModel
{
    /// <summary>
    /// Merges a BonusModeState from the current message into state, or into a new instance when
    /// state is null, and returns the result; the caller supplies the sub-item bracketing when this
    /// is nested.
    /// </summary>
    private static calvetra.cascade.bonus.BonusModeState Read(calvetra.cascade.bonus.BonusModeState state, ProtoReader reader)
    {
        // modeType lives outside the loop, and state.mode_type is reassigned on every field 2, so
        // if the field appears twice the later wire value wins.
        calvetra.cascade.bonus.BonusModeType modeType = default(calvetra.cascade.bonus.BonusModeType); int field;
        // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
        // ends the loop; any positive number is dispatched on below.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            string text;
            switch (field)
            {
                case 1:
                    // The instance is created lazily on the first field and registered with the
                    // reader through NoteObject; each case repeats this check because any field
                    // may be the first one seen.
                    if (state == null) { calvetra.cascade.bonus.BonusModeState created = new calvetra.cascade.bonus.BonusModeState(); ProtoReader.NoteObject(created, reader); state = created; }
                    // A null string leaves the existing mode_id untouched, so a merge never clears
                    // a value that was already set.
                    text = reader.ReadString(); if (text != null) state.mode_id = text;
                    continue;
                case 2:
                    if (state == null) { calvetra.cascade.bonus.BonusModeState created = new calvetra.cascade.bonus.BonusModeState(); ProtoReader.NoteObject(created, reader); state = created; }
                    // Wire values map as 0 to PICKER and 1 to FREE_SPIN. Any other number
                    // throws, so a message carrying a newer mode type fails to read instead of
                    // being kept.
                    int enumValue = reader.ReadInt32();
                    switch (enumValue)
                    {
                        case 0: modeType = calvetra.cascade.bonus.BonusModeType.PICKER; break;
                        case 1: modeType = calvetra.cascade.bonus.BonusModeType.FREE_SPIN; break;
                        default: reader.ThrowEnumException(typeof(calvetra.cascade.bonus.BonusModeType), enumValue); break;
                    }
                    state.mode_type = modeType;
                    continue;
                case 3:
                    if (state == null) { calvetra.cascade.bonus.BonusModeState created = new calvetra.cascade.bonus.BonusModeState(); ProtoReader.NoteObject(created, reader); state = created; }
                    // The current nested state is passed in so the incoming sub-message merges
                    // into it rather than replacing it; StartSubItem limits the nested Read to
                    // this field's bytes, and EndSubItem must follow before the outer loop
                    // resumes.
                    calvetra.cascade.bonus.SlotMachineState oldSlotMachine; oldSlotMachine = state.slot_machine_state; SubItemToken slotMachineToken = ProtoReader.StartSubItem(reader); calvetra.cascade.bonus.SlotMachineState slotMachine = Read(oldSlotMachine, reader); ProtoReader.EndSubItem(slotMachineToken, reader);
                    // The nested Read returns the instance it filled, which is a new one when
                    // oldSlotMachine was null, so it is stored back on the parent.
                    if (slotMachine != null) { state.slot_machine_state = slotMachine; }
                    continue;
                case 4:
                    if (state == null) { calvetra.cascade.bonus.BonusModeState created = new calvetra.cascade.bonus.BonusModeState(); ProtoReader.NoteObject(created, reader); state = created; }
                    // Same merge pattern as field 3: an existing picker_state receives the nested
                    // fields, and otherwise the new instance returned by Read is stored.
                    calvetra.cascade.bonus.PickerState oldPicker; oldPicker = state.picker_state; SubItemToken pickerToken = ProtoReader.StartSubItem(reader); calvetra.cascade.bonus.PickerState picker = Read(oldPicker, reader); ProtoReader.EndSubItem(pickerToken, reader);
                    if (picker != null) { state.picker_state = picker; }
                    continue;
                case 5:
                    if (state == null) { calvetra.cascade.bonus.BonusModeState created = new calvetra.cascade.bonus.BonusModeState(); ProtoReader.NoteObject(created, reader); state = created; }
                    // Same merge pattern for free_spin_state; a free-spin sub-message and a picker
                    // sub-message can both appear, and each lands in its own member.
                    calvetra.cascade.bonus.FreeSpinState oldFreeSpin; oldFreeSpin = state.free_spin_state; SubItemToken freeSpinToken = ProtoReader.StartSubItem(reader); calvetra.cascade.bonus.FreeSpinState freeSpin = Read(oldFreeSpin, reader); ProtoReader.EndSubItem(freeSpinToken, reader);
                    if (freeSpin != null) { state.free_spin_state = freeSpin; }
                    continue;
                default:
                    if (state == null) { calvetra.cascade.bonus.BonusModeState created = new calvetra.cascade.bonus.BonusModeState(); ProtoReader.NoteObject(created, reader); state = created; }
                    // Field numbers with no case here are kept as extension data on the object
                    // instead of being dropped, so a later Write can emit them again.
                    reader.AppendExtensionData(state); continue;
            }
        }
        // A message with no fields at all still produces a fresh registered instance, so callers
        // never get null back from this method.
        if (state == null) { calvetra.cascade.bonus.BonusModeState created = new calvetra.cascade.bonus.BonusModeState(); ProtoReader.NoteObject(created, reader); state = created; }
        return state;
    }

    /// <summary>
    /// Emits bet_level as field 1 and reel_positions as a length-prefixed field 2, followed by
    /// retained unknown fields.
    /// </summary>
    private static void Write(calvetra.cascade.bonus.SlotMachineState state, ProtoWriter writer) {
        // Only the exact type is accepted; an instance of a subclass throws rather than being
        // written with just the base fields.
        if (state.GetType() != typeof(calvetra.cascade.bonus.SlotMachineState))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.bonus.SlotMachineState), state.GetType());
        }

        // bet_level is written even when it is 0, so the field is always on the wire; for example,
        // 0 still produces header 1 followed by a one-byte varint.
        uint value = state.bet_level; ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteUInt32(value, writer);
        calvetra.cascade.bonus.ReelPositions reels = state.reel_positions;
        // A null reel_positions is skipped entirely, and Read then leaves whatever positions the
        // target object already had.
        if (reels != null) { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(reels, writer); Write(reels, writer); ProtoWriter.EndSubItem(token, writer); }
        // Unknown fields captured by an earlier Read go after the known fields, which keeps the
        // round trip for newer data.
        ProtoWriter.AppendExtensionData(state, writer); } private static calvetra.cascade.bonus.SlotMachineState Read(calvetra.cascade.bonus.SlotMachineState state, ProtoReader reader)
    {
        // Reads bet_level and reel_positions using the same lazy-create and merge rules as the
        // bonus-mode reader.
        int field; while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1: if (state == null) { calvetra.cascade.bonus.SlotMachineState created = new calvetra.cascade.bonus.SlotMachineState(); ProtoReader.NoteObject(created, reader); state = created; }
                    // A repeated field 1 simply overwrites, so the last bet_level on the wire is
                    // kept.
                    uint value = reader.ReadUInt32(); state.bet_level = value; continue;
                case 2: if (state == null) { calvetra.cascade.bonus.SlotMachineState created = new calvetra.cascade.bonus.SlotMachineState(); ProtoReader.NoteObject(created, reader); state = created; }
                    // The existing reel_positions is handed to the nested Read, so incoming
                    // positions are added after any it already holds.
                    calvetra.cascade.bonus.ReelPositions oldReels; oldReels = state.reel_positions; SubItemToken token = ProtoReader.StartSubItem(reader); calvetra.cascade.bonus.ReelPositions reels = Read(oldReels, reader); ProtoReader.EndSubItem(token, reader);
                    if (reels != null) { state.reel_positions = reels; }
                    continue;
                default:
                    if (state == null) { calvetra.cascade.bonus.SlotMachineState created = new calvetra.cascade.bonus.SlotMachineState(); ProtoReader.NoteObject(created, reader); state = created; }
                    reader.AppendExtensionData(state); continue;
            }
        }
        if (state == null) { calvetra.cascade.bonus.SlotMachineState created = new calvetra.cascade.bonus.SlotMachineState(); ProtoReader.NoteObject(created, reader); state = created; }
        return state;
    }

    /// <summary>
    /// Writes each position as its own field 1 varint, which is the unpacked repeated form. For
    /// example, positions [3, 0, 7] produce three header-and-value pairs in list order.
    /// </summary>
    private static void Write(calvetra.cascade.bonus.ReelPositions reels, ProtoWriter writer)
    {
        if (reels.GetType() != typeof(calvetra.cascade.bonus.ReelPositions))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.bonus.ReelPositions), reels.GetType());
        }

        if (reels.positions != null) {
            List<uint> positions = reels.positions;
            // A null positions list writes nothing, and so does an empty one; on the wire the two
            // cannot be told apart.
            foreach (uint position in positions)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(position, writer);
            }
        }
        // Extension data follows the positions, so unknown fields always come after the repeated
        // entries.
        ProtoWriter.AppendExtensionData(reels, writer);
    } private static calvetra.cascade.bonus.ReelPositions Read(calvetra.cascade.bonus.ReelPositions reels, ProtoReader reader)
    {
        // Accepts field 1 in both packed and unpacked encodings, so data written by this class or
        // by a packing writer can be read alike.
        int field; while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                // positions starts from the object's current list, so a merge appends rather than
                // replacing earlier values.
                case 1: if (reels == null) { calvetra.cascade.bonus.ReelPositions created = new calvetra.cascade.bonus.ReelPositions(); ProtoReader.NoteObject(created, reader); reels = created; }
                    List<uint> positions = reels.positions;
                    if (positions == null) { positions = new List<uint>(); }
                    // WireType.String means a packed block: one length-prefixed run of varints
                    // read until the sub-item is exhausted. Otherwise each value has its own
                    // header, and TryReadFieldHeader keeps consuming consecutive field 1 entries
                    // without returning to the outer switch.
                    if (reader.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader)) { positions.Add(reader.ReadUInt32()); } ProtoReader.EndSubItem(token, reader);
                    }
                    else { int fieldNumber = reader.FieldNumber; do { positions.Add(reader.ReadUInt32()); } while (reader.TryReadFieldHeader(fieldNumber)); } continue;
                default:
                    if (reels == null) { calvetra.cascade.bonus.ReelPositions created = new calvetra.cascade.bonus.ReelPositions(); ProtoReader.NoteObject(created, reader); reels = created; }
                    reader.AppendExtensionData(reels); continue;
            }
        }
        // An empty message still yields a fresh registered ReelPositions, which the caller stores
        // on the parent.
        if (reels == null) { calvetra.cascade.bonus.ReelPositions created = new calvetra.cascade.bonus.ReelPositions(); ProtoReader.NoteObject(created, reader); reels = created; }
        return reels;
    }

    /// <summary>
    /// Writes picker_level as field 1 and then each award as a separate length-prefixed field 2
    /// entry.
    /// </summary>
    private static void Write(calvetra.cascade.bonus.PickerState state, ProtoWriter writer)
    {
        if (state.GetType() != typeof(calvetra.cascade.bonus.PickerState))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.bonus.PickerState), state.GetType());
        }

        // picker_level is always written, including 0.
        uint value = state.picker_level; ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteUInt32(value, writer);
        if (state.awards != null)
        {
            List<calvetra.cascade.award.Award> awards = state.awards;
            // Awards keep their list order on the wire, and each one is serialized by the Award
            // overload inside its own sub-item.
            foreach (calvetra.cascade.award.Award award in awards)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(award, writer); Write(award, writer); ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(state, writer);
    } private static calvetra.cascade.bonus.PickerState Read(calvetra.cascade.bonus.PickerState state, ProtoReader reader)
    {
        // Reads picker_level and the repeated award entries, with unknown fields kept as extension
        // data.
        int field; while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1: if (state == null) { calvetra.cascade.bonus.PickerState created = new calvetra.cascade.bonus.PickerState(); ProtoReader.NoteObject(created, reader); state = created; }
                    // A repeated field 1 overwrites, so the last picker_level wins.
                    uint value = reader.ReadUInt32(); state.picker_level = value; continue;
                case 2: if (state == null) { calvetra.cascade.bonus.PickerState created = new calvetra.cascade.bonus.PickerState(); ProtoReader.NoteObject(created, reader); state = created; }
                    List<calvetra.cascade.award.Award> awards = state.awards; if (awards == null) { awards = new List<calvetra.cascade.award.Award>(); }
                    // The field number is captured so the loop below can keep reading back-to-back
                    // entries of the same field without leaving this case.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<calvetra.cascade.award.Award> target = awards;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Every element is read from null, so each award is a new object rather
                        // than a merge into an existing one.
                        calvetra.cascade.award.Award award = Read((calvetra.cascade.award.Award)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        // If award entries are interleaved with other fields, the loop ends at the
                        // first different header, and the outer switch returns here for the next
                        // group.
                        target.Add(award);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                default:
                    if (state == null) { calvetra.cascade.bonus.PickerState created = new calvetra.cascade.bonus.PickerState(); ProtoReader.NoteObject(created, reader); state = created; }
                    reader.AppendExtensionData(state); continue;
            }
        }
        if (state == null) { calvetra.cascade.bonus.PickerState created = new calvetra.cascade.bonus.PickerState(); ProtoReader.NoteObject(created, reader); state = created; }
        return state;
    }

    /// <summary>
    /// Writes spins_remaining as field 1, with the two die results as optional fields 2 and 3.
    /// </summary>
    private static void Write(calvetra.cascade.bonus.FreeSpinState state, ProtoWriter writer)
    {
        if (state.GetType() != typeof(calvetra.cascade.bonus.FreeSpinState))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.bonus.FreeSpinState), state.GetType());
        }

        // spins_remaining has no presence flag and is always written, even as 0.
        uint spins = state.spins_remaining; ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteUInt32(spins, writer);
        // Each die result is written only when its Specified flag is set, so a die value of 0 can
        // still be sent when the flag is true.
        if (state.die1ResultSpecified) { uint die1 = state.die1Result; ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteUInt32(die1, writer); }
        if (state.die2ResultSpecified) { uint die2 = state.die2Result; ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteUInt32(die2, writer); }
        ProtoWriter.AppendExtensionData(state, writer);
    } private static calvetra.cascade.bonus.FreeSpinState Read(calvetra.cascade.bonus.FreeSpinState state, ProtoReader reader)
    {
        // Reads the free-spin fields and sets the presence flags for whichever die results arrive.
        int field; while ((field = reader.ReadFieldHeader()) > 0)
        {
            // value is shared by the three numeric cases and reassigned before each use.
            uint value;
            switch (field)
            {
                case 1: if (state == null) { calvetra.cascade.bonus.FreeSpinState created = new calvetra.cascade.bonus.FreeSpinState(); ProtoReader.NoteObject(created, reader); state = created; }
                    value = reader.ReadUInt32(); state.spins_remaining = value; continue;
                case 2: if (state == null) { calvetra.cascade.bonus.FreeSpinState created = new calvetra.cascade.bonus.FreeSpinState(); ProtoReader.NoteObject(created, reader); state = created; }
                    // The Specified flag is set alongside the value, so a later Write emits field
                    // 2 again; a missing field leaves both the flag and the value as they were.
                    value = reader.ReadUInt32(); state.die1Result = value; state.die1ResultSpecified = true; continue;
                case 3: if (state == null) { calvetra.cascade.bonus.FreeSpinState created = new calvetra.cascade.bonus.FreeSpinState(); ProtoReader.NoteObject(created, reader); state = created; }
                    // Same presence handling for the second die, on field 3.
                    value = reader.ReadUInt32(); state.die2Result = value; state.die2ResultSpecified = true; continue;
                default:
                    if (state == null) { calvetra.cascade.bonus.FreeSpinState created = new calvetra.cascade.bonus.FreeSpinState(); ProtoReader.NoteObject(created, reader); state = created; }
                    reader.AppendExtensionData(state); continue;
            }
        }
        // An empty message gives a new instance whose flags keep their defaults.
        if (state == null) { calvetra.cascade.bonus.FreeSpinState created = new calvetra.cascade.bonus.FreeSpinState(); ProtoReader.NoteObject(created, reader); state = created; }
        return state;
    }

    /// <summary>
    /// Writes the enum as field 1 and reads the raw int32 without a header, so callers of Read must
    /// already have consumed the header. Both directions use 0 = PICKER and 1 = FREE_SPIN and
    /// throw for anything else.
    /// </summary>
    private static void Write(calvetra.cascade.bonus.BonusModeType modeType, ProtoWriter writer) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); switch (modeType) { case calvetra.cascade.bonus.BonusModeType.PICKER: ProtoWriter.WriteInt32(0, writer); return; case calvetra.cascade.bonus.BonusModeType.FREE_SPIN: ProtoWriter.WriteInt32(1, writer); return; default: ProtoWriter.ThrowEnumException(writer, modeType); return; } } private static calvetra.cascade.bonus.BonusModeType Read(calvetra.cascade.bonus.BonusModeType modeType, ProtoReader reader) { calvetra.cascade.bonus.BonusModeType result = default(calvetra.cascade.bonus.BonusModeType); int value = reader.ReadInt32(); switch (value) { case 0: result = calvetra.cascade.bonus.BonusModeType.PICKER; break; case 1: result = calvetra.cascade.bonus.BonusModeType.FREE_SPIN; break; default: reader.ThrowEnumException(typeof(calvetra.cascade.bonus.BonusModeType), value); break; } return result; }

    /// <summary>
    /// Writes every booster as a field 1 entry, then every pack as a field 2 entry, then extension
    /// data.
    /// </summary>
    private static void Write(calvetra.cascade.proto.BoostersConfig config, ProtoWriter writer)
    {
        if (config.GetType() != typeof(calvetra.cascade.proto.BoostersConfig))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.BoostersConfig), config.GetType());
        }

        if (config.boosters != null)
        {
            List<calvetra.cascade.proto.Booster> boosters = config.boosters;
            // Boosters keep their list order, and each is framed as its own length-prefixed
            // sub-message.
            foreach (calvetra.cascade.proto.Booster booster in boosters)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(booster, writer); Write(booster, writer); ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (config.packs != null)
        {
            List<calvetra.cascade.proto.BoosterPack> packs = config.packs;
            // Packs are written after all boosters, so on the wire the two repeated fields are
            // never interleaved by this writer.
            foreach (calvetra.cascade.proto.BoosterPack pack in packs)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(pack, writer); Write(pack, writer); ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(config, writer);
    } private static calvetra.cascade.proto.BoostersConfig Read(calvetra.cascade.proto.BoostersConfig config, ProtoReader reader)
    {
        // Reads the repeated booster and pack entries; elements of each are appended in wire
        // order.
        int field; while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1: if (config == null) { calvetra.cascade.proto.BoostersConfig created = new calvetra.cascade.proto.BoostersConfig(); ProtoReader.NoteObject(created, reader); config = created; }
                    List<calvetra.cascade.proto.Booster> boosters = config.boosters; if (boosters == null) { boosters = new List<calvetra.cascade.proto.Booster>(); }
                    // Consecutive field 1 entries are consumed in one pass, and each booster is
                    // read into a new object.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<calvetra.cascade.proto.Booster> target = boosters;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        calvetra.cascade.proto.Booster booster = Read((calvetra.cascade.proto.Booster)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        target.Add(booster);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                case 2: if (config == null) { calvetra.cascade.proto.BoostersConfig created = new calvetra.cascade.proto.BoostersConfig(); ProtoReader.NoteObject(created, reader); config = created; }
                    List<calvetra.cascade.proto.BoosterPack> packs = config.packs; if (packs == null) { packs = new List<calvetra.cascade.proto.BoosterPack>(); }
                    // fieldNumber is the variable declared in case 1, reassigned here before use.
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<calvetra.cascade.proto.BoosterPack> target = packs;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Each pack is read from null into a new object.
                        calvetra.cascade.proto.BoosterPack pack = Read((calvetra.cascade.proto.BoosterPack)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        target.Add(pack);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                default:
                    if (config == null) { calvetra.cascade.proto.BoostersConfig created = new calvetra.cascade.proto.BoostersConfig(); ProtoReader.NoteObject(created, reader); config = created; }
                    reader.AppendExtensionData(config); continue;
            }
        }
        // A config message with no fields still returns a fresh registered instance.
        if (config == null) { calvetra.cascade.proto.BoostersConfig created = new calvetra.cascade.proto.BoostersConfig(); ProtoReader.NoteObject(created, reader); config = created; }
        return config;
    }

    /// <summary>
    /// Writes a booster's id, type, multiplier and three image names as fields 1 to 6, with null
    /// strings skipped.
    /// </summary>
    private static void Write(calvetra.cascade.proto.Booster booster, ProtoWriter writer)
    {
        if (booster.GetType() != typeof(calvetra.cascade.proto.Booster))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.Booster), booster.GetType());
        }

        if (booster.id != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(booster.id, writer); }
        calvetra.cascade.proto.BoosterType boosterType = booster.type;
        // The header for field 2 is written before the mapping, and the type maps COINS to 0 and
        // XP to 1. Any other enum value throws, so nothing is written for the value.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); switch (boosterType)
        {
            case calvetra.cascade.proto.BoosterType.COINS: ProtoWriter.WriteInt32(0, writer); break;
            case calvetra.cascade.proto.BoosterType.XP: ProtoWriter.WriteInt32(1, writer); break;
            default: ProtoWriter.ThrowEnumException(writer, boosterType); break;
        }
        // multiplier is always written, including 0.
        uint multiplier = booster.multiplier; ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteUInt32(multiplier, writer);
        if (booster.machineIconName != null) { ProtoWriter.WriteFieldHeader(4, WireType.String, writer); ProtoWriter.WriteString(booster.machineIconName, writer); }
        if (booster.inventoryIconName != null) { ProtoWriter.WriteFieldHeader(5, WireType.String, writer); ProtoWriter.WriteString(booster.inventoryIconName, writer); }
        if (booster.cardFrontName != null) { ProtoWriter.WriteFieldHeader(6, WireType.String, writer); ProtoWriter.WriteString(booster.cardFrontName, writer); }
        ProtoWriter.AppendExtensionData(booster, writer);
    } private static calvetra.cascade.proto.Booster Read(calvetra.cascade.proto.Booster booster, ProtoReader reader)
    {
        // boosterType holds the latest decoded type and is copied onto the booster each time field
        // 2 is read.
        calvetra.cascade.proto.BoosterType boosterType = default(calvetra.cascade.proto.BoosterType); int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            string text;
            switch (field)
            {
                case 1:
                    if (booster == null) { calvetra.cascade.proto.Booster created = new calvetra.cascade.proto.Booster(); ProtoReader.NoteObject(created, reader); booster = created; }
                    // A null string leaves the existing id in place.
                    text = reader.ReadString(); if (text != null) booster.id = text;
                    continue;
                case 2:
                    if (booster == null) { calvetra.cascade.proto.Booster created = new calvetra.cascade.proto.Booster(); ProtoReader.NoteObject(created, reader); booster = created; }
                    // Wire values map 0 to COINS and 1 to XP; any other number throws instead of
                    // being stored as an unnamed enum value.
                    int enumValue = reader.ReadInt32();
                    switch (enumValue)
                    {
                        case 0: boosterType = calvetra.cascade.proto.BoosterType.COINS; break;
                        case 1: boosterType = calvetra.cascade.proto.BoosterType.XP; break;
                        default: reader.ThrowEnumException(typeof(calvetra.cascade.proto.BoosterType), enumValue); break;
                    }
                    booster.type = boosterType;
                    continue;
                case 3:
                    if (booster == null) { calvetra.cascade.proto.Booster created = new calvetra.cascade.proto.Booster(); ProtoReader.NoteObject(created, reader); booster = created; }
                    // The last multiplier on the wire wins when field 3 repeats.
                    uint multiplier = reader.ReadUInt32(); booster.multiplier = multiplier;
                    continue;
                case 4:
                    if (booster == null) { calvetra.cascade.proto.Booster created = new calvetra.cascade.proto.Booster(); ProtoReader.NoteObject(created, reader); booster = created; }
                    text = reader.ReadString(); if (text != null) booster.machineIconName = text;
                    continue;
                case 5:
                    if (booster == null) { calvetra.cascade.proto.Booster created = new calvetra.cascade.proto.Booster(); ProtoReader.NoteObject(created, reader); booster = created; }
                    text = reader.ReadString(); if (text != null) booster.inventoryIconName = text;
                    continue;
                case 6:
                    if (booster == null) { calvetra.cascade.proto.Booster created = new calvetra.cascade.proto.Booster(); ProtoReader.NoteObject(created, reader); booster = created; }
                    text = reader.ReadString(); if (text != null) booster.cardFrontName = text;
                    continue;
                default:
                    if (booster == null) { calvetra.cascade.proto.Booster created = new calvetra.cascade.proto.Booster(); ProtoReader.NoteObject(created, reader); booster = created; }
                    // Unknown field numbers are retained on the booster for a later Write.
                    reader.AppendExtensionData(booster); continue;
            }
        }
        // A booster message with no fields still produces a fresh registered instance.
        if (booster == null) { calvetra.cascade.proto.Booster created = new calvetra.cascade.proto.Booster(); ProtoReader.NoteObject(created, reader); booster = created; }
        return booster;
    }

    /// <summary>
    /// Writes a pack's id, its nested content, its description text id and three image names.
    /// </summary>
    private static void Write(calvetra.cascade.proto.BoosterPack pack, ProtoWriter writer)
    {
        if (pack.GetType() != typeof(calvetra.cascade.proto.BoosterPack))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.BoosterPack), pack.GetType());
        }

        // A null id is omitted; the other string fields follow the same rule.
        if (pack.id != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(pack.id, writer); }
        calvetra.cascade.proto.BoosterContent content = pack.content;
        // content is written as a length-prefixed sub-message by the BoosterContent overload, and
        // a null content is skipped.
        if (content != null) { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(content, writer); Write(content, writer); ProtoWriter.EndSubItem(token, writer); }
        if (pack.descTextID != null) { ProtoWriter.WriteFieldHeader(3, WireType.String, writer); ProtoWriter.WriteString(pack.descTextID, writer); }
        // Field numbers here go 1, 2, 3, then 5, 6 and 7. Readers depend on these exact numbers,
        // so they cannot be changed without breaking existing encoded data.
        if (pack.packImageName != null) { ProtoWriter.WriteFieldHeader(5, WireType.String, writer); ProtoWriter.WriteString(pack.packImageName, writer); }
        if (pack.powerIconName != null) { ProtoWriter.WriteFieldHeader(6, WireType.String, writer); ProtoWriter.WriteString(pack.powerIconName, writer); }
        if (pack.storeIconName != null) { ProtoWriter.WriteFieldHeader(7, WireType.String, writer); ProtoWriter.WriteString(pack.storeIconName, writer); }
        // Unknown fields stored on the pack are appended after all known ones.
        ProtoWriter.AppendExtensionData(pack, writer);
    }
}
