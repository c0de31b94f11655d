/*
 * Converts a set of player-state messages to and from the protobuf wire format, using
 * protobuf-net's ProtoReader and ProtoWriter through overloads of Read and Write on the
 * serializer's type model. Each Write checks the exact runtime type and emits each field whose
 * Specified flag is set, writing strings only when they are non-null. It wraps child messages
 * between StartSubItem and EndSubItem and finishes with any kept extension data. Each Read loops
 * over field headers until none remain, creates its target lazily and registers it with
 * NoteObject, then sets each value together with its Specified flag. Unknown field numbers go into
 * extension data, and nested messages recurse through these same overloads.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MSlotsProtoSerializer : TypeModel
{
    /// <summary>
    /// Decodes a FirstTimeFlag from the reader's current range. A passed-in instance is filled in
    /// place; with null, a new one is made on the first field or at the end. Field 1 is a varint
    /// read as uint and field 2 is a varint read as bool.
    /// </summary>
    private static calvetra.cascade.proto.FirstTimeFlag Read(calvetra.cascade.proto.FirstTimeFlag object1, ProtoReader protoReader1)
    {
        int num;
        // ReadFieldHeader returns the next field number, and 0 once the current sub-item range or
        // the stream ends, which is the only way out of the loop. A field number seen twice simply
        // overwrites the earlier value.
        while ((num = protoReader1.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                    case 1:
                    {
                        // The instance is created on the first field seen rather than up front,
                        // and NoteObject registers it with the reader before its fields are
                        // filled. Every case repeats this check because any field may arrive
                        // first.
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.FirstTimeFlag()), protoReader1);
                        uint num1 = protoReader1.ReadUInt32();
                        object1.ft_enum = num1;
                        // The Specified flag records that the field was present on the wire. An
                        // explicit 0 therefore stays distinct from an absent field when the object
                        // is written back.
                        object1.ft_enumSpecified = true;
                        break;
                    }
                    case 2:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.FirstTimeFlag()), protoReader1);
                        // Booleans travel as varints, so any non-zero varint here reads as true
                        // and 0 reads as false.
                        bool flag = protoReader1.ReadBoolean();
                        object1.has_seen = flag;
                        object1.has_seenSpecified = true;
                        break;
                    }
                    default:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.FirstTimeFlag()), protoReader1);
                        // Unknown field numbers are copied into the object's extension data
                        // instead of being dropped, so a later Write re-emits them through
                        // AppendExtensionData.
                        protoReader1.AppendExtensionData((IExtensible) object1);
                        break;
                    }
            }
        }
        // Covers an empty message. When no fields arrive the loop body never runs, yet the caller
        // still gets a new, registered instance rather than null.
        if ((object) object1 == null)
            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.FirstTimeFlag()), protoReader1);
        return object1;
    }
    /// <summary>
    /// Writes the two repeated child lists, items as field 1 and slotStatus as field 2, with each
    /// element as its own length-delimited entry, followed by any extension data.
    /// </summary>
    private static void Write(calvetra.cascade.proto.CollectiblesProgress object0, ProtoWriter protoWriter0)
    {
        // Only the exact type is accepted; a subclass instance throws through
        // ThrowUnexpectedSubtype, because this method writes only the fields listed here.
        if (object0.GetType() != typeof (calvetra.cascade.proto.CollectiblesProgress))
            TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.proto.CollectiblesProgress), object0.GetType());
        List<calvetra.cascade.proto.CollectiblesItem> list = object0.items;
        List<calvetra.cascade.proto.CollectiblesItem> items;
        SubItemToken subItemToken;
        // A null list writes nothing, and so does an empty one, so both look identical to the
        // reader on the other side.
        if (list != null)
        {
            items = list;
            
            foreach (calvetra.cascade.proto.CollectiblesItem itm in items)
            {
                // Each element repeats the field header. For field 1 with length-delimited wire
                // type the tag is (1 << 3) | 2 = 10, so one byte 0x0A precedes every item.
                ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter0);
                // StartSubItem reserves a length prefix that EndSubItem fills in after the nested
                // Write returns. Tokens must be closed on the same writer in nesting order, or the
                // written lengths come out wrong.
                subItemToken = ProtoWriter.StartSubItem((object) itm, protoWriter0);
                Write(itm, protoWriter0);
                ProtoWriter.EndSubItem(subItemToken, protoWriter0);
            }
        }
        List<calvetra.cascade.proto.CollectiblesSlotStatus> list1 = object0.slotStatus;
        if (list1 != null)
        {
            List<calvetra.cascade.proto.CollectiblesSlotStatus> slotStatus = list1;
            foreach (calvetra.cascade.proto.CollectiblesSlotStatus stat in slotStatus)
            {
                // Field 2 entries get tag (2 << 3) | 2 = 0x12. All slot entries follow all item
                // entries because the two loops run one after the other.
                ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter0);
                subItemToken = ProtoWriter.StartSubItem((object) stat, protoWriter0);
                Write(stat, protoWriter0);
                ProtoWriter.EndSubItem(subItemToken, protoWriter0);
            }
        }
        // Appended last, so unknown fields kept from an earlier Read follow the known fields.
        ProtoWriter.AppendExtensionData((IExtensible) object0, protoWriter0);
    }
    /// <summary>
    /// Decodes a CollectiblesProgress whose fields 1 and 2 are repeated nested messages. Runs of
    /// same-numbered entries are read in one pass per run.
    /// </summary>
    private static calvetra.cascade.proto.CollectiblesProgress Read(calvetra.cascade.proto.CollectiblesProgress object1, ProtoReader protoReader1)
    {
        int num;
        while ((num = protoReader1.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                    case 1:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.CollectiblesProgress()), protoReader1);
                        // When the object already holds a list, entries read below are appended to
                        // that same list instance.
                        List<calvetra.cascade.proto.CollectiblesItem> list = object1.items;
                        if (list == null)
                            list = new List<calvetra.cascade.proto.CollectiblesItem>();
                        // The field number is saved so the do/while can keep taking consecutive
                        // entries of the same field without going back through the outer switch.
                        int fieldNumber = protoReader1.FieldNumber;
                        do
                        {
                            List<calvetra.cascade.proto.CollectiblesItem> creditCardListItemRows = list;
                            // StartSubItem reads the length prefix and limits the reader to that
                            // range, so the nested Read's header loop returns 0 at the element's
                            // end. EndSubItem then restores the outer limit.
                            SubItemToken subItemToken = ProtoReader.StartSubItem(protoReader1);
                            // Passing null makes the nested Read build a fresh element for every
                            // entry.
                            calvetra.cascade.proto.CollectiblesItem creditCardListItemRow = Read((calvetra.cascade.proto.CollectiblesItem) null, protoReader1);
                            ProtoReader.EndSubItem(subItemToken, protoReader1);
                            creditCardListItemRows.Add(creditCardListItemRow);
                        }
                        while (protoReader1.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                    case 2:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.CollectiblesProgress()), protoReader1);
                        List<calvetra.cascade.proto.CollectiblesSlotStatus> list = object1.slotStatus;
                        if (list == null)
                            list = new List<calvetra.cascade.proto.CollectiblesSlotStatus>();
                        // Same run-reading scheme as field 1, here for slot status entries under
                        // field 2.
                        int fieldNumber = protoReader1.FieldNumber;
                        do
                        {
                            List<calvetra.cascade.proto.CollectiblesSlotStatus> creditCardListItemRows = list;
                            SubItemToken subItemToken = ProtoReader.StartSubItem(protoReader1);
                            calvetra.cascade.proto.CollectiblesSlotStatus creditCardListItemRow = Read((calvetra.cascade.proto.CollectiblesSlotStatus) null, protoReader1);
                            ProtoReader.EndSubItem(subItemToken, protoReader1);
                            creditCardListItemRows.Add(creditCardListItemRow);
                        }
                        while (protoReader1.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                    default:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.CollectiblesProgress()), protoReader1);
                        protoReader1.AppendExtensionData((IExtensible) object1);
                        break;
                    }
            }
        }
        if ((object) object1 == null)
            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.CollectiblesProgress()), protoReader1);
        return object1;
    }
    /// <summary>
    /// Writes itemId as length-delimited field 1 and count as varint field 2, each gated by its
    /// Specified flag.
    /// </summary>
    private static void Write(calvetra.cascade.proto.CollectiblesItem object0, ProtoWriter protoWriter0)
    {
        if (object0.GetType() != typeof (calvetra.cascade.proto.CollectiblesItem))
            TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.proto.CollectiblesItem), object0.GetType());
        // A string is written only when its flag is set and it is non-null. A set flag with a null
        // value writes nothing, so that field reads back as absent.
        if (object0.itemIdSpecified)
        {
            string itemId = object0.itemId;
            if (itemId != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter0);
                ProtoWriter.WriteString(itemId, protoWriter0);
            }
        }
        if (object0.countSpecified)
        {
            uint count = object0.count;
            // Worked example: count 300 writes tag (2 << 3) | 0 = 0x10, then the varint 0xAC 0x02.
            // The low seven bits give 44 = 0x2C, which becomes 0xAC once the continuation bit is
            // added, and 300 >> 7 = 2 follows as 0x02.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter0);
            ProtoWriter.WriteUInt32(count, protoWriter0);
        }
        ProtoWriter.AppendExtensionData((IExtensible) object0, protoWriter0);
    }
    /// <summary>
    /// Decodes a CollectiblesItem. This is the counterpart of the Write above, with the same field
    /// numbers and wire types.
    /// </summary>
    private static calvetra.cascade.proto.CollectiblesItem Read(calvetra.cascade.proto.CollectiblesItem object1, ProtoReader protoReader1)
    {
        int num;
        while ((num = protoReader1.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                    case 1:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.CollectiblesItem()), protoReader1);
                        string str = protoReader1.ReadString();
                        // A null string leaves any existing itemId as it was, but the flag below
                        // is still set, so presence is recorded either way.
                        if (str != null)
                            object1.itemId = str;
                        object1.itemIdSpecified = true;
                        break;
                    }
                    case 2:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.CollectiblesItem()), protoReader1);
                        uint num1 = protoReader1.ReadUInt32();
                        // A value sent twice keeps only the last one, since each occurrence
                        // assigns count again.
                        object1.count = num1;
                        object1.countSpecified = true;
                        break;
                    }
                    default:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.CollectiblesItem()), protoReader1);
                        protoReader1.AppendExtensionData((IExtensible) object1);
                        break;
                    }
            }
        }
        if ((object) object1 == null)
            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.CollectiblesItem()), protoReader1);
        return object1;
    }
    /// <summary>
    /// Writes slotId as string field 1, and unopenedPacks and timesCollected as varint fields 2 and
    /// 3. Each field is gated by its own Specified flag.
    /// </summary>
    private static void Write(calvetra.cascade.proto.CollectiblesSlotStatus object0, ProtoWriter protoWriter0)
    {
        if (object0.GetType() != typeof (calvetra.cascade.proto.CollectiblesSlotStatus))
            TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.proto.CollectiblesSlotStatus), object0.GetType());
        if (object0.slotIdSpecified)
        {
            string slotId = object0.slotId;
            if (slotId != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter0);
                ProtoWriter.WriteString(slotId, protoWriter0);
            }
        }
        if (object0.unopenedPacksSpecified)
        {
            uint unopenedPacks = object0.unopenedPacks;
            // A zero with its flag set is still written, as tag 0x10 then 0x00. Only the flag
            // decides whether the field appears, not the value.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter0);
            ProtoWriter.WriteUInt32(unopenedPacks, protoWriter0);
        }
        if (object0.timesCollectedSpecified)
        {
            uint timesCollected = object0.timesCollected;
            // Field 3 uses tag (3 << 3) | 0 = 0x18.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, protoWriter0);
            ProtoWriter.WriteUInt32(timesCollected, protoWriter0);
        }
        ProtoWriter.AppendExtensionData((IExtensible) object0, protoWriter0);
    }
    /// <summary>
    /// Decodes a CollectiblesSlotStatus from three numbered fields. Unknown numbers go to extension
    /// data.
    /// </summary>
    private static calvetra.cascade.proto.CollectiblesSlotStatus Read(calvetra.cascade.proto.CollectiblesSlotStatus object1, ProtoReader protoReader1)
    {
        int num;
        while ((num = protoReader1.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                    case 1:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.CollectiblesSlotStatus()), protoReader1);
                        string str = protoReader1.ReadString();
                        if (str != null)
                            object1.slotId = str;
                        object1.slotIdSpecified = true;
                        break;
                    }
                    case 2:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.CollectiblesSlotStatus()), protoReader1);
                        // The 32-bit read matches the WriteUInt32 used for this field in Write, so
                        // values round-trip unchanged.
                        uint num1 = protoReader1.ReadUInt32();
                        object1.unopenedPacks = num1;
                        object1.unopenedPacksSpecified = true;
                        break;
                    }
                    case 3:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.CollectiblesSlotStatus()), protoReader1);
                        uint num1 = protoReader1.ReadUInt32();
                        object1.timesCollected = num1;
                        object1.timesCollectedSpecified = true;
                        break;
                    }
                    default:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.CollectiblesSlotStatus()), protoReader1);
                        protoReader1.AppendExtensionData((IExtensible) object1);
                        break;
                    }
            }
        }
        if ((object) object1 == null)
            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.CollectiblesSlotStatus()), protoReader1);
        return object1;
    }
    /// <summary>
    /// Writes quest_id and status as string fields 1 and 3, and end_time as a 64-bit varint field
    /// 2.
    /// </summary>
    private static void Write(calvetra.cascade.proto.QuestStatus object0, ProtoWriter protoWriter0)
    {
        if (object0.GetType() != typeof (calvetra.cascade.proto.QuestStatus))
            TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.proto.QuestStatus), object0.GetType());
        if (object0.quest_idSpecified)
        {
            string quest_id = object0.quest_id;
            if (quest_id != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter0);
                ProtoWriter.WriteString(quest_id, protoWriter0);
            }
        }
        if (object0.end_timeSpecified)
        {
            // end_time goes out as an unsigned varint that takes 1 to 10 bytes depending on its
            // size. This serializer treats it as a plain number with no unit.
            ulong end_time = object0.end_time;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter0);
            ProtoWriter.WriteUInt64(end_time, protoWriter0);
        }
        if (object0.statusSpecified)
        {
            string status = object0.status;
            if (status != null)
            {
                // Field 3 is written after field 2, keeping ascending field order on the wire.
                ProtoWriter.WriteFieldHeader(3, WireType.String, protoWriter0);
                ProtoWriter.WriteString(status, protoWriter0);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible) object0, protoWriter0);
    }
    /// <summary>
    /// Decodes a QuestStatus, with two string fields and one 64-bit varint, each recorded with its
    /// Specified flag.
    /// </summary>
    private static calvetra.cascade.proto.QuestStatus Read(calvetra.cascade.proto.QuestStatus object1, ProtoReader protoReader1)
    {
        int num;
        while ((num = protoReader1.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                    case 1:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.QuestStatus()), protoReader1);
                        string str = protoReader1.ReadString();
                        if (str != null)
                            object1.quest_id = str;
                        object1.quest_idSpecified = true;
                        break;
                    }
                    case 2:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.QuestStatus()), protoReader1);
                        // The 64-bit read matches the 64-bit write above, so the full ulong range
                        // round-trips.
                        ulong num1 = protoReader1.ReadUInt64();
                        object1.end_time = num1;
                        object1.end_timeSpecified = true;
                        break;
                    }
                    case 3:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.QuestStatus()), protoReader1);
                        string str = protoReader1.ReadString();
                        if (str != null)
                            object1.status = str;
                        object1.statusSpecified = true;
                        break;
                    }
                    default:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.QuestStatus()), protoReader1);
                        protoReader1.AppendExtensionData((IExtensible) object1);
                        break;
                    }
            }
        }
        if ((object) object1 == null)
            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.QuestStatus()), protoReader1);
        return object1;
    }
    /// <summary>
    /// Writes id as string field 1 and deploymentTime as a 64-bit varint field 2.
    /// </summary>
    private static void Write(calvetra.cascade.proto.BoosterState object0, ProtoWriter protoWriter0)
    {
        if (object0.GetType() != typeof (calvetra.cascade.proto.BoosterState))
            TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.proto.BoosterState), object0.GetType());
        if (object0.idSpecified)
        {
            string id = object0.id;
            if (id != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter0);
                ProtoWriter.WriteString(id, protoWriter0);
            }
        }
        if (object0.deploymentTimeSpecified)
        {
            ulong deploymentTime = object0.deploymentTime;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter0);
            // Worked example: deploymentTime 1 is written as tag 0x10 then the single byte 0x01,
            // and larger values add a byte per seven bits.
            ProtoWriter.WriteUInt64(deploymentTime, protoWriter0);
        }
        ProtoWriter.AppendExtensionData((IExtensible) object0, protoWriter0);
    }
    /// <summary>
    /// Decodes a BoosterState. The two fields are independent, so a message carrying only field 2
    /// leaves id untouched.
    /// </summary>
    private static calvetra.cascade.proto.BoosterState Read(calvetra.cascade.proto.BoosterState object1, ProtoReader protoReader1)
    {
        int num;
        while ((num = protoReader1.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                    case 1:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.BoosterState()), protoReader1);
                        string str = protoReader1.ReadString();
                        if (str != null)
                            object1.id = str;
                        object1.idSpecified = true;
                        break;
                    }
                    case 2:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.BoosterState()), protoReader1);
                        ulong num1 = protoReader1.ReadUInt64();
                        object1.deploymentTime = num1;
                        object1.deploymentTimeSpecified = true;
                        break;
                    }
                    default:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.BoosterState()), protoReader1);
                        protoReader1.AppendExtensionData((IExtensible) object1);
                        break;
                    }
            }
        }
        if ((object) object1 == null)
            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.BoosterState()), protoReader1);
        return object1;
    }
    /// <summary>
    /// Writes three strings as fields 1 to 3 and purchasedTime as a 64-bit varint field 4, each
    /// only when flagged.
    /// </summary>
    private static void Write(calvetra.cascade.proto.UnclaimedBoosterPack object0, ProtoWriter protoWriter0)
    {
        if (object0.GetType() != typeof (calvetra.cascade.proto.UnclaimedBoosterPack))
            TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.proto.UnclaimedBoosterPack), object0.GetType());
        if (object0.platformIdSpecified)
        {
            string platformId = object0.platformId;
            if (platformId != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter0);
                ProtoWriter.WriteString(platformId, protoWriter0);
            }
        }
        if (object0.itemIdSpecified)
        {
            string itemId = object0.itemId;
            if (itemId != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter0);
                ProtoWriter.WriteString(itemId, protoWriter0);
            }
        }
        if (object0.invoiceIdSpecified)
        {
            string invoiceId = object0.invoiceId;
            if (invoiceId != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, protoWriter0);
                // Field 3 length-delimited uses tag (3 << 3) | 2 = 0x1A, followed by the UTF-8
                // byte length and the bytes.
                ProtoWriter.WriteString(invoiceId, protoWriter0);
            }
        }
        if (object0.purchasedTimeSpecified)
        {
            ulong purchasedTime = object0.purchasedTime;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, protoWriter0);
            // Field 4 varint uses tag (4 << 3) | 0 = 0x20.
            ProtoWriter.WriteUInt64(purchasedTime, protoWriter0);
        }
        ProtoWriter.AppendExtensionData((IExtensible) object0, protoWriter0);
    }
    /// <summary>
    /// Decodes an UnclaimedBoosterPack field for field with the Write above. A message carrying
    /// only field 4 leaves the three string fields untouched by this read.
    /// </summary>
    private static calvetra.cascade.proto.UnclaimedBoosterPack Read(calvetra.cascade.proto.UnclaimedBoosterPack object1, ProtoReader protoReader1)
    {
        int num;
        while ((num = protoReader1.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                    case 1:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.UnclaimedBoosterPack()), protoReader1);
                        string str = protoReader1.ReadString();
                        if (str != null)
                            object1.platformId = str;
                        object1.platformIdSpecified = true;
                        break;
                    }
                    case 2:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.UnclaimedBoosterPack()), protoReader1);
                        string str = protoReader1.ReadString();
                        if (str != null)
                            object1.itemId = str;
                        object1.itemIdSpecified = true;
                        break;
                    }
                    case 3:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.UnclaimedBoosterPack()), protoReader1);
                        string str = protoReader1.ReadString();
                        // As with the other string cases, the flag is set even when ReadString
                        // yields null.
                        if (str != null)
                            object1.invoiceId = str;
                        object1.invoiceIdSpecified = true;
                        break;
                    }
                    case 4:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.UnclaimedBoosterPack()), protoReader1);
                        ulong num1 = protoReader1.ReadUInt64();
                        object1.purchasedTime = num1;
                        object1.purchasedTimeSpecified = true;
                        break;
                    }
                    default:
                    {
                        if ((object) object1 == null)
                            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.UnclaimedBoosterPack()), protoReader1);
                        protoReader1.AppendExtensionData((IExtensible) object1);
                        break;
                    }
            }
        }
        if ((object) object1 == null)
            ProtoReader.NoteObject((object) (object1 = new calvetra.cascade.proto.UnclaimedBoosterPack()), protoReader1);
        return object1;
    }
    /// <summary>
    /// Writes fields 1 to 21 in ascending field order: flagged strings and bools, a nested message
    /// as field 7, repeated strings as field 8, and repeated nested messages as fields 20 and 21.
    /// Extension data comes last.
    /// </summary>
    private static void Write(calvetra.cascade.proto.PlayerInfo object0, ProtoWriter protoWriter0)
    {
        if (object0.GetType() != typeof (calvetra.cascade.proto.PlayerInfo))
            TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.proto.PlayerInfo), object0.GetType());
        if (object0.synergyIdSpecified)
        {
            string synergyId = object0.synergyId;
            if (synergyId != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter0);
                ProtoWriter.WriteString(synergyId, protoWriter0);
            }
        }
        if (object0.eaDeviceIdSpecified)
        {
            string eaDeviceId = object0.eaDeviceId;
            if (eaDeviceId != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter0);
                ProtoWriter.WriteString(eaDeviceId, protoWriter0);
            }
        }
        if (object0.platformSpecified)
        {
            string platform = object0.platform;
            if (platform != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, protoWriter0);
                ProtoWriter.WriteString(platform, protoWriter0);
            }
        }
        if (object0.isSpenderSpecified)
        {
            bool isSpender = object0.isSpender;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, protoWriter0);
            // A bool is a varint 0 or 1. With its flag set, false is still written, as tag 0x20
            // then 0x00.
            ProtoWriter.WriteBoolean(isSpender, protoWriter0);
        }
        if (object0.lastClientIpSpecified)
        {
            string lastClientIp = object0.lastClientIp;
            if (lastClientIp != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, protoWriter0);
                ProtoWriter.WriteString(lastClientIp, protoWriter0);
            }
        }
        if (object0.versionSpecified)
        {
            string version = object0.version;
            if (version != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, protoWriter0);
                ProtoWriter.WriteString(version, protoWriter0);
            }
        }
        calvetra.cascade.proto.AccountLinkDefinitions linkedTnts = object0.linkedTnts;
        SubItemToken subItemToken;
        // Field 7 has no Specified flag to check. A non-null reference alone causes it to be
        // written, as one length-delimited sub-message through its own Write overload.
        if ((object) linkedTnts != null)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, protoWriter0);
            subItemToken = ProtoWriter.StartSubItem((object) linkedTnts, protoWriter0);
            Write(linkedTnts, protoWriter0);
            ProtoWriter.EndSubItem(subItemToken, protoWriter0);
        }
        List<string> associatedTnts = object0.associatedTnts;
        if (associatedTnts != null)
        {
            List<string> list = associatedTnts;
            // Each string in the list gets its own field-8 header. A list of three strings becomes
            // three tag-and-value pairs in list order, and an empty list writes nothing.
            foreach (string associatedTnt in list)
            {
                // Field 8 length-delimited uses tag (8 << 3) | 2 = 66, still a single byte because
                // it is below 128.
                ProtoWriter.WriteFieldHeader(8, WireType.String, protoWriter0);
                ProtoWriter.WriteString(associatedTnt, protoWriter0);
            }
        }
        if (object0.deviceRegionSpecified)
        {
            string deviceRegion = object0.deviceRegion;
            if (deviceRegion != null)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, protoWriter0);
                ProtoWriter.WriteString(deviceRegion, protoWriter0);
            }
        }
        if (object0.androidIdSpecified)
        {
            string androidId = object0.androidId;
            if (androidId != null)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, protoWriter0);
                ProtoWriter.WriteString(androidId, protoWriter0);
            }
        }
        if (object0.advertiserIdSpecified)
        {
            string advertiserId = object0.advertiserId;
            if (advertiserId != null)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, protoWriter0);
                ProtoWriter.WriteString(advertiserId, protoWriter0);
            }
        }
        if (object0.vendorIdSpecified)
        {
            string vendorId = object0.vendorId;
            if (vendorId != null)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.String, protoWriter0);
                ProtoWriter.WriteString(vendorId, protoWriter0);
            }
        }
        if (object0.languageSpecified)
        {
            string language = object0.language;
            if (language != null)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, protoWriter0);
                ProtoWriter.WriteString(language, protoWriter0);
            }
        }
        if (object0.hardwareVersionSpecified)
        {
            string hardwareVersion = object0.hardwareVersion;
            if (hardwareVersion != null)
            {
                ProtoWriter.WriteFieldHeader(14, WireType.String, protoWriter0);
                ProtoWriter.WriteString(hardwareVersion, protoWriter0);
            }
        }
        if (object0.firmwareVersionSpecified)
        {
            string firmwareVersion = object0.firmwareVersion;
            if (firmwareVersion != null)
            {
                ProtoWriter.WriteFieldHeader(15, WireType.String, protoWriter0);
                ProtoWriter.WriteString(firmwareVersion, protoWriter0);
            }
        }
        if (object0.buildIdSpecified)
        {
            string buildId = object0.buildId;
            if (buildId != null)
            {
                ProtoWriter.WriteFieldHeader(16, WireType.String, protoWriter0);
                ProtoWriter.WriteString(buildId, protoWriter0);
            }
        }
        if (object0.isMigratedSpecified)
        {
            bool isMigrated = object0.isMigrated;
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, protoWriter0);
            // Field numbers from 16 upward need a two-byte tag. Here 17 << 3 = 136 encodes as 0x88
            // 0x01, followed by the 0 or 1 byte.
            ProtoWriter.WriteBoolean(isMigrated, protoWriter0);
        }
        if (object0.migratedFromSpecified)
        {
            string migratedFrom = object0.migratedFrom;
            if (migratedFrom != null)
            {
                ProtoWriter.WriteFieldHeader(18, WireType.String, protoWriter0);
                ProtoWriter.WriteString(migratedFrom, protoWriter0);
            }
        }
        if (object0.anonSynergyIdSpecified)
        {
            string anonSynergyId = object0.anonSynergyId;
            if (anonSynergyId != null)
            {
                ProtoWriter.WriteFieldHeader(19, WireType.String, protoWriter0);
                ProtoWriter.WriteString(anonSynergyId, protoWriter0);
            }
        }
        List<calvetra.cascade.proto.KeyValue> metaValues = object0.metaValues;
        if (metaValues != null)
        {
            List<calvetra.cascade.proto.KeyValue> list = metaValues;
            foreach (calvetra.cascade.proto.KeyValue metaValue in list)
            {
                // Field 20 length-delimited gives tag (20 << 3) | 2 = 162, written as 0xA2 0x01
                // before each entry's length prefix.
                ProtoWriter.WriteFieldHeader(20, WireType.String, protoWriter0);
                subItemToken = ProtoWriter.StartSubItem((object) metaValue, protoWriter0);
                Write(metaValue, protoWriter0);
                ProtoWriter.EndSubItem(subItemToken, protoWriter0);
            }
        }
        List<calvetra.cascade.proto.PlayerInfo.SpendInfo> spendinfo = object0.spendinfo;
        if (spendinfo != null)
        {
            List<calvetra.cascade.proto.PlayerInfo.SpendInfo> spendInfos = spendinfo;
            foreach (calvetra.cascade.proto.PlayerInfo.SpendInfo spendInfo in spendInfos)
            {
                // Field 21 gives tag (21 << 3) | 2 = 170, written as 0xAA 0x01. Each spend entry
                // is a separate sub-message in list order.
                ProtoWriter.WriteFieldHeader(21, WireType.String, protoWriter0);
                subItemToken = ProtoWriter.StartSubItem((object) spendInfo, protoWriter0);
                Write(spendInfo, protoWriter0);
                ProtoWriter.EndSubItem(subItemToken, protoWriter0);
            }
        }
        // Extension data is appended after field 21, so unknown fields kept from a Read follow all
        // the known fields.
        ProtoWriter.AppendExtensionData((IExtensible) object0, protoWriter0);
    }
}
