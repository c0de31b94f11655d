/*
 * Serializes and deserializes the collect, deed and connect configuration messages with
 * protobuf-net's ProtoWriter and ProtoReader. Each config message has a Write that emits its
 * fields in field-number order and a Read that rebuilds it from a stream. Nested messages such as
 * Award, CollectLevelConfig and DeedUpgradeConfig are written between StartSubItem and EndSubItem
 * so their length prefix can be filled in. They are read back by recursing into the matching
 * static Read overload inside the same token pair. Each Read creates its target only when the
 * first field arrives, and returns an empty instance if the message has none. Unknown fields are
 * kept as extension data and written out again by Write.
 */
using global::System;
using global::ProtoBuf;
using global::ProtoBuf.Meta;
using global::calvetra.cascade.proto;

public sealed partial class MSlotsProtoSerializer : TypeModel
{
  /// <summary>
  /// Emits harvestDuration as field 1 unconditionally, then one length-delimited field 2 per level
  /// entry, then hurryUpCost only when its Specified flag is set. With harvestDuration 0 the output
  /// still starts with header byte 0x08 (field 1 shifted left by 3, wire type 0) followed by a
  /// single 0x00 varint byte.
  /// </summary>
  private static void Write(MinorCollectConfig obj, ProtoWriter dest)
  {
    // Only the exact type is accepted; an instance of a subclass throws here instead of being
    // written with just the fields this method knows.
    if ((object) ((object) obj).GetType() != (object) typeof (MinorCollectConfig))
      TypeModel.ThrowUnexpectedSubtype(typeof (MinorCollectConfig), ((object) obj).GetType());
    uint harvestDuration = obj.harvestDuration;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteUInt32(harvestDuration, dest);
    // A null list writes nothing for field 2, which a reader cannot tell apart from an empty list.
    if (obj.levelConfig != null)
    {
      // Repeated messages are not packed: every element gets its own field 2 header and its own
      // length-prefixed body.
      foreach (CollectLevelConfig collectLevelConfig in obj.levelConfig)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        // StartSubItem reserves the length prefix and EndSubItem fills it in once the nested Write
        // has finished, so the two calls must bracket exactly one nested message.
        SubItemToken token = ProtoWriter.StartSubItem((object) collectLevelConfig, dest);
        MSlotsProtoSerializer.Write(collectLevelConfig, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    // Presence is decided by the Specified flag, not the value: a cost of 0 with the flag set is
    // still written, while a nonzero cost with the flag clear is dropped.
    if (obj.hurryUpCostSpecified)
    {
      uint hurryUpCost = obj.hurryUpCost;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(hurryUpCost, dest);
    }
    // Unknown fields captured when the object was read are appended after the known ones, so a
    // read-then-write round trip keeps them.
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  /// <summary>
  /// Loops over field headers until ReadFieldHeader returns 0, at the end of the stream or current
  /// sub-item. A non-null obj has the fields applied onto it; otherwise a new instance is built
  /// when the first field arrives.
  /// </summary>
  private static MinorCollectConfig Read(MinorCollectConfig obj, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          // Each case creates and registers the object only if no earlier field did, so NoteObject
          // runs at most once per call, and never when a caller passed an existing object.
          if (obj == null)
          {
            MinorCollectConfig collectConfig = new MinorCollectConfig();
            // The new instance is registered with the reader before any of its fields are filled
            // in.
            ProtoReader.NoteObject((object) collectConfig, source);
            obj = collectConfig;
          }
          uint num1 = source.ReadUInt32();
          obj.harvestDuration = num1;
          continue;
        case 2:
          if (obj == null)
          {
            MinorCollectConfig collectConfig = new MinorCollectConfig();
            ProtoReader.NoteObject((object) collectConfig, source);
            obj = collectConfig;
          }
          global::System.Collections.Generic.List<CollectLevelConfig> collectLevelConfigList = obj.levelConfig;
          if (collectLevelConfigList == null)
            collectLevelConfigList = new global::System.Collections.Generic.List<CollectLevelConfig>();
          // The field number is kept so the do-while can consume adjacent field 2 entries in one
          // pass; TryReadFieldHeader only moves past the next header when it matches, otherwise
          // the outer loop reads it.
          int fieldNumber = source.FieldNumber;
          do
          {
            SubItemToken token = ProtoReader.StartSubItem(source);
            // Each element is read from null, so the nested reader always builds a fresh
            // CollectLevelConfig for it.
            CollectLevelConfig collectLevelConfig = MSlotsProtoSerializer.Read((CollectLevelConfig) null, source);
            ProtoReader.EndSubItem(token, source);
            collectLevelConfigList.Add(collectLevelConfig);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          continue;
        case 3:
          if (obj == null)
          {
            MinorCollectConfig collectConfig = new MinorCollectConfig();
            ProtoReader.NoteObject((object) collectConfig, source);
            obj = collectConfig;
          }
          uint num2 = source.ReadUInt32();
          obj.hurryUpCost = num2;
          // The flag records that field 3 was present, which Write later checks to decide whether
          // to emit the cost again.
          obj.hurryUpCostSpecified = true;
          continue;
        default:
          if (obj == null)
          {
            MinorCollectConfig collectConfig = new MinorCollectConfig();
            ProtoReader.NoteObject((object) collectConfig, source);
            obj = collectConfig;
          }
          // Unrecognized field numbers are stored on the object rather than skipped, so nothing in
          // the stream is silently lost.
          source.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    // A message with no fields at all still yields a registered, default-valued instance rather
    // than null.
    if (obj == null)
    {
      MinorCollectConfig collectConfig = new MinorCollectConfig();
      ProtoReader.NoteObject((object) collectConfig, source);
      obj = collectConfig;
    }
    return obj;
  }

  /// <summary>
  /// Writes level as field 1 even when it is 0, the award as nested field 2 only when non-null, and
  /// levelHurryUpCost as field 3 only when its Specified flag is set.
  /// </summary>
  private static void Write(CollectLevelConfig obj, ProtoWriter dest)
  {
    if ((object) ((object) obj).GetType() != (object) typeof (CollectLevelConfig))
      TypeModel.ThrowUnexpectedSubtype(typeof (CollectLevelConfig), ((object) obj).GetType());
    uint level = obj.level;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteUInt32(level, dest);
    if (obj.award != null)
    {
      global::calvetra.cascade.config.award.Award award = obj.award;
      // The header byte for field 2 is (2 << 3) | 2 = 0x12, the length-delimited wire type that
      // the sub-item's length prefix belongs to.
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) award, dest);
      MSlotsProtoSerializer.Write(award, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    if (obj.levelHurryUpCostSpecified)
    {
      uint hurryUpCost = obj.levelHurryUpCost;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(hurryUpCost, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  /// <summary>
  /// Same loop and lazy creation as the other readers; a repeated field 1 or 3 overwrites the
  /// earlier value, so the last one in the stream wins.
  /// </summary>
  private static CollectLevelConfig Read(CollectLevelConfig obj, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (obj == null)
          {
            CollectLevelConfig collectLevelConfig = new CollectLevelConfig();
            ProtoReader.NoteObject((object) collectLevelConfig, source);
            obj = collectLevelConfig;
          }
          uint num1 = source.ReadUInt32();
          obj.level = num1;
          continue;
        case 2:
          if (obj == null)
          {
            CollectLevelConfig collectLevelConfig = new CollectLevelConfig();
            ProtoReader.NoteObject((object) collectLevelConfig, source);
            obj = collectLevelConfig;
          }
          // The stored award is passed to the nested Read instead of null, unlike the list cases,
          // which always start each element from null.
          global::calvetra.cascade.config.award.Award award1 = obj.award;
          SubItemToken token = ProtoReader.StartSubItem(source);
          global::calvetra.cascade.config.award.Award a = MSlotsProtoSerializer.Read(award1, source);
          ProtoReader.EndSubItem(token, source);
          global::calvetra.cascade.config.award.Award award2 = a;
          // Only a non-null result replaces the stored award, so an existing award is never
          // cleared here.
          if (award2 != null)
          {
            obj.award = award2;
            continue;
          }
          continue;
        case 3:
          if (obj == null)
          {
            CollectLevelConfig collectLevelConfig = new CollectLevelConfig();
            ProtoReader.NoteObject((object) collectLevelConfig, source);
            obj = collectLevelConfig;
          }
          uint num2 = source.ReadUInt32();
          obj.levelHurryUpCost = num2;
          obj.levelHurryUpCostSpecified = true;
          continue;
        default:
          if (obj == null)
          {
            CollectLevelConfig collectLevelConfig = new CollectLevelConfig();
            ProtoReader.NoteObject((object) collectLevelConfig, source);
            obj = collectLevelConfig;
          }
          source.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      CollectLevelConfig collectLevelConfig = new CollectLevelConfig();
      ProtoReader.NoteObject((object) collectLevelConfig, source);
      obj = collectLevelConfig;
    }
    return obj;
  }

  /// <summary>
  /// Both period counts are written unconditionally as fields 1 and 2, with no Specified flags, so
  /// zero values still take two bytes each; baseAward is the only optional field.
  /// </summary>
  private static void Write(MajorCollectConfig obj, ProtoWriter dest)
  {
    if ((object) ((object) obj).GetType() != (object) typeof (MajorCollectConfig))
      TypeModel.ThrowUnexpectedSubtype(typeof (MajorCollectConfig), ((object) obj).GetType());
    uint configurationPeriod = obj.awardConfigurationPeriod;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteUInt32(configurationPeriod, dest);
    uint harvestsPerPeriod = obj.harvestsPerPeriod;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteUInt32(harvestsPerPeriod, dest);
    if (obj.baseAward != null)
    {
      global::calvetra.cascade.config.award.Award baseAward = obj.baseAward;
      ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) baseAward, dest);
      MSlotsProtoSerializer.Write(baseAward, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  /// <summary>
  /// Fields 1 and 2 overwrite whatever obj already held, and baseAward is handed to the nested
  /// reader in the same way as the level award above.
  /// </summary>
  private static MajorCollectConfig Read(MajorCollectConfig obj, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (obj == null)
          {
            MajorCollectConfig majorCollectConfig = new MajorCollectConfig();
            ProtoReader.NoteObject((object) majorCollectConfig, source);
            obj = majorCollectConfig;
          }
          uint num1 = source.ReadUInt32();
          obj.awardConfigurationPeriod = num1;
          continue;
        case 2:
          if (obj == null)
          {
            MajorCollectConfig majorCollectConfig = new MajorCollectConfig();
            ProtoReader.NoteObject((object) majorCollectConfig, source);
            obj = majorCollectConfig;
          }
          uint num2 = source.ReadUInt32();
          obj.harvestsPerPeriod = num2;
          continue;
        case 3:
          if (obj == null)
          {
            MajorCollectConfig majorCollectConfig = new MajorCollectConfig();
            ProtoReader.NoteObject((object) majorCollectConfig, source);
            obj = majorCollectConfig;
          }
          // The existing baseAward, when there is one, is passed in rather than null, and only a
          // non-null result is stored back.
          global::calvetra.cascade.config.award.Award award1 = obj.baseAward;
          SubItemToken token = ProtoReader.StartSubItem(source);
          global::calvetra.cascade.config.award.Award a = MSlotsProtoSerializer.Read(award1, source);
          ProtoReader.EndSubItem(token, source);
          global::calvetra.cascade.config.award.Award award2 = a;
          if (award2 != null)
          {
            obj.baseAward = award2;
            continue;
          }
          continue;
        default:
          if (obj == null)
          {
            MajorCollectConfig majorCollectConfig = new MajorCollectConfig();
            ProtoReader.NoteObject((object) majorCollectConfig, source);
            obj = majorCollectConfig;
          }
          source.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      MajorCollectConfig majorCollectConfig = new MajorCollectConfig();
      ProtoReader.NoteObject((object) majorCollectConfig, source);
      obj = majorCollectConfig;
    }
    return obj;
  }

  /// <summary>
  /// Only field 1 exists, and it is written only when jackpot is non-null, so a config without a
  /// jackpot serializes to just its extension data, possibly zero bytes.
  /// </summary>
  private static void Write(JackpotCollectConfig obj, ProtoWriter dest)
  {
    if ((object) ((object) obj).GetType() != (object) typeof (JackpotCollectConfig))
      TypeModel.ThrowUnexpectedSubtype(typeof (JackpotCollectConfig), ((object) obj).GetType());
    if (obj.jackpot != null)
    {
      global::calvetra.cascade.config.award.Award jackpot = obj.jackpot;
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) jackpot, dest);
      MSlotsProtoSerializer.Write(jackpot, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  /// <summary>
  /// Reads the optional jackpot award; any other field number is kept as extension data.
  /// </summary>
  private static JackpotCollectConfig Read(JackpotCollectConfig obj, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (obj == null)
          {
            JackpotCollectConfig collectConfig = new JackpotCollectConfig();
            ProtoReader.NoteObject((object) collectConfig, source);
            obj = collectConfig;
          }
          global::calvetra.cascade.config.award.Award jackpot1 = obj.jackpot;
          SubItemToken token = ProtoReader.StartSubItem(source);
          global::calvetra.cascade.config.award.Award a = MSlotsProtoSerializer.Read(jackpot1, source);
          ProtoReader.EndSubItem(token, source);
          global::calvetra.cascade.config.award.Award jackpot2 = a;
          if (jackpot2 != null)
          {
            obj.jackpot = jackpot2;
            continue;
          }
          continue;
        default:
          if (obj == null)
          {
            JackpotCollectConfig collectConfig = new JackpotCollectConfig();
            ProtoReader.NoteObject((object) collectConfig, source);
            obj = collectConfig;
          }
          source.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    // A zero-length sub-item arrives here with obj still null and is turned into an empty
    // instance.
    if (obj == null)
    {
      JackpotCollectConfig collectConfig = new JackpotCollectConfig();
      ProtoReader.NoteObject((object) collectConfig, source);
      obj = collectConfig;
    }
    return obj;
  }

  /// <summary>
  /// Writes id as field 1 when non-null, color as field 2 always, one nested field 3 per upgrade
  /// level, and ownable as field 4 only when flagged.
  /// </summary>
  private static void Write(DeedConfig obj, ProtoWriter dest)
  {
    if ((object) ((object) obj).GetType() != (object) typeof (DeedConfig))
      TypeModel.ThrowUnexpectedSubtype(typeof (DeedConfig), ((object) obj).GetType());
    if (obj.id != null)
    {
      string id = obj.id;
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(id, dest);
    }
    // The color goes through an explicit switch instead of a cast, so each member maps to the wire
    // number written on its own line.
    DeedColor color = obj.color;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    switch (color)
    {
      case DeedColor.BROWN:
        ProtoWriter.WriteInt32(0, dest);
        break;
      case DeedColor.LIGHT_BLUE:
        ProtoWriter.WriteInt32(1, dest);
        break;
      case DeedColor.PURPLE:
        ProtoWriter.WriteInt32(2, dest);
        break;
      case DeedColor.ORANGE:
        ProtoWriter.WriteInt32(3, dest);
        break;
      case DeedColor.RED:
        ProtoWriter.WriteInt32(4, dest);
        break;
      case DeedColor.YELLOW:
        ProtoWriter.WriteInt32(5, dest);
        break;
      case DeedColor.GREEN:
        ProtoWriter.WriteInt32(6, dest);
        break;
      case DeedColor.BLUE:
        ProtoWriter.WriteInt32(7, dest);
        break;
      case DeedColor.UTILITY:
        ProtoWriter.WriteInt32(8, dest);
        break;
      case DeedColor.RAILROAD:
        ProtoWriter.WriteInt32(9, dest);
        break;
      case DeedColor.GO:
        ProtoWriter.WriteInt32(10, dest);
        break;
      case DeedColor.SUMMARY:
        ProtoWriter.WriteInt32(11, dest);
        break;
      // MISC maps to 100 rather than continuing at 12; as a varint, 100 still fits in the single
      // byte 0x64.
      case DeedColor.MISC:
        ProtoWriter.WriteInt32(100, dest);
        break;
      // A value outside the listed members, for example one produced by casting an arbitrary
      // integer, throws instead of writing a number the reader would reject.
      default:
        ProtoWriter.ThrowEnumException(dest, (object) color);
        break;
    }
    if (obj.levels != null)
    {
      foreach (DeedUpgradeConfig deedUpgradeConfig in obj.levels)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem((object) deedUpgradeConfig, dest);
        MSlotsProtoSerializer.Write(deedUpgradeConfig, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    // When the flag is clear, field 4 is omitted entirely, whatever ownable holds.
    if (obj.ownableSpecified)
    {
      bool ownable = obj.ownable;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      // The header byte is (4 << 3) | 0 = 0x20, followed by varint 1 for true or 0 for false.
      ProtoWriter.WriteBoolean(ownable, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  /// <summary>
  /// Reads id, color, upgrade levels and ownable in whatever order they arrive. A repeated scalar
  /// field replaces the earlier value.
  /// </summary>
  private static DeedConfig Read(DeedConfig obj, ProtoReader source)
  {
    // The decoded color is held in a local declared outside the loop and overwritten on each field
    // 2 occurrence before it is stored.
    DeedColor deedColor = new DeedColor();
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (obj == null)
          {
            DeedConfig deedConfig = new DeedConfig();
            ProtoReader.NoteObject((object) deedConfig, source);
            obj = deedConfig;
          }
          string str = source.ReadString();
          // The read string is stored only when it is non-null, so an existing id is never cleared
          // here.
          if (str != null)
          {
            obj.id = str;
            continue;
          }
          continue;
        case 2:
          if (obj == null)
          {
            DeedConfig deedConfig = new DeedConfig();
            ProtoReader.NoteObject((object) deedConfig, source);
            obj = deedConfig;
          }
          // The wire number is mapped back member by member, mirroring the writer's table, so 100
          // decodes to MISC.
          int colorValue = source.ReadInt32();
          switch (colorValue)
          {
            case 0:
              deedColor = DeedColor.BROWN;
              break;
            case 1:
              deedColor = DeedColor.LIGHT_BLUE;
              break;
            case 2:
              deedColor = DeedColor.PURPLE;
              break;
            case 3:
              deedColor = DeedColor.ORANGE;
              break;
            case 4:
              deedColor = DeedColor.RED;
              break;
            case 5:
              deedColor = DeedColor.YELLOW;
              break;
            case 6:
              deedColor = DeedColor.GREEN;
              break;
            case 7:
              deedColor = DeedColor.BLUE;
              break;
            case 8:
              deedColor = DeedColor.UTILITY;
              break;
            case 9:
              deedColor = DeedColor.RAILROAD;
              break;
            case 10:
              deedColor = DeedColor.GO;
              break;
            case 11:
              deedColor = DeedColor.SUMMARY;
              break;
            case 100:
              deedColor = DeedColor.MISC;
              break;
            // An unlisted number such as 12 throws through the reader instead of becoming an
            // undeclared DeedColor value.
            default:
              source.ThrowEnumException(typeof (DeedColor), colorValue);
              break;
          }
          DeedColor deedColor1 = deedColor;
          obj.color = deedColor1;
          continue;
        case 3:
          if (obj == null)
          {
            DeedConfig deedConfig = new DeedConfig();
            ProtoReader.NoteObject((object) deedConfig, source);
            obj = deedConfig;
          }
          global::System.Collections.Generic.List<DeedUpgradeConfig> deedUpgradeConfigList = obj.levels;
          if (deedUpgradeConfigList == null)
            deedUpgradeConfigList = new global::System.Collections.Generic.List<DeedUpgradeConfig>();
          int fieldNumber = source.FieldNumber;
          do
          {
            SubItemToken token = ProtoReader.StartSubItem(source);
            // Each upgrade level is read from null, so every entry becomes a new
            // DeedUpgradeConfig.
            DeedUpgradeConfig deedUpgradeConfig = MSlotsProtoSerializer.Read((DeedUpgradeConfig) null, source);
            ProtoReader.EndSubItem(token, source);
            deedUpgradeConfigList.Add(deedUpgradeConfig);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          continue;
        case 4:
          if (obj == null)
          {
            DeedConfig deedConfig = new DeedConfig();
            ProtoReader.NoteObject((object) deedConfig, source);
            obj = deedConfig;
          }
          // As with the other optional scalars, the Specified flag is set alongside the value so
          // Write emits it again.
          bool flag = source.ReadBoolean();
          obj.ownable = flag;
          obj.ownableSpecified = true;
          continue;
        default:
          if (obj == null)
          {
            DeedConfig deedConfig = new DeedConfig();
            ProtoReader.NoteObject((object) deedConfig, source);
            obj = deedConfig;
          }
          source.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      DeedConfig deedConfig = new DeedConfig();
      ProtoReader.NoteObject((object) deedConfig, source);
      obj = deedConfig;
    }
    return obj;
  }

  /// <summary>
  /// Unlike MinorCollectConfig, harvestDuration here is optional and guarded by its Specified flag.
  /// Award is a single nested field 2, and upgradeCost is a repeated nested field 3.
  /// </summary>
  private static void Write(DeedUpgradeConfig obj, ProtoWriter dest)
  {
    if ((object) ((object) obj).GetType() != (object) typeof (DeedUpgradeConfig))
      TypeModel.ThrowUnexpectedSubtype(typeof (DeedUpgradeConfig), ((object) obj).GetType());
    if (obj.harvestDurationSpecified)
    {
      uint harvestDuration = obj.harvestDuration;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(harvestDuration, dest);
    }
    if (obj.award != null)
    {
      global::calvetra.cascade.config.award.Award award = obj.award;
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) award, dest);
      MSlotsProtoSerializer.Write(award, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    if (obj.upgradeCost != null)
    {
      // Each cost award is written as its own field 3 entry in list order, and the reader's
      // do-while appends them in the order received.
      foreach (global::calvetra.cascade.config.award.Award award in obj.upgradeCost)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem((object) award, dest);
        MSlotsProtoSerializer.Write(award, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  /// <summary>
  /// Reads the optional harvestDuration, the single award, and the repeated upgrade cost entries;
  /// field numbers outside these three become extension data.
  /// </summary>
  private static DeedUpgradeConfig Read(DeedUpgradeConfig obj, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (obj == null)
          {
            DeedUpgradeConfig upgradeConfig = new DeedUpgradeConfig();
            ProtoReader.NoteObject((object) upgradeConfig, source);
            obj = upgradeConfig;
          }
          // Setting the flag along with the value lets Write tell a received 0 apart from a field
          // that never arrived.
          uint num = source.ReadUInt32();
          obj.harvestDuration = num;
          obj.harvestDurationSpecified = true;
          continue;
        case 2:
          if (obj == null)
          {
            DeedUpgradeConfig upgradeConfig = new DeedUpgradeConfig();
            ProtoReader.NoteObject((object) upgradeConfig, source);
            obj = upgradeConfig;
          }
          global::calvetra.cascade.config.award.Award award1 = obj.award;
          SubItemToken token = ProtoReader.StartSubItem(source);
          global::calvetra.cascade.config.award.Award a = MSlotsProtoSerializer.Read(award1, source);
          ProtoReader.EndSubItem(token, source);
          global::calvetra.cascade.config.award.Award award2 = a;
          if (award2 != null)
          {
            obj.award = award2;
            continue;
          }
          continue;
        case 3:
          if (obj == null)
          {
            DeedUpgradeConfig upgradeConfig = new DeedUpgradeConfig();
            ProtoReader.NoteObject((object) upgradeConfig, source);
            obj = upgradeConfig;
          }
          global::System.Collections.Generic.List<global::calvetra.cascade.config.award.Award> awardList = obj.upgradeCost;
          if (awardList == null)
            awardList = new global::System.Collections.Generic.List<global::calvetra.cascade.config.award.Award>();
          int fieldNumber = source.FieldNumber;
          do
          {
            SubItemToken itemToken = ProtoReader.StartSubItem(source);
            // Cost entries always start from null, so each becomes a separate Award rather than
            // being merged into the single award of field 2.
            global::calvetra.cascade.config.award.Award costItem = MSlotsProtoSerializer.Read((global::calvetra.cascade.config.award.Award) null, source);
            ProtoReader.EndSubItem(itemToken, source);
            awardList.Add(costItem);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          continue;
        default:
          if (obj == null)
          {
            DeedUpgradeConfig upgradeConfig = new DeedUpgradeConfig();
            ProtoReader.NoteObject((object) upgradeConfig, source);
            obj = upgradeConfig;
          }
          source.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      DeedUpgradeConfig upgradeConfig = new DeedUpgradeConfig();
      ProtoReader.NoteObject((object) upgradeConfig, source);
      obj = upgradeConfig;
    }
    return obj;
  }

  /// <summary>
  /// Its one field holds an AwardDescription rather than an Award, so it goes through a different
  /// nested Write overload and is emitted only when non-null.
  /// </summary>
  private static void Write(IncentivizedConnectConfig obj, ProtoWriter dest)
  {
    if ((object) ((object) obj).GetType() != (object) typeof (IncentivizedConnectConfig))
      TypeModel.ThrowUnexpectedSubtype(typeof (IncentivizedConnectConfig), ((object) obj).GetType());
    if (obj.award != null)
    {
      global::calvetra.cascade.config.award.AwardDescription award = obj.award;
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) award, dest);
      MSlotsProtoSerializer.Write(award, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  /// <summary>
  /// Reads field 1 as a nested AwardDescription; all other field numbers are kept as extension
  /// data.
  /// </summary>
  private static IncentivizedConnectConfig Read(IncentivizedConnectConfig obj, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (obj == null)
          {
            IncentivizedConnectConfig incentivizedConnectConfig = new IncentivizedConnectConfig();
            ProtoReader.NoteObject((object) incentivizedConnectConfig, source);
            obj = incentivizedConnectConfig;
          }
          global::calvetra.cascade.config.award.AwardDescription award1 = obj.award;
          SubItemToken token = ProtoReader.StartSubItem(source);
          // Overload resolution on the AwardDescription argument selects the matching nested
          // reader, and the current value is passed in rather than null.
          global::calvetra.cascade.config.award.AwardDescription a = MSlotsProtoSerializer.Read(award1, source);
          ProtoReader.EndSubItem(token, source);
          global::calvetra.cascade.config.award.AwardDescription award2 = a;
          if (award2 != null)
          {
            obj.award = award2;
            continue;
          }
          continue;
        default:
          if (obj == null)
          {
            IncentivizedConnectConfig incentivizedConnectConfig = new IncentivizedConnectConfig();
            ProtoReader.NoteObject((object) incentivizedConnectConfig, source);
            obj = incentivizedConnectConfig;
          }
          source.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      IncentivizedConnectConfig incentivizedConnectConfig = new IncentivizedConnectConfig();
      ProtoReader.NoteObject((object) incentivizedConnectConfig, source);
      obj = incentivizedConnectConfig;
    }
    return obj;
  }

  /// <summary>
  /// Writes the enum as a field 1 varint, with no type check or sub-item of its own, mapping
  /// STANDARD through REJECT to 0 through 4. For example, SURVIVAL becomes header 0x08 followed by
  /// 0x03, and any other value throws.
  /// </summary>
  private static void Write(ATWPickerModes value, ProtoWriter dest)
  {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch (value)
    {
      case ATWPickerModes.STANDARD:
        ProtoWriter.WriteInt32(0, dest);
        break;
      case ATWPickerModes.MATCH:
        ProtoWriter.WriteInt32(1, dest);
        break;
      case ATWPickerModes.MULTIPLIER:
        ProtoWriter.WriteInt32(2, dest);
        break;
      case ATWPickerModes.SURVIVAL:
        ProtoWriter.WriteInt32(3, dest);
        break;
      case ATWPickerModes.REJECT:
        ProtoWriter.WriteInt32(4, dest);
        break;
      default:
        ProtoWriter.ThrowEnumException(dest, (object) value);
        break;
    }
  }
}
