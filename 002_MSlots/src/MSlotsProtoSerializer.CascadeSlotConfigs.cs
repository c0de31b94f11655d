/*
 * Reads and writes the cascade configuration messages with protobuf-net's low-level ProtoReader
 * and ProtoWriter. Which Read or Write overload runs is chosen by the static type of the instance
 * argument. Reading starts at CascadeConfig, whose repeated fields descend into the XPLevelConfig,
 * SuiteConfig, MoverConfig and Resource readers, and SuiteConfig in turn reads SlotConfig,
 * ComingSoonConfig and Resource entries. Each nested message sits between StartSubItem and
 * EndSubItem, so the reader knows where it ends and the writer can add its length prefix. Optional
 * scalars travel with a paired Specified flag, which readers set and writers check, and unknown
 * fields are kept as extension data and written back.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MSlotsProtoSerializer : TypeModel
{
    /// <summary>
    /// Builds a CascadeConfig by looping over field headers until ReadFieldHeader returns 0, which
    /// marks the end of the enclosing sub-item or stream. The instance is created lazily on the
    /// first field seen, so a caller may pass an existing object to merge into, or null to get a
    /// new one.
    /// </summary>
    private static calvetra.cascade.proto.CascadeConfig Read(calvetra.cascade.proto.CascadeConfig instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            List<calvetra.cascade.proto.MoverConfig> list3;
            switch (num)
            {
                case 1:
                {
                    // Every case repeats this lazy creation because any field may be the first one
                    // in the message; NoteObject registers the new object with the reader straight
                    // after construction, before any of its children are read.
                    if (instance == null)
                    {
                        instance = new calvetra.cascade.proto.CascadeConfig();
                        ProtoReader.NoteObject(instance, source);
                    }
                    List<calvetra.cascade.proto.XPLevelConfig> lstItem = instance.xpLevels;
                    if (lstItem == null)
                    {
                        lstItem = new List<calvetra.cascade.proto.XPLevelConfig>();
                    }
                    // The field number is captured so the do-while below keeps consuming adjacent
                    // entries of the same repeated field. For example, three back-to-back field-1
                    // headers yield three XPLevelConfig items in one pass, while a field-1 header
                    // that comes after some other field re-enters this case later.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<calvetra.cascade.proto.XPLevelConfig> list = lstItem;
                        // Each element is a length-delimited sub-message: StartSubItem limits the
                        // nested Read to that length, and EndSubItem must follow to restore the
                        // outer position, so the pair cannot be reordered or skipped.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Passing a typed null both selects the XPLevelConfig overload and makes
                        // it create a fresh element instead of merging into an earlier one.
                        calvetra.cascade.proto.XPLevelConfig item = Read((calvetra.cascade.proto.XPLevelConfig) null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new calvetra.cascade.proto.CascadeConfig();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Field 2 repeats the field-1 pattern for SuiteConfig entries, each of which
                    // carries its own nested slot and resource lists.
                    List<calvetra.cascade.proto.SuiteConfig> list2 = instance.suites;
                    if (list2 == null)
                    {
                        list2 = new List<calvetra.cascade.proto.SuiteConfig>();
                    }
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<calvetra.cascade.proto.SuiteConfig> list = list2;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        calvetra.cascade.proto.SuiteConfig item = Read((calvetra.cascade.proto.SuiteConfig) null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        instance = new calvetra.cascade.proto.CascadeConfig();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Field 3 uses the same pattern for MoverConfig; list3 is declared before the
                    // switch but is used only inside this case.
                    list3 = instance.movers;
                    if (list3 == null)
                    {
                        list3 = new List<calvetra.cascade.proto.MoverConfig>();
                    }
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<calvetra.cascade.proto.MoverConfig> list = list3;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        calvetra.cascade.proto.MoverConfig item = Read((calvetra.cascade.proto.MoverConfig) null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        instance = new calvetra.cascade.proto.CascadeConfig();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Fields 4, 5 and 9 all hold Resource messages and share the Resource Read
                    // overload; only the destination list differs between them.
                    List<calvetra.cascade.proto.Resource> list4 = instance.globalResourceFiles;
                    if (list4 == null)
                    {
                        list4 = new List<calvetra.cascade.proto.Resource>();
                    }
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<calvetra.cascade.proto.Resource> list = list4;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        calvetra.cascade.proto.Resource item = Read((calvetra.cascade.proto.Resource) null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 5:
                {
                    if (instance == null)
                    {
                        instance = new calvetra.cascade.proto.CascadeConfig();
                        ProtoReader.NoteObject(instance, source);
                    }
                    List<calvetra.cascade.proto.Resource> list4 = instance.suite1ResourceFiles;
                    if (list4 == null)
                    {
                        list4 = new List<calvetra.cascade.proto.Resource>();
                    }
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<calvetra.cascade.proto.Resource> list = list4;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        calvetra.cascade.proto.Resource item = Read((calvetra.cascade.proto.Resource) null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 6:
                {
                    if (instance == null)
                    {
                        instance = new calvetra.cascade.proto.CascadeConfig();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Field 6 is a 32-bit float on the wire; setting globalXPMultiplierSpecified
                    // records that the field was present, even when the value read is 0.
                    float num2 = source.ReadSingle();
                    instance.globalXPMultiplier = num2;
                    instance.globalXPMultiplierSpecified = true;
                    continue;
                }
                case 7:
                {
                    if (instance == null)
                    {
                        instance = new calvetra.cascade.proto.CascadeConfig();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Fields 7 and 8 are unsigned varints; as with field 6, the Specified flag
                    // tells an explicit 0 apart from an absent field.
                    uint num3 = source.ReadUInt32();
                    instance.numDailyFreeSpins = num3;
                    instance.numDailyFreeSpinsSpecified = true;
                    continue;
                }
                case 8:
                {
                    if (instance == null)
                    {
                        instance = new calvetra.cascade.proto.CascadeConfig();
                        ProtoReader.NoteObject(instance, source);
                    }
                    uint num4 = source.ReadUInt32();
                    instance.globalBetMultiplierDailyFreeSpins = num4;
                    instance.globalBetMultiplierDailyFreeSpinsSpecified = true;
                    continue;
                }
                case 9:
                {
                    if (instance == null)
                    {
                        instance = new calvetra.cascade.proto.CascadeConfig();
                        ProtoReader.NoteObject(instance, source);
                    }
                    List<calvetra.cascade.proto.Resource> list4 = instance.backgroundResourceFiles;
                    if (list4 == null)
                    {
                        list4 = new List<calvetra.cascade.proto.Resource>();
                    }
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<calvetra.cascade.proto.Resource> list = list4;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        calvetra.cascade.proto.Resource item = Read((calvetra.cascade.proto.Resource) null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
            }
            // Only field numbers without a case reach this point, since every case ends in
            // continue. The object is created first so that AppendExtensionData has somewhere to
            // store the raw field, which a later Write can emit again unchanged.
            if (instance == null)
            {
                instance = new calvetra.cascade.proto.CascadeConfig();
                ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        // Reached when the message has no fields at all, such as a zero-length sub-item, so
        // callers get an object here even from an empty message.
        if (instance == null)
        {
            instance = new calvetra.cascade.proto.CascadeConfig();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a Resource as field 1 (name) and field 2 (type), each only when its Specified flag is
    /// set and its string is non-null.
    /// </summary>
    private static void Write(calvetra.cascade.proto.Resource instance, ProtoWriter dest)
    {
        // Only the exact Resource type is accepted; an instance of a subclass makes
        // ThrowUnexpectedSubtype throw before any byte is written.
        if (instance.GetType() != typeof (calvetra.cascade.proto.Resource))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.proto.Resource), instance.GetType());
        }
        if (instance.nameSpecified)
        {
            string text = instance.name;
            if (text != null)
            {
                // WireType.String is the length-delimited wire type: for field 1 the tag byte is
                // (1 << 3) | 2 = 0x0A, followed by the byte length and the UTF-8 bytes of the
                // string.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(text, dest);
            }
        }
        if (instance.typeSpecified)
        {
            string text2 = instance.type;
            if (text2 != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(text2, dest);
            }
        }
        // Re-emits any unknown fields that Read captured, after the known ones.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Mirrors the Resource writer: reading field 1 or 2 sets the matching Specified flag to true
    /// even when the null guard skips the assignment, so a field seen on the wire is always flagged
    /// as present.
    /// </summary>
    private static calvetra.cascade.proto.Resource Read(calvetra.cascade.proto.Resource instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new calvetra.cascade.proto.Resource();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // ReadString reads the length prefix and then decodes that many bytes as
                    // UTF-8.
                    string text = source.ReadString();
                    if (text != null)
                    {
                        instance.name = text;
                    }
                    instance.nameSpecified = true;
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new calvetra.cascade.proto.Resource();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string text2 = source.ReadString();
                    if (text2 != null)
                    {
                        instance.type = text2;
                    }
                    instance.typeSpecified = true;
                    continue;
                }
            }
            if (instance == null)
            {
                instance = new calvetra.cascade.proto.Resource();
                ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new calvetra.cascade.proto.Resource();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// MoverConfig has no Specified flags: id is written whenever it is non-null and unlockLevel is
    /// always written, so an unlockLevel of 0 still costs the tag and one value byte, 0x10 0x00.
    /// </summary>
    private static void Write(calvetra.cascade.proto.MoverConfig instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof (calvetra.cascade.proto.MoverConfig))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.proto.MoverConfig), instance.GetType());
        }
        string text = instance.id;
        if (text != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        uint num = instance.unlockLevel;
        // Variant is the varint wire type: the tag for field 2 is (2 << 3) | 0 = 0x10, and an
        // unlockLevel of 300 follows as 0xAC 0x02, seven bits per byte with the high bit marking
        // continuation.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads the two MoverConfig fields with no presence tracking, so a missing unlockLevel leaves
    /// whatever value the new or passed-in object already held.
    /// </summary>
    private static calvetra.cascade.proto.MoverConfig Read(calvetra.cascade.proto.MoverConfig instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new calvetra.cascade.proto.MoverConfig();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // id is assigned only for a non-null string, so an existing id is never
                    // cleared to null by this step.
                    string text = source.ReadString();
                    if (text != null)
                    {
                        instance.id = text;
                    }
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new calvetra.cascade.proto.MoverConfig();
                        ProtoReader.NoteObject(instance, source);
                    }
                    uint num2 = source.ReadUInt32();
                    instance.unlockLevel = num2;
                    continue;
                }
            }
            if (instance == null)
            {
                instance = new calvetra.cascade.proto.MoverConfig();
                ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new calvetra.cascade.proto.MoverConfig();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// level is always written as field 1, while xpToNextLevel and coinsToAward are written only
    /// when flagged. An XPLevelConfig with level 0 and neither flag set therefore serializes to
    /// just 0x08 0x00, plus any extension data.
    /// </summary>
    private static void Write(calvetra.cascade.proto.XPLevelConfig instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof (calvetra.cascade.proto.XPLevelConfig))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.proto.XPLevelConfig), instance.GetType());
        }
        uint num = instance.level;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num, dest);
        if (instance.xpToNextLevelSpecified)
        {
            ulong num2 = instance.xpToNextLevel;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            // WriteUInt64 matches the ulong field; values above uint.MaxValue need more than five
            // varint bytes and can take up to ten.
            ProtoWriter.WriteUInt64(num2, dest);
        }
        if (instance.coinsToAwardSpecified)
        {
            uint num3 = instance.coinsToAward;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num3, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads field 1 into level without a flag and fields 2 and 3 together with their Specified
    /// flags, keeping the same field numbers and widths that the XPLevelConfig writer uses.
    /// </summary>
    private static calvetra.cascade.proto.XPLevelConfig Read(calvetra.cascade.proto.XPLevelConfig instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new calvetra.cascade.proto.XPLevelConfig();
                        ProtoReader.NoteObject(instance, source);
                    }
                    uint num2 = source.ReadUInt32();
                    instance.level = num2;
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new calvetra.cascade.proto.XPLevelConfig();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Field 2 has to be read with ReadUInt64 to match the 64-bit value written; a
                    // 32-bit read would not fit the full range of xpToNextLevel.
                    ulong num3 = source.ReadUInt64();
                    instance.xpToNextLevel = num3;
                    instance.xpToNextLevelSpecified = true;
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        instance = new calvetra.cascade.proto.XPLevelConfig();
                        ProtoReader.NoteObject(instance, source);
                    }
                    uint num4 = source.ReadUInt32();
                    instance.coinsToAward = num4;
                    instance.coinsToAwardSpecified = true;
                    continue;
                }
            }
            if (instance == null)
            {
                instance = new calvetra.cascade.proto.XPLevelConfig();
                ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new calvetra.cascade.proto.XPLevelConfig();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes SuiteConfig fields 1 to 7 in field-number order, calling the SlotConfig,
    /// ComingSoonConfig and Resource writers for the nested messages.
    /// </summary>
    private static void Write(calvetra.cascade.proto.SuiteConfig instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof (calvetra.cascade.proto.SuiteConfig))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.proto.SuiteConfig), instance.GetType());
        }
        string text = instance.id;
        if (text != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        List<calvetra.cascade.proto.SlotConfig> slots = instance.slots;
        if (slots != null)
        {
            // Each slot becomes its own field-2 entry, so a list of three slots produces three
            // separate headers, which is the shape the do-while loop in the SuiteConfig reader
            // consumes.
            foreach (calvetra.cascade.proto.SlotConfig current in slots)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // EndSubItem completes the length prefix for the bytes written since StartSubItem,
                // so the nested Write call must stay between the two.
                SubItemToken value = ProtoWriter.StartSubItem(current, dest);
                Write(current, dest);
                ProtoWriter.EndSubItem(value, dest);
            }
        }
        calvetra.cascade.proto.ComingSoonConfig transitionElement = instance.transitionElement;
        if (transitionElement != null)
        {
            // transitionElement is a singular nested message, written once under field 3 only when
            // it is non-null.
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken value = ProtoWriter.StartSubItem(transitionElement, dest);
            Write(transitionElement, dest);
            ProtoWriter.EndSubItem(value, dest);
        }
        string text2 = instance.avatarPack;
        if (text2 != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(text2, dest);
        }
        List<string> cachedResources = instance.cachedResources;
        if (cachedResources != null)
        {
            List<string> list3 = cachedResources;
            // Each string in cachedResources becomes a separate field-5 entry; an empty list
            // writes nothing, so on reading it looks the same as a null list.
            foreach (string current2 in list3)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoWriter.WriteString(current2, dest);
            }
        }
        List<calvetra.cascade.proto.Resource> dlcResources = instance.dlcResources;
        if (dlcResources != null)
        {
            List<calvetra.cascade.proto.Resource> list4 = dlcResources;
            foreach (calvetra.cascade.proto.Resource current3 in list4)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                SubItemToken value = ProtoWriter.StartSubItem(current3, dest);
                Write(current3, dest);
                ProtoWriter.EndSubItem(value, dest);
            }
        }
        if (instance.suiteXPMultiplierSpecified)
        {
            float num = instance.suiteXPMultiplier;
            // Fixed32 writes the float as four little-endian bytes after the tag (7 << 3) | 5 =
            // 0x3D, whatever the value.
            ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Rebuilds a SuiteConfig from fields 1 to 7, passing nested messages to the SlotConfig,
    /// ComingSoonConfig and Resource readers inside sub-item brackets.
    /// </summary>
    private static calvetra.cascade.proto.SuiteConfig Read(calvetra.cascade.proto.SuiteConfig instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            List<calvetra.cascade.proto.SlotConfig> list2;
            List<calvetra.cascade.proto.Resource> list5;
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new calvetra.cascade.proto.SuiteConfig();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string text = source.ReadString();
                    if (text != null)
                    {
                        instance.id = text;
                    }
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new calvetra.cascade.proto.SuiteConfig();
                        ProtoReader.NoteObject(instance, source);
                    }
                    list2 = instance.slots;
                    if (list2 == null)
                    {
                        list2 = new List<calvetra.cascade.proto.SlotConfig>();
                    }
                    // Slots follow the same do-while pattern as the repeated fields of
                    // CascadeConfig, one sub-item per slot.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<calvetra.cascade.proto.SlotConfig> list = list2;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        calvetra.cascade.proto.SlotConfig item = Read((calvetra.cascade.proto.SlotConfig) null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        instance = new calvetra.cascade.proto.SuiteConfig();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Unlike the repeated fields, the existing transitionElement is passed in, so
                    // a second occurrence of field 3 is read into the same object, following
                    // protobuf's merge rule for a singular embedded message.
                    calvetra.cascade.proto.ComingSoonConfig transitionElement = instance.transitionElement;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    calvetra.cascade.proto.ComingSoonConfig comingSoonConfig = Read(transitionElement, source);
                    ProtoReader.EndSubItem(token, source);
                    calvetra.cascade.proto.ComingSoonConfig comingSoonConfig2 = comingSoonConfig;
                    // The guard keeps a null result from clearing a transitionElement that is
                    // already set.
                    if (comingSoonConfig2 != null)
                    {
                        instance.transitionElement = comingSoonConfig2;
                    }
                    continue;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        instance = new calvetra.cascade.proto.SuiteConfig();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string text2 = source.ReadString();
                    if (text2 != null)
                    {
                        instance.avatarPack = text2;
                    }
                    continue;
                }
                case 5:
                {
                    if (instance == null)
                    {
                        instance = new calvetra.cascade.proto.SuiteConfig();
                        ProtoReader.NoteObject(instance, source);
                    }
                    List<string> cachedResources = instance.cachedResources;
                    if (cachedResources == null)
                    {
                        cachedResources = new List<string>();
                    }
                    // Strings are read directly with no sub-item brackets, because a string value
                    // is itself the whole length-delimited payload.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        cachedResources.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 6:
                {
                    if (instance == null)
                    {
                        instance = new calvetra.cascade.proto.SuiteConfig();
                        ProtoReader.NoteObject(instance, source);
                    }
                    list5 = instance.dlcResources;
                    if (list5 == null)
                    {
                        list5 = new List<calvetra.cascade.proto.Resource>();
                    }
                    // dlcResources reuses the Resource reader, each element read into a new
                    // object.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<calvetra.cascade.proto.Resource> list4 = list5;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        calvetra.cascade.proto.Resource item2 = Read((calvetra.cascade.proto.Resource) null, source);
                        ProtoReader.EndSubItem(token, source);
                        list4.Add(item2);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 7:
                {
                    if (instance == null)
                    {
                        instance = new calvetra.cascade.proto.SuiteConfig();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Field 7 is the same four-byte float that the SuiteConfig writer emits with
                    // Fixed32, and its Specified flag marks it as present.
                    float num2 = source.ReadSingle();
                    instance.suiteXPMultiplier = num2;
                    instance.suiteXPMultiplierSpecified = true;
                    continue;
                }
            }
            if (instance == null)
            {
                instance = new calvetra.cascade.proto.SuiteConfig();
                ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new calvetra.cascade.proto.SuiteConfig();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes SlotConfig fields 1 to 15 in field-number order. id and the four pack names are
    /// written whenever non-null; unlockLevel, bonusPanelsPack, themeColor, freeSpinType,
    /// slotXPMultiplier, slotType and isActive also need their Specified flag set; the three nested
    /// configs are written only when non-null.
    /// </summary>
    private static void Write(calvetra.cascade.proto.SlotConfig instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof (calvetra.cascade.proto.SlotConfig))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.proto.SlotConfig), instance.GetType());
        }
        string text = instance.id;
        if (text != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        if (instance.unlockLevelSpecified)
        {
            uint num = instance.unlockLevel;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num, dest);
        }
        string text2 = instance.audioPack;
        if (text2 != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(text2, dest);
        }
        string text3 = instance.resourcesPack;
        if (text3 != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(text3, dest);
        }
        string text4 = instance.betcontrolsPack;
        if (text4 != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            ProtoWriter.WriteString(text4, dest);
        }
        string text5 = instance.layoutPack;
        if (text5 != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            ProtoWriter.WriteString(text5, dest);
        }
        // freespinSlotConfig is itself a SlotConfig, so this Write recurses, and the nesting ends
        // only at a level whose freespinSlotConfig is null.
        calvetra.cascade.proto.SlotConfig freespinSlotConfig = instance.freespinSlotConfig;
        if (freespinSlotConfig != null)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            SubItemToken value = ProtoWriter.StartSubItem(freespinSlotConfig, dest);
            Write(freespinSlotConfig, dest);
            ProtoWriter.EndSubItem(value, dest);
        }
        if (instance.bonusPanelsPackSpecified)
        {
            string text6 = instance.bonusPanelsPack;

            // For the flagged strings, a set flag combined with a null value still writes nothing.
            if (text6 != null)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                ProtoWriter.WriteString(text6, dest);
            }
        }
        calvetra.cascade.proto.RainingMoneyConfig rainingMoneyConfig = instance.rainingMoneyConfig;
        // rainingMoneyConfig and atwPickerConfig are nested messages handled by their own Write
        // overloads; no Specified flag applies to them, only the null check.
        if (rainingMoneyConfig != null)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
            SubItemToken value = ProtoWriter.StartSubItem(rainingMoneyConfig, dest);
            Write(rainingMoneyConfig, dest);
            ProtoWriter.EndSubItem(value, dest);
        }
        if (instance.themeColorSpecified)
        {
            string text7 = instance.themeColor;

            if (text7 != null)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
                ProtoWriter.WriteString(text7, dest);
            }
        }
        calvetra.cascade.proto.ATWPickerConfig atwPickerConfig = instance.atwPickerConfig;
        if (atwPickerConfig != null)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
            SubItemToken value = ProtoWriter.StartSubItem(atwPickerConfig, dest);
            Write(atwPickerConfig, dest);
            ProtoWriter.EndSubItem(value, dest);
        }
        // freeSpinType needs both its flag and a non-null value, like the other flagged strings.
        if (instance.freeSpinTypeSpecified)
        {
            string text8 = instance.freeSpinType;
            if (text8 != null)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
                ProtoWriter.WriteString(text8, dest);
            }
        }
        if (instance.slotXPMultiplierSpecified)
        {
            // slotXPMultiplier uses the same four-byte Fixed32 form as the other XP multipliers.
            float num2 = instance.slotXPMultiplier;
            ProtoWriter.WriteFieldHeader(13, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num2, dest);
        }
        if (instance.slotTypeSpecified)
        {
            // The field header is written before the value switch. An enum outside BASIC and
            // WATERWORKS therefore throws after the header is already in the output.
            calvetra.cascade.proto.SlotType slotType = instance.slotType;
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
            switch (slotType)
            {
                // Wire values are fixed here: BASIC is 0 and WATERWORKS is 1, regardless of the
                // enum's own numeric values. Changing them breaks existing data.
                case calvetra.cascade.proto.SlotType.BASIC:
                    ProtoWriter.WriteInt32(0, dest);
                    break;
                case calvetra.cascade.proto.SlotType.WATERWORKS:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(dest, slotType);
                    break;
            }
        }
        if (instance.isActiveSpecified)
        {
            bool flag = instance.isActive;
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
            // WriteBoolean emits a one-byte varint, 1 for true and 0 for false, after the tag (15
            // << 3) | 0 = 0x78.
            ProtoWriter.WriteBoolean(flag, dest);
        }
        // Extension data is appended last, after field 15, so captured unknown fields follow the
        // known ones in the output.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
}
