/*
 * Converts several cascade reel and pattern configuration messages between their object form and
 * the protocol buffer wire format, using protobuf-net's ProtoReader and ProtoWriter. Each Read
 * overload loops over field headers until the reader reports zero. It creates its object lazily on
 * the first field, stores each known field, and hands unknown ones to extension data. Each Write
 * overload rejects derived types, emits only values that are present in ascending field order, and
 * finishes by re-emitting any extension data. Nested messages go through sub-item tokens:
 * ResultActions writes TriggerActions, which writes CategorizedResultActions, and the Read
 * overloads mirror that nesting.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MSlotsProtoSerializer : TypeModel {
    #region Read/Write Methods
    /// <summary>
    /// Fills a ReelConfig from the current message or sub-item. A non-null instance is updated in
    /// place, a null one is created on the first field, and an empty message still yields a new
    /// object. Fields 1 to 30 map to the reel size, timing, speed and display members, and any
    /// other number goes to extension data.
    /// </summary>
    private static calvetra.cascade.proto.ReelConfig Read(calvetra.cascade.proto.ReelConfig instance, ProtoBuf.ProtoReader source)
    {
        // Holds the number of the header just consumed; each case below assumes the payload for
        // that number is next in the stream.
        int fieldNumber;
        // ReadFieldHeader returns zero at the end of the message or of the enclosing sub-item,
        // which ends the loop. Fields may arrive in any order, and a scalar field seen twice keeps
        // its last value because each case simply assigns.
        while((fieldNumber = source.ReadFieldHeader()) > 0)
            switch(fieldNumber)
            {
                case 1:
                {
                    // Creation is deferred to the first field so that an instance passed in by the
                    // caller is merged into rather than replaced. NoteObject registers the new
                    // object with the reader before any value is stored on it.
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    string tmp = default(string);
                    tmp = source.ReadString();
                    // The null guard keeps an existing id instead of overwriting it with null.
                    if(tmp != null) instance.id = tmp;
                    break;
                }
                case 2:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    uint tmp = default(uint);
                    // Read as an unsigned varint. Each scalar case sets its matching Specified
                    // flag after the value, so an explicit zero read from the wire stays
                    // distinguishable from a field that never arrived. The Write overloads in this
                    // class test exactly such flags before emitting.
                    tmp = source.ReadUInt32();
                    instance.symbolWidth = tmp;
                    instance.symbolWidthSpecified = true;
                    break;
                }
                case 3:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    uint tmp = default(uint);
                    tmp = source.ReadUInt32();
                    instance.symbolHeight = tmp;
                    instance.symbolHeightSpecified = true;
                    break;
                }
                case 4:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    float tmp = default(float);
                    // ReadSingle reads a 32-bit float. The float cases 4 to 10, 14, 17 to 25 and
                    // 27 all follow this same pattern and differ only in the target member and its
                    // flag.
                    tmp = source.ReadSingle();
                    instance.spinUpTime = tmp;
                    instance.spinUpTimeSpecified = true;
                    break;
                }
                case 5:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    float tmp = default(float);
                    tmp = source.ReadSingle();
                    instance.spinTime = tmp;
                    instance.spinTimeSpecified = true;
                    break;
                }
                case 6:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    float tmp = default(float);
                    tmp = source.ReadSingle();
                    instance.prewindSpeed = tmp;
                    instance.prewindSpeedSpecified = true;
                    break;
                }
                case 7:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    float tmp = default(float);
                    tmp = source.ReadSingle();
                    instance.initSpeed = tmp;
                    instance.initSpeedSpecified = true;
                    break;
                }
                case 8:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    float tmp = default(float);
                    tmp = source.ReadSingle();
                    instance.maxSpeed = tmp;
                    instance.maxSpeedSpecified = true;
                    break;
                }
                case 9:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    float tmp = default(float);
                    tmp = source.ReadSingle();
                    instance.exitSpeed = tmp;
                    instance.exitSpeedSpecified = true;
                    break;
                }
                case 10:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    float tmp = default(float);
                    tmp = source.ReadSingle();
                    instance.bounceSpeed = tmp;
                    instance.bounceSpeedSpecified = true;
                    break;
                }
                case 11:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    uint tmp = default(uint);
                    // The unsigned cases 2, 3, 11, 12, 15, 16, 26 and 28 share this shape; a value
                    // above uint range on the wire is not something these cases check for
                    // themselves.
                    tmp = source.ReadUInt32();
                    instance.startSpindownFrom = tmp;
                    instance.startSpindownFromSpecified = true;
                    break;
                }
                case 12:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    uint tmp = default(uint);
                    tmp = source.ReadUInt32();
                    instance.numLeadingSymbols = tmp;
                    instance.numLeadingSymbolsSpecified = true;
                    break;
                }
                case 13:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    // Field 13 is the only repeated field of ReelConfig. The do/while first reads
                    // the string belonging to the header already consumed, then keeps reading
                    // while the next header carries the same number, so a run of consecutive
                    // entries is handled in one pass.
                    List<string> list = instance.tallSymbols;
                    if(list == null) list = new List<string>();
                    
                    do list.Add(source.ReadString());
                    while(source.TryReadFieldHeader(source.FieldNumber));
                    break;
                }
                case 14:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    float tmp = default(float);
                    tmp = source.ReadSingle();
                    instance.delaySpin = tmp;
                    instance.delaySpinSpecified = true;
                    break;
                }
                case 15:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    uint tmp = default(uint);
                    tmp = source.ReadUInt32();
                    instance.spinDirection = tmp;
                    instance.spinDirectionSpecified = true;
                    break;
                }
                case 16:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    uint tmp = default(uint);
                    tmp = source.ReadUInt32();
                    instance.startSlamStopFrom = tmp;
                    instance.startSlamStopFromSpecified = true;
                    break;
                }
                case 17:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    float tmp = default(float);
                    tmp = source.ReadSingle();
                    instance.spinDownTime = tmp;
                    instance.spinDownTimeSpecified = true;
                    break;
                }
                case 18:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    float tmp = default(float);
                    tmp = source.ReadSingle();
                    instance.autoPrewindSpeed = tmp;
                    instance.autoPrewindSpeedSpecified = true;
                    break;
                }
                case 19:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    float tmp = default(float);
                    tmp = source.ReadSingle();
                    instance.autoInitSpeed = tmp;
                    instance.autoInitSpeedSpecified = true;
                    break;
                }
                case 20:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    float tmp = default(float);
                    tmp = source.ReadSingle();
                    instance.autoMaxSpeed = tmp;
                    instance.autoMaxSpeedSpecified = true;
                    break;
                }
                case 21:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    float tmp = default(float);
                    tmp = source.ReadSingle();
                    instance.autoExitSpeed = tmp;
                    instance.autoExitSpeedSpecified = true;
                    break;
                }
                case 22:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    float tmp = default(float);
                    tmp = source.ReadSingle();
                    instance.autoBounceSpeed = tmp;
                    instance.autoBounceSpeedSpecified = true;
                    break;
                }
                case 23:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    float tmp = default(float);
                    tmp = source.ReadSingle();
                    instance.autoSpinTime = tmp;
                    instance.autoSpinTimeSpecified = true;
                    break;
                }
                case 24:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    float tmp = default(float);
                    tmp = source.ReadSingle();
                    instance.autoSpinUpTime = tmp;
                    instance.autoSpinUpTimeSpecified = true;
                    break;
                }
                case 25:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    float tmp = default(float);
                    tmp = source.ReadSingle();
                    instance.autoSpinDownTime = tmp;
                    instance.autoSpinDownTimeSpecified = true;
                    break;
                }
                case 26:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    uint tmp = default(uint);
                    tmp = source.ReadUInt32();
                    instance.autoSpinDownFrom = tmp;
                    instance.autoSpinDownFromSpecified = true;
                    break;
                }
                case 27:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    float tmp = default(float);
                    tmp = source.ReadSingle();
                    instance.anticipationTimeAdded = tmp;
                    instance.anticipationTimeAddedSpecified = true;
                    break;
                }
                case 28:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    uint tmp = default(uint);
                    tmp = source.ReadUInt32();
                    instance.anticipationSpinDownStart = tmp;
                    instance.anticipationSpinDownStartSpecified = true;
                    break;
                }
                case 29:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    bool tmp = default(bool);
                    // ReadBoolean decodes a varint. Fields 29 and 30 also get Specified flags, so
                    // an explicit false and an absent value differ.
                    tmp = source.ReadBoolean();
                    instance.showPrewind = tmp;
                    instance.showPrewindSpecified = true;
                    break;
                }
                case 30:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    bool tmp = default(bool);
                    tmp = source.ReadBoolean();
                    instance.showBounce = tmp;
                    instance.showBounceSpecified = true;
                    break;
                }
                default:
                    if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
                    // Unknown field numbers are stored as extension data on the instance instead
                    // of being discarded, so a writer that calls AppendExtensionData can re-emit
                    // them unchanged.
                    source.AppendExtensionData(instance);
                    break;
            }
        // Reached with a null instance only when the message had no fields and none was passed in,
        // for example a zero-length sub-item; the caller still receives a fresh object.
        if(instance == null) { instance = new calvetra.cascade.proto.ReelConfig(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    
    /// <summary>
    /// Writes a PatternConfig as the id string in field 1 plus four signed offsets in fields 2 to
    /// 5. An offset is written only when its Specified flag is set, and the id only when it is
    /// non-null.
    /// </summary>
    private static void Write(calvetra.cascade.proto.PatternConfig instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. This writer emits just the fields listed below, so an
        // instance of a derived type is rejected through ThrowUnexpectedSubtype rather than
        // written with those fields alone.
        if(instance.GetType() != typeof(calvetra.cascade.proto.PatternConfig)){ ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.PatternConfig), instance.GetType());}
        string id = instance.id;
        if(id != null)
        {
            // The header for field 1 with wire type String (2) encodes as (1 << 3) | 2 = 10,
            // followed by the length-prefixed UTF-8 text.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(id, dest);
        }
        if(instance.leadOffsetXSpecified) {
            int tmp = instance.leadOffsetX;
            // Offsets go out as plain int32 varints, not zigzag. A leadOffsetX of 5 costs one
            // byte, while -1 is sign-extended and costs ten bytes, as standard protobuf int32
            // encoding requires.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp, dest);
        }
        if(instance.leadOffsetYSpecified) {
            int tmp = instance.leadOffsetY;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp, dest);
        }
        if(instance.trailOffsetXSpecified) {
            int tmp = instance.trailOffsetX;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp, dest);
        }
        if(instance.trailOffsetYSpecified) {
            int tmp = instance.trailOffsetY;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp, dest);
        }
        // Appended last, after the known fields. Unknown fields picked up by the matching Read are
        // written back, which preserves them across a read-then-write round trip.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Mirrors the writer above: fields 1 to 5 fill id and the four offsets. Each offset also sets
    /// its Specified flag, so writing the object again emits the offset even when it is zero.
    /// </summary>
    private static calvetra.cascade.proto.PatternConfig Read(calvetra.cascade.proto.PatternConfig instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
            switch(fieldNumber)
            {
                case 1:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.PatternConfig(); ProtoReader.NoteObject(instance, source); } 
                    string tmp = default(string);
                    tmp = source.ReadString();
                    if(tmp != null) instance.id = tmp;
                    break;
                }
                case 2:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.PatternConfig(); ProtoReader.NoteObject(instance, source); } 
                    int tmp = default(int);
                    // ReadInt32 accepts the ten-byte sign-extended form, so a negative offset such
                    // as -3 written by the writer above comes back as -3.
                    tmp = source.ReadInt32();
                    instance.leadOffsetX = tmp;
                    instance.leadOffsetXSpecified = true;
                    break;
                }
                case 3:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.PatternConfig(); ProtoReader.NoteObject(instance, source); } 
                    int tmp = default(int);
                    tmp = source.ReadInt32();
                    instance.leadOffsetY = tmp;
                    instance.leadOffsetYSpecified = true;
                    break;
                }
                case 4:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.PatternConfig(); ProtoReader.NoteObject(instance, source); } 
                    int tmp = default(int);
                    tmp = source.ReadInt32();
                    instance.trailOffsetX = tmp;
                    instance.trailOffsetXSpecified = true;
                    break;
                }
                case 5:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.PatternConfig(); ProtoReader.NoteObject(instance, source); } 
                    int tmp = default(int);
                    tmp = source.ReadInt32();
                    instance.trailOffsetY = tmp;
                    instance.trailOffsetYSpecified = true;
                    break;
                }
                default:
                    if(instance == null) { instance = new calvetra.cascade.proto.PatternConfig(); ProtoReader.NoteObject(instance, source); }
                    // Any field other than 1 to 5 lands here and is kept as extension data.
                    source.AppendExtensionData(instance);
                    break;
            }
        if(instance == null) { instance = new calvetra.cascade.proto.PatternConfig(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    
    /// <summary>
    /// Writes the two idle trigger times as floats in fields 2 and 3, and each TriggerActions entry
    /// as a length-delimited field 4. No member is written as field 1; such a field appears only if
    /// extension data holds one.
    /// </summary>
    private static void Write(calvetra.cascade.proto.ResultActions instance, ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(calvetra.cascade.proto.ResultActions)){ ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.ResultActions), instance.GetType());}
        if(instance.idleMinTriggerTimeSpecified) {
            float tmp = instance.idleMinTriggerTime;
            // The Fixed32 header for field 2 is (2 << 3) | 5 = 21, followed by exactly four bytes
            // whatever the float value.
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(tmp, dest);
        }
        if(instance.idleMaxTriggerTimeSpecified) {
            float tmp = instance.idleMaxTriggerTime;
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(tmp, dest);
        }
        List<calvetra.cascade.proto.TriggerActions> list = instance.triggerActions;
        // A null list and an empty list both write nothing, so the wire cannot tell them apart.
        if(list != null)
        foreach(var item in list)
        {
            // Each element gets its own header. StartSubItem returns a token that EndSubItem uses
            // to record the element's length once its fields are written, so the header, start,
            // nested write and end must stay in this order for every item.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads fields 2 and 3 as floats with their Specified flags, and field 4 as a run of nested
    /// TriggerActions messages. Field 1 has no case and goes to extension data like any unknown
    /// number.
    /// </summary>
    private static calvetra.cascade.proto.ResultActions Read(calvetra.cascade.proto.ResultActions instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
            switch(fieldNumber)
            {
                case 2:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ResultActions(); ProtoReader.NoteObject(instance, source); }
                    float tmp = default(float);
                    tmp = source.ReadSingle();
                    instance.idleMinTriggerTime = tmp;
                    instance.idleMinTriggerTimeSpecified = true;
                    break;
                }
                case 3:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ResultActions(); ProtoReader.NoteObject(instance, source); }
                    float tmp = default(float);
                    tmp = source.ReadSingle();
                    instance.idleMaxTriggerTime = tmp;
                    instance.idleMaxTriggerTimeSpecified = true;
                    break;
                }
                case 4:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.ResultActions(); ProtoReader.NoteObject(instance, source); }
                    List<calvetra.cascade.proto.TriggerActions> list = instance.triggerActions;
                    if(list == null) list = new List<calvetra.cascade.proto.TriggerActions>();
                    
                    // The number is captured once because source.FieldNumber changes as the nested
                    // Read consumes inner headers. Using the live value in the loop condition
                    // would test the wrong field.
                    int repeatedField = source.FieldNumber;
                    do { var tmp = default(calvetra.cascade.proto.TriggerActions);
                // StartSubItem reads the length prefix and limits the reader to that many bytes.
                // The nested Read's loop therefore hits zero exactly at the element boundary, and
                // EndSubItem restores the outer limit. Passing default gives every element a fresh
                // TriggerActions instead of merging them into one.
                SubItemToken token = ProtoReader.StartSubItem(source);
                tmp = Read(default(calvetra.cascade.proto.TriggerActions), source);
                ProtoReader.EndSubItem(token, source);
                // Elements are added in wire order, matching the order the writer used.
                list.Add(tmp);
                    } while(source.TryReadFieldHeader(repeatedField));
                    break;
                }
                default:
                    if(instance == null) { instance = new calvetra.cascade.proto.ResultActions(); ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
            }
        if(instance == null) { instance = new calvetra.cascade.proto.ResultActions(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    
    /// <summary>
    /// Writes the trigger name as field 1 and each CategorizedResultActions as a length-delimited
    /// field 2 entry, in list order.
    /// </summary>
    private static void Write(calvetra.cascade.proto.TriggerActions instance, ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(calvetra.cascade.proto.TriggerActions)){ ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.TriggerActions), instance.GetType());}
        // A null trigger is omitted entirely rather than written as an empty string.
        string tmp = instance.trigger;
        if(tmp != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(tmp, dest);
        }
        List<calvetra.cascade.proto.CategorizedResultActions> list = instance.categories;
        if(list != null)
        foreach(var item in list)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads the trigger name from field 1 and a run of nested CategorizedResultActions from field
    /// 2, using the same sub-item pattern as the ResultActions reader.
    /// </summary>
    private static calvetra.cascade.proto.TriggerActions Read(calvetra.cascade.proto.TriggerActions instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
            switch(fieldNumber)
            {
                case 1:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.TriggerActions(); ProtoReader.NoteObject(instance, source); }
                    string tmp = default(string);
                    tmp = source.ReadString();
                    if(tmp != null) instance.trigger = tmp;
                    break;
                }
                case 2:
                {
                    if(instance == null) { instance = new calvetra.cascade.proto.TriggerActions(); ProtoReader.NoteObject(instance, source); }
                    List<calvetra.cascade.proto.CategorizedResultActions> list = instance.categories;
                    if(list == null) list = new List<calvetra.cascade.proto.CategorizedResultActions>();
                    
                    // Captured before the nested reads for the same reason as in the ResultActions
                    // reader: inner headers overwrite source.FieldNumber.
                    int repeatedField = source.FieldNumber;
                    do { var tmp = default(calvetra.cascade.proto.CategorizedResultActions);
                SubItemToken token = ProtoReader.StartSubItem(source);
                // Each element is read by the CategorizedResultActions overload within its own
                // length limit and appended in wire order, which keeps category order as written.
                tmp = Read(default(calvetra.cascade.proto.CategorizedResultActions), source);
                ProtoReader.EndSubItem(token, source);
                list.Add(tmp);
                    } while(source.TryReadFieldHeader(repeatedField));
                    break;
                }
                default:
                    if(instance == null) { instance = new calvetra.cascade.proto.TriggerActions(); ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
            }
        if(instance == null) { instance = new calvetra.cascade.proto.TriggerActions(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    
    /// <summary>
    /// Writes the category name (field 1), an optional priority (field 2), the requirement list
    /// (field 3) and three ResultAction lists in fields 4, 5 and 6. The three lists share one
    /// element type and are told apart only by field number, so those numbers must match whatever
    /// reader maps them back to prePatternActions, patternActions and postPatternActions.
    /// </summary>
    private static void Write(calvetra.cascade.proto.CategorizedResultActions instance, ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(calvetra.cascade.proto.CategorizedResultActions)){ ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.CategorizedResultActions), instance.GetType());}
        string category = instance.category;
        if(category != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(category, dest);
        }
        if(instance.prioritySpecified) {
            uint tmp = instance.priority;
            // The priority is unsigned, so a value such as 300 encodes as the two varint bytes
            // 0xAC 0x02. It is written only when prioritySpecified is set, so a zero is emitted
            // only when marked present.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(tmp, dest);
        }
        List<calvetra.cascade.proto.CategoryRequirement> list = instance.requirements;
        if(list != null)
        foreach(var item in list)
        {
            // Field 3 with wire type String gives header byte (3 << 3) | 2 = 26. Each requirement
            // is nested through the CategoryRequirement overload inside its own sub-item.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        List<calvetra.cascade.proto.ResultAction> list0 = instance.prePatternActions;
        if(list0 != null)
        foreach(var item in list0)
        {
            // Lists 4 to 6 are written in this fixed order, with every entry of one list before
            // the next; within each list the element order is preserved.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        List<calvetra.cascade.proto.ResultAction> list1 = instance.patternActions;
        if(list1 != null)
        foreach(var item in list1)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        List<calvetra.cascade.proto.ResultAction> list2 = instance.postPatternActions;
        if(list2 != null)
        foreach(var item in list2)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // Extension data goes last here too, so unknown fields read into this object are written
        // back after all known fields.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    #endregion
}
