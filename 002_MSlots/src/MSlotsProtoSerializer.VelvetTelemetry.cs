/*
 * Converts the telemetry configuration types to and from the protobuf wire format through
 * protobuf-net's low-level ProtoReader and ProtoWriter. Each Read loops over field headers until
 * the reader reports 0. It creates its target only when a field arrives, registers it with
 * NoteObject, handles the known field numbers and keeps unknown ones as extension data. When no
 * fields arrive it returns a fresh instance, so it never returns null. Each Write rejects
 * subclasses, emits only present fields in field-number order and appends stored extension data.
 * Nested messages go through the matching overload between paired StartSubItem and EndSubItem
 * tokens.
 */
using System;

public sealed partial class MSlotsProtoSerializer : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Fills obj, or a new TelemetryConfig when obj is null, from the current message. Field 1 holds
  /// repeated TelemetryEventConfig sub-messages, and every other field number is kept as extension
  /// data.
  /// </summary>
  private static calvetra.velvet.telemetry.TelemetryConfig Read(calvetra.velvet.telemetry.TelemetryConfig obj, ProtoBuf.ProtoReader source)
  {
    int fieldNumber;
    // ReadFieldHeader yields the next field number, or 0 once the message or the enclosing
    // sub-item is exhausted, and 0 ends the loop.
    while ((fieldNumber = source.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          // The instance is created only when a field actually arrives, and NoteObject registers
          // it with the reader's object tracking before any of its fields are read. A passed-in
          // obj is filled in place, not replaced.
          if (obj == null)
          {
            calvetra.velvet.telemetry.TelemetryConfig typedInstance = new calvetra.velvet.telemetry.TelemetryConfig();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          System.Collections.Generic.List<calvetra.velvet.telemetry.TelemetryEventConfig> eventConfigs = obj.eventConfigs;
          if (eventConfigs == null)
            eventConfigs = new System.Collections.Generic.List<calvetra.velvet.telemetry.TelemetryEventConfig>();
          // The field number is captured so the loop below can keep consuming elements while the
          // next header repeats it. Three consecutive field-1 entries are read in one pass, while
          // a field-1 entry that comes after some other field re-enters this case later.
          int field1 = source.FieldNumber;
          do
          {
            System.Collections.Generic.List<calvetra.velvet.telemetry.TelemetryEventConfig> list = eventConfigs;
            // Each element is a length-delimited sub-message. StartSubItem limits the reader to
            // its bytes, so the nested Read sees 0 at its end, and EndSubItem returns the reader
            // to the outer message; the calls must stay paired around the nested Read.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            // The null target makes the TelemetryEventConfig overload build a fresh element for
            // every entry, so entries never merge into one another.
            calvetra.velvet.telemetry.TelemetryEventConfig telemetryEventConfig = MSlotsProtoSerializer.Read((calvetra.velvet.telemetry.TelemetryEventConfig) null, source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            list.Add(telemetryEventConfig);
          }
          while (source.TryReadFieldHeader(field1));
          break;
        default:
          if (obj == null)
          {
            calvetra.velvet.telemetry.TelemetryConfig typedInstance = new calvetra.velvet.telemetry.TelemetryConfig();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          // Unknown fields are copied into the object's IExtensible store so that Write's
          // AppendExtensionData can emit them again, which keeps fields from a newer schema across
          // a read and write round trip.
          source.AppendExtensionData((ProtoBuf.IExtensible) obj);
          break;
      }
    }
    // obj is still null here only when the message held no fields at all, such as an empty buffer
    // or an empty sub-item, so callers always get an instance back.
    if (obj == null)
    {
      calvetra.velvet.telemetry.TelemetryConfig typedInstance = new calvetra.velvet.telemetry.TelemetryConfig();
      ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
      obj = typedInstance;
    }
    return obj;
  }

  /// <summary>
  /// Writes name as field 1 and the two nested configs as fields 2 and 3, skipping each one that is
  /// null.
  /// </summary>
  private static void Write(calvetra.velvet.telemetry.TelemetryEventConfig obj, ProtoBuf.ProtoWriter dest)
  {
    // Only the exact type is accepted; a subclass instance goes to ThrowUnexpectedSubtype rather
    // than being written with just the fields this method knows.
    if (obj.GetType() != typeof (calvetra.velvet.telemetry.TelemetryEventConfig))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.velvet.telemetry.TelemetryEventConfig), obj.GetType());
    if (obj.name != null)
    {
      // WireType.String is the length-delimited wire type. For field 1 the tag byte is (1 << 3) |
      // 2 = 0x0A, followed by the byte length and the UTF-8 bytes of the string.
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(obj.name, dest);
    }
    if (obj.synergyEventConfig != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
      // StartSubItem opens the length prefix of the nested message and EndSubItem completes it
      // once the overload has written the body, so the two must stay paired around that call.
      // Field 2 gets the tag (2 << 3) | 2 = 0x12.
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) obj.synergyEventConfig, dest);
      MSlotsProtoSerializer.Write(obj.synergyEventConfig, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    if (obj.kontagentEventConfig != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) obj.kontagentEventConfig, dest);
      MSlotsProtoSerializer.Write(obj.kontagentEventConfig, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    // Extension data is written after all known fields and holds whatever an earlier Read kept
    // from unrecognised field numbers.
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, dest);
  }

  /// <summary>
  /// Reads name (field 1) and the SynergyEventConfig and KontagentEventConfig members (fields 2 and
  /// 3) into obj or a new instance; other fields become extension data.
  /// </summary>
  private static calvetra.velvet.telemetry.TelemetryEventConfig Read(calvetra.velvet.telemetry.TelemetryEventConfig obj, ProtoBuf.ProtoReader source)
  {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj == null)
          {
            calvetra.velvet.telemetry.TelemetryEventConfig typedInstance = new calvetra.velvet.telemetry.TelemetryEventConfig();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          string str = source.ReadString();
          // A null string leaves any name already on obj untouched; a present string overwrites
          // it, so the last field-1 occurrence wins.
          if (str != null)
          {
            obj.name = str;
            break;
          }
          break;
        case 2:
          if (obj == null)
          {
            calvetra.velvet.telemetry.TelemetryEventConfig typedInstance = new calvetra.velvet.telemetry.TelemetryEventConfig();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          // The current synergyEventConfig is handed to the nested Read, which fills it in place
          // when it exists. A second field-2 occurrence therefore merges into the first instead of
          // replacing it, as protobuf merge rules require for singular message fields.
          calvetra.velvet.telemetry.SynergyEventConfig target1 = obj.synergyEventConfig;
          ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(source);
          calvetra.velvet.telemetry.SynergyEventConfig telemetryEventConfig1 = MSlotsProtoSerializer.Read(target1, source);
          ProtoBuf.ProtoReader.EndSubItem(token1, source);
          calvetra.velvet.telemetry.SynergyEventConfig config1 = telemetryEventConfig1;
          if (config1 != null)
          {
            obj.synergyEventConfig = config1;
            break;
          }
          break;
        case 3:
          if (obj == null)
          {
            calvetra.velvet.telemetry.TelemetryEventConfig typedInstance = new calvetra.velvet.telemetry.TelemetryEventConfig();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          // This follows the same merge pattern as field 2: an existing kontagentEventConfig is
          // updated, and a new one is built when none is set.
          calvetra.velvet.telemetry.KontagentEventConfig target2 = obj.kontagentEventConfig;
          ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
          calvetra.velvet.telemetry.KontagentEventConfig telemetryEventConfig2 = MSlotsProtoSerializer.Read(target2, source);
          ProtoBuf.ProtoReader.EndSubItem(token2, source);
          calvetra.velvet.telemetry.KontagentEventConfig config2 = telemetryEventConfig2;
          if (config2 != null)
          {
            obj.kontagentEventConfig = config2;
            break;
          }
          break;
        default:
          if (obj == null)
          {
            calvetra.velvet.telemetry.TelemetryEventConfig typedInstance = new calvetra.velvet.telemetry.TelemetryEventConfig();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          // Unknown field numbers inside an event config are stored on that event config, not on
          // the enclosing TelemetryConfig, because the sub-item bounds keep the reader inside it.
          source.AppendExtensionData((ProtoBuf.IExtensible) obj);
          break;
      }
    }
    if (obj == null)
    {
      calvetra.velvet.telemetry.TelemetryEventConfig typedInstance = new calvetra.velvet.telemetry.TelemetryEventConfig();
      ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
      obj = typedInstance;
    }
    return obj;
  }

  /// <summary>
  /// Writes type as field 1, format as field 2 and each parameterNames entry as its own field-3
  /// string, using the Specified flags to decide whether the first two are present.
  /// </summary>
  private static void Write(calvetra.velvet.telemetry.Parameter obj, ProtoBuf.ProtoWriter dest)
  {
    if (obj.GetType() != typeof (calvetra.velvet.telemetry.Parameter))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.velvet.telemetry.Parameter), obj.GetType());
    // typeSpecified alone controls presence, so a type of 0 is still written when the flag is set.
    // For example, type 1 becomes the bytes 0x08 0x01.
    if (obj.typeSpecified)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      // Only the numeric values 0 and 1 are mapped. Any other value of the enum reaches
      // ThrowEnumException, which raises a protobuf-net error.
      switch ((int) obj.type)
      {
        case 0:
          ProtoBuf.ProtoWriter.WriteInt32(0, dest);
          break;
        case 1:
          ProtoBuf.ProtoWriter.WriteInt32(1, dest);
          break;
        default:
          ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object) obj.type);
          break;
      }
    }
    // format needs both its flag and a non-null value, so a flag that is set with a null string
    // writes nothing for field 2.
    if (obj.formatSpecified && obj.format != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(obj.format, dest);
    }
    // The names are written unpacked, one tag and one string per element in list order, so ["a",
    // "b"] yields 0x1A 0x01 'a' 0x1A 0x01 'b'. A null or empty list writes nothing.
    if (obj.parameterNames != null)
    {
      System.Collections.Generic.List<string> parameterNames = obj.parameterNames;
      int index = 0;
      // The count is read once before the loop, so the list must not change while it is being
      // written.
      int count = parameterNames.Count;
      while (index < count)
      {
        string str = parameterNames[index];
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
        checked { ++index; }
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, dest);
  }

  /// <summary>
  /// Reads type, format and the repeated parameterNames into obj or a new Parameter, setting the
  /// matching Specified flag whenever field 1 or field 2 arrives.
  /// </summary>
  private static calvetra.velvet.telemetry.Parameter Read(calvetra.velvet.telemetry.Parameter obj, ProtoBuf.ProtoReader source)
  {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj == null)
          {
            calvetra.velvet.telemetry.Parameter typedInstance = new calvetra.velvet.telemetry.Parameter();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          int typeValue = source.ReadInt32();
          // The wire value is checked against the two known enum values. Anything else goes to
          // ThrowEnumException, which raises an error, so typeSpecified below is not reached for
          // it.
          switch (typeValue)
          {
            case 0:
              int num1 = 0;
              obj.type = (calvetra.velvet.telemetry.ParameterType) num1;
              break;
            case 1:
              int num2 = 1;
              obj.type = (calvetra.velvet.telemetry.ParameterType) num2;
              break;
            default:
              source.ThrowEnumException(typeof (calvetra.velvet.telemetry.ParameterType), typeValue);
              break;
          }
          obj.typeSpecified = true;
          break;
        case 2:
          if (obj == null)
          {
            calvetra.velvet.telemetry.Parameter typedInstance = new calvetra.velvet.telemetry.Parameter();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          string str = source.ReadString();
          if (str != null)
            obj.format = str;
          // formatSpecified becomes true whenever field 2 is seen, even if the string came back
          // null, so the flag records presence on the wire rather than a non-null value.
          obj.formatSpecified = true;
          break;
        case 3:
          if (obj == null)
          {
            calvetra.velvet.telemetry.Parameter typedInstance = new calvetra.velvet.telemetry.Parameter();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          System.Collections.Generic.List<string> parameterNames = obj.parameterNames;
          if (parameterNames == null)
            parameterNames = new System.Collections.Generic.List<string>();
          // Repeated strings are read in runs: each matching header that directly follows is
          // consumed by TryReadFieldHeader, and the names are added in wire order.
          int field1 = source.FieldNumber;
          do
          {
            parameterNames.Add(source.ReadString());
          }
          while (source.TryReadFieldHeader(field1));
          break;
        default:
          if (obj == null)
          {
            calvetra.velvet.telemetry.Parameter typedInstance = new calvetra.velvet.telemetry.Parameter();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          source.AppendExtensionData((ProtoBuf.IExtensible) obj);
          break;
      }
    }
    if (obj == null)
    {
      calvetra.velvet.telemetry.Parameter typedInstance = new calvetra.velvet.telemetry.Parameter();
      ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
      obj = typedInstance;
    }
    return obj;
  }

  /// <summary>
  /// Writes s and eventTitle as fields 1 and 2 when the flag is set and the value is non-null. It
  /// then writes the six Parameter members st1, st2, st3, n, v and l as nested messages in fields 3
  /// to 8.
  /// </summary>
  private static void Write(calvetra.velvet.telemetry.KontagentEventConfig obj, ProtoBuf.ProtoWriter dest)
  {
    if (obj.GetType() != typeof (calvetra.velvet.telemetry.KontagentEventConfig))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.velvet.telemetry.KontagentEventConfig), obj.GetType());
    if (obj.sSpecified && obj.s != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(obj.s, dest);
    }
    if (obj.eventTitleSpecified && obj.eventTitle != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(obj.eventTitle, dest);
    }
    // Each Parameter member is optional and written independently through the Parameter overload.
    // Their tags run 0x1A, 0x22, 0x2A, 0x32, 0x3A and 0x42 for fields 3 through 8.
    if (obj.st1 != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) obj.st1, dest);
      MSlotsProtoSerializer.Write(obj.st1, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    if (obj.st2 != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) obj.st2, dest);
      MSlotsProtoSerializer.Write(obj.st2, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    if (obj.st3 != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) obj.st3, dest);
      MSlotsProtoSerializer.Write(obj.st3, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    if (obj.n != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) obj.n, dest);
      MSlotsProtoSerializer.Write(obj.n, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    if (obj.v != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) obj.v, dest);
      MSlotsProtoSerializer.Write(obj.v, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    if (obj.l != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) obj.l, dest);
      MSlotsProtoSerializer.Write(obj.l, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, dest);
  }

  /// <summary>
  /// Mirrors the matching Write: fields 1 and 2 set s and eventTitle along with their flags, fields
  /// 3 to 8 merge into st1, st2, st3, n, v and l, and any other field is kept as extension data.
  /// </summary>
  private static calvetra.velvet.telemetry.KontagentEventConfig Read(calvetra.velvet.telemetry.KontagentEventConfig obj, ProtoBuf.ProtoReader source)
  {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj == null)
          {
            calvetra.velvet.telemetry.KontagentEventConfig typedInstance = new calvetra.velvet.telemetry.KontagentEventConfig();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          string str1 = source.ReadString();
          if (str1 != null)
            obj.s = str1;
          // sSpecified is set on every field-1 occurrence, whether or not the string was null;
          // eventTitleSpecified below follows the same rule for field 2.
          obj.sSpecified = true;
          break;
        case 2:
          if (obj == null)
          {
            calvetra.velvet.telemetry.KontagentEventConfig typedInstance = new calvetra.velvet.telemetry.KontagentEventConfig();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          string str2 = source.ReadString();
          if (str2 != null)
            obj.eventTitle = str2;
          obj.eventTitleSpecified = true;
          break;
        case 3:
          if (obj == null)
          {
            calvetra.velvet.telemetry.KontagentEventConfig typedInstance = new calvetra.velvet.telemetry.KontagentEventConfig();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          // Each Parameter slot passes its current value to the Parameter Read, so repeated
          // occurrences of one field number merge into a single object. For example, one field-3
          // entry carrying type and a later one carrying format leave st1 with both set.
          calvetra.velvet.telemetry.Parameter target1 = obj.st1;
          ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(source);
          calvetra.velvet.telemetry.Parameter parameter1 = MSlotsProtoSerializer.Read(target1, source);
          ProtoBuf.ProtoReader.EndSubItem(token1, source);
          calvetra.velvet.telemetry.Parameter parameter2 = parameter1;
          if (parameter2 != null)
          {
            obj.st1 = parameter2;
            break;
          }
          break;
        case 4:
          if (obj == null)
          {
            calvetra.velvet.telemetry.KontagentEventConfig typedInstance = new calvetra.velvet.telemetry.KontagentEventConfig();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          calvetra.velvet.telemetry.Parameter target2 = obj.st2;
          ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
          calvetra.velvet.telemetry.Parameter parameter3 = MSlotsProtoSerializer.Read(target2, source);
          ProtoBuf.ProtoReader.EndSubItem(token2, source);
          calvetra.velvet.telemetry.Parameter parameter4 = parameter3;
          if (parameter4 != null)
          {
            obj.st2 = parameter4;
            break;
          }
          break;
        case 5:
          if (obj == null)
          {
            calvetra.velvet.telemetry.KontagentEventConfig typedInstance = new calvetra.velvet.telemetry.KontagentEventConfig();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          calvetra.velvet.telemetry.Parameter target3 = obj.st3;
          ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(source);
          calvetra.velvet.telemetry.Parameter parameter5 = MSlotsProtoSerializer.Read(target3, source);
          ProtoBuf.ProtoReader.EndSubItem(token3, source);
          calvetra.velvet.telemetry.Parameter parameter6 = parameter5;
          if (parameter6 != null)
          {
            obj.st3 = parameter6;
            break;
          }
          break;
        case 6:
          if (obj == null)
          {
            calvetra.velvet.telemetry.KontagentEventConfig typedInstance = new calvetra.velvet.telemetry.KontagentEventConfig();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          calvetra.velvet.telemetry.Parameter target4 = obj.n;
          ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(source);
          calvetra.velvet.telemetry.Parameter parameter7 = MSlotsProtoSerializer.Read(target4, source);
          ProtoBuf.ProtoReader.EndSubItem(token4, source);
          calvetra.velvet.telemetry.Parameter parameter8 = parameter7;
          if (parameter8 != null)
          {
            obj.n = parameter8;
            break;
          }
          break;
        case 7:
          if (obj == null)
          {
            calvetra.velvet.telemetry.KontagentEventConfig typedInstance = new calvetra.velvet.telemetry.KontagentEventConfig();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          calvetra.velvet.telemetry.Parameter target5 = obj.v;
          ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(source);
          calvetra.velvet.telemetry.Parameter parameter9 = MSlotsProtoSerializer.Read(target5, source);
          ProtoBuf.ProtoReader.EndSubItem(token5, source);
          calvetra.velvet.telemetry.Parameter parameter10 = parameter9;
          if (parameter10 != null)
          {
            obj.v = parameter10;
            break;
          }
          break;
        case 8:
          if (obj == null)
          {
            calvetra.velvet.telemetry.KontagentEventConfig typedInstance = new calvetra.velvet.telemetry.KontagentEventConfig();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          calvetra.velvet.telemetry.Parameter target6 = obj.l;
          ProtoBuf.SubItemToken token6 = ProtoBuf.ProtoReader.StartSubItem(source);
          calvetra.velvet.telemetry.Parameter parameter11 = MSlotsProtoSerializer.Read(target6, source);
          ProtoBuf.ProtoReader.EndSubItem(token6, source);
          calvetra.velvet.telemetry.Parameter parameter12 = parameter11;
          if (parameter12 != null)
          {
            obj.l = parameter12;
            break;
          }
          break;
        default:
          if (obj == null)
          {
            calvetra.velvet.telemetry.KontagentEventConfig typedInstance = new calvetra.velvet.telemetry.KontagentEventConfig();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          source.AppendExtensionData((ProtoBuf.IExtensible) obj);
          break;
      }
    }
    if (obj == null)
    {
      calvetra.velvet.telemetry.KontagentEventConfig typedInstance = new calvetra.velvet.telemetry.KontagentEventConfig();
      ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
      obj = typedInstance;
    }
    return obj;
  }

  /// <summary>
  /// Writes eventId as field 1 and each entry of parameters as its own nested SynergyParameter
  /// message under field 2, in list order.
  /// </summary>
  private static void Write(calvetra.velvet.telemetry.SynergyEventConfig obj, ProtoBuf.ProtoWriter dest)
  {
    if (obj.GetType() != typeof (calvetra.velvet.telemetry.SynergyEventConfig))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.velvet.telemetry.SynergyEventConfig), obj.GetType());
    // eventId is omitted when null, so reading the output back leaves eventId at whatever a new
    // instance starts with.
    if (obj.eventId != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(obj.eventId, dest);
    }
    if (obj.parameters != null)
    {
      System.Collections.Generic.List<calvetra.velvet.telemetry.SynergyParameter> parameters = obj.parameters;
      int index = 0;
      int count = parameters.Count;
      while (index < count)
      {
        // Every element gets its own 0x12 tag and length prefix, so a list of three entries
        // produces three separate field-2 sub-messages rather than one packed block.
        calvetra.velvet.telemetry.SynergyParameter synergyParameter = parameters[index];
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) synergyParameter, dest);
        MSlotsProtoSerializer.Write(synergyParameter, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        checked { ++index; }
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, dest);
  }

  /// <summary>
  /// Reads eventId and the repeated SynergyParameter entries into obj or a new instance; unknown
  /// fields go to extension data.
  /// </summary>
  private static calvetra.velvet.telemetry.SynergyEventConfig Read(calvetra.velvet.telemetry.SynergyEventConfig obj, ProtoBuf.ProtoReader source)
  {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj == null)
          {
            calvetra.velvet.telemetry.SynergyEventConfig typedInstance = new calvetra.velvet.telemetry.SynergyEventConfig();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          string str = source.ReadString();
          if (str != null)
          {
            obj.eventId = str;
            break;
          }
          break;
        case 2:
          if (obj == null)
          {
            calvetra.velvet.telemetry.SynergyEventConfig typedInstance = new calvetra.velvet.telemetry.SynergyEventConfig();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          System.Collections.Generic.List<calvetra.velvet.telemetry.SynergyParameter> parameters = obj.parameters;
          if (parameters == null)
            parameters = new System.Collections.Generic.List<calvetra.velvet.telemetry.SynergyParameter>();
          int field = source.FieldNumber;
          do
          {
            System.Collections.Generic.List<calvetra.velvet.telemetry.SynergyParameter> list = parameters;
            // Each element is parsed from a null target, so every entry becomes a new
            // SynergyParameter and entries never merge, unlike the singular nested fields in this
            // class.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            calvetra.velvet.telemetry.SynergyParameter synergyParameter = MSlotsProtoSerializer.Read((calvetra.velvet.telemetry.SynergyParameter) null, source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            list.Add(synergyParameter);
          }
          while (source.TryReadFieldHeader(field));
          break;
        default:
          if (obj == null)
          {
            calvetra.velvet.telemetry.SynergyEventConfig typedInstance = new calvetra.velvet.telemetry.SynergyEventConfig();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          source.AppendExtensionData((ProtoBuf.IExtensible) obj);
          break;
      }
    }
    if (obj == null)
    {
      calvetra.velvet.telemetry.SynergyEventConfig typedInstance = new calvetra.velvet.telemetry.SynergyEventConfig();
      ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
      obj = typedInstance;
    }
    return obj;
  }

  /// <summary>
  /// Writes position as field 1 on every call, keyType as field 2 when keyTypeSpecified is set, and
  /// the nested Parameter as field 3 when it is present.
  /// </summary>
  private static void Write(calvetra.velvet.telemetry.SynergyParameter obj, ProtoBuf.ProtoWriter dest)
  {
    if (obj.GetType() != typeof (calvetra.velvet.telemetry.SynergyParameter))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.velvet.telemetry.SynergyParameter), obj.GetType());
    // position has no presence check, so it must hold one of the values 1 to 10 on every write; 0
    // or anything above 10 reaches ThrowEnumException.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    switch ((int) obj.position)
    {
      case 1:
        ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        break;
      case 2:
        ProtoBuf.ProtoWriter.WriteInt32(2, dest);
        break;
      case 3:
        ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        break;
      case 4:
        ProtoBuf.ProtoWriter.WriteInt32(4, dest);
        break;
      case 5:
        ProtoBuf.ProtoWriter.WriteInt32(5, dest);
        break;
      case 6:
        ProtoBuf.ProtoWriter.WriteInt32(6, dest);
        break;
      case 7:
        ProtoBuf.ProtoWriter.WriteInt32(7, dest);
        break;
      case 8:
        ProtoBuf.ProtoWriter.WriteInt32(8, dest);
        break;
      case 9:
        ProtoBuf.ProtoWriter.WriteInt32(9, dest);
        break;
      case 10:
        ProtoBuf.ProtoWriter.WriteInt32(10, dest);
        break;
      default:
        ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object) obj.position);
        break;
    }
    // keyType is written as an unsigned varint. With position 3 and keyType 7 the message starts
    // 0x08 0x03 0x10 0x07, and values of 128 or more take more than one byte.
    if (obj.keyTypeSpecified)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteUInt32(obj.keyType, dest);
    }
    // The nested Parameter gets the tag 0x1A and its own length prefix from the StartSubItem and
    // EndSubItem pair.
    if (obj.parameter != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) obj.parameter, dest);
      MSlotsProtoSerializer.Write(obj.parameter, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, dest);
  }

  /// <summary>
  /// Reads position, keyType and the nested Parameter into obj or a new SynergyParameter; other
  /// fields become extension data.
  /// </summary>
  private static calvetra.velvet.telemetry.SynergyParameter Read(calvetra.velvet.telemetry.SynergyParameter obj, ProtoBuf.ProtoReader source)
  {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj == null)
          {
            calvetra.velvet.telemetry.SynergyParameter typedInstance = new calvetra.velvet.telemetry.SynergyParameter();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          int positionValue = source.ReadInt32();
          // Only wire values 1 through 10 are accepted, the same range the writer allows. A 0 or
          // any other value raises an error through ThrowEnumException, and position is left
          // unchanged.
          switch (positionValue)
          {
            case 1:
              int num1 = 1;
              obj.position = (calvetra.velvet.telemetry.ParameterPosition) num1;
              break;
            case 2:
              int num2 = 2;
              obj.position = (calvetra.velvet.telemetry.ParameterPosition) num2;
              break;
            case 3:
              int num3 = 3;
              obj.position = (calvetra.velvet.telemetry.ParameterPosition) num3;
              break;
            case 4:
              int num4 = 4;
              obj.position = (calvetra.velvet.telemetry.ParameterPosition) num4;
              break;
            case 5:
              int num5 = 5;
              obj.position = (calvetra.velvet.telemetry.ParameterPosition) num5;
              break;
            case 6:
              int num6 = 6;
              obj.position = (calvetra.velvet.telemetry.ParameterPosition) num6;
              break;
            case 7:
              int num7 = 7;
              obj.position = (calvetra.velvet.telemetry.ParameterPosition) num7;
              break;
            case 8:
              int num8 = 8;
              obj.position = (calvetra.velvet.telemetry.ParameterPosition) num8;
              break;
            case 9:
              int num9 = 9;
              obj.position = (calvetra.velvet.telemetry.ParameterPosition) num9;
              break;
            case 10:
              int num10 = 10;
              obj.position = (calvetra.velvet.telemetry.ParameterPosition) num10;
              break;
            default:
              source.ThrowEnumException(typeof (calvetra.velvet.telemetry.ParameterPosition), positionValue);
              break;
          }
          break;
        case 2:
          if (obj == null)
          {
            calvetra.velvet.telemetry.SynergyParameter typedInstance = new calvetra.velvet.telemetry.SynergyParameter();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          // keyType is read as an unsigned varint and sets keyTypeSpecified, so the writer emits
          // it again.
          uint num11 = source.ReadUInt32();
          obj.keyType = num11;
          obj.keyTypeSpecified = true;
          break;
        case 3:
          if (obj == null)
          {
            calvetra.velvet.telemetry.SynergyParameter typedInstance = new calvetra.velvet.telemetry.SynergyParameter();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          // The existing parameter is passed in and merged into, as with the nested Parameter
          // slots of KontagentEventConfig.
          calvetra.velvet.telemetry.Parameter target1 = obj.parameter;
          ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(source);
          calvetra.velvet.telemetry.Parameter parameter1 = MSlotsProtoSerializer.Read(target1, source);
          ProtoBuf.ProtoReader.EndSubItem(token1, source);
          calvetra.velvet.telemetry.Parameter parameter2 = parameter1;
          if (parameter2 != null)
          {
            obj.parameter = parameter2;
            break;
          }
          break;
        default:
          if (obj == null)
          {
            calvetra.velvet.telemetry.SynergyParameter typedInstance = new calvetra.velvet.telemetry.SynergyParameter();
            ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
            obj = typedInstance;
          }
          source.AppendExtensionData((ProtoBuf.IExtensible) obj);
          break;
      }
    }
    if (obj == null)
    {
      calvetra.velvet.telemetry.SynergyParameter typedInstance = new calvetra.velvet.telemetry.SynergyParameter();
      ProtoBuf.ProtoReader.NoteObject((object) typedInstance, source);
      obj = typedInstance;
    }
    return obj;
  }

  /// <summary>
  /// Writes a bare ParameterType as field 1 of its own message, using the same 0 and 1 mapping as
  /// the type field of Parameter. For example, 0 becomes 0x08 0x00, and any other value raises an
  /// error through ThrowEnumException.
  /// </summary>
  private static void Write(calvetra.velvet.telemetry.ParameterType obj, ProtoBuf.ProtoWriter dest)
  {
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    switch ((int) obj)
    {
      case 0:
        ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        break;
      case 1:
        ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        break;
      default:
        ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object) obj);
        break;
    }
  }
}
