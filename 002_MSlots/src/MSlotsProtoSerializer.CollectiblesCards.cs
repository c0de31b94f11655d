using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

// The Collectibles methods that stood only in the second copy of this class (002_MSlots/src/MSlots), joined here.
public sealed partial class MSlotsProtoSerializer : TypeModel {
        /// <summary>
        /// Reads a CollectiblesCardAwardConfig. If a non-null instance is passed in, fields are
        /// merged into it. If it is null, a new object is made only once the first field or the end
        /// of the message is reached.
        /// </summary>
        private static calvetra.cascade.proto.CollectiblesCardAwardConfig Read(calvetra.cascade.proto.CollectiblesCardAwardConfig instance, global::ProtoBuf.ProtoReader reader) {
            int num;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop. Unknown field numbers fall to the default branch instead of stopping it.
            while ((num = reader.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1: {
                            // Every branch creates the instance lazily and registers it with
                            // NoteObject before touching any field. Keep this order in new
                            // branches so reference tracking sees the object before its children
                            // are read.
                            if (instance == null) {
                                instance = new calvetra.cascade.proto.CollectiblesCardAwardConfig();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            // A null string leaves any earlier cardId in place, but the field is
                            // still marked as specified, because the field was present on the
                            // wire.
                            string val = reader.ReadString();
                            if (val != null)
                                instance.cardId = val;
                            instance.cardIdSpecified = true;
                        }
                        continue;
                    case 2: {
                            if (instance == null) {
                                instance = new calvetra.cascade.proto.CollectiblesCardAwardConfig();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            List<calvetra.cascade.proto.CardWeight> __tmp__val = instance.weights;
                            if (__tmp__val == null)
                                __tmp__val = new List<calvetra.cascade.proto.CardWeight>();
                            // The field number is captured so the do/while below keeps reading
                            // repeated weight entries for as long as the next header is the same
                            // field. A header for any other field is left for the outer loop.
                            int fieldNumber = reader.FieldNumber;
                            do {
                                List<calvetra.cascade.proto.CardWeight> list82__ = __tmp__val;
                                // Each weight is a length-delimited sub-message. StartSubItem and
                                // EndSubItem must be paired, or the reader position becomes wrong
                                // for every field after it.
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Passing null means every list entry is a fresh CardWeight, never
                                // a merge into an existing element.
                                calvetra.cascade.proto.CardWeight val = Read((calvetra.cascade.proto.CardWeight) null, reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list82__.Add(val);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        continue;
                    // Unknown fields are kept as extension data rather than dropped. A message
                    // from a newer schema therefore survives a read and write round trip.
                    default: {
                            if (instance == null) {
                                instance = new calvetra.cascade.proto.CollectiblesCardAwardConfig();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            reader.AppendExtensionData(instance);
                        }
                        continue;
                }
            }
            // An empty message still yields a registered, non-null instance, so callers never get
            // null back from this method.
            if (instance == null) {
                instance = new calvetra.cascade.proto.CollectiblesCardAwardConfig();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            return instance;
        }
        /// <summary>
        /// Writes a CollectiblesCardConfig. Only the exact type is accepted; a subclass throws
        /// before anything is written, because its extra members would have no field numbers.
        /// Fields are written in ascending number order: 1 cardId, 2 cardType, 3 award. Read must
        /// use the same numbers.
        /// </summary>
        private static void Write(calvetra.cascade.proto.CollectiblesCardConfig instance, global::ProtoBuf.ProtoWriter writer) { if (instance.GetType() != typeof(calvetra.cascade.proto.CollectiblesCardConfig))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.CollectiblesCardConfig), instance.GetType());if(instance.cardIdSpecified)
                {
                    string val = instance.cardId;
                    // If cardIdSpecified is true but cardId is null, nothing is emitted, so on
                    // reading back the field appears unspecified.
                    if (val != null) {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                    }
                }
                if(instance.cardTypeSpecified){
                    calvetra.cascade.proto.CollectiblesCardType val = instance.cardType;
                    // The enum goes on the wire as fixed integers: RANDOM 0, BRONZE 1, SILVER
                    // 2, GOLD 3. These numbers must match the mapping in every Read method below.
                    // Changing them breaks data that is already stored.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    switch (val) {
                        case calvetra.cascade.proto.CollectiblesCardType.RANDOM:
                            global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                            break;
                        case calvetra.cascade.proto.CollectiblesCardType.BRONZE:
                            global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                            break;
                        case calvetra.cascade.proto.CollectiblesCardType.SILVER:
                            global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                            break;
                        case calvetra.cascade.proto.CollectiblesCardType.GOLD:
                            global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                            break;
                        // A value outside the four named members throws instead of writing an
                        // integer the reader would reject.
                        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, val); break;
                    }
                }

                // The award has no specified flag; a null award simply omits field 3.
                if(instance.award!= null){
                    calvetra.cascade.award.Award val = instance.award;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    // The award is written as a length-prefixed sub-message, so it can be skipped
                    // or merged as one unit by a reader.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                        Write(val, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
                // Extension data captured during an earlier read is written back after the known
                // fields, which keeps unknown fields on a round trip.
                global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Reads a CollectiblesCardConfig, merging into the instance passed in when it is not null.
        /// </summary>
        private static calvetra.cascade.proto.CollectiblesCardConfig Read(calvetra.cascade.proto.CollectiblesCardConfig instance, global::ProtoBuf.ProtoReader reader) {
            // This is declared once outside the loop and overwritten on each enum read. If the
            // value is out of range, ThrowEnumException is raised before it could be stored.
            calvetra.cascade.proto.CollectiblesCardType __Val = default(calvetra.cascade.proto.CollectiblesCardType);
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1: {
                            if (instance == null) {
                                instance = new calvetra.cascade.proto.CollectiblesCardConfig();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            string val = reader.ReadString();
                            if (val != null)
                                instance.cardId = val;
                            instance.cardIdSpecified = true;
                        }
                        continue;
                    case 2: {
                            if (instance == null) {
                                instance = new calvetra.cascade.proto.CollectiblesCardConfig();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            // The value is read as a signed int32, matching WriteInt32 on the
                            // write side.
                            int val = reader.ReadInt32();
                            switch (val) {
                                case 0:
                                    __Val = calvetra.cascade.proto.CollectiblesCardType.RANDOM;
                                    break;
                                case 1:
                                    __Val = calvetra.cascade.proto.CollectiblesCardType.BRONZE;
                                    break;
                                case 2:
                                    __Val = calvetra.cascade.proto.CollectiblesCardType.SILVER;
                                    break;
                                case 3:
                                    __Val = calvetra.cascade.proto.CollectiblesCardType.GOLD;
                                    break;
                                default: reader.ThrowEnumException(typeof(calvetra.cascade.proto.CollectiblesCardType), val); break;
                            }
                            instance.cardType = __Val;
                            instance.cardTypeSpecified = true;
                        }
                        continue;
                    case 3: {
                            if (instance == null) {
                                instance = new calvetra.cascade.proto.CollectiblesCardConfig();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            // The existing award is passed in, so repeated occurrences of field 3
                            // merge into one Award rather than replacing it.
                            calvetra.cascade.award.Award __val = instance.award;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                calvetra.cascade.award.Award val = Read(__val, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            var __typedVal = val;
                            // The stored award is replaced only by a non-null result, so a
                            // previously set award is never cleared here.
                            if (__typedVal != null) {
                                instance.award = __typedVal;
                            }
                        }
                        continue;
                    default: {
                            if (instance == null) {
                                instance = new calvetra.cascade.proto.CollectiblesCardConfig();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            reader.AppendExtensionData(instance);
                        }
                        continue;
                }
            }
            if (instance == null) {
                instance = new calvetra.cascade.proto.CollectiblesCardConfig();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            return instance;
        }
        /// <summary>
        /// Writes a CardWeight. Field 1 is level and field 2 is weight, both unsigned varints. Each
        /// is written only when its specified flag is set, so a zero level can still be sent
        /// explicitly. For example, level 0 with levelSpecified true emits the header and a single
        /// 0 byte.
        /// </summary>
        private static void Write(calvetra.cascade.proto.CardWeight instance, global::ProtoBuf.ProtoWriter writer) { if (instance.GetType() != typeof(calvetra.cascade.proto.CardWeight))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.CardWeight), instance.GetType());if(instance.levelSpecified)
                {
                    uint val = instance.level;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
                if(instance.weightSpecified)
                {
                    uint val = instance.weight;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
                global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Reads a CardWeight. A field missing from the input keeps its default, and its specified
        /// flag stays false.
        /// </summary>
        private static calvetra.cascade.proto.CardWeight Read(calvetra.cascade.proto.CardWeight instance, global::ProtoBuf.ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1: {
                            if (instance == null) {
                                instance = new calvetra.cascade.proto.CardWeight();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            uint val = reader.ReadUInt32();
                            instance.level = val;
                            instance.levelSpecified = true;
                        }
                        continue;
                    case 2: {
                            if (instance == null) {
                                instance = new calvetra.cascade.proto.CardWeight();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            uint val = reader.ReadUInt32();
                            instance.weight = val;
                            instance.weightSpecified = true;
                        }
                        continue;
                    default: {
                            if (instance == null) {
                                instance = new calvetra.cascade.proto.CardWeight();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            reader.AppendExtensionData(instance);
                        }
                        continue;
                }
            }
            if (instance == null) {
                instance = new calvetra.cascade.proto.CardWeight();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            return instance;
        }
        /// <summary>
        /// Writes a CollectiblesPackConfig. The card types are written unpacked, as one field-1
        /// header per element. A null list writes nothing, and an empty list also writes nothing,
        /// so both read back the same way.
        /// </summary>
        private static void Write(calvetra.cascade.proto.CollectiblesPackConfig instance, global::ProtoBuf.ProtoWriter writer) { if (instance.GetType() != typeof(calvetra.cascade.proto.CollectiblesPackConfig))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.CollectiblesPackConfig), instance.GetType());if(instance.cardType!= null){
                    List<calvetra.cascade.proto.CollectiblesCardType> sequence = instance.cardType;
                    foreach (var val in sequence) {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                        switch (val) {
                            case calvetra.cascade.proto.CollectiblesCardType.RANDOM:
                                global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                                break;
                            case calvetra.cascade.proto.CollectiblesCardType.BRONZE:
                                global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                                break;
                            case calvetra.cascade.proto.CollectiblesCardType.SILVER:
                                global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                                break;
                            case calvetra.cascade.proto.CollectiblesCardType.GOLD:
                                global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                                break;
                            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, val); break;
                        }
                    }
                }
                // The weight is written only when weightSpecified is set, independent of its
                // value.
                if(instance.weightSpecified)
                {
                    uint val = instance.weight;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
                global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Reads a CollectiblesPackConfig. Field 1 is accepted in both unpacked and packed
        /// encodings, so data from writers that pack repeated enums still loads.
        /// </summary>
        private static calvetra.cascade.proto.CollectiblesPackConfig Read(calvetra.cascade.proto.CollectiblesPackConfig instance, global::ProtoBuf.ProtoReader reader) {
            calvetra.cascade.proto.CollectiblesCardType __Val = default(calvetra.cascade.proto.CollectiblesCardType);
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1: {
                            if (instance == null) {
                                instance = new calvetra.cascade.proto.CollectiblesPackConfig();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            List<calvetra.cascade.proto.CollectiblesCardType> __tmp__val = instance.cardType;
                            if (__tmp__val == null)
                                __tmp__val = new List<calvetra.cascade.proto.CollectiblesCardType>();
                            // Wire type String on a repeated varint field means the packed form:
                            // one length-delimited block holding consecutive varints. Any other
                            // wire type is one element per header.
                            if ((reader.WireType) != ProtoBuf.WireType.String) {
                                int fieldNumber = reader.FieldNumber;
                                // In the unpacked form, consecutive field-1 headers are consumed
                                // here. Later field-1 entries that appear after another field are
                                // picked up on the next pass of the outer loop.
                                do {
                                List<calvetra.cascade.proto.CollectiblesCardType> list82__ = __tmp__val;
                                int val = reader.ReadInt32();
                                switch (val) {
                                    case 0:
                                        __Val = calvetra.cascade.proto.CollectiblesCardType.RANDOM;
                                        break;
                                    case 1:
                                        __Val = calvetra.cascade.proto.CollectiblesCardType.BRONZE;
                                        break;
                                    case 2:
                                        __Val = calvetra.cascade.proto.CollectiblesCardType.SILVER;
                                        break;
                                    case 3:
                                        __Val = calvetra.cascade.proto.CollectiblesCardType.GOLD;
                                        break;
                                    default: reader.ThrowEnumException(typeof(calvetra.cascade.proto.CollectiblesCardType), val); break;
                                }
list82__.Add(__Val);
                                } while (reader.TryReadFieldHeader(fieldNumber));
                            }
                            else {
                                // In the packed form, values are read until the block's length is
                                // used up. An empty block adds no elements.
                                var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // HasSubValue stops at the end of the packed block, not at the end
                                // of the enclosing message.
                                while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                                    List<calvetra.cascade.proto.CollectiblesCardType> list82__ = __tmp__val;
                                    int val = reader.ReadInt32();
                                    switch (val) {
                                        case 0:
                                            __Val = calvetra.cascade.proto.CollectiblesCardType.RANDOM;
                                            break;
                                        case 1:
                                            __Val = calvetra.cascade.proto.CollectiblesCardType.BRONZE;
                                            break;
                                        case 2:
                                            __Val = calvetra.cascade.proto.CollectiblesCardType.SILVER;
                                            break;
                                        case 3:
                                            __Val = calvetra.cascade.proto.CollectiblesCardType.GOLD;
                                            break;
                                        // One unknown number in the block throws, and the whole
                                        // read fails, rather than skipping the value.
                                        default: reader.ThrowEnumException(typeof(calvetra.cascade.proto.CollectiblesCardType), val); break;
                                    }
list82__.Add(__Val);
                                }
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            }
                        }
                        continue;
                    case 2: {
                            if (instance == null) {
                                instance = new calvetra.cascade.proto.CollectiblesPackConfig();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            uint val = reader.ReadUInt32();
                            instance.weight = val;
                            instance.weightSpecified = true;
                        }
                        continue;
                    default: {
                            if (instance == null) {
                                instance = new calvetra.cascade.proto.CollectiblesPackConfig();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            reader.AppendExtensionData(instance);
                        }
                        continue;
                }
            }
            if (instance == null) {
                instance = new calvetra.cascade.proto.CollectiblesPackConfig();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            return instance;
        }
        /// <summary>
        /// Writes a CollectiblesUIConfig. It has four repeated sub-message lists: fronts 1, backs
        /// 2, slots 3, items 4. Each element gets its own header and its own length-prefixed
        /// sub-item. A null list is skipped.
        /// </summary>
        private static void Write(calvetra.cascade.proto.CollectiblesUIConfig instance, global::ProtoBuf.ProtoWriter writer) { if (instance.GetType() != typeof(calvetra.cascade.proto.CollectiblesUIConfig))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.CollectiblesUIConfig), instance.GetType());if(instance.fronts!= null){
                    List<calvetra.cascade.proto.CollectiblesCardFront> sequence = instance.fronts;
                    foreach (var val in sequence) {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        // StartSubItem is given the element so the writer can track the object;
                        // EndSubItem fills in the length afterwards.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                            Write(val, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }

                if(instance.backs!= null){
                    List<calvetra.cascade.proto.CollectiblesCardBack> sequence = instance.backs;
                    foreach (var val in sequence) {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                            Write(val, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }

                if(instance.slots!= null){
                    List<calvetra.cascade.proto.CollectiblesSlotUIConfig> sequence = instance.slots;
                    foreach (var val in sequence) {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                            Write(val, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }

                if(instance.items!= null){
                    List<calvetra.cascade.proto.CollectiblesItemUIConfig> sequence = instance.items;
                    foreach (var val in sequence) {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                            Write(val, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
                global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Reads a CollectiblesUIConfig. Each list field has the same shape: it reads runs of
        /// same-numbered sub-messages, and each element is a new object read from null.
        /// </summary>
        private static calvetra.cascade.proto.CollectiblesUIConfig Read(calvetra.cascade.proto.CollectiblesUIConfig instance, global::ProtoBuf.ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1: {
                            if (instance == null) {
                                instance = new calvetra.cascade.proto.CollectiblesUIConfig();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            List<calvetra.cascade.proto.CollectiblesCardFront> __tmp__val = instance.fronts;
                            if (__tmp__val == null)
                                __tmp__val = new List<calvetra.cascade.proto.CollectiblesCardFront>();
                            // Repeated entries of one field stop the inner loop as soon as a
                            // different field number appears.
                            int fieldNumber = reader.FieldNumber;
                            do {
                                List<calvetra.cascade.proto.CollectiblesCardFront> list82__ = __tmp__val;
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                calvetra.cascade.proto.CollectiblesCardFront val = Read((calvetra.cascade.proto.CollectiblesCardFront) null, reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list82__.Add(val);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        continue;
                    case 2: {
                            if (instance == null) {
                                instance = new calvetra.cascade.proto.CollectiblesUIConfig();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            List<calvetra.cascade.proto.CollectiblesCardBack> __tmp__val = instance.backs;
                            if (__tmp__val == null)
                                __tmp__val = new List<calvetra.cascade.proto.CollectiblesCardBack>();
                            int fieldNumber = reader.FieldNumber;
                            do {
                                List<calvetra.cascade.proto.CollectiblesCardBack> list82__ = __tmp__val;
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                calvetra.cascade.proto.CollectiblesCardBack val = Read((calvetra.cascade.proto.CollectiblesCardBack) null, reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list82__.Add(val);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        continue;
                    case 3: {
                            if (instance == null) {
                                instance = new calvetra.cascade.proto.CollectiblesUIConfig();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            List<calvetra.cascade.proto.CollectiblesSlotUIConfig> __tmp__val = instance.slots;
                            if (__tmp__val == null)
                                __tmp__val = new List<calvetra.cascade.proto.CollectiblesSlotUIConfig>();
                            int fieldNumber = reader.FieldNumber;
                            do {
                                List<calvetra.cascade.proto.CollectiblesSlotUIConfig> list82__ = __tmp__val;
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                calvetra.cascade.proto.CollectiblesSlotUIConfig val = Read((calvetra.cascade.proto.CollectiblesSlotUIConfig) null, reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list82__.Add(val);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        continue;
                    case 4: {
                            if (instance == null) {
                                instance = new calvetra.cascade.proto.CollectiblesUIConfig();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            List<calvetra.cascade.proto.CollectiblesItemUIConfig> __tmp__val = instance.items;
                            if (__tmp__val == null)
                                __tmp__val = new List<calvetra.cascade.proto.CollectiblesItemUIConfig>();
                            int fieldNumber = reader.FieldNumber;
                            do {
                                List<calvetra.cascade.proto.CollectiblesItemUIConfig> list82__ = __tmp__val;
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                calvetra.cascade.proto.CollectiblesItemUIConfig val = Read((calvetra.cascade.proto.CollectiblesItemUIConfig) null, reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list82__.Add(val);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        continue;
                    default: {
                            if (instance == null) {
                                instance = new calvetra.cascade.proto.CollectiblesUIConfig();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            reader.AppendExtensionData(instance);
                        }
                        continue;
                }
            }
            if (instance == null) {
                instance = new calvetra.cascade.proto.CollectiblesUIConfig();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            return instance;
        }
        /// <summary>
        /// Writes a CollectiblesCardFront, with field 1 cardType and field 2 asset, using the same
        /// enum numbering as CollectiblesCardConfig.
        /// </summary>
        private static void Write(calvetra.cascade.proto.CollectiblesCardFront instance, global::ProtoBuf.ProtoWriter writer) { if (instance.GetType() != typeof(calvetra.cascade.proto.CollectiblesCardFront))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.CollectiblesCardFront), instance.GetType());if(instance.cardTypeSpecified){
                    calvetra.cascade.proto.CollectiblesCardType val = instance.cardType;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    switch (val) {
                        case calvetra.cascade.proto.CollectiblesCardType.RANDOM:
                            global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                            break;
                        case calvetra.cascade.proto.CollectiblesCardType.BRONZE:
                            global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                            break;
                        case calvetra.cascade.proto.CollectiblesCardType.SILVER:
                            global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                            break;
                        case calvetra.cascade.proto.CollectiblesCardType.GOLD:
                            global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                            break;
                        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, val); break;
                    }
                }

                if(instance.assetSpecified)
                {
                    string val = instance.asset;
                    // If assetSpecified is set but asset is null, the field is omitted.
                    if (val != null) {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                    }
                }
                global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Reads a CollectiblesCardFront. An out-of-range card type throws instead of being stored
        /// as an undefined enum value.
        /// </summary>
        private static calvetra.cascade.proto.CollectiblesCardFront Read(calvetra.cascade.proto.CollectiblesCardFront instance, global::ProtoBuf.ProtoReader reader) {
            calvetra.cascade.proto.CollectiblesCardType __Val = default(calvetra.cascade.proto.CollectiblesCardType);
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1: {
                            if (instance == null) {
                                instance = new calvetra.cascade.proto.CollectiblesCardFront();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            int val = reader.ReadInt32();
                            switch (val) {
                                case 0:
                                    __Val = calvetra.cascade.proto.CollectiblesCardType.RANDOM;
                                    break;
                                case 1:
                                    __Val = calvetra.cascade.proto.CollectiblesCardType.BRONZE;
                                    break;
                                case 2:
                                    __Val = calvetra.cascade.proto.CollectiblesCardType.SILVER;
                                    break;
                                case 3:
                                    __Val = calvetra.cascade.proto.CollectiblesCardType.GOLD;
                                    break;
                                default: reader.ThrowEnumException(typeof(calvetra.cascade.proto.CollectiblesCardType), val); break;
                            }
                            instance.cardType = __Val;
                            instance.cardTypeSpecified = true;
                        }
                        continue;
                    case 2: {
                            if (instance == null) {
                                instance = new calvetra.cascade.proto.CollectiblesCardFront();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            string val = reader.ReadString();
                            // A null string keeps the earlier asset, while assetSpecified is still
                            // set to true.
                            if (val != null)
                                instance.asset = val;
                            instance.assetSpecified = true;
                        }
                        continue;
                    default: {
                            if (instance == null) {
                                instance = new calvetra.cascade.proto.CollectiblesCardFront();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            reader.AppendExtensionData(instance);
                        }
                        continue;
                }
            }
            if (instance == null) {
                instance = new calvetra.cascade.proto.CollectiblesCardFront();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            return instance;
        }
}
