/*
 * Serializes and deserializes protobuf messages for collectibles slot, card back, prestige level
 * and item UI configuration, a card-type enum, key/value pairs, localized customer-support text
 * and a debug list of asset buckets, as one part of a partial TypeModel. Each message type has a
 * Write/Read overload pair. Write emits only fields whose Specified flag is set and whose value is
 * non-null, in ascending field-number order, and then appends any stored unknown fields. Read
 * loops over field headers, creates the instance on first need and routes unknown fields into
 * extension data so a later Write sends them back out. Nested messages are handled by calling the
 * element type's own overload inside sub-item framing on the same shared ProtoWriter or
 * ProtoReader.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

  public sealed partial class MSlotsProtoSerializer : TypeModel
  {
    /// <summary>
    /// Encodes a CollectiblesSlotUIConfig as fields 1–6 and 100 into the current message or
    /// sub-item of writer. Field 6 is the only repeated one and delegates each element to the
    /// PrestigeLevelUIConfig overload below.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.CollectiblesSlotUIConfig instance, ProtoWriter writer)
    {
      // The exact-type check rejects derived instances by throwing. Otherwise a subclass would be
      // written as its base type, and any extra members it carries would be dropped without
      // notice.
      if((object)instance.GetType() != (object)typeof(global::calvetra.cascade.proto.CollectiblesSlotUIConfig))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.CollectiblesSlotUIConfig), instance.GetType());
      // A field is written only when its Specified flag is true and the string is non-null. A null
      // string with Specified set is therefore omitted, and after a round trip it reads back as
      // not specified.
      if (instance.slotIdSpecified)
      {
        var __typed_value = instance.slotId;
        if(__typed_value != null)
        {
          // Field 1 with the length-delimited wire type gives tag (1 << 3) | 2 = 10, a single byte
          // 0x0A. The string's UTF-8 length and its bytes follow it.
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          ProtoWriter.WriteString(__typed_value, writer);
        }
      }
      if (instance.assetPackSpecified)
      {
        var __typed_value = instance.assetPack;
        if(__typed_value != null)
        {
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          ProtoWriter.WriteString(__typed_value, writer);
        }
      }
      if (instance.backAssetSpecified)
      {
        var __typed_value = instance.backAsset;
        if(__typed_value != null)
        {
          ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
          ProtoWriter.WriteString(__typed_value, writer);
        }
      }
      if (instance.slotIconSpecified)
      {
        var __typed_value = instance.slotIcon;
        if(__typed_value != null)
        {
          ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
          ProtoWriter.WriteString(__typed_value, writer);
        }
      }
      if (instance.foilAssetSpecified)
      {
        var __typed_value = instance.foilAsset;
        if(__typed_value != null)
        {
          ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
          ProtoWriter.WriteString(__typed_value, writer);
        }
      }
      {
        // The repeated field has no Specified flag. A null list and an empty list both produce no
        // bytes, so the two cases can't be told apart after reading.
        var __typed_value = instance.prestigeLevels;
        if(__typed_value != null)
        {
          var tmp = __typed_value;
          foreach (var item in tmp)
          {
            // Each element gets its own header, so the tag (6 << 3) | 2 = 50 (0x32) appears once
            // per prestige level rather than once for the list.
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            // StartSubItem and EndSubItem frame the nested message with a length prefix so the
            // reader can tell where the element ends. The nested Write must run between them,
            // using the same writer.
            SubItemToken tok = ProtoWriter.StartSubItem(item, writer);
            Write(item, writer);
            ProtoWriter.EndSubItem(tok, writer);
          }
        }
      }
      if (instance.artAssetStringSpecified)
      {
        var __typed_value = instance.artAssetString;
        if(__typed_value != null)
        {
          // Field 100 gives tag (100 << 3) | 2 = 802, which needs two varint bytes: 802 & 0x7F =
          // 34 with the continuation bit gives 0xA2, then 802 >> 7 = 6 gives 0x06.
          ProtoWriter.WriteFieldHeader(100, WireType.String, writer);
          ProtoWriter.WriteString(__typed_value, writer);
        }
      }
      // Unknown fields kept from an earlier Read are written last, after all known fields, so data
      // from newer senders passes through unchanged.
      ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Fills the given instance, or a new one if it is null, from the current message or sub-item.
    /// Later occurrences of a scalar field overwrite earlier ones, and repeated field 6 accumulates
    /// elements.
    /// </summary>
    private static global::calvetra.cascade.proto.CollectiblesSlotUIConfig Read(global::calvetra.cascade.proto.CollectiblesSlotUIConfig instance, ProtoReader reader)
    {
      int num;
      // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, which
      // ends the loop. Field order on the wire doesn't matter because each header is dispatched on
      // its own.
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1: {
            // The instance is created lazily on the first field of any kind and registered with
            // the reader through NoteObject before its fields are filled in.
            if((object)instance == null)
            {
              global::calvetra.cascade.proto.CollectiblesSlotUIConfig newObject = new global::calvetra.cascade.proto.CollectiblesSlotUIConfig(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            string __read_slotId = reader.ReadString();
             // A null read result leaves the previous value in place, yet the Specified flag is
             // still set to true, because the field was present on the wire.
             if (__read_slotId != null) { instance.slotId = __read_slotId; }
            instance.slotIdSpecified = true;
            break;
          }
          case 2: {
            if((object)instance == null)
            {
              global::calvetra.cascade.proto.CollectiblesSlotUIConfig newObject = new global::calvetra.cascade.proto.CollectiblesSlotUIConfig(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            string __read_assetPack = reader.ReadString();
             if (__read_assetPack != null) { instance.assetPack = __read_assetPack; }
            instance.assetPackSpecified = true;
            break;
          }
          case 3: {
            if((object)instance == null)
            {
              global::calvetra.cascade.proto.CollectiblesSlotUIConfig newObject = new global::calvetra.cascade.proto.CollectiblesSlotUIConfig(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            string __read_backAsset = reader.ReadString();
             if (__read_backAsset != null) { instance.backAsset = __read_backAsset; }
            instance.backAssetSpecified = true;
            break;
          }
          case 4: {
            if((object)instance == null)
            {
              global::calvetra.cascade.proto.CollectiblesSlotUIConfig newObject = new global::calvetra.cascade.proto.CollectiblesSlotUIConfig(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            string __read_slotIcon = reader.ReadString();
             if (__read_slotIcon != null) { instance.slotIcon = __read_slotIcon; }
            instance.slotIconSpecified = true;
            break;
          }
          case 5: {
            if((object)instance == null)
            {
              global::calvetra.cascade.proto.CollectiblesSlotUIConfig newObject = new global::calvetra.cascade.proto.CollectiblesSlotUIConfig(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            string __read_foilAsset = reader.ReadString();
             if (__read_foilAsset != null) { instance.foilAsset = __read_foilAsset; }
            instance.foilAssetSpecified = true;
            break;
          }
          case 6: {
            if((object)instance == null)
            {
              global::calvetra.cascade.proto.CollectiblesSlotUIConfig newObject = new global::calvetra.cascade.proto.CollectiblesSlotUIConfig(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            // Starts from the list the instance already holds, so elements from an earlier run of
            // field 6 are kept and the new ones are appended after them.
            List<global::calvetra.cascade.proto.PrestigeLevelUIConfig> __read_prestigeLevels = instance.prestigeLevels;
            if (__read_prestigeLevels == null) { __read_prestigeLevels = new List<global::calvetra.cascade.proto.PrestigeLevelUIConfig>(); }
            // The field number is captured so that TryReadFieldHeader consumes only consecutive
            // headers with the same number. The first header that differs is left for the outer
            // loop's switch.
            int field_ = reader.FieldNumber;
            // Each element is read into a fresh object because null is passed in. StartSubItem
            // limits the nested Read to the element's length prefix, so that Read's own header
            // loop stops at the element's end and not at the end of the parent.
            do {  List<global::calvetra.cascade.proto.PrestigeLevelUIConfig> subValue = __read_prestigeLevels; SubItemToken sub = ProtoReader.StartSubItem(reader); global::calvetra.cascade.proto.PrestigeLevelUIConfig newObject = null; var __newObject_item = Read(newObject, reader); ProtoReader.EndSubItem(sub, reader); subValue.Add(__newObject_item); } while (reader.TryReadFieldHeader(field_));
            break;
          }
          case 100: {
            if((object)instance == null)
            {
              global::calvetra.cascade.proto.CollectiblesSlotUIConfig newObject = new global::calvetra.cascade.proto.CollectiblesSlotUIConfig(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            string __read_artAssetString = reader.ReadString();
             if (__read_artAssetString != null) { instance.artAssetString = __read_artAssetString; }
            instance.artAssetStringSpecified = true;
            break;
          }
          // Unrecognised field numbers aren't skipped. They are stored as extension data on the
          // instance, which is why the instance must exist first, even for a message that holds
          // only unknown fields.
          default:
          {
            if((object)instance == null)
            {
              global::calvetra.cascade.proto.CollectiblesSlotUIConfig newObject = new global::calvetra.cascade.proto.CollectiblesSlotUIConfig(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            reader.AppendExtensionData(instance);
            break;
          }
        }
      }
      // For an empty message, for example a zero-length sub-item, the loop never runs. A default
      // object with every Specified flag false is created here, so the method never returns null.
      if((object)instance == null)
      {
        global::calvetra.cascade.proto.CollectiblesSlotUIConfig newObject = new global::calvetra.cascade.proto.CollectiblesSlotUIConfig(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
      }
      return instance;
    }
    /// <summary>
    /// Writes the two optional string fields of a CollectiblesCardBack, slot id as field 1 and
    /// asset as field 2, each following the Specified-and-non-null rule.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.CollectiblesCardBack instance, ProtoWriter writer)
    {
      if((object)instance.GetType() != (object)typeof(global::calvetra.cascade.proto.CollectiblesCardBack))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.CollectiblesCardBack), instance.GetType());
      if (instance.slotIdSpecified)
      {
        var __typed_value = instance.slotId;
        if(__typed_value != null)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          ProtoWriter.WriteString(__typed_value, writer);
        }
      }
      if (instance.assetSpecified)
      {
        var __typed_value = instance.asset;
        if(__typed_value != null)
        {
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          ProtoWriter.WriteString(__typed_value, writer);
        }
      }
      ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads a CollectiblesCardBack the same way as the slot config reader, with only fields 1 and
    /// 2 known. All other fields go to extension data.
    /// </summary>
    private static global::calvetra.cascade.proto.CollectiblesCardBack Read(global::calvetra.cascade.proto.CollectiblesCardBack instance, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1: {
            if((object)instance == null)
            {
              global::calvetra.cascade.proto.CollectiblesCardBack newObject = new global::calvetra.cascade.proto.CollectiblesCardBack(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            string __read_slotId = reader.ReadString();
             if (__read_slotId != null) { instance.slotId = __read_slotId; }
            instance.slotIdSpecified = true;
            break;
          }
          case 2: {
            if((object)instance == null)
            {
              global::calvetra.cascade.proto.CollectiblesCardBack newObject = new global::calvetra.cascade.proto.CollectiblesCardBack(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            string __read_asset = reader.ReadString();
             if (__read_asset != null) { instance.asset = __read_asset; }
            instance.assetSpecified = true;
            break;
          }
          default:
          {
            if((object)instance == null)
            {
              global::calvetra.cascade.proto.CollectiblesCardBack newObject = new global::calvetra.cascade.proto.CollectiblesCardBack(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            reader.AppendExtensionData(instance);
            break;
          }
        }
      }
      if((object)instance == null)
      {
        global::calvetra.cascade.proto.CollectiblesCardBack newObject = new global::calvetra.cascade.proto.CollectiblesCardBack(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
      }
      return instance;
    }
    /// <summary>
    /// Writes a PrestigeLevelUIConfig: an unsigned varint count as field 1 and an optional string
    /// as field 2.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.PrestigeLevelUIConfig instance, ProtoWriter writer)
    {
      if((object)instance.GetType() != (object)typeof(global::calvetra.cascade.proto.PrestigeLevelUIConfig))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.PrestigeLevelUIConfig), instance.GetType());
      // timesCollected is a value type, so only the Specified flag guards it, and a value of 0 is
      // still written when specified. For example, a value of 3 gives header (1 << 3) | 0 = 0x08
      // followed by 0x03.
      if (instance.timesCollectedSpecified)
      {
        uint __typed_value = instance.timesCollected;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(__typed_value, writer);
      }
      if (instance.backerAssetSpecified)
      {
        var __typed_value = instance.backerAsset;
        if(__typed_value != null)
        {
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          ProtoWriter.WriteString(__typed_value, writer);
        }
      }
      ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Decodes a PrestigeLevelUIConfig. It is usually called with a null instance from the slot
    /// config reader, inside a sub-item whose bounds end the loop.
    /// </summary>
    private static global::calvetra.cascade.proto.PrestigeLevelUIConfig Read(global::calvetra.cascade.proto.PrestigeLevelUIConfig instance, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1: {
            if((object)instance == null)
            {
              global::calvetra.cascade.proto.PrestigeLevelUIConfig newObject = new global::calvetra.cascade.proto.PrestigeLevelUIConfig(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            // The varint is read as uint32 and stored directly. Because it is a value type it has
            // no null check, and its Specified flag is always set when the field is present.
            uint __read_timesCollected = reader.ReadUInt32();
            instance.timesCollected = __read_timesCollected;
            instance.timesCollectedSpecified = true;
            break;
          }
          case 2: {
            if((object)instance == null)
            {
              global::calvetra.cascade.proto.PrestigeLevelUIConfig newObject = new global::calvetra.cascade.proto.PrestigeLevelUIConfig(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            string __read_backerAsset = reader.ReadString();
             if (__read_backerAsset != null) { instance.backerAsset = __read_backerAsset; }
            instance.backerAssetSpecified = true;
            break;
          }
          default:
          {
            if((object)instance == null)
            {
              global::calvetra.cascade.proto.PrestigeLevelUIConfig newObject = new global::calvetra.cascade.proto.PrestigeLevelUIConfig(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            reader.AppendExtensionData(instance);
            break;
          }
        }
      }
      if((object)instance == null)
      {
        global::calvetra.cascade.proto.PrestigeLevelUIConfig newObject = new global::calvetra.cascade.proto.PrestigeLevelUIConfig(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
      }
      return instance;
    }
    /// <summary>
    /// Writes a CollectiblesItemUIConfig: the item id as field 1 and the asset pack as field 2,
    /// both optional strings.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.CollectiblesItemUIConfig instance, ProtoWriter writer)
    {
      if((object)instance.GetType() != (object)typeof(global::calvetra.cascade.proto.CollectiblesItemUIConfig))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.CollectiblesItemUIConfig), instance.GetType());
      if (instance.itemIdSpecified)
      {
        var __typed_value = instance.itemId;
        if(__typed_value != null)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          ProtoWriter.WriteString(__typed_value, writer);
        }
      }
      if (instance.assetPackSpecified)
      {
        var __typed_value = instance.assetPack;
        if(__typed_value != null)
        {
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          ProtoWriter.WriteString(__typed_value, writer);
        }
      }
      ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads a CollectiblesItemUIConfig. Fields 1 and 2 are the known ones, and any other field is
    /// kept as extension data.
    /// </summary>
    private static global::calvetra.cascade.proto.CollectiblesItemUIConfig Read(global::calvetra.cascade.proto.CollectiblesItemUIConfig instance, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1: {
            if((object)instance == null)
            {
              global::calvetra.cascade.proto.CollectiblesItemUIConfig newObject = new global::calvetra.cascade.proto.CollectiblesItemUIConfig(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            string __read_itemId = reader.ReadString();
             if (__read_itemId != null) { instance.itemId = __read_itemId; }
            instance.itemIdSpecified = true;
            break;
          }
          case 2: {
            if((object)instance == null)
            {
              global::calvetra.cascade.proto.CollectiblesItemUIConfig newObject = new global::calvetra.cascade.proto.CollectiblesItemUIConfig(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            string __read_assetPack = reader.ReadString();
             if (__read_assetPack != null) { instance.assetPack = __read_assetPack; }
            instance.assetPackSpecified = true;
            break;
          }
          default:
          {
            if((object)instance == null)
            {
              global::calvetra.cascade.proto.CollectiblesItemUIConfig newObject = new global::calvetra.cascade.proto.CollectiblesItemUIConfig(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            reader.AppendExtensionData(instance);
            break;
          }
        }
      }
      if((object)instance == null)
      {
        global::calvetra.cascade.proto.CollectiblesItemUIConfig newObject = new global::calvetra.cascade.proto.CollectiblesItemUIConfig(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
      }
      return instance;
    }
    /// <summary>
    /// Encodes a CollectiblesCardType as a field-1 varint holding its integer value. Only the four
    /// named members are accepted.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.CollectiblesCardType instance, ProtoWriter writer)
    {
      // The header is written before the value is checked. If the value is rejected, the header
      // has already gone into the writer when the enum exception is raised.
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      // The comparison chain acts as a whitelist. A value made by casting an arbitrary integer to
      // the enum matches no branch and reaches ThrowEnumException instead of being written.
      if (instance == global::calvetra.cascade.proto.CollectiblesCardType.BRONZE) ProtoWriter.WriteInt32((int)global::calvetra.cascade.proto.CollectiblesCardType.BRONZE, writer);
      else if (instance == global::calvetra.cascade.proto.CollectiblesCardType.SILVER) ProtoWriter.WriteInt32((int)global::calvetra.cascade.proto.CollectiblesCardType.SILVER, writer);
      else if (instance == global::calvetra.cascade.proto.CollectiblesCardType.GOLD) ProtoWriter.WriteInt32((int)global::calvetra.cascade.proto.CollectiblesCardType.GOLD, writer);
      else if (instance == global::calvetra.cascade.proto.CollectiblesCardType.RANDOM) ProtoWriter.WriteInt32((int)global::calvetra.cascade.proto.CollectiblesCardType.RANDOM, writer);
      else ProtoWriter.ThrowEnumException(writer, instance);
    }
    /// <summary>
    /// The value parameter is ignored. The result comes only from the int32 read from the current
    /// field.
    /// </summary>
    private static global::calvetra.cascade.proto.CollectiblesCardType Read(global::calvetra.cascade.proto.CollectiblesCardType value, ProtoReader reader)
    {
      int val = reader.ReadInt32();
      switch(val)
      {
        case (int)global::calvetra.cascade.proto.CollectiblesCardType.BRONZE: return global::calvetra.cascade.proto.CollectiblesCardType.BRONZE;
        case (int)global::calvetra.cascade.proto.CollectiblesCardType.SILVER: return global::calvetra.cascade.proto.CollectiblesCardType.SILVER;
        case (int)global::calvetra.cascade.proto.CollectiblesCardType.GOLD: return global::calvetra.cascade.proto.CollectiblesCardType.GOLD;
        case (int)global::calvetra.cascade.proto.CollectiblesCardType.RANDOM: return global::calvetra.cascade.proto.CollectiblesCardType.RANDOM;
        // An integer outside the four known members raises an enum exception rather than producing
        // an undefined enum value.
        default:
        reader.ThrowEnumException(typeof(global::calvetra.cascade.proto.CollectiblesCardType), val);
        // The return after the throw call exists because every code path of a non-void method must
        // return a value.
        return default(global::calvetra.cascade.proto.CollectiblesCardType);
      }
    }
    /// <summary>
    /// Writes a KeyValue pair of optional strings, key as field 1 and value as field 2. An unset or
    /// null member is omitted.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.KeyValue instance, ProtoWriter writer)
    {
      if((object)instance.GetType() != (object)typeof(global::calvetra.cascade.proto.KeyValue))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.KeyValue), instance.GetType());
      if (instance.keySpecified)
      {
        var __typed_value = instance.key;
        if(__typed_value != null)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          ProtoWriter.WriteString(__typed_value, writer);
        }
      }
      if (instance.valueSpecified)
      {
        var __typed_value = instance.value;
        if(__typed_value != null)
        {
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          ProtoWriter.WriteString(__typed_value, writer);
        }
      }
      ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads a KeyValue. Fields 1 and 2 fill key and value, each setting its Specified flag, and
    /// any other field goes to extension data.
    /// </summary>
    private static global::calvetra.cascade.proto.KeyValue Read(global::calvetra.cascade.proto.KeyValue instance, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1: {
            if((object)instance == null)
            {
              global::calvetra.cascade.proto.KeyValue newObject = new global::calvetra.cascade.proto.KeyValue(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            string __read_key = reader.ReadString();
             if (__read_key != null) { instance.key = __read_key; }
            instance.keySpecified = true;
            break;
          }
          case 2: {
            if((object)instance == null)
            {
              global::calvetra.cascade.proto.KeyValue newObject = new global::calvetra.cascade.proto.KeyValue(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            string __read_value = reader.ReadString();
             if (__read_value != null) { instance.value = __read_value; }
            instance.valueSpecified = true;
            break;
          }
          default:
          {
            if((object)instance == null)
            {
              global::calvetra.cascade.proto.KeyValue newObject = new global::calvetra.cascade.proto.KeyValue(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            reader.AppendExtensionData(instance);
            break;
          }
        }
      }
      if((object)instance == null)
      {
        global::calvetra.cascade.proto.KeyValue newObject = new global::calvetra.cascade.proto.KeyValue(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
      }
      return instance;
    }
    /// <summary>
    /// Writes a CustomerServiceLocalisedText: a repeated field 1 of LocalisedText sub-messages
    /// followed by an optional default language code as field 2.
    /// </summary>
    private static void Write(global::calvetra.cascade.customersupport.CustomerServiceLocalisedText instance, ProtoWriter writer)
    {
      if((object)instance.GetType() != (object)typeof(global::calvetra.cascade.customersupport.CustomerServiceLocalisedText))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.customersupport.CustomerServiceLocalisedText), instance.GetType());
      {
        // Each LocalisedText is written as its own length-prefixed sub-item with a field-1 header.
        // A null list writes nothing, and there is no Specified flag for it.
        var __typed_value = instance.localisedTexts;
        if(__typed_value != null)
        {
          var tmp = __typed_value;
          foreach (var item in tmp)
          {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken tok = ProtoWriter.StartSubItem(item, writer);
            Write(item, writer);
            ProtoWriter.EndSubItem(tok, writer);
          }
        }
      }
      // The default language code is written after the list because fields are emitted in
      // ascending number order. The reader doesn't depend on this order.
      if (instance.defaultLanguageCodeSpecified)
      {
        var __typed_value = instance.defaultLanguageCode;
        if(__typed_value != null)
        {
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          ProtoWriter.WriteString(__typed_value, writer);
        }
      }
      ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads a CustomerServiceLocalisedText, gathering field-1 elements into the localised text
    /// list and the default language code from field 2.
    /// </summary>
    private static global::calvetra.cascade.customersupport.CustomerServiceLocalisedText Read(global::calvetra.cascade.customersupport.CustomerServiceLocalisedText instance, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1: {
            if((object)instance == null)
            {
              global::calvetra.cascade.customersupport.CustomerServiceLocalisedText newObject = new global::calvetra.cascade.customersupport.CustomerServiceLocalisedText(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            // As in the slot config reader, new elements are appended to the list the instance
            // already holds.
            List<global::calvetra.cascade.customersupport.LocalisedText> __read_localisedTexts = instance.localisedTexts;
            if (__read_localisedTexts == null) { __read_localisedTexts = new List<global::calvetra.cascade.customersupport.LocalisedText>(); }
            int field_ = reader.FieldNumber;
            // Each element is decoded by the LocalisedText overload within sub-item bounds. The
            // loop keeps going while the next header is again field 1.
            do {  List<global::calvetra.cascade.customersupport.LocalisedText> subValue = __read_localisedTexts; SubItemToken sub = ProtoReader.StartSubItem(reader); global::calvetra.cascade.customersupport.LocalisedText newObject = null; var __newObject_item = Read(newObject, reader); ProtoReader.EndSubItem(sub, reader); subValue.Add(__newObject_item); } while (reader.TryReadFieldHeader(field_));
            break;
          }
          case 2: {
            if((object)instance == null)
            {
              global::calvetra.cascade.customersupport.CustomerServiceLocalisedText newObject = new global::calvetra.cascade.customersupport.CustomerServiceLocalisedText(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            string __read_defaultLanguageCode = reader.ReadString();
             if (__read_defaultLanguageCode != null) { instance.defaultLanguageCode = __read_defaultLanguageCode; }
            instance.defaultLanguageCodeSpecified = true;
            break;
          }
          default:
          {
            if((object)instance == null)
            {
              global::calvetra.cascade.customersupport.CustomerServiceLocalisedText newObject = new global::calvetra.cascade.customersupport.CustomerServiceLocalisedText(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            reader.AppendExtensionData(instance);
            break;
          }
        }
      }
      if((object)instance == null)
      {
        global::calvetra.cascade.customersupport.CustomerServiceLocalisedText newObject = new global::calvetra.cascade.customersupport.CustomerServiceLocalisedText(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
      }
      return instance;
    }
    /// <summary>
    /// Writes a LocalisedText as up to three optional strings: key as field 1, language code as
    /// field 2 and value as field 3.
    /// </summary>
    private static void Write(global::calvetra.cascade.customersupport.LocalisedText instance, ProtoWriter writer)
    {
      if((object)instance.GetType() != (object)typeof(global::calvetra.cascade.customersupport.LocalisedText))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.customersupport.LocalisedText), instance.GetType());
      if (instance.keySpecified)
      {
        var __typed_value = instance.key;
        if(__typed_value != null)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          ProtoWriter.WriteString(__typed_value, writer);
        }
      }
      if (instance.languageCodeSpecified)
      {
        var __typed_value = instance.languageCode;
        if(__typed_value != null)
        {
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          ProtoWriter.WriteString(__typed_value, writer);
        }
      }
      if (instance.valueSpecified)
      {
        var __typed_value = instance.value;
        if(__typed_value != null)
        {
          ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
          ProtoWriter.WriteString(__typed_value, writer);
        }
      }
      ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads a LocalisedText. Each known string field sets its Specified flag even when the read
    /// value is null, and any other field goes to extension data.
    /// </summary>
    private static global::calvetra.cascade.customersupport.LocalisedText Read(global::calvetra.cascade.customersupport.LocalisedText instance, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1: {
            if((object)instance == null)
            {
              global::calvetra.cascade.customersupport.LocalisedText newObject = new global::calvetra.cascade.customersupport.LocalisedText(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            string __read_key = reader.ReadString();
             if (__read_key != null) { instance.key = __read_key; }
            instance.keySpecified = true;
            break;
          }
          case 2: {
            if((object)instance == null)
            {
              global::calvetra.cascade.customersupport.LocalisedText newObject = new global::calvetra.cascade.customersupport.LocalisedText(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            string __read_languageCode = reader.ReadString();
             if (__read_languageCode != null) { instance.languageCode = __read_languageCode; }
            instance.languageCodeSpecified = true;
            break;
          }
          case 3: {
            if((object)instance == null)
            {
              global::calvetra.cascade.customersupport.LocalisedText newObject = new global::calvetra.cascade.customersupport.LocalisedText(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            string __read_value = reader.ReadString();
             if (__read_value != null) { instance.value = __read_value; }
            instance.valueSpecified = true;
            break;
          }
          default:
          {
            if((object)instance == null)
            {
              global::calvetra.cascade.customersupport.LocalisedText newObject = new global::calvetra.cascade.customersupport.LocalisedText(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            reader.AppendExtensionData(instance);
            break;
          }
        }
      }
      if((object)instance == null)
      {
        global::calvetra.cascade.customersupport.LocalisedText newObject = new global::calvetra.cascade.customersupport.LocalisedText(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
      }
      return instance;
    }
    /// <summary>
    /// Writes the asset_buckets strings of a DebugConfig as repeated field 1, followed by extension
    /// data.
    /// </summary>
    private static void Write(global::calvetra.cascade.debug.DebugConfig instance, ProtoWriter writer)
    {
      if((object)instance.GetType() != (object)typeof(global::calvetra.cascade.debug.DebugConfig))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.debug.DebugConfig), instance.GetType());
      {
        var __typed_value = instance.asset_buckets;
        if(__typed_value != null)
        {
          var tmp = __typed_value;
          foreach (var item in tmp)
          {
            // Plain strings aren't sub-messages, so each item is written directly after its own
            // field-1 header, with no sub-item framing.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(item, writer);
          }
        }
      }
      ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads a DebugConfig. Consecutive field-1 strings are collected into asset_buckets.
    /// </summary>
    private static global::calvetra.cascade.debug.DebugConfig Read(global::calvetra.cascade.debug.DebugConfig instance, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1: {
            if((object)instance == null)
            {
              global::calvetra.cascade.debug.DebugConfig newObject = new global::calvetra.cascade.debug.DebugConfig(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            List<string> __read_asset_buckets = instance.asset_buckets;
            if (__read_asset_buckets == null) { __read_asset_buckets = new List<string>(); }
            int field_ = reader.FieldNumber;
            // Strings are read in place without StartSubItem, because the length prefix belongs to
            // the string itself. The loop stops at the first header that isn't field 1.
            do { string newItem = reader.ReadString(); __read_asset_buckets.Add(newItem); } while (reader.TryReadFieldHeader(field_));
            break;
          }
          default:
          {
            if((object)instance == null)
            {
              global::calvetra.cascade.debug.DebugConfig newObject = new global::calvetra.cascade.debug.DebugConfig(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
            }
            reader.AppendExtensionData(instance);
            break;
          }
        }
      }
      if((object)instance == null)
      {
        global::calvetra.cascade.debug.DebugConfig newObject = new global::calvetra.cascade.debug.DebugConfig(); ProtoReader.NoteObject(newObject, reader); instance = newObject;
      }
      return instance;
    }

  }
