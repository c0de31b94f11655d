/*
 * Converts six promotion and bonus-view configuration types to and from the protobuf wire format,
 * using protobuf-net's ProtoWriter and ProtoReader. Each Write emits its fields in ascending
 * field-number order and ends with any unknown fields kept from an earlier read. Each Read loops
 * over field headers in whatever order they arrive, creating the target object lazily, and returns
 * it. Nested messages are handled by calling the Write or Read overload for the nested type,
 * chosen by its static type, inside a StartSubItem/EndSubItem pair that frames them as
 * length-delimited. PromotionsConfig sits at the top of the tree shown here and holds lists of
 * several of the other types.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::ProtoBuf.Meta;
public sealed partial class MSlotsProtoSerializer : TypeModel {
    /// <summary>
    /// Writes only the body of the message, so a caller nesting it must already have opened a
    /// sub-item around the call, as PromotionsConfig's Write does for field 5.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.XpPromotionSlotsConfig obj, ProtoWriter writer) {
        // The check compares exact runtime types, so a derived instance throws instead of being
        // written with only the fields this method knows, which would lose its extra data without
        // any error.
        if(obj.GetType() != typeof(global::calvetra.cascade.proto.XpPromotionSlotsConfig)) TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.XpPromotionSlotsConfig), obj.GetType());
        // A repeated string is written unpacked: each element gets its own header. For example,
        // ["a","b"] becomes two records of header byte 10 ((1<<3)|2), length 1, then the one UTF-8
        // byte. A null list writes nothing.
        List<string> var_promotionalSlots = obj.promotionalSlots;
        if(var_promotionalSlots != null) {
            foreach(var item in var_promotionalSlots) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(item, writer);
            }
        }
        // A null schedule writes no field 2 at all, so on reading, the existing or default
        // schedule of the target object is left as it is.
        global::calvetra.cascade.proto.Schedule varSchedule = obj.schedule;
        if(varSchedule != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            // StartSubItem and EndSubItem let the writer fill in the length prefix once the nested
            // bytes are known. Every token must be closed by its matching EndSubItem, in nesting
            // order, or the writer's framing breaks.
            SubItemToken varSchedule_token = ProtoWriter.StartSubItem(varSchedule, writer);
            Write(varSchedule, writer);
            ProtoWriter.EndSubItem(varSchedule_token, writer);
        }
        // The multiplier is written even when it is zero, so field 3 is present in every encoding.
        // For example, 300 is encoded as header byte 24 ((3<<3)|0) followed by the varint bytes
        // 0xAC 0x02.
        uint var_xpMultiplier = obj.xpMultiplier;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(var_xpMultiplier, writer);
        // This comes after all known fields, so field numbers that Read could not recognise and
        // kept with AppendExtensionData are written back out and survive a read-write round trip.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// obj is either null, so that a new instance is built, or an existing instance that incoming
    /// fields are merged into. The loop below runs until the end of the message, and the method
    /// never returns null.
    /// </summary>
    private static global::calvetra.cascade.proto.XpPromotionSlotsConfig Read(global::calvetra.cascade.proto.XpPromotionSlotsConfig obj, ProtoReader reader) {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the stream or at the limit set by the enclosing
        // StartSubItem, and that ends the loop. Non-positive numbers are never dispatched.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if(fieldNumber == 1) {
                // The object is created on the first field seen, whatever its number, and
                // NoteObject registers the new instance with the reader before its fields are
                // filled.
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.XpPromotionSlotsConfig(), reader);
                List<string> var_promotionalSlots = obj.promotionalSlots;
                if(var_promotionalSlots == null) var_promotionalSlots = new List<string>();
                // The header of the first element has already been consumed.
                // TryReadFieldHeader(num) consumes the next header only if it carries the same
                // field number, so a run of consecutive entries is read in one pass. An entry that
                // arrives later, after other fields, comes back into this branch through the outer
                // loop.
                int num = reader.FieldNumber;
                do {
                    var_promotionalSlots.Add(reader.ReadString());
                } while(reader.TryReadFieldHeader(num));
            } else if(fieldNumber == 2) {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.XpPromotionSlotsConfig(), reader);
                // The current schedule is passed to the nested Read so that a second field 2 in
                // the stream merges into it instead of replacing it. The field is assigned only
                // when a non-null result comes back.
                global::calvetra.cascade.proto.Schedule oldVarSchedule = obj.schedule;
                SubItemToken varSchedule_token = ProtoReader.StartSubItem(reader);
                global::calvetra.cascade.proto.Schedule varSchedule = Read(oldVarSchedule, reader);
                ProtoReader.EndSubItem(varSchedule_token, reader);
                if(varSchedule != null) obj.schedule = varSchedule;
            } else if(fieldNumber == 3) {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.XpPromotionSlotsConfig(), reader);
                uint var_xpMultiplier = reader.ReadUInt32();
                obj.xpMultiplier = var_xpMultiplier;
            } else {
                // Any field number not listed above is stored on the object instead of being
                // skipped, which is what lets Write append it again later.
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.XpPromotionSlotsConfig(), reader);
                reader.AppendExtensionData(obj);
            }
        }
        // A message with no fields, for example a zero-length sub-item, still produces a default
        // instance, so callers adding the result to a list never add null.
        if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.XpPromotionSlotsConfig(), reader);
        return obj;
    }
    /// <summary>
    /// Field numbers belong to each message, so schedule is field 1 here but field 2 in
    /// XpPromotionSlotsConfig. The two Write methods must each stay aligned with their own Read.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.BonusCollectPromotionConfig obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(global::calvetra.cascade.proto.BonusCollectPromotionConfig)) TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.BonusCollectPromotionConfig), obj.GetType());
        global::calvetra.cascade.proto.Schedule varSchedule = obj.schedule;
        if(varSchedule != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken varSchedule_token = ProtoWriter.StartSubItem(varSchedule, writer);
            Write(varSchedule, writer);
            ProtoWriter.EndSubItem(varSchedule_token, writer);
        }
        // harvestDuration is written even when it is 0, so a reader always sees field 2 and sets
        // the value explicitly.
        uint var_harvestDuration = obj.harvestDuration;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(var_harvestDuration, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// This follows the same pattern as the XpPromotionSlotsConfig Read: lazy creation, a merge
    /// into the existing schedule for field 1, and unknown fields kept.
    /// </summary>
    private static global::calvetra.cascade.proto.BonusCollectPromotionConfig Read(global::calvetra.cascade.proto.BonusCollectPromotionConfig obj, ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if(fieldNumber == 1) {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.BonusCollectPromotionConfig(), reader);
                global::calvetra.cascade.proto.Schedule oldVarSchedule = obj.schedule;
                SubItemToken varSchedule_token = ProtoReader.StartSubItem(reader);
                global::calvetra.cascade.proto.Schedule varSchedule = Read(oldVarSchedule, reader);
                ProtoReader.EndSubItem(varSchedule_token, reader);
                if(varSchedule != null) obj.schedule = varSchedule;
            } else if(fieldNumber == 2) {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.BonusCollectPromotionConfig(), reader);
                uint var_harvestDuration = reader.ReadUInt32();
                obj.harvestDuration = var_harvestDuration;
            } else {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.BonusCollectPromotionConfig(), reader);
                reader.AppendExtensionData(obj);
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.BonusCollectPromotionConfig(), reader);
        return obj;
    }
    /// <summary>
    /// The scalars are emitted before the repeated field 3. The matching Read does not depend on
    /// this order, because it dispatches on each header as it arrives.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.DfsPromotionConfig obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(global::calvetra.cascade.proto.DfsPromotionConfig)) TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.DfsPromotionConfig), obj.GetType());
        uint var_spinCount = obj.spinCount;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(var_spinCount, writer);
        // Field 2 uses the same number and wire type as harvestDuration in
        // BonusCollectPromotionConfig, but the two are separate messages, and the value is framed
        // inside whichever parent sub-item contains it.
        uint var_harvestDuration = obj.harvestDuration;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(var_harvestDuration, writer);
        // Each slot string is written as its own field-3 record. An empty list and a null list
        // both produce no bytes, so the two cannot be told apart after reading.
        List<string> var_promotionalSlots = obj.promotionalSlots;
        if(var_promotionalSlots != null) {
            foreach(var item in var_promotionalSlots) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(item, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Each scalar field simply overwrites the property, so if the stream repeats field 1 or 2, the
    /// last value read wins.
    /// </summary>
    private static global::calvetra.cascade.proto.DfsPromotionConfig Read(global::calvetra.cascade.proto.DfsPromotionConfig obj, ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if(fieldNumber == 1) {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.DfsPromotionConfig(), reader);
                uint var_spinCount = reader.ReadUInt32();
                obj.spinCount = var_spinCount;
            } else if(fieldNumber == 2) {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.DfsPromotionConfig(), reader);
                uint var_harvestDuration = reader.ReadUInt32();
                obj.harvestDuration = var_harvestDuration;
            } else if(fieldNumber == 3) {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.DfsPromotionConfig(), reader);
                // This is the same run-reading loop as for field 1 of XpPromotionSlotsConfig, here
                // keyed to field number 3.
                List<string> var_promotionalSlots = obj.promotionalSlots;
                if(var_promotionalSlots == null) var_promotionalSlots = new List<string>();
                int num = reader.FieldNumber;
                do {
                    var_promotionalSlots.Add(reader.ReadString());
                } while(reader.TryReadFieldHeader(num));
            } else {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.DfsPromotionConfig(), reader);
                reader.AppendExtensionData(obj);
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.DfsPromotionConfig(), reader);
        return obj;
    }
    /// <summary>
    /// The four repeated message fields (1, 2, 3 and 5) and the single message field 4 are each
    /// framed as length-delimited sub-items. The nested Write for each element type does that
    /// type's own exact-type check.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.PromotionsConfig obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(global::calvetra.cascade.proto.PromotionsConfig)) TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.PromotionsConfig), obj.GetType());
        List<global::calvetra.cascade.proto.LimitedSlotConfig> var_limitedSlotConfigs = obj.limitedSlotConfigs;
        if(var_limitedSlotConfigs != null) {
            // Every list element gets its own header and its own StartSubItem/EndSubItem pair, so
            // one element's length never covers the next element.
            foreach(var item in var_limitedSlotConfigs) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                // The overload is chosen at compile time by the element type, here
                // LimitedSlotConfig, and that overload writes the element's fields.
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<global::calvetra.cascade.proto.XpPromotionConfig> var_xpPromotionConfigs = obj.xpPromotionConfigs;
        if(var_xpPromotionConfigs != null) {
            foreach(var item in var_xpPromotionConfigs) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<global::calvetra.cascade.proto.BonusCollectPromotionConfig> var_bonusCollectPromotionConfigs = obj.bonusCollectPromotionConfigs;
        if(var_bonusCollectPromotionConfigs != null) {
            foreach(var item in var_bonusCollectPromotionConfigs) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Field 4 is a single nested message, not a list: it is written once when set and skipped
        // when null.
        global::calvetra.cascade.proto.DfsPromotionConfig varDfsPromotionConfig = obj.dfsPromotionConfig;
        if(varDfsPromotionConfig != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            SubItemToken varDfsPromotionConfig_token = ProtoWriter.StartSubItem(varDfsPromotionConfig, writer);
            Write(varDfsPromotionConfig, writer);
            ProtoWriter.EndSubItem(varDfsPromotionConfig_token, writer);
        }
        List<global::calvetra.cascade.proto.XpPromotionSlotsConfig> var_xpPromotionSlotsConfigs = obj.xpPromotionSlotsConfigs;
        if(var_xpPromotionSlotsConfigs != null) {
            foreach(var item in var_xpPromotionSlotsConfigs) {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// This is the entry point for the whole promotions tree. Each branch opens a sub-item that
    /// limits the nested Read to its own bytes, so a nested loop that hits its limit returns here
    /// to the next header.
    /// </summary>
    private static global::calvetra.cascade.proto.PromotionsConfig Read(global::calvetra.cascade.proto.PromotionsConfig obj, ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if(fieldNumber == 1) {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.PromotionsConfig(), reader);
                List<global::calvetra.cascade.proto.LimitedSlotConfig> var_limitedSlotConfigs = obj.limitedSlotConfigs;
                if(var_limitedSlotConfigs == null) var_limitedSlotConfigs = new List<global::calvetra.cascade.proto.LimitedSlotConfig>();
                // num holds the current field number so that TryReadFieldHeader keeps consuming
                // only the same repeated field and stops at the first different header.
                int num = reader.FieldNumber;
                do {
                    // Each element is read with a null target, so every entry becomes a fresh
                    // instance and never merges with an earlier element of the same list.
                    var token = ProtoReader.StartSubItem(reader);
                    var_limitedSlotConfigs.Add(Read((global::calvetra.cascade.proto.LimitedSlotConfig)null, reader));
                    // EndSubItem must run after each element to step past its length-delimited
                    // block, and it has to happen before the next header is tried.
                    ProtoReader.EndSubItem(token, reader);
                } while(reader.TryReadFieldHeader(num));
            } else if(fieldNumber == 2) {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.PromotionsConfig(), reader);
                List<global::calvetra.cascade.proto.XpPromotionConfig> var_xpPromotionConfigs = obj.xpPromotionConfigs;
                if(var_xpPromotionConfigs == null) var_xpPromotionConfigs = new List<global::calvetra.cascade.proto.XpPromotionConfig>();
                int num = reader.FieldNumber;
                do {
                    var token = ProtoReader.StartSubItem(reader);
                    var_xpPromotionConfigs.Add(Read((global::calvetra.cascade.proto.XpPromotionConfig)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                } while(reader.TryReadFieldHeader(num));
            } else if(fieldNumber == 3) {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.PromotionsConfig(), reader);
                List<global::calvetra.cascade.proto.BonusCollectPromotionConfig> var_bonusCollectPromotionConfigs = obj.bonusCollectPromotionConfigs;
                if(var_bonusCollectPromotionConfigs == null) var_bonusCollectPromotionConfigs = new List<global::calvetra.cascade.proto.BonusCollectPromotionConfig>();
                int num = reader.FieldNumber;
                do {
                    var token = ProtoReader.StartSubItem(reader);
                    var_bonusCollectPromotionConfigs.Add(Read((global::calvetra.cascade.proto.BonusCollectPromotionConfig)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                } while(reader.TryReadFieldHeader(num));
            } else if(fieldNumber == 4) {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.PromotionsConfig(), reader);
                // Unlike the list branches, this single field merges: a second field 4 in the
                // stream updates the same DfsPromotionConfig instead of replacing it.
                global::calvetra.cascade.proto.DfsPromotionConfig oldVarDfsPromotionConfig = obj.dfsPromotionConfig;
                SubItemToken varDfsPromotionConfig_token = ProtoReader.StartSubItem(reader);
                global::calvetra.cascade.proto.DfsPromotionConfig varDfsPromotionConfig = Read(oldVarDfsPromotionConfig, reader);
                ProtoReader.EndSubItem(varDfsPromotionConfig_token, reader);
                if(varDfsPromotionConfig != null) obj.dfsPromotionConfig = varDfsPromotionConfig;
            } else if(fieldNumber == 5) {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.PromotionsConfig(), reader);
                List<global::calvetra.cascade.proto.XpPromotionSlotsConfig> var_xpPromotionSlotsConfigs = obj.xpPromotionSlotsConfigs;
                if(var_xpPromotionSlotsConfigs == null) var_xpPromotionSlotsConfigs = new List<global::calvetra.cascade.proto.XpPromotionSlotsConfig>();
                // This is the same loop as fields 1 to 3, so XpPromotionSlotsConfig entries are
                // read one sub-item at a time, each one through the Read overload shown earlier in
                // the file.
                int num = reader.FieldNumber;
                do {
                    var token = ProtoReader.StartSubItem(reader);
                    var_xpPromotionSlotsConfigs.Add(Read((global::calvetra.cascade.proto.XpPromotionSlotsConfig)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                } while(reader.TryReadFieldHeader(num));
            } else {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.PromotionsConfig(), reader);
                reader.AppendExtensionData(obj);
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.PromotionsConfig(), reader);
        return obj;
    }
    /// <summary>
    /// Fields 3 to 10 are floats written as Fixed32 every time, even when they are 0. Each one
    /// takes a one-byte header plus four bytes, so these eight fields always add 40 bytes.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.RainingMoneyBonusViewConfig obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(global::calvetra.cascade.proto.RainingMoneyBonusViewConfig)) TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.RainingMoneyBonusViewConfig), obj.GetType());
        // The nested config at field 1 is written only when it is set. Its Write overload, shown
        // at the end of the file, emits three optional strings and two unsigned integers.
        global::calvetra.cascade.proto.RainMoneyMrDalvatiaConfig varMrDalvatiaConfig = obj.mrDalvatiaConfig;
        if(varMrDalvatiaConfig != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken varMrDalvatiaConfig_token = ProtoWriter.StartSubItem(varMrDalvatiaConfig, writer);
            Write(varMrDalvatiaConfig, writer);
            ProtoWriter.EndSubItem(varMrDalvatiaConfig_token, writer);
        }
        // Every reveal config gets its own field-2 header and sub-item, and the elements keep
        // their list order in the stream.
        List<global::calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig> var_mysteryBoxRevealConfigs = obj.mysteryBoxRevealConfigs;
        if(var_mysteryBoxRevealConfigs != null) {
            foreach(var item in var_mysteryBoxRevealConfigs) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        float var_nextRoundDisplayDuration = obj.nextRoundDisplayDuration;
        // The header for field 3 with wire type Fixed32 is the single byte 29 ((3<<3)|5).
        // WriteSingle then writes the IEEE 754 value as four little-endian bytes.
        ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(var_nextRoundDisplayDuration, writer);
        float var_pickerCompleteDuration = obj.pickerCompleteDuration;
        ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(var_pickerCompleteDuration, writer);
        float var_mysteryBoxRevealDelay = obj.mysteryBoxRevealDelay;
        ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(var_mysteryBoxRevealDelay, writer);
        float var_mysteryBoxRevealInterval = obj.mysteryBoxRevealInterval;
        ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(var_mysteryBoxRevealInterval, writer);
        float var_mysteryBoxAnimateDelay = obj.mysteryBoxAnimateDelay;
        ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(var_mysteryBoxAnimateDelay, writer);
        float var_mysteryBoxAnimateInterval = obj.mysteryBoxAnimateInterval;
        ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(var_mysteryBoxAnimateInterval, writer);
        float var_resultsPanelDismissDelay = obj.resultsPanelDismissDelay;
        ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(var_resultsPanelDismissDelay, writer);
        float var_pickerAnimationEndPadding = obj.pickerAnimationEndPadding;
        // Field 10's header is (10<<3)|5 = 85. That is still under 128, so it fits in one varint
        // byte, as all the lower field numbers here do.
        ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(var_pickerAnimationEndPadding, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// The eight float branches each overwrite one property with the value read, so the last
    /// occurrence of a field number in the stream is the one kept.
    /// </summary>
    private static global::calvetra.cascade.proto.RainingMoneyBonusViewConfig Read(global::calvetra.cascade.proto.RainingMoneyBonusViewConfig obj, ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if(fieldNumber == 1) {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.RainingMoneyBonusViewConfig(), reader);
                // The existing nested config is handed to the nested Read so that its fields are
                // merged, and the reference is replaced only when a non-null result comes back.
                global::calvetra.cascade.proto.RainMoneyMrDalvatiaConfig oldVarMrDalvatiaConfig = obj.mrDalvatiaConfig;
                SubItemToken varMrDalvatiaConfig_token = ProtoReader.StartSubItem(reader);
                global::calvetra.cascade.proto.RainMoneyMrDalvatiaConfig varMrDalvatiaConfig = Read(oldVarMrDalvatiaConfig, reader);
                ProtoReader.EndSubItem(varMrDalvatiaConfig_token, reader);
                if(varMrDalvatiaConfig != null) obj.mrDalvatiaConfig = varMrDalvatiaConfig;
            } else if(fieldNumber == 2) {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.RainingMoneyBonusViewConfig(), reader);
                List<global::calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig> var_mysteryBoxRevealConfigs = obj.mysteryBoxRevealConfigs;
                if(var_mysteryBoxRevealConfigs == null) var_mysteryBoxRevealConfigs = new List<global::calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig>();
                int num = reader.FieldNumber;
                // Each reveal config is read into a new instance inside its own sub-item, in the
                // same way as the list fields of PromotionsConfig.
                do {
                    var token = ProtoReader.StartSubItem(reader);
                    var_mysteryBoxRevealConfigs.Add(Read((global::calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                } while(reader.TryReadFieldHeader(num));
            } else if(fieldNumber == 3) {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.RainingMoneyBonusViewConfig(), reader);
                // ReadSingle takes the four bytes as they are, with no range check, so values such
                // as a negative duration or NaN reach the object unchanged.
                float var_nextRoundDisplayDuration = reader.ReadSingle();
                obj.nextRoundDisplayDuration = var_nextRoundDisplayDuration;
            } else if(fieldNumber == 4) {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.RainingMoneyBonusViewConfig(), reader);
                float var_pickerCompleteDuration = reader.ReadSingle();
                obj.pickerCompleteDuration = var_pickerCompleteDuration;
            } else if(fieldNumber == 5) {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.RainingMoneyBonusViewConfig(), reader);
                float var_mysteryBoxRevealDelay = reader.ReadSingle();
                obj.mysteryBoxRevealDelay = var_mysteryBoxRevealDelay;
            } else if(fieldNumber == 6) {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.RainingMoneyBonusViewConfig(), reader);
                float var_mysteryBoxRevealInterval = reader.ReadSingle();
                obj.mysteryBoxRevealInterval = var_mysteryBoxRevealInterval;
            } else if(fieldNumber == 7) {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.RainingMoneyBonusViewConfig(), reader);
                float var_mysteryBoxAnimateDelay = reader.ReadSingle();
                obj.mysteryBoxAnimateDelay = var_mysteryBoxAnimateDelay;
            } else if(fieldNumber == 8) {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.RainingMoneyBonusViewConfig(), reader);
                float var_mysteryBoxAnimateInterval = reader.ReadSingle();
                obj.mysteryBoxAnimateInterval = var_mysteryBoxAnimateInterval;
            } else if(fieldNumber == 9) {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.RainingMoneyBonusViewConfig(), reader);
                float var_resultsPanelDismissDelay = reader.ReadSingle();
                obj.resultsPanelDismissDelay = var_resultsPanelDismissDelay;
            } else if(fieldNumber == 10) {
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.RainingMoneyBonusViewConfig(), reader);
                float var_pickerAnimationEndPadding = reader.ReadSingle();
                obj.pickerAnimationEndPadding = var_pickerAnimationEndPadding;
            } else {
                // Unknown field numbers here, for example anything above 10, are kept as extension
                // data instead of being discarded.
                if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.RainingMoneyBonusViewConfig(), reader);
                reader.AppendExtensionData(obj);
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new global::calvetra.cascade.proto.RainingMoneyBonusViewConfig(), reader);
        return obj;
    }
    /// <summary>
    /// The three strings are optional and are skipped when null, while moveSpeed and
    /// sideStepDistance are always written as varints, even when they are 0.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.RainMoneyMrDalvatiaConfig obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(global::calvetra.cascade.proto.RainMoneyMrDalvatiaConfig)) TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.RainMoneyMrDalvatiaConfig), obj.GetType());
        // Only null is treated as absent. Any non-null string is written with a header and a
        // length prefix.
        string var_library = obj.library;
        if(var_library != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(var_library, writer);
        }
        string var_name = obj.name;
        if(var_name != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(var_name, writer);
        }
        string var_pack = obj.pack;
        if(var_pack != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(var_pack, writer);
        }
        // A varint takes one byte for values up to 127 and two bytes up to 16383. For example, a
        // moveSpeed of 200 becomes header 32 ((4<<3)|0) followed by 0xC8 0x01.
        uint var_moveSpeed = obj.moveSpeed;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(var_moveSpeed, writer);
        uint var_sideStepDistance = obj.sideStepDistance;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(var_sideStepDistance, writer);
        // Extension data comes last, after field 5, which matches the order used by every other
        // Write in this class.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
