/*
 * Encodes and decodes a set of save-change messages with protobuf-net's ProtoWriter and
 * ProtoReader, as Write/Read overload pairs on the serializer model. Each Write first rejects
 * derived instances. It then emits the known fields in field-number order, skipping any whose
 * Specified flag is false or whose value is null, and appends stored unknown fields last. Each
 * Read loops over field headers, creates its instance on the first field it sees and registers it
 * with NoteObject, then dispatches on the field number. Unknown numbers are kept as extension
 * data, and a fresh instance is returned when the input has no fields. Nested Award, QuestStatus
 * and TelemetryData messages go through the matching overloads of this class, bracketed by
 * StartSubItem and EndSubItem.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MSlotsProtoSerializer : TypeModel
{
    /// <summary>
    /// Emits the optional context enum as field 1, then each award as a separate field-2 entry,
    /// then any extension data captured by a previous Read.
    /// </summary>
    private static void Write(global::calvetra.cascade.save.change.AwardUserChange a, ProtoWriter b)
    {
        // Comparing exact types means an instance of a subclass throws before any bytes are
        // written, rather than being silently encoded with only the base fields.
        if (a.GetType() != typeof(global::calvetra.cascade.save.change.AwardUserChange))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.save.change.AwardUserChange), a.GetType());
        // The Specified flag alone decides whether field 1 appears. An unset flag omits the field
        // even though the enum's current value could be encoded.
        if (a.award_context_typeSpecified)
        {
            global::calvetra.cascade.save.change.AwardContextType awardContextType = a.award_context_type;
            // Field 1 travels as a varint, so the single accepted member, written as the number 0,
            // costs one header byte plus one value byte.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            global::calvetra.cascade.save.change.AwardContextType local = awardContextType;
            // INCENTIVIZED_FB_CONNECT is the only member this writer can encode. Any other value throws rather than
            // writing a number the reader would reject, so adding an enum member means changing
            // both this branch and the read branch.
            if (local != global::calvetra.cascade.save.change.AwardContextType.INCENTIVIZED_FB_CONNECT)
                global::ProtoBuf.ProtoWriter.ThrowEnumException(b, local);
            else
                global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
        }
        // A null list and an empty list both produce no field-2 bytes, so a reader cannot tell
        // them apart.
        List<global::calvetra.cascade.award.Award> awards1 = a.awards;
        if (awards1 != null)
        {
            // Entries are not packed: three awards produce three separate field-2 headers, each
            // followed by its own length-prefixed body.
            foreach (global::calvetra.cascade.award.Award current in awards1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                // StartSubItem opens a length-delimited nested message, and the returned token
                // must be handed to the matching EndSubItem after the nested Write returns.
                // Closing out of order or skipping EndSubItem leaves the length prefix wrong.
                SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, b);
                // Overload resolution on the static type Award picks the Award writer of this
                // class for the nested body.
                global::MSlotsProtoSerializer.Write(current, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
        }
        // Unknown fields kept from an earlier Read are written after the known ones, so fields
        // this code does not model survive a read-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Fills the instance passed in, or creates one on the first field. Each header is dispatched
    /// on its number until the message ends.
    /// </summary>
    private static global::calvetra.cascade.save.change.AwardUserChange Read(
        global::calvetra.cascade.save.change.AwardUserChange a,
        ProtoReader b)
    {
        // This default is a fallback only. Field 1 either sets INCENTIVIZED_FB_CONNECT or throws.
        global::calvetra.cascade.save.change.AwardContextType contextType = new global::calvetra.cascade.save.change.AwardContextType();
        int num;
        // ReadFieldHeader returns 0 at the end of the data, or at the end of the enclosing
        // sub-item when this is a nested call. That ends the loop.
        while ((num = b.ReadFieldHeader()) > 0)
        {
            int field;
            if (num == 1)
            {
                // The object is created only when a field actually arrives. NoteObject registers
                // it with the reader before its contents are read, as protobuf-net's reference
                // tracking expects.
                if (a == null)
                {
                    global::calvetra.cascade.save.change.AwardUserChange awardUserChange = new global::calvetra.cascade.save.change.AwardUserChange();
                    global::ProtoBuf.ProtoReader.NoteObject(awardUserChange, b);
                    a = awardUserChange;
                }
                // Decodes the varint that Write emits for field 1.
                field = b.ReadInt32();
                global::calvetra.cascade.save.change.AwardContextType contextType2;
                // Only 0 (INCENTIVIZED_FB_CONNECT) is accepted. Any other number, including members added to the
                // enum later, throws here.
                if (field != 0)
                {
                    b.ThrowEnumException(typeof (global::calvetra.cascade.save.change.AwardContextType), field);
                    contextType2 = contextType;
                }
                else
                    contextType2 = global::calvetra.cascade.save.change.AwardContextType.INCENTIVIZED_FB_CONNECT;
                contextType = contextType2;
                a.award_context_type = contextType;
                // Setting the flag makes a later Write emit field 1 again; without it the value
                // read here would be dropped on re-serialization.
                a.award_context_typeSpecified = true;
            }
            else if (num == 2)
            {
                // Same lazy creation as the field-1 branch, since field 2 may be the first field
                // in the stream.
                if (a == null)
                {
                    global::calvetra.cascade.save.change.AwardUserChange awardUserChange = new global::calvetra.cascade.save.change.AwardUserChange();
                    global::ProtoBuf.ProtoReader.NoteObject(awardUserChange, b);
                    a = awardUserChange;
                }
                List<global::calvetra.cascade.award.Award> awards = a.awards;
                if (awards == null)
                {
                    awards = new List<global::calvetra.cascade.award.Award>();
                }
                // FieldNumber is the number of the header just consumed (2). The do-while uses it
                // to keep reading consecutive field-2 entries without going back to the outer
                // switch.
                field = b.FieldNumber;
                // Example: headers 2, 2, 1 read two awards in this loop. TryReadFieldHeader then
                // sees 1, does not consume it and returns false, so the outer loop handles field 1
                // next.
                do
                {
                    List<global::calvetra.cascade.award.Award> awardList = awards;
                    SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                    // Passing null makes the Award reader build a fresh object for every entry
                    // instead of merging into an earlier one.
                    global::calvetra.cascade.award.Award obj = global::MSlotsProtoSerializer.Read((global::calvetra.cascade.award.Award) null, b);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                    awardList.Add(obj);
                }
                while (b.TryReadFieldHeader(field));
            }
            else
            {
                // Any other field number, for example 7, is stored raw on the object through
                // AppendExtensionData. Write later re-emits it.
                if (a == null)
                {
                    global::calvetra.cascade.save.change.AwardUserChange awardUserChange = new global::calvetra.cascade.save.change.AwardUserChange();
                    global::ProtoBuf.ProtoReader.NoteObject(awardUserChange, b);
                    a = awardUserChange;
                }
                b.AppendExtensionData(a);
            }
        }
        // Empty input still yields a new, registered instance, so this method does not return null
        // when it was given null.
        if (a == null)
        {
            global::calvetra.cascade.save.change.AwardUserChange awardUserChange = new global::calvetra.cascade.save.change.AwardUserChange();
            global::ProtoBuf.ProtoReader.NoteObject(awardUserChange, b);
            a = awardUserChange;
        }
        return a;
    }

    /// <summary>
    /// Writes the nested quest status once as field 1 and each award as its own field-2 entry, then
    /// extension data.
    /// </summary>
    private static void Write(global::calvetra.cascade.save.change.QuestAwardChange a, ProtoWriter b)
    {
        if (a.GetType() != typeof(global::calvetra.cascade.save.change.QuestAwardChange))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.save.change.QuestAwardChange), a.GetType());
        // Message-typed fields have no Specified flag; a null reference is what keeps field 1 out
        // of the output.
        global::calvetra.cascade.proto.QuestStatus questStatus = a.questStatus;
        // One token variable serves both sections. That works because each StartSubItem is closed
        // by its EndSubItem before the next one opens.
        SubItemToken token;
        if (questStatus != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(questStatus, b);
            global::MSlotsProtoSerializer.Write(questStatus, b);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
        }
        List<global::calvetra.cascade.award.Award> award = a.award;
        if (award != null)
        {
            // Each award is a separate length-prefixed field-2 entry; a null or empty list writes
            // nothing.
            foreach (global::calvetra.cascade.award.Award current in award)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                token = global::ProtoBuf.ProtoWriter.StartSubItem(current, b);
                global::MSlotsProtoSerializer.Write(current, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
        }
        // Unknown fields from an earlier Read go out after fields 1 and 2.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Dispatches each header by number until the message or sub-item ends, creating the instance
    /// lazily.
    /// </summary>
    private static global::calvetra.cascade.save.change.QuestAwardChange Read(
        global::calvetra.cascade.save.change.QuestAwardChange a,
        ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            SubItemToken token;
            if (num == 1)
            {
                if (a == null)
                {
                    global::calvetra.cascade.save.change.QuestAwardChange awardChange = new global::calvetra.cascade.save.change.QuestAwardChange();
                    global::ProtoBuf.ProtoReader.NoteObject(awardChange, b);
                    a = awardChange;
                }
                // The current questStatus, possibly null, is handed to the QuestStatus reader. A
                // second field-1 entry therefore reads into the object already present instead of
                // starting from null.
                global::calvetra.cascade.proto.QuestStatus questStatus = a.questStatus;
                token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                global::calvetra.cascade.proto.QuestStatus obj = global::MSlotsProtoSerializer.Read(questStatus, b);
                global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                global::calvetra.cascade.proto.QuestStatus local;
                // Only a non-null result replaces the stored value, so a null return from the
                // nested reader leaves questStatus unchanged.
                if ((local = obj) != null)
                    a.questStatus = local;
            }
            else if (num == 2)
            {
                if (a == null)
                {
                    global::calvetra.cascade.save.change.QuestAwardChange awardChange = new global::calvetra.cascade.save.change.QuestAwardChange();
                    global::ProtoBuf.ProtoReader.NoteObject(awardChange, b);
                    a = awardChange;
                }
                List<global::calvetra.cascade.award.Award> award = a.award;
                if (award == null)
                {
                    award = new List<global::calvetra.cascade.award.Award>();
                }
                // Consecutive field-2 headers are consumed by the do-while. A field-2 entry that
                // comes later, after a different field, re-enters this branch.
                int field = b.FieldNumber;
                do
                {
                    List<global::calvetra.cascade.award.Award> awardList = award;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                    // Each award entry starts from null and so becomes its own object.
                    global::calvetra.cascade.award.Award obj = global::MSlotsProtoSerializer.Read((global::calvetra.cascade.award.Award) null, b);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                    awardList.Add(obj);
                }
                while (b.TryReadFieldHeader(field));
            }
            else
            {
                // Field numbers other than 1 and 2 are kept as extension data for the next Write.
                if (a == null)
                {
                    global::calvetra.cascade.save.change.QuestAwardChange awardChange = new global::calvetra.cascade.save.change.QuestAwardChange();
                    global::ProtoBuf.ProtoReader.NoteObject(awardChange, b);
                    a = awardChange;
                }
                b.AppendExtensionData(a);
            }
        }
        // Guarantees a non-null, registered result even when the stream held no fields for this
        // message.
        if (a == null)
        {
            global::calvetra.cascade.save.change.QuestAwardChange awardChange = new global::calvetra.cascade.save.change.QuestAwardChange();
            global::ProtoBuf.ProtoReader.NoteObject(awardChange, b);
            a = awardChange;
        }
        return a;
    }

    /// <summary>
    /// Writes the single nested quest status as field 1 when it is not null, then any extension
    /// data.
    /// </summary>
    private static void Write(global::calvetra.cascade.save.change.QuestStatusUpdateChange a, ProtoWriter b)
    {
        if (a.GetType() != typeof(global::calvetra.cascade.save.change.QuestStatusUpdateChange))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.save.change.QuestStatusUpdateChange), a.GetType());
        // A null questStatus produces a message whose only content is the extension data.
        global::calvetra.cascade.proto.QuestStatus questStatus = a.questStatus;
        if (questStatus != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            // The token links this StartSubItem to the EndSubItem below, which completes the
            // length prefix of the nested status.
            SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(questStatus, b);
            global::MSlotsProtoSerializer.Write(questStatus, b);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads field 1 into a nested QuestStatus. Every other number is kept as extension data.
    /// </summary>
    private static global::calvetra.cascade.save.change.QuestStatusUpdateChange Read(
        global::calvetra.cascade.save.change.QuestStatusUpdateChange a,
        ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    global::calvetra.cascade.save.change.QuestStatusUpdateChange statusUpdateChange = new global::calvetra.cascade.save.change.QuestStatusUpdateChange();
                    global::ProtoBuf.ProtoReader.NoteObject(statusUpdateChange, b);
                    a = statusUpdateChange;
                }
                // The existing status is passed to the nested reader, so repeated field-1 entries
                // read into one object.
                global::calvetra.cascade.proto.QuestStatus questStatus = a.questStatus;
                SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                global::calvetra.cascade.proto.QuestStatus obj = global::MSlotsProtoSerializer.Read(questStatus, b);
                global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                global::calvetra.cascade.proto.QuestStatus local;
                // A null result from the nested read keeps whatever questStatus already held.
                if ((local = obj) != null)
                    a.questStatus = local;
            }
            else
            {
                // Unknown field numbers are preserved raw for later re-serialization.
                if (a == null)
                {
                    global::calvetra.cascade.save.change.QuestStatusUpdateChange statusUpdateChange = new global::calvetra.cascade.save.change.QuestStatusUpdateChange();
                    global::ProtoBuf.ProtoReader.NoteObject(statusUpdateChange, b);
                    a = statusUpdateChange;
                }
                b.AppendExtensionData(a);
            }
        }
        // An empty message still returns a new instance rather than null.
        if (a == null)
        {
            global::calvetra.cascade.save.change.QuestStatusUpdateChange statusUpdateChange = new global::calvetra.cascade.save.change.QuestStatusUpdateChange();
            global::ProtoBuf.ProtoReader.NoteObject(statusUpdateChange, b);
            a = statusUpdateChange;
        }
        return a;
    }

    /// <summary>
    /// Writes the suite progress id as string field 1 when it is both flagged and non-null, then
    /// any extension data.
    /// </summary>
    private static void Write(global::calvetra.cascade.save.change.SuiteUnlockChange a, ProtoWriter b)
    {
        if (a.GetType() != typeof(global::calvetra.cascade.save.change.SuiteUnlockChange))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.save.change.SuiteUnlockChange), a.GetType());
        // Two gates apply: the flag must be set and the string must not be null. A set flag with a
        // null id writes nothing for field 1.
        if (a.SuiteProgressIdSpecified)
        {
            string suiteProgressId = a.SuiteProgressId;
            if (suiteProgressId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                // WriteString emits a UTF-8 byte length followed by the bytes. An empty string
                // still produces the header and a zero length.
                global::ProtoBuf.ProtoWriter.WriteString(suiteProgressId, b);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads string field 1 and flags it as present. Other numbers become extension data.
    /// </summary>
    private static global::calvetra.cascade.save.change.SuiteUnlockChange Read(
        global::calvetra.cascade.save.change.SuiteUnlockChange a,
        ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    global::calvetra.cascade.save.change.SuiteUnlockChange suiteUnlockChange = new global::calvetra.cascade.save.change.SuiteUnlockChange();
                    global::ProtoBuf.ProtoReader.NoteObject(suiteUnlockChange, b);
                    a = suiteUnlockChange;
                }
                // ReadString consumes the length-delimited payload of field 1.
                string str = b.ReadString();
                string local;
                if ((local = str) != null)
                    a.SuiteProgressId = local;
                // The flag is set after the null check regardless of its outcome, so the field
                // counts as present once its header has been read.
                a.SuiteProgressIdSpecified = true;
            }
            else
            {
                if (a == null)
                {
                    global::calvetra.cascade.save.change.SuiteUnlockChange suiteUnlockChange = new global::calvetra.cascade.save.change.SuiteUnlockChange();
                    global::ProtoBuf.ProtoReader.NoteObject(suiteUnlockChange, b);
                    a = suiteUnlockChange;
                }
                // Unknown fields are kept so that Write can emit them again.
                b.AppendExtensionData(a);
            }
        }
        // A message with no fields still yields a fresh instance.
        if (a == null)
        {
            global::calvetra.cascade.save.change.SuiteUnlockChange suiteUnlockChange = new global::calvetra.cascade.save.change.SuiteUnlockChange();
            global::ProtoBuf.ProtoReader.NoteObject(suiteUnlockChange, b);
            a = suiteUnlockChange;
        }
        return a;
    }

    /// <summary>
    /// Writes fields 1 to 5 in order: three award lists, an optional slot id string, and a
    /// telemetry list, then extension data.
    /// </summary>
    private static void Write(global::calvetra.cascade.save.change.CollectiblesChange a, ProtoWriter b)
    {
        if (a.GetType() != typeof(global::calvetra.cascade.save.change.CollectiblesChange))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.save.change.CollectiblesChange), a.GetType());
        // The three award lists share one element type and differ only by field number (1, 2, 3).
        // Reading relies on that number to route each entry back to the right list.
        List<global::calvetra.cascade.award.Award> walletDeltas = a.walletDeltas;
        List<global::calvetra.cascade.award.Award> awardList1;
        SubItemToken token;
        if (walletDeltas != null)
        {
            // The awardList1 local is reused for all three award lists; each assignment replaces
            // the previous one before its loop runs.
            awardList1 = walletDeltas;
            foreach (global::calvetra.cascade.award.Award current in awardList1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                // Each wallet delta is a length-prefixed nested Award under field 1; the token
                // must be closed before the next entry opens.
                token = global::ProtoBuf.ProtoWriter.StartSubItem(current, b);
                global::MSlotsProtoSerializer.Write(current, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
        }
        // Chance-pack deltas go out as field 2, with one header per award.
        List<global::calvetra.cascade.award.Award> chancePackDeltas = a.chancePackDeltas;
        if (chancePackDeltas != null)
        {
            awardList1 = chancePackDeltas;
            foreach (global::calvetra.cascade.award.Award current in awardList1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                token = global::ProtoBuf.ProtoWriter.StartSubItem(current, b);
                global::MSlotsProtoSerializer.Write(current, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
        }
        // Collectible item award deltas go out as field 3, with one header per award.
        List<global::calvetra.cascade.award.Award> awardDeltas = a.collectibleItemAwardDeltas;
        if (awardDeltas != null)
        {
            awardList1 = awardDeltas;
            foreach (global::calvetra.cascade.award.Award current in awardList1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                token = global::ProtoBuf.ProtoWriter.StartSubItem(current, b);
                global::MSlotsProtoSerializer.Write(current, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
        }
        // Field 4 is written only when the flag is set and the string is not null.
        if (a.collectedSlotIdSpecified)
        {
            string collectedSlotId = a.collectedSlotId;
            if (collectedSlotId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(collectedSlotId, b);
            }
        }
        // Telemetry entries become field 5, each a nested message handled by the TelemetryData
        // writer of this class.
        List<global::calvetra.cascade.save.change.TelemetryData> telemetry = a.telemetry;
        if (telemetry != null)
        {
            foreach (global::calvetra.cascade.save.change.TelemetryData current in telemetry)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, b);
                token = global::ProtoBuf.ProtoWriter.StartSubItem(current, b);
                global::MSlotsProtoSerializer.Write(current, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
        }
        // Unknown fields captured on read are appended after field 5.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Routes fields 1 to 3 into the three award lists, 4 into the slot id, and 5 into telemetry.
    /// Other numbers become extension data.
    /// </summary>
    private static global::calvetra.cascade.save.change.CollectiblesChange Read(
        global::calvetra.cascade.save.change.CollectiblesChange a,
        ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            // These locals are declared once per header and reused by whichever branch runs.
            List<global::calvetra.cascade.award.Award> collection;
            int field;
            SubItemToken token;
            if (num == 1)
            {
                if (a == null)
                {
                    global::calvetra.cascade.save.change.CollectiblesChange collectiblesChange = new global::calvetra.cascade.save.change.CollectiblesChange();
                    global::ProtoBuf.ProtoReader.NoteObject(collectiblesChange, b);
                    a = collectiblesChange;
                }
                // Field 1 entries belong to walletDeltas. The do-while below drains every
                // consecutive field-1 header in one pass.
                collection = a.walletDeltas;
                if (collection == null)
                {
                    collection = new List<global::calvetra.cascade.award.Award>();
                }
                // FieldNumber is 1 here, so TryReadFieldHeader(1) stops at the first header with a
                // different number without consuming it.
                field = b.FieldNumber;
                do
                {
                    List<global::calvetra.cascade.award.Award> awardList = collection;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                    // Every award entry is read from null and so becomes a separate object.
                    global::calvetra.cascade.award.Award obj = global::MSlotsProtoSerializer.Read((global::calvetra.cascade.award.Award) null, b);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                    awardList.Add(obj);
                }
                while (b.TryReadFieldHeader(field));
            }
            else if (num == 2)
            {
                if (a == null)
                {
                    global::calvetra.cascade.save.change.CollectiblesChange collectiblesChange = new global::calvetra.cascade.save.change.CollectiblesChange();
                    global::ProtoBuf.ProtoReader.NoteObject(collectiblesChange, b);
                    a = collectiblesChange;
                }
                // Same pattern as field 1, but for chancePackDeltas under field number 2.
                collection = a.chancePackDeltas;
                if (collection == null)
                {
                    collection = new List<global::calvetra.cascade.award.Award>();
                }
                field = b.FieldNumber;
                do
                {
                    List<global::calvetra.cascade.award.Award> awardList = collection;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                    global::calvetra.cascade.award.Award obj = global::MSlotsProtoSerializer.Read((global::calvetra.cascade.award.Award) null, b);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                    awardList.Add(obj);
                }
                while (b.TryReadFieldHeader(field));
            }
            else if (num == 3)
            {
                if (a == null)
                {
                    global::calvetra.cascade.save.change.CollectiblesChange collectiblesChange = new global::calvetra.cascade.save.change.CollectiblesChange();
                    global::ProtoBuf.ProtoReader.NoteObject(collectiblesChange, b);
                    a = collectiblesChange;
                }
                // Field 3 entries go to collectibleItemAwardDeltas; interleaved headers such as 3,
                // 1, 3 re-enter this branch twice.
                collection = a.collectibleItemAwardDeltas;
                if (collection == null)
                {
                    collection = new List<global::calvetra.cascade.award.Award>();
                }
                field = b.FieldNumber;
                do
                {
                    List<global::calvetra.cascade.award.Award> awardList = collection;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                    global::calvetra.cascade.award.Award obj = global::MSlotsProtoSerializer.Read((global::calvetra.cascade.award.Award) null, b);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                    awardList.Add(obj);
                }
                while (b.TryReadFieldHeader(field));
            }
            else if (num == 4)
            {
                if (a == null)
                {
                    global::calvetra.cascade.save.change.CollectiblesChange collectiblesChange = new global::calvetra.cascade.save.change.CollectiblesChange();
                    global::ProtoBuf.ProtoReader.NoteObject(collectiblesChange, b);
                    a = collectiblesChange;
                }
                // Field 4 holds the collected slot id as a length-delimited string.
                string str = b.ReadString();
                string local;
                if ((local = str) != null)
                    a.collectedSlotId = local;
                // The presence flag is set even when the null check above skipped the assignment.
                a.collectedSlotIdSpecified = true;
            }
            else if (num == 5)
            {
                if (a == null)
                {
                    global::calvetra.cascade.save.change.CollectiblesChange collectiblesChange = new global::calvetra.cascade.save.change.CollectiblesChange();
                    global::ProtoBuf.ProtoReader.NoteObject(collectiblesChange, b);
                    a = collectiblesChange;
                }
                // Field 5 entries are nested TelemetryData messages handled by the overload in
                // this class.
                List<global::calvetra.cascade.save.change.TelemetryData> telemetry = a.telemetry;
                if (telemetry == null)
                {
                    telemetry = new List<global::calvetra.cascade.save.change.TelemetryData>();
                }
                field = b.FieldNumber;
                do
                {
                    List<global::calvetra.cascade.save.change.TelemetryData> telemetryDataList = telemetry;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                    // Each telemetry entry starts from null, so every header yields a new
                    // TelemetryData.
                    global::calvetra.cascade.save.change.TelemetryData obj = global::MSlotsProtoSerializer.Read((global::calvetra.cascade.save.change.TelemetryData) null, b);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                    telemetryDataList.Add(obj);
                }
                while (b.TryReadFieldHeader(field));
            }
            else
            {
                // Numbers above 5, or any unlisted number, are stored raw for re-emission by
                // Write.
                if (a == null)
                {
                    global::calvetra.cascade.save.change.CollectiblesChange collectiblesChange = new global::calvetra.cascade.save.change.CollectiblesChange();
                    global::ProtoBuf.ProtoReader.NoteObject(collectiblesChange, b);
                    a = collectiblesChange;
                }
                b.AppendExtensionData(a);
            }
        }
        // An empty payload produces a new, registered instance.
        if (a == null)
        {
            global::calvetra.cascade.save.change.CollectiblesChange collectiblesChange = new global::calvetra.cascade.save.change.CollectiblesChange();
            global::ProtoBuf.ProtoReader.NoteObject(collectiblesChange, b);
            a = collectiblesChange;
        }
        return a;
    }

    /// <summary>
    /// Writes name as field 1 and value as field 2, both strings, each gated by its flag and a null
    /// check, then extension data.
    /// </summary>
    private static void Write(global::calvetra.cascade.save.change.TelemetryData a, ProtoWriter b)
    {
        if (a.GetType() != typeof(global::calvetra.cascade.save.change.TelemetryData))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.save.change.TelemetryData), a.GetType());
        // An unset flag omits name even when the string holds text.
        if (a.nameSpecified)
        {
            string name = a.name;
            if (name != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(name, b);
            }
        }
        // Same two gates for value: the flag must be set and the string must not be null.
        if (a.valueSpecified)
        {
            string str = a.value;
            if (str != null)
            {
                // Field 2 is length-delimited; the value string is written as UTF-8 after its byte
                // length.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(str, b);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads the two string fields with their presence flags. Everything else goes to extension
    /// data.
    /// </summary>
    private static global::calvetra.cascade.save.change.TelemetryData Read(
        global::calvetra.cascade.save.change.TelemetryData a,
        ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    global::calvetra.cascade.save.change.TelemetryData telemetryData = new global::calvetra.cascade.save.change.TelemetryData();
                    global::ProtoBuf.ProtoReader.NoteObject(telemetryData, b);
                    a = telemetryData;
                }
                string str2;
                // A non-null string replaces name; the flag below is set either way.
                if ((str2 = b.ReadString()) != null)
                    a.name = str2;
                a.nameSpecified = true;
            }
            else if (num == 2)
            {
                if (a == null)
                {
                    global::calvetra.cascade.save.change.TelemetryData telemetryData = new global::calvetra.cascade.save.change.TelemetryData();
                    global::ProtoBuf.ProtoReader.NoteObject(telemetryData, b);
                    a = telemetryData;
                }
                string str3;
                // Same handling for value under field 2.
                if ((str3 = b.ReadString()) != null)
                    a.value = str3;
                a.valueSpecified = true;
            }
            else
            {
                // Unmodelled field numbers are preserved raw on the object.
                if (a == null)
                {
                    global::calvetra.cascade.save.change.TelemetryData telemetryData = new global::calvetra.cascade.save.change.TelemetryData();
                    global::ProtoBuf.ProtoReader.NoteObject(telemetryData, b);
                    a = telemetryData;
                }
                b.AppendExtensionData(a);
            }
        }
        // A message with no fields returns a new instance rather than null.
        if (a == null)
        {
            global::calvetra.cascade.save.change.TelemetryData telemetryData = new global::calvetra.cascade.save.change.TelemetryData();
            global::ProtoBuf.ProtoReader.NoteObject(telemetryData, b);
            a = telemetryData;
        }
        return a;
    }

    /// <summary>
    /// Writes a DailyBonusChange. Its only known field is a fixed 32-bit unsigned (field 1).
    /// </summary>
    private static void Write(global::calvetra.cascade.save.change.DailyBonusChange a, ProtoWriter b)
    {
        if (a.GetType() != typeof(global::calvetra.cascade.save.change.DailyBonusChange))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.save.change.DailyBonusChange), a.GetType());
        // A set flag writes field 1 even when the value is 0. For 0 that is the header byte
        // followed by four zero bytes.
        if (a.placeholderSpecified)
        {
            uint placeholder = a.placeholder;
            // FixedSize in the contract: always four bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, b);
            // With a Fixed32 header the value is written little-endian in four bytes, so 1 becomes
            // 01 00 00 00 and 300 becomes 2C 01 00 00.
            global::ProtoBuf.ProtoWriter.WriteUInt32(placeholder, b);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads field 1 into placeholder and flags it. Other numbers become extension data.
    /// </summary>
    private static global::calvetra.cascade.save.change.DailyBonusChange Read(
        global::calvetra.cascade.save.change.DailyBonusChange a,
        ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    global::calvetra.cascade.save.change.DailyBonusChange dailyBonusChange = new global::calvetra.cascade.save.change.DailyBonusChange();
                    global::ProtoBuf.ProtoReader.NoteObject(dailyBonusChange, b);
                    a = dailyBonusChange;
                }
                // protobuf-net's ReadUInt32 decodes according to the wire type of the header just
                // read, so a fixed32 or a varint field 1 both yield the number.
                a.placeholder = b.ReadUInt32();
                // Setting the flag makes a later Write emit the value again as Fixed32.
                a.placeholderSpecified = true;
            }
            else
            {
                if (a == null)
                {
                    global::calvetra.cascade.save.change.DailyBonusChange dailyBonusChange = new global::calvetra.cascade.save.change.DailyBonusChange();
                    global::ProtoBuf.ProtoReader.NoteObject(dailyBonusChange, b);
                    a = dailyBonusChange;
                }
                // Other fields are kept raw for the next Write.
                b.AppendExtensionData(a);
            }
        }
        // Empty input still returns a fresh instance.
        if (a == null)
        {
            global::calvetra.cascade.save.change.DailyBonusChange dailyBonusChange = new global::calvetra.cascade.save.change.DailyBonusChange();
            global::ProtoBuf.ProtoReader.NoteObject(dailyBonusChange, b);
            a = dailyBonusChange;
        }
        return a;
    }

    /// <summary>
    /// Writes three optional strings as fields 1 to 3 and three optional unsigned numbers as varint
    /// fields 4 to 6, each gated independently, then extension data.
    /// </summary>
    private static void Write(global::calvetra.cascade.save.change.FreeSpinDiceRollChange a, ProtoWriter b)
    {
        if (a.GetType() != typeof(global::calvetra.cascade.save.change.FreeSpinDiceRollChange))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.save.change.FreeSpinDiceRollChange), a.GetType());
        // Fields 1 to 3 need both their flag set and a non-null string. A flagged null is skipped.
        if (a.machine_idSpecified)
        {
            string machineId = a.machine_id;
            if (machineId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(machineId, b);
            }
        }
        if (a.suite_idSpecified)
        {
            string suiteId = a.suite_id;
            if (suiteId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(suiteId, b);
            }
        }
        if (a.mode_idSpecified)
        {
            string modeId = a.mode_id;
            if (modeId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(modeId, b);
            }
        }
        // The numeric fields are gated by their flags only. A flagged 0 is still written as a
        // header plus one zero byte.
        if (a.die_result_1Specified)
        {
            uint dieResult1 = a.die_result_1;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            // Varint size grows with the value: 3 fits in one byte, while 300 takes two (AC 02).
            global::ProtoBuf.ProtoWriter.WriteUInt32(dieResult1, b);
        }
        if (a.die_result_2Specified)
        {
            uint dieResult2 = a.die_result_2;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteUInt32(dieResult2, b);
        }
        // Field 6 follows the same varint encoding as the two die results.
        if (a.diamond_costSpecified)
        {
            uint diamondCost = a.diamond_cost;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteUInt32(diamondCost, b);
        }
        // Extension data from an earlier Read is appended after field 6.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Dispatches fields 1 to 6 to the matching members and sets each presence flag. Any other
    /// number becomes extension data.
    /// </summary>
    private static global::calvetra.cascade.save.change.FreeSpinDiceRollChange Read(
        global::calvetra.cascade.save.change.FreeSpinDiceRollChange a,
        ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    global::calvetra.cascade.save.change.FreeSpinDiceRollChange spinDiceRollChange = new global::calvetra.cascade.save.change.FreeSpinDiceRollChange();
                    global::ProtoBuf.ProtoReader.NoteObject(spinDiceRollChange, b);
                    a = spinDiceRollChange;
                }
                string str2;
                if ((str2 = b.ReadString()) != null)
                    a.machine_id = str2;
                // The flag is set after the null check, so field 1 counts as present once its
                // header has been read.
                a.machine_idSpecified = true;
            }
            else if (num == 2)
            {
                if (a == null)
                {
                    global::calvetra.cascade.save.change.FreeSpinDiceRollChange spinDiceRollChange = new global::calvetra.cascade.save.change.FreeSpinDiceRollChange();
                    global::ProtoBuf.ProtoReader.NoteObject(spinDiceRollChange, b);
                    a = spinDiceRollChange;
                }
                string str3;
                if ((str3 = b.ReadString()) != null)
                    a.suite_id = str3;
                // Field 2 follows the same string-and-flag handling as field 1.
                a.suite_idSpecified = true;
            }
            else if (num == 3)
            {
                if (a == null)
                {
                    global::calvetra.cascade.save.change.FreeSpinDiceRollChange spinDiceRollChange = new global::calvetra.cascade.save.change.FreeSpinDiceRollChange();
                    global::ProtoBuf.ProtoReader.NoteObject(spinDiceRollChange, b);
                    a = spinDiceRollChange;
                }
                string str3;
                if ((str3 = b.ReadString()) != null)
                    a.mode_id = str3;
                // Field 3 is read the same way into mode_id.
                a.mode_idSpecified = true;
            }
            else if (num == 4)
            {
                if (a == null)
                {
                    global::calvetra.cascade.save.change.FreeSpinDiceRollChange spinDiceRollChange = new global::calvetra.cascade.save.change.FreeSpinDiceRollChange();
                    global::ProtoBuf.ProtoReader.NoteObject(spinDiceRollChange, b);
                    a = spinDiceRollChange;
                }
                // ReadUInt32 decodes the varint written for field 4. A header with a fixed-width
                // wire type is also decoded by the same call.
                a.die_result_1 = b.ReadUInt32();
                a.die_result_1Specified = true;
            }
            else if (num == 5)
            {
                if (a == null)
                {
                    global::calvetra.cascade.save.change.FreeSpinDiceRollChange spinDiceRollChange = new global::calvetra.cascade.save.change.FreeSpinDiceRollChange();
                    global::ProtoBuf.ProtoReader.NoteObject(spinDiceRollChange, b);
                    a = spinDiceRollChange;
                }
                a.die_result_2 = b.ReadUInt32();
                // Field 5 mirrors field 4.
                a.die_result_2Specified = true;
            }
            else if (num == 6)
            {
                if (a == null)
                {
                    global::calvetra.cascade.save.change.FreeSpinDiceRollChange spinDiceRollChange = new global::calvetra.cascade.save.change.FreeSpinDiceRollChange();
                    global::ProtoBuf.ProtoReader.NoteObject(spinDiceRollChange, b);
                    a = spinDiceRollChange;
                }
                // Field 6 is read and flagged like the two die results.
                a.diamond_cost = b.ReadUInt32();
                a.diamond_costSpecified = true;
            }
            else
            {
                // Unknown numbers, for example 9, are preserved raw and written again by Write.
                if (a == null)
                {
                    global::calvetra.cascade.save.change.FreeSpinDiceRollChange spinDiceRollChange = new global::calvetra.cascade.save.change.FreeSpinDiceRollChange();
                    global::ProtoBuf.ProtoReader.NoteObject(spinDiceRollChange, b);
                    a = spinDiceRollChange;
                }
                b.AppendExtensionData(a);
            }
        }
        // An empty message still returns a new, registered instance.
        if (a == null)
        {
            global::calvetra.cascade.save.change.FreeSpinDiceRollChange spinDiceRollChange = new global::calvetra.cascade.save.change.FreeSpinDiceRollChange();
            global::ProtoBuf.ProtoReader.NoteObject(spinDiceRollChange, b);
            a = spinDiceRollChange;
        }
        return a;
    }
}
