/*
 * Converts bonus-mode change records between objects and the protobuf wire format. There is one
 * Write/Read pair for each record type here, plus a single Read for the enter-bonus record. Each
 * Write checks the exact runtime type and emits an optional field only when its Specified flag is
 * set and, for strings, the value is non-null. It writes award lists as repeated length-delimited
 * sub-messages, then any unknown fields kept from an earlier read. Each Read loops over field
 * headers until the reader returns zero, creates the target lazily, sets values and Specified
 * flags, and hands nested awards or state to other Read overloads of this partial class.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MSlotsProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills the instance passed in when value is non-null and builds one otherwise. Fields 1 and 2
    /// are strings, field 3 is a nested state sub-message, field 4 is a boolean, and every other
    /// field number is kept as extension data. The result is never null: a message with no fields
    /// still returns a new, empty instance.
    /// </summary>
    private static global::calvetra.cascade.save.change.EnterBonusModeChange Read(global::calvetra.cascade.save.change.EnterBonusModeChange value, ProtoBuf.ProtoReader reader)
    {
        // num holds the field number from the header just read; ReadFieldHeader returns zero at
        // the end of the message or of the current sub-item, which ends the loop.
        int num;
        // Fields may arrive in any order and may repeat, since the loop dispatches on each header
        // as it comes; a repeated scalar field simply overwrites the earlier value.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // The instance is created only when the first field is seen, so a non-null
                        // value passed in is updated in place instead. NoteObject registers a
                        // newly created object with the reader before any of its fields are read.
                        // Every case below and the fallback after the loop repeat this same step.
                        if (value == null) { var created = new global::calvetra.cascade.save.change.EnterBonusModeChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        string text = reader.ReadString();
                        // A null result leaves any existing machine_id in place, yet the Specified
                        // flag below is still set to true.
                        if ((object)text != null)
                        {
                            value.machine_id = text;
                        }
                        // Setting the flag lets a later Write emit field 1 again, so a string read
                        // here survives a read-then-write cycle.
                        value.machine_idSpecified = true;
                        continue;
                    }
                case 2:
                    {
                        if (value == null) { var created = new global::calvetra.cascade.save.change.EnterBonusModeChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        string text = reader.ReadString();
                        if ((object)text != null)
                        {
                            value.suite_id = text;
                        }
                        value.suite_idSpecified = true;
                        continue;
                    }
                case 3:
                    {
                        if (value == null) { var created = new global::calvetra.cascade.save.change.EnterBonusModeChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        // The current state is passed to the nested Read, and its result replaces
                        // value.state only when it is non-null, so a null result keeps the old
                        // state.
                        var current = value.state;
                        // StartSubItem limits reading to the length-prefixed bytes of field 3, and
                        // EndSubItem with the same token closes that limit and returns to the
                        // outer message. The two calls must stay paired around the nested Read.
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        var read = MSlotsProtoSerializer.Read(current, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        var state = read;
                        if ((object)state != null)
                        {
                            value.state = state;
                        }
                        // This case sets no Specified flag, so the only sign that a state was read
                        // is a non-null value.state.
                        continue;
                    }
                case 4:
                    {
                        if (value == null) { var created = new global::calvetra.cascade.save.change.EnterBonusModeChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        // Field 4 arrives as a varint: a value of 1 gives true and 0 gives false.
                        bool flag = reader.ReadBoolean();
                        // stopSuiteUnlock is marked as specified even when false, so an explicit
                        // false is told apart from an absent field.
                        value.stopSuiteUnlock = flag;
                        value.stopSuiteUnlockSpecified = true;
                        continue;
                    }
                default:
                    {
                        if (value == null) { var created = new global::calvetra.cascade.save.change.EnterBonusModeChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        // The unrecognised field is stored on value, so a later Write of the same
                        // object emits it again through AppendExtensionData.
                        reader.AppendExtensionData(value);
                        continue;
                    }
            }
        }
        // An empty payload never enters the switch, so this is where the returned instance is
        // created in that case.
        if (value == null) { var created = new global::calvetra.cascade.save.change.EnterBonusModeChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
        return value;
    }
    /// <summary>
    /// Writes the pick record's fields in ascending field-number order from 1 to 9, then any stored
    /// extension data. value must be non-null, because GetType is called on it first.
    /// </summary>
    private static void Write(global::calvetra.cascade.save.change.PickerBonusPickChange value, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact PickerBonusPickChange type is accepted; a derived type throws through
        // ThrowUnexpectedSubtype, since any extra fields it declares would not be written.
        if ((object)value.GetType() != (object)typeof(global::calvetra.cascade.save.change.PickerBonusPickChange)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.save.change.PickerBonusPickChange), value.GetType()); }
        // A string field is written only when its flag is set and its value is non-null; a flagged
        // null string writes nothing.
        if (value.machine_idSpecified)
        {
            string text = value.machine_id;
            if ((object)text != null)
            {
                // The header for field 1 with the length-delimited wire type is the single byte (1
                // << 3) | 2 = 0x0A. WriteString then adds the UTF-8 byte length and the bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
        }
        if (value.suite_idSpecified)
        {
            string text = value.suite_id;
            if ((object)text != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
        }
        // mode_id uses field 3, header (3 << 3) | 2 = 0x1A, under the same flag-plus-non-null
        // rule.
        if (value.mode_idSpecified)
        {
            string text = value.mode_id;
            if ((object)text != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
        }
        // Numeric fields check only their flag, so a flagged 0 is still written.
        if (value.picker_levelSpecified)
        {
            // As a worked example, a picker_level of 3 writes the header (4 << 3) | 0 = 0x20 and
            // then the byte 0x03. Values of 128 or more take more than one varint byte.
            uint number = value.picker_level;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(number, writer);
        }
        // picker_index goes to field 5, header 0x28, encoded the same way.
        if (value.picker_indexSpecified)
        {
            uint number = value.picker_index;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(number, writer);
        }
        // choice goes to field 6, header 0x30, as an unsigned varint.
        if (value.choiceSpecified)
        {
            uint number = value.choice;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(number, writer);
        }
        // advance is written as a varint after header (7 << 3) = 0x38, so true becomes the byte
        // 0x01.
        if (value.advanceSpecified)
        {
            bool flag = value.advance;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
        }
        {
            // The award list has no Specified flag: a null list and an empty list both write
            // nothing.
            var awards = value.awards;
            if ((object)awards != null)
            {
                {
                    global::System.Collections.Generic.List<global::calvetra.cascade.award.Award> list = awards;
                    {
                        // Each entry gets its own field-8 record in list order, so three awards
                        // produce three 0x42 headers, each followed by a length-prefixed award.
                        foreach (var award in list)
                        {
                            ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                            // StartSubItem opens a length-delimited scope for the award and
                            // EndSubItem closes it with the returned token, so the length prefix
                            // covers exactly what the nested Write emitted.
                            var token = ProtoBuf.ProtoWriter.StartSubItem(award, writer);
                            MSlotsProtoSerializer.Write(award, writer);
                            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                        }
                    }
                }
            }
        }
        // Field 9 is written after the award list, which keeps the fields in ascending number
        // order.
        if (value.stopSuiteUnlockSpecified)
        {
            bool flag = value.stopSuiteUnlock;
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
        }
        // Unknown fields kept from an earlier Read are emitted last, after all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads a pick record and mirrors the Write above field for field; field 8 collects repeated
    /// award sub-messages.
    /// </summary>
    private static global::calvetra.cascade.save.change.PickerBonusPickChange Read(global::calvetra.cascade.save.change.PickerBonusPickChange value, ProtoBuf.ProtoReader reader)
    {
        int num;
        // The loop ends when the reader reaches the end of the enclosing length or stream, and
        // ReadFieldHeader returns zero.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // The string cases follow the same rule as the enter-bonus reader: a
                        // non-null string replaces the old value, and the flag is set either way.
                        if (value == null) { var created = new global::calvetra.cascade.save.change.PickerBonusPickChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        string text = reader.ReadString();
                        if ((object)text != null)
                        {
                            value.machine_id = text;
                        }
                        value.machine_idSpecified = true;
                        continue;
                    }
                case 2:
                    {
                        if (value == null) { var created = new global::calvetra.cascade.save.change.PickerBonusPickChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        string text = reader.ReadString();
                        if ((object)text != null)
                        {
                            value.suite_id = text;
                        }
                        value.suite_idSpecified = true;
                        continue;
                    }
                case 3:
                    {
                        if (value == null) { var created = new global::calvetra.cascade.save.change.PickerBonusPickChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        string text = reader.ReadString();
                        if ((object)text != null)
                        {
                            value.mode_id = text;
                        }
                        value.mode_idSpecified = true;
                        continue;
                    }
                case 4:
                    {
                        uint number;
                        if (value == null) { var created = new global::calvetra.cascade.save.change.PickerBonusPickChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        // ReadUInt32 decodes the varint after the header; the bytes 0x20 0x05 give
                        // picker_level 5 and set its flag.
                        number = reader.ReadUInt32();
                        value.picker_level = number;
                        value.picker_levelSpecified = true;
                        continue;
                    }
                case 5:
                    {
                        uint number;
                        if (value == null) { var created = new global::calvetra.cascade.save.change.PickerBonusPickChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        // Field 5 stores picker_index and marks it specified.
                        number = reader.ReadUInt32();
                        value.picker_index = number;
                        value.picker_indexSpecified = true;
                        continue;
                    }
                case 6:
                    {
                        uint number;
                        if (value == null) { var created = new global::calvetra.cascade.save.change.PickerBonusPickChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        // Field 6 stores choice; a varint above the uint range is left to
                        // ReadUInt32 to handle.
                        number = reader.ReadUInt32();
                        value.choice = number;
                        value.choiceSpecified = true;
                        continue;
                    }
                case 7:
                    {
                        bool flag;
                        if (value == null) { var created = new global::calvetra.cascade.save.change.PickerBonusPickChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        // Field 7 stores advance, so a byte 0x01 sets it to true.
                        flag = reader.ReadBoolean();
                        value.advance = flag;
                        value.advanceSpecified = true;
                        continue;
                    }
                case 8:
                    {
                        if (value == null) { var created = new global::calvetra.cascade.save.change.PickerBonusPickChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        // When value.awards already holds a list, new entries are appended to it,
                        // so reading into an existing object adds to its earlier awards instead of
                        // replacing them.
                        var awards = value.awards;
                        if (awards == null)
                        {
                            awards = new System.Collections.Generic.List<global::calvetra.cascade.award.Award>();
                        }
                        // Keeps field number 8 so the loop below can go on reading while the next
                        // header carries the same number.
                        var fieldNumber = reader.FieldNumber;
                        do
                        {
                            var target = awards;
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each award is read into a fresh object because null is passed, and
                            // it is added to the list in wire order.
                            var award = MSlotsProtoSerializer.Read((global::calvetra.cascade.award.Award)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            target.Add(award);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                case 9:
                    {
                        bool flag;
                        if (value == null) { var created = new global::calvetra.cascade.save.change.PickerBonusPickChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        flag = reader.ReadBoolean();
                        // Field 9 sets stopSuiteUnlock together with its flag.
                        value.stopSuiteUnlock = flag;
                        value.stopSuiteUnlockSpecified = true;
                        continue;
                    }
                default:
                    {
                        if (value == null) { var created = new global::calvetra.cascade.save.change.PickerBonusPickChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        // Unknown fields are kept here just as in the other readers.
                        reader.AppendExtensionData(value);
                        continue;
                    }
            }
        }
        // A message with no fields still returns a new instance.
        if (value == null) { var created = new global::calvetra.cascade.save.change.PickerBonusPickChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
        return value;
    }
    /// <summary>
    /// Writes a free-spin record: strings in fields 1 to 3, repeated awards in field 4, the
    /// retrigger count in field 5, and then any extension data.
    /// </summary>
    private static void Write(global::calvetra.cascade.save.change.FreeSpinBonusChange value, ProtoBuf.ProtoWriter writer)
    {
        // An exact type match is required here, the same as in the other writers.
        if ((object)value.GetType() != (object)typeof(global::calvetra.cascade.save.change.FreeSpinBonusChange)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.save.change.FreeSpinBonusChange), value.GetType()); }
        // machine_id, suite_id and mode_id are written only when flagged and non-null.
        if (value.machine_idSpecified)
        {
            string text = value.machine_id;
            if ((object)text != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
        }
        if (value.suite_idSpecified)
        {
            string text = value.suite_id;
            if ((object)text != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
        }
        if (value.mode_idSpecified)
        {
            string text = value.mode_id;
            if ((object)text != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
        }
        {
            // A null or empty award list writes no field-4 records.
            var awards = value.awards;
            if ((object)awards != null)
            {
                {
                    global::System.Collections.Generic.List<global::calvetra.cascade.award.Award> list = awards;
                    {
                        foreach (var award in list)
                        {
                            // Each award's header is (4 << 3) | 2 = 0x22, followed by the
                            // length-prefixed award.
                            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                            var token = ProtoBuf.ProtoWriter.StartSubItem(award, writer);
                            MSlotsProtoSerializer.Write(award, writer);
                            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                        }
                    }
                }
            }
        }
        // A flagged retrigger of 0 is still written, as header 0x28 followed by the byte 0x00.
        if (value.retriggerSpecified)
        {
            uint number = value.retrigger;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(number, writer);
        }
        // Extension data is appended after field 5.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads a free-spin record in the reverse of the Write above; field 4 collects awards, and
    /// unknown fields go to extension data.
    /// </summary>
    private static global::calvetra.cascade.save.change.FreeSpinBonusChange Read(global::calvetra.cascade.save.change.FreeSpinBonusChange value, ProtoBuf.ProtoReader reader)
    {
        int num;
        // The loop stops at the end of the current message or sub-item.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null) { var created = new global::calvetra.cascade.save.change.FreeSpinBonusChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        string text = reader.ReadString();
                        if ((object)text != null)
                        {
                            value.machine_id = text;
                        }
                        value.machine_idSpecified = true;
                        continue;
                    }
                case 2:
                    {
                        if (value == null) { var created = new global::calvetra.cascade.save.change.FreeSpinBonusChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        string text = reader.ReadString();
                        if ((object)text != null)
                        {
                            value.suite_id = text;
                        }
                        value.suite_idSpecified = true;
                        continue;
                    }
                case 3:
                    {
                        // mode_id follows the same null and flag rule as machine_id and suite_id.
                        if (value == null) { var created = new global::calvetra.cascade.save.change.FreeSpinBonusChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        string text = reader.ReadString();
                        if ((object)text != null)
                        {
                            value.mode_id = text;
                        }
                        value.mode_idSpecified = true;
                        continue;
                    }
                case 4:
                    {
                        if (value == null) { var created = new global::calvetra.cascade.save.change.FreeSpinBonusChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        // Awards are appended to value.awards when that list already exists.
                        var awards = value.awards;
                        if (awards == null)
                        {
                            awards = new System.Collections.Generic.List<global::calvetra.cascade.award.Award>();
                        }
                        // Adjacent field-4 records are gathered by the do-while below without
                        // going back through the switch.
                        var fieldNumber = reader.FieldNumber;
                        do
                        {
                            var target = awards;
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing null makes the award reader build a new award for each
                            // record.
                            var award = MSlotsProtoSerializer.Read((global::calvetra.cascade.award.Award)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            target.Add(award);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                case 5:
                    {
                        uint number;
                        if (value == null) { var created = new global::calvetra.cascade.save.change.FreeSpinBonusChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        // retrigger is taken as an unsigned varint, and its flag is set.
                        number = reader.ReadUInt32();
                        value.retrigger = number;
                        value.retriggerSpecified = true;
                        continue;
                    }
                default:
                    {
                        if (value == null) { var created = new global::calvetra.cascade.save.change.FreeSpinBonusChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        // Unknown fields are kept so that Write can emit them again.
                        reader.AppendExtensionData(value);
                        continue;

                    }
            }
        }
        // This creates the result for a message with no fields.
        if (value == null)
        {
            var defaultValue = new global::calvetra.cascade.save.change.FreeSpinBonusChange(); ProtoBuf.ProtoReader.NoteObject(defaultValue, reader); value = defaultValue;
        }
        return value;
    }
    /// <summary>
    /// Writes an exit-bonus record: strings in fields 1 to 3, awards in field 4, the commitAward
    /// boolean in field 5 and the mode_subtype string in field 6, then extension data.
    /// </summary>
    private static void Write(global::calvetra.cascade.save.change.ExitBonusModeChange value, ProtoBuf.ProtoWriter writer)
    {
        // A derived type throws instead of being written as the base record.
        if ((object)value.GetType() != (object)typeof(global::calvetra.cascade.save.change.ExitBonusModeChange)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.save.change.ExitBonusModeChange), value.GetType()); }
        if (value.machine_idSpecified)
        {
            string text = value.machine_id;
            if ((object)text != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
        }
        if (value.suite_idSpecified)
        {
            string text = value.suite_id;
            if ((object)text != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
        }
        // mode_id is written only when it is flagged and non-null.
        if (value.mode_idSpecified)
        {
            string text = value.mode_id;
            if ((object)text != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
        }
        {
            // A null or empty award list writes nothing.
            var awards = value.awards;
            if ((object)awards != null)
            {
                {
                    global::System.Collections.Generic.List<global::calvetra.cascade.award.Award> list = awards;
                    {
                        foreach (var award in list)
                        {
                            // Each award writes header 0x22 and then a length-prefixed nested
                            // message.
                            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                            var token = ProtoBuf.ProtoWriter.StartSubItem(award, writer);
                            MSlotsProtoSerializer.Write(award, writer);
                            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                        }
                    }
                }
            }
        }
        // A flagged false is still written, as header 0x28 followed by 0x00.
        if (value.commitAwardSpecified)
        {
            bool flag = value.commitAward;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
        }
        // mode_subtype comes last among the known fields, with header (6 << 3) | 2 = 0x32.
        if (value.mode_subtypeSpecified)
        {
            string text = value.mode_subtype;
            if ((object)text != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
        }
        // Extension data follows all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads an exit-bonus record, mirroring the Write above.
    /// </summary>
    private static global::calvetra.cascade.save.change.ExitBonusModeChange Read(global::calvetra.cascade.save.change.ExitBonusModeChange value, ProtoBuf.ProtoReader reader)
    {
        int num;
        // This is the same header loop as in the other readers and ends when the reader returns
        // zero.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null) { var created = new global::calvetra.cascade.save.change.ExitBonusModeChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        string text = reader.ReadString();
                        if ((object)text != null)
                        {
                            value.machine_id = text;
                        }
                        value.machine_idSpecified = true;
                        continue;
                    }
                case 2:
                    {
                        if (value == null) { var created = new global::calvetra.cascade.save.change.ExitBonusModeChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        string text = reader.ReadString();
                        if ((object)text != null)
                        {
                            value.suite_id = text;
                        }
                        value.suite_idSpecified = true;
                        continue;
                    }
                case 3:
                    {
                        if (value == null) { var created = new global::calvetra.cascade.save.change.ExitBonusModeChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        // mode_id keeps its old value if the read string is null, but its flag is
                        // still set.
                        string text = reader.ReadString();
                        if ((object)text != null)
                        {
                            value.mode_id = text;
                        }
                        value.mode_idSpecified = true;
                        continue;
                    }
                case 4:
                    {
                        if (value == null) { var created = new global::calvetra.cascade.save.change.ExitBonusModeChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        // Awards are appended to the existing value.awards list when there is one.
                        var awards = value.awards;
                        if (awards == null)
                        {
                            awards = new System.Collections.Generic.List<global::calvetra.cascade.award.Award>();
                        }
                        // Adjacent field-4 records are read together in the do-while below.
                        var fieldNumber = reader.FieldNumber;
                        do
                        {
                            var target = awards;
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var award = MSlotsProtoSerializer.Read((global::calvetra.cascade.award.Award)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            // The awards are added in the order they appear on the wire.
                            target.Add(award);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                case 5:
                    {
                        bool flag;
                        if (value == null) { var created = new global::calvetra.cascade.save.change.ExitBonusModeChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        // Field 5 gives commitAward, and an explicit false is marked as specified.
                        flag = reader.ReadBoolean();
                        value.commitAward = flag;
                        value.commitAwardSpecified = true;
                        continue;
                    }
                case 6:
                    {
                        if (value == null) { var created = new global::calvetra.cascade.save.change.ExitBonusModeChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        // Field 6 is a string handled under the same null rule as the other string
                        // fields.
                        string text = reader.ReadString();
                        if ((object)text != null)
                        {
                            value.mode_subtype = text;
                        }
                        // The flag is set even when mode_subtype was not replaced.
                        value.mode_subtypeSpecified = true;
                        continue;
                    }
                default:
                    {
                        // Unknown fields are stored as extension data.
                        if (value == null) { var created = new global::calvetra.cascade.save.change.ExitBonusModeChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        reader.AppendExtensionData(value);
                        continue;
                    }
            }
        }
        // This creates the result for an empty payload.
        if (value == null) { var created = new global::calvetra.cascade.save.change.ExitBonusModeChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
        return value;
    }
    /// <summary>
    /// Writes a retry record: strings in fields 1 to 3, picker_level and picker_index in fields 4
    /// and 5, retry_accepted in field 6 and the cost list of Award entries in field 7, then
    /// extension data.
    /// </summary>
    private static void Write(global::calvetra.cascade.save.change.PickerBonusRetryChange value, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact PickerBonusRetryChange type is accepted.
        if ((object)value.GetType() != (object)typeof(global::calvetra.cascade.save.change.PickerBonusRetryChange)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.save.change.PickerBonusRetryChange), value.GetType()); }
        if (value.machine_idSpecified)
        {
            string text = value.machine_id;
            if ((object)text != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
        }
        if (value.suite_idSpecified)
        {
            string text = value.suite_id;
            if ((object)text != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
        }
        if (value.mode_idSpecified)
        {
            string text = value.mode_id;
            if ((object)text != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
        }
        // The level and index are written only when flagged; a flagged 0 is still emitted.
        if (value.picker_levelSpecified)
        {
            uint number = value.picker_level;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(number, writer);
        }
        if (value.picker_indexSpecified)
        {
            uint number = value.picker_index;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(number, writer);
        }
        // retry_accepted writes header 0x30 and then 0x01 for true or 0x00 for false.
        if (value.retry_acceptedSpecified)
        {
            bool flag = value.retry_accepted;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
        }
        {
            // cost uses the Award type but its own field number, and a null or empty list writes
            // nothing.
            var cost = value.cost;
            if ((object)cost != null)
            {
                {
                    global::System.Collections.Generic.List<global::calvetra.cascade.award.Award> list = cost;
                    {
                        foreach (var award in list)
                        {
                            // Each cost entry writes header (7 << 3) | 2 = 0x3A and then a
                            // length-prefixed award.
                            ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                            var token = ProtoBuf.ProtoWriter.StartSubItem(award, writer);
                            MSlotsProtoSerializer.Write(award, writer);
                            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                        }
                    }
                }
            }
        }
        // Extension data comes after the cost list.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads a retry record, mirroring the Write above; field 7 collects cost entries.
    /// </summary>
    private static global::calvetra.cascade.save.change.PickerBonusRetryChange Read(global::calvetra.cascade.save.change.PickerBonusRetryChange value, ProtoBuf.ProtoReader reader)
    {
        int num;
        // The loop ends when ReadFieldHeader returns zero.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null) { var created = new global::calvetra.cascade.save.change.PickerBonusRetryChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        string text = reader.ReadString();
                        if ((object)text != null)
                        {
                            value.machine_id = text;
                        }
                        value.machine_idSpecified = true;
                        continue;
                    }
                case 2:
                    {
                        if (value == null) { var created = new global::calvetra.cascade.save.change.PickerBonusRetryChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        string text = reader.ReadString();
                        if ((object)text != null)
                        {
                            value.suite_id = text;
                        }
                        value.suite_idSpecified = true;
                        continue;
                    }
                case 3:
                    {
                        if (value == null) { var created = new global::calvetra.cascade.save.change.PickerBonusRetryChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        string text = reader.ReadString();
                        if ((object)text != null)
                        {
                            value.mode_id = text;
                        }
                        value.mode_idSpecified = true;
                        continue;
                    }
                case 4:
                    {
                        uint number;
                        if (value == null) { var created = new global::calvetra.cascade.save.change.PickerBonusRetryChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        // Field 4 sets picker_level from an unsigned varint.
                        number = reader.ReadUInt32();
                        value.picker_level = number;
                        value.picker_levelSpecified = true;
                        continue;
                    }
                case 5:
                    {
                        uint number;
                        if (value == null) { var created = new global::calvetra.cascade.save.change.PickerBonusRetryChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        // Field 5 sets picker_index in the same way.
                        number = reader.ReadUInt32();
                        value.picker_index = number;
                        value.picker_indexSpecified = true;
                        continue;
                    }
                case 6:
                    {
                        bool flag;
                        if (value == null) { var created = new global::calvetra.cascade.save.change.PickerBonusRetryChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        // Field 6 gives retry_accepted, and an explicit false is marked as
                        // specified.
                        flag = reader.ReadBoolean();
                        value.retry_accepted = flag;
                        value.retry_acceptedSpecified = true;
                        continue;
                    }
                case 7:
                    {
                        if (value == null) { var created = new global::calvetra.cascade.save.change.PickerBonusRetryChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        // Cost entries are appended to value.cost when that list already exists.
                        var cost = value.cost;
                        if (cost == null)
                        {
                            cost = new System.Collections.Generic.List<global::calvetra.cascade.award.Award>();
                        }
                        // Keeps field number 7 so that adjacent cost records are read in one pass.
                        var fieldNumber = reader.FieldNumber;
                        do
                        {
                            var target = cost;
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each cost entry is read into a new Award and added in wire order.
                            var award = MSlotsProtoSerializer.Read((global::calvetra.cascade.award.Award)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            target.Add(award);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                default:
                    {
                        // Unknown fields are kept on value.
                        if (value == null) { var created = new global::calvetra.cascade.save.change.PickerBonusRetryChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                        reader.AppendExtensionData(value);
                        continue;
                    }
            }
        }
        // A message with no fields still returns a new instance.
        if (value == null) { var created = new global::calvetra.cascade.save.change.PickerBonusRetryChange(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
        return value;
    }
}
