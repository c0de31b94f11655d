/*
 * Hand-written protobuf-net serializers for the first-time event and gamble messages, with one
 * static Write and one Read per type, picked by the declared argument type. Write emits each known
 * field in field-number order and nests child messages as length-prefixed sub-items by calling the
 * matching Write between StartSubItem and EndSubItem. Read loops over field headers until the
 * reader reports zero, dispatches on the field number, creates its target lazily, and recurses
 * into child Reads with null so each nested element is built fresh. Unknown fields are kept as
 * IExtensible extension data on both paths.
 */
using calvetra.cascade.proto;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class MSlotsProtoSerializer : TypeModel
{
    /// <summary>
    /// Writes FirstTimeConfig. Field 1 is repeated once per enum_map entry and field 2 once per
    /// events entry, and each element is its own length-delimited record rather than a packed
    /// block.
    /// </summary>
    static void Write(calvetra.cascade.proto.FirstTimeConfig obj, ProtoWriter writer)
    {
		// Only the exact type is accepted. A derived instance throws through
		// ThrowUnexpectedSubtype, because these writers emit no subclass fields.
		if (((object)obj).GetType() != typeof(calvetra.cascade.proto.FirstTimeConfig))
			TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.FirstTimeConfig), ((object)obj).GetType());
		// A null enum_map writes no field-1 records, exactly as an empty list does, so a reader
		// cannot tell the two apart.
		List<calvetra.cascade.proto.FirstTimeEventMapping> list1 = obj.enum_map;
		if(list1 != null)
		{
		  foreach (calvetra.cascade.proto.FirstTimeEventMapping elem in list1)
          {
            // The field-1 header with wire type String is the tag byte 0x0A ((1<<3)|2).
            // StartSubItem opens the length-prefixed body and EndSubItem closes it after the
            // nested Write, so these three calls must stay paired and in this order.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken subItemToken = ProtoWriter.StartSubItem((object)elem, writer);
            MSlotsProtoSerializer.Write(elem, writer);
            ProtoWriter.EndSubItem(subItemToken, writer);
		  }
		}
        List<calvetra.cascade.proto.FirstTimeEventItem> list2 = obj.events;
		if(list2 != null)
		{
		  foreach (calvetra.cascade.proto.FirstTimeEventItem elem in list2)
          {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken subItemToken = ProtoWriter.StartSubItem((object)elem, writer);
            MSlotsProtoSerializer.Write(elem, writer);
            ProtoWriter.EndSubItem(subItemToken, writer);
		  }
		}
		// Unknown fields kept by an earlier Read are written after the known ones, so fields this
		// code does not model survive a read-then-write.
		ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
	}
	
	/// <summary>
	/// When obj is passed, Read merges into it. When obj is null, Read builds a new FirstTimeConfig
	/// the first time it meets any field. ReadFieldHeader returns 0 at the end of the current
	/// message or sub-item, which ends the loop.
	/// </summary>
	static calvetra.cascade.proto.FirstTimeConfig Read(calvetra.cascade.proto.FirstTimeConfig obj, ProtoReader reader)
	{
	  int fieldNumber;
	  while ((fieldNumber = reader.ReadFieldHeader()) > 0)
	  {
		switch (fieldNumber)
		{
		  case 1:
			// The object is created inside each case, just before it is used. A message with no
			// fields therefore reaches the fallback after the loop instead.
			if (obj == null)
            {
                calvetra.cascade.proto.FirstTimeConfig tmp = new calvetra.cascade.proto.FirstTimeConfig();
                // NoteObject registers the new instance with the reader before any of its fields
                // are filled.
                ProtoReader.NoteObject((object)tmp, reader);
                obj = tmp;
            }

			// Elements are appended to the list already held by obj, so merging into an existing
			// config adds to enum_map rather than replacing its entries.
			List<calvetra.cascade.proto.FirstTimeEventMapping> list1 = obj.enum_map;
            if (list1 == null) list1 = new List<calvetra.cascade.proto.FirstTimeEventMapping>();
			 // FieldNumber is the header just consumed, here 1. Each pass reads one element, and
			 // TryReadFieldHeader consumes the next header only when it has this same number.
			 // Example: tags 1, 1, 2 read two mappings here and leave the 2 for the outer loop.
			 int num1 = reader.FieldNumber;
            do
            {
              List<calvetra.cascade.proto.FirstTimeEventMapping> list2 = list1;
              SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
              // Passing null makes every element a new object. The nested Read stops at the
              // sub-item boundary because the reader reports field 0 there.
              calvetra.cascade.proto.FirstTimeEventMapping tmp1 = MSlotsProtoSerializer.Read((calvetra.cascade.proto.FirstTimeEventMapping) null, reader);
              // EndSubItem returns the reader to the enclosing message's bounds. Without it, the
              // fields that follow would be read against the wrong limit.
              ProtoReader.EndSubItem(subItemToken, reader);
              list2.Add(tmp1);
            }
            while (reader.TryReadFieldHeader(num1));
			break;
		  // Same repeated-field pattern for events. A later run of field-1 headers after these
		  // goes back to case 1 and appends again.
		  case 2:
			if (obj == null)
            {
                calvetra.cascade.proto.FirstTimeConfig tmp2 = new calvetra.cascade.proto.FirstTimeConfig();
                ProtoReader.NoteObject((object)tmp2, reader);
                obj = tmp2;
            }

	      List<calvetra.cascade.proto.FirstTimeEventItem> list3 = obj.events;
          if (list3 == null) list3 = new List<calvetra.cascade.proto.FirstTimeEventItem>();
			 int num2 = reader.FieldNumber;
            do
            {
              List<calvetra.cascade.proto.FirstTimeEventItem> list4 = list3;
              SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
              calvetra.cascade.proto.FirstTimeEventItem tmp3 = MSlotsProtoSerializer.Read((calvetra.cascade.proto.FirstTimeEventItem) null, reader);
              ProtoReader.EndSubItem(subItemToken, reader);
              list4.Add(tmp3);
            }
            while (reader.TryReadFieldHeader(num2));
			break;
		  // Any field number not handled above is stored on obj as extension data rather than
		  // dropped, so Write can emit it again.
		  default:
			if (obj == null)
            {
                calvetra.cascade.proto.FirstTimeConfig tmp4 = new calvetra.cascade.proto.FirstTimeConfig();
                ProtoReader.NoteObject((object)tmp4, reader);
                obj = tmp4;
            }

	        reader.AppendExtensionData((IExtensible)obj);
			break;
		 }
	  }
	  // Reached only when the message had no fields at all, such as an empty sub-item. A default
	  // object is still returned, so callers and list Adds never receive null.
	  if (obj == null)
      {
        calvetra.cascade.proto.FirstTimeConfig tmp = new calvetra.cascade.proto.FirstTimeConfig();
        ProtoReader.NoteObject((object)tmp, reader);
        obj = tmp;
      }
		
	  return obj;
	}

    /// <summary>
    /// Writes FirstTimeResult. result_type goes out as field 1 when non-null. data goes out as
    /// field 2 only when dataSpecified is true and data is non-null.
    /// </summary>
    static void Write(calvetra.cascade.proto.FirstTimeResult obj, ProtoWriter writer)
    {
if (((object)obj).GetType() != typeof(calvetra.cascade.proto.FirstTimeResult))
  TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.FirstTimeResult), ((object)obj).GetType());
    string text1 = obj.result_type;
    if (text1 != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(text1, writer);
    }
    // dataSpecified gates field 2 separately from the string. data "" with the flag set writes tag
    // 0x12 followed by a zero length. With the flag clear, the field is omitted even if data holds
    // text.
    if (obj.dataSpecified)
    {
      string text2 = obj.data;
      if (text2 != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(text2, writer);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads FirstTimeResult. Strings are assigned only when non-null, so a null from the reader
    /// keeps any value already on a passed-in obj.
    /// </summary>
    static calvetra.cascade.proto.FirstTimeResult Read(calvetra.cascade.proto.FirstTimeResult obj, ProtoReader reader)
    {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
        if (obj == null)
        {
          calvetra.cascade.proto.FirstTimeResult tmp = new calvetra.cascade.proto.FirstTimeResult();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        string str1 = reader.ReadString();
        if (str1 != null)
          obj.result_type = str1;
        break;
        case 2:
        if (obj == null)
        {
          calvetra.cascade.proto.FirstTimeResult tmp = new calvetra.cascade.proto.FirstTimeResult();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        string str = reader.ReadString();
        if (str != null)
          obj.data = str;
        // Seeing field 2 on the wire sets dataSpecified whatever the string was, so a read
        // followed by a write emits data again, even when it is empty.
        obj.dataSpecified = true;
        break;
        default:
        if (obj == null)
        {
          calvetra.cascade.proto.FirstTimeResult tmp = new calvetra.cascade.proto.FirstTimeResult();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        reader.AppendExtensionData((IExtensible) obj);
        break;
      }
    }
    if (obj == null)
    {
      calvetra.cascade.proto.FirstTimeResult tmp = new calvetra.cascade.proto.FirstTimeResult();
      ProtoReader.NoteObject((object) tmp, reader);
      obj = tmp;
    }
    return obj;
    }

   /// <summary>
   /// Writes FirstTimeEventItem: type as field 1 when non-null, then each FirstTimeResult in
   /// results as its own field-2 sub-message through the FirstTimeResult writer.
   /// </summary>
   static void Write(FirstTimeEventItem obj, ProtoWriter writer)
    {
 if (((object)obj).GetType() != typeof (FirstTimeEventItem))
      TypeModel.ThrowUnexpectedSubtype(typeof (FirstTimeEventItem), ((object) obj).GetType());
    // A null type writes nothing, so a reader sees it as absent and keeps its own default.
    string text = obj.type;
    if (text != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(text, writer);
    }
    List<FirstTimeResult> list = obj.results;
    if (list != null)
    {
      foreach (FirstTimeResult elem in list)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        SubItemToken subItemToken = ProtoWriter.StartSubItem((object) elem, writer);
        MSlotsProtoSerializer.Write(elem, writer);
        ProtoWriter.EndSubItem(subItemToken, writer);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

     /// <summary>
     /// Reads FirstTimeEventItem in the same loop-and-dispatch shape as the other Reads. Each
     /// result is built by the FirstTimeResult Read with a null target.
     /// </summary>
     static FirstTimeEventItem Read(FirstTimeEventItem obj, ProtoReader reader)
    {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
        if (obj == null)
        {
          FirstTimeEventItem tmp = new FirstTimeEventItem();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        string str = reader.ReadString();
        if (str != null)
          obj.type = str;
        break;
        case 2:
        if (obj == null)
        {
          FirstTimeEventItem tmp = new FirstTimeEventItem();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        List<FirstTimeResult> list = obj.results;
        if (list == null)
          list = new List<FirstTimeResult>();
        // Consecutive field-2 headers are consumed here in one run. For example, three results
        // back to back take three passes before control returns to the outer loop.
        int num = reader.FieldNumber;
        do
        {
          List<FirstTimeResult> list1 = list;
          SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
          // An empty result sub-message still yields a default FirstTimeResult, so the number of
          // elements added always equals the number of field-2 headers read.
          FirstTimeResult tmp = MSlotsProtoSerializer.Read((FirstTimeResult) null, reader);
          ProtoReader.EndSubItem(subItemToken, reader);
          list1.Add(tmp);
        }
        while (reader.TryReadFieldHeader(num));
        break;
        default:
        if (obj == null)
        {
          FirstTimeEventItem tmp = new FirstTimeEventItem();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        reader.AppendExtensionData((IExtensible) obj);
        break;
      }
    }
    if (obj == null)
    {
      FirstTimeEventItem tmp = new FirstTimeEventItem();
      ProtoReader.NoteObject((object) tmp, reader);
      obj = tmp;
    }
    return obj;
    }

    /// <summary>
    /// Writes FirstTimeEventMapping. enum_value is written on every call, even when zero, while
    /// event_type is omitted when null.
    /// </summary>
    static void Write(FirstTimeEventMapping obj, ProtoWriter writer)
    {
     if (((object)obj).GetType() != typeof (FirstTimeEventMapping))
      TypeModel.ThrowUnexpectedSubtype(typeof (FirstTimeEventMapping), ((object) obj).GetType());
    uint num = obj.enum_value;
    // The varint header for field 1 is the tag byte 0x08. A value of 300 follows as the varint
    // bytes 0xAC 0x02, and 0 as a single 0x00.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteUInt32(num, writer);
    string text = obj.event_type;
    if (text != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      ProtoWriter.WriteString(text, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

     static FirstTimeEventMapping Read(FirstTimeEventMapping obj, ProtoReader reader)
    {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
        if (obj == null)
        {
          FirstTimeEventMapping tmp = new FirstTimeEventMapping();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        // Field 1 is read as an unsigned 32-bit value. If it appears more than once, the last
        // occurrence wins.
        uint num = reader.ReadUInt32();
        obj.enum_value = num;
        break;
        case 2:
        if (obj == null)
        {
          FirstTimeEventMapping tmp = new FirstTimeEventMapping();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        // A null from the reader leaves any event_type already on a passed-in obj in place.
        string str = reader.ReadString();
        if (str != null)
          obj.event_type = str;
        break;
        default:
        if (obj == null)
        {
          FirstTimeEventMapping tmp = new FirstTimeEventMapping();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        reader.AppendExtensionData((IExtensible) obj);
        break;
      }
    }
    if (obj == null)
    {
      FirstTimeEventMapping tmp = new FirstTimeEventMapping();
      ProtoReader.NoteObject((object) tmp, reader);
      obj = tmp;
    }
    return obj;
    }

    /// <summary>
    /// Writes GambleConfig as a run of field-1 sub-messages, one per BucketConfig in list order,
    /// then any kept unknown fields.
    /// </summary>
    static void Write(calvetra.cascade.proto.GambleConfig obj, ProtoWriter writer)
    {
    if (((object)obj).GetType() != typeof (calvetra.cascade.proto.GambleConfig))
      TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.proto.GambleConfig), ((object) obj).GetType());
    List<calvetra.cascade.proto.BucketConfig> list = obj.buckets;
    if (list != null)
    {
      foreach (calvetra.cascade.proto.BucketConfig elem in list)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        SubItemToken subItemToken = ProtoWriter.StartSubItem((object) elem, writer);
        MSlotsProtoSerializer.Write(elem, writer);
        ProtoWriter.EndSubItem(subItemToken, writer);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

     /// <summary>
     /// Reads GambleConfig. Buckets are added in the order they appear on the wire, so list order
     /// survives a write and a read.
     /// </summary>
     static calvetra.cascade.proto.GambleConfig Read(calvetra.cascade.proto.GambleConfig obj, ProtoReader reader)
    {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
        if (obj == null)
        {
          calvetra.cascade.proto.GambleConfig tmp = new calvetra.cascade.proto.GambleConfig();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        List<calvetra.cascade.proto.BucketConfig> list = obj.buckets;
        if (list == null)
          list = new List<calvetra.cascade.proto.BucketConfig>();
        int num = reader.FieldNumber;
        do
        {
          List<calvetra.cascade.proto.BucketConfig> list1 = list;
          SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
          calvetra.cascade.proto.BucketConfig bucketConfig = MSlotsProtoSerializer.Read((calvetra.cascade.proto.BucketConfig) null, reader);
          ProtoReader.EndSubItem(subItemToken, reader);
          list1.Add(bucketConfig);
        }
        while (reader.TryReadFieldHeader(num));
        break;
        default:
        if (obj == null)
        {
          calvetra.cascade.proto.GambleConfig tmp = new calvetra.cascade.proto.GambleConfig();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        reader.AppendExtensionData((IExtensible) obj);
        break;
      }
    }
    if (obj == null)
    {
      calvetra.cascade.proto.GambleConfig tmp = new calvetra.cascade.proto.GambleConfig();
      ProtoReader.NoteObject((object) tmp, reader);
      obj = tmp;
    }
    return obj;
    }

    /// <summary>
    /// Writes BucketConfig fields in the order name, min, max, rounds. min and max are always
    /// written, so a bucket with both at 0 still costs four bytes: 0x10 0x00 0x18 0x00.
    /// </summary>
    static void Write(calvetra.cascade.proto.BucketConfig obj, ProtoWriter writer)
    {
  if (((object)obj).GetType() != typeof (calvetra.cascade.proto.BucketConfig))
      TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.proto.BucketConfig), ((object) obj).GetType());
    string text = obj.name;
    if (text != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(text, writer);
    }
    uint num1 = obj.min;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteUInt32(num1, writer);
    uint num2 = obj.max;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteUInt32(num2, writer);
    // Each RoundConfig becomes a field-4 sub-message with tag byte 0x22, nested one level below
    // the bucket and written by the RoundConfig writer.
    List<calvetra.cascade.proto.RoundConfig> list = obj.rounds;
    if (list != null)
    {
      foreach (calvetra.cascade.proto.RoundConfig elem in list)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        SubItemToken subItemToken = ProtoWriter.StartSubItem((object) elem, writer);
        MSlotsProtoSerializer.Write(elem, writer);
        ProtoWriter.EndSubItem(subItemToken, writer);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

     /// <summary>
     /// Reads BucketConfig. min and max are stored exactly as read, and nothing here compares them
     /// with each other.
     /// </summary>
     static calvetra.cascade.proto.BucketConfig Read(calvetra.cascade.proto.BucketConfig obj, ProtoReader reader)
    {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
        if (obj == null)
        {
          calvetra.cascade.proto.BucketConfig tmp = new calvetra.cascade.proto.BucketConfig();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        string str = reader.ReadString();
        if (str != null)
          obj.name = str;
        break;
        case 2:
        if (obj == null)
        {
          calvetra.cascade.proto.BucketConfig tmp = new calvetra.cascade.proto.BucketConfig();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        // Unsigned read: the stored min is the raw 32-bit value, and a repeated field 2 overwrites
        // it.
        uint num1 = reader.ReadUInt32();
        obj.min = num1;
        break;
        case 3:
        if (obj == null)
        {
          calvetra.cascade.proto.BucketConfig tmp = new calvetra.cascade.proto.BucketConfig();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        uint num2 = reader.ReadUInt32();
        obj.max = num2;
        break;
        case 4:
        if (obj == null)
        {
          calvetra.cascade.proto.BucketConfig tmp = new calvetra.cascade.proto.BucketConfig();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        List<calvetra.cascade.proto.RoundConfig> list = obj.rounds;
        if (list == null)
          list = new List<calvetra.cascade.proto.RoundConfig>();
        // Field-4 headers are consumed in a run, exactly like the other repeated fields, and each
        // round is read with a null target.
        int num3 = reader.FieldNumber;
        do
        {
          List<calvetra.cascade.proto.RoundConfig> list1 = list;
          SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
          calvetra.cascade.proto.RoundConfig roundConfig = MSlotsProtoSerializer.Read((calvetra.cascade.proto.RoundConfig) null, reader);
          ProtoReader.EndSubItem(subItemToken, reader);
          list1.Add(roundConfig);
        }
        while (reader.TryReadFieldHeader(num3));
        break;
        default:
        if (obj == null)
        {
          calvetra.cascade.proto.BucketConfig tmp = new calvetra.cascade.proto.BucketConfig();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        reader.AppendExtensionData((IExtensible) obj);
        break;
      }
    }
    if (obj == null)
    {
      calvetra.cascade.proto.BucketConfig tmp = new calvetra.cascade.proto.BucketConfig();
      ProtoReader.NoteObject((object) tmp, reader);
      obj = tmp;
    }
    return obj;
  }

    /// <summary>
    /// Writes RoundConfig's two unsigned counts as fields 1 and 2, both always present. A round
    /// with pick2 3 and pick4 1 encodes as 0x08 0x03 0x10 0x01.
    /// </summary>
    static void Write(calvetra.cascade.proto.RoundConfig obj, ProtoWriter writer)
    {
    if (((object)obj).GetType() != typeof (calvetra.cascade.proto.RoundConfig))
      TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.proto.RoundConfig), ((object) obj).GetType());
    uint num1 = obj.pick2;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteUInt32(num1, writer);
    uint num2 = obj.pick4;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteUInt32(num2, writer);
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

     /// <summary>
     /// Reads RoundConfig. A field that is absent from the wire is never assigned, so it keeps
     /// whatever the constructor set.
     /// </summary>
     static calvetra.cascade.proto.RoundConfig Read(calvetra.cascade.proto.RoundConfig obj, ProtoReader reader)
    {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
        if (obj == null)
        {
          calvetra.cascade.proto.RoundConfig tmp = new calvetra.cascade.proto.RoundConfig();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        uint num1 = reader.ReadUInt32();
        obj.pick2 = num1;
        break;
        case 2:
        if (obj == null)
        {
          calvetra.cascade.proto.RoundConfig tmp = new calvetra.cascade.proto.RoundConfig();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        uint num2 = reader.ReadUInt32();
        obj.pick4 = num2;
        break;
        default:
        if (obj == null)
        {
          calvetra.cascade.proto.RoundConfig tmp = new calvetra.cascade.proto.RoundConfig();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        reader.AppendExtensionData((IExtensible) obj);
        break;
      }
    }
    if (obj == null)
    {
      calvetra.cascade.proto.RoundConfig tmp = new calvetra.cascade.proto.RoundConfig();
      ProtoReader.NoteObject((object) tmp, reader);
      obj = tmp;
    }
    return obj;
    }

    /// <summary>
    /// Writes GambleResult: each GamblePick as a field-1 sub-message, then award as a single
    /// field-2 sub-message.
    /// </summary>
    static void Write(calvetra.cascade.proto.GambleResult obj, ProtoWriter writer)
    {
    if (((object)obj).GetType() != typeof (calvetra.cascade.proto.GambleResult))
      TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.proto.GambleResult), ((object) obj).GetType());
    List<calvetra.cascade.proto.GamblePick> list = obj.picks;
    if (list != null)
    {
      foreach (calvetra.cascade.proto.GamblePick elem in list)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        SubItemToken subItemToken = ProtoWriter.StartSubItem((object) elem, writer);
        MSlotsProtoSerializer.Write(elem, writer);
        ProtoWriter.EndSubItem(subItemToken, writer);
      }
    }
    // award is optional and singular. When null, field 2 is omitted entirely, and a reader then
    // leaves its own award untouched.
    if (obj.award != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      SubItemToken subItemToken = ProtoWriter.StartSubItem((object) obj.award, writer);
      MSlotsProtoSerializer.Write(obj.award, writer);
      ProtoWriter.EndSubItem(subItemToken, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

     /// <summary>
     /// Reads GambleResult. Picks build up like the other repeated fields, while award is read as
     /// one nested message.
     /// </summary>
     static calvetra.cascade.proto.GambleResult Read(calvetra.cascade.proto.GambleResult obj, ProtoReader reader)
    {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
        if (obj == null)
        {
          calvetra.cascade.proto.GambleResult tmp = new calvetra.cascade.proto.GambleResult();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        List<calvetra.cascade.proto.GamblePick> list = obj.picks;
        if (list == null)
          list = new List<calvetra.cascade.proto.GamblePick>();
        int num = reader.FieldNumber;
        do
        {
          List<calvetra.cascade.proto.GamblePick> list1 = list;
          SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
          calvetra.cascade.proto.GamblePick gamblePick = MSlotsProtoSerializer.Read((calvetra.cascade.proto.GamblePick) null, reader);
          ProtoReader.EndSubItem(subItemToken, reader);
          list1.Add(gamblePick);
        }
        while (reader.TryReadFieldHeader(num));
        break;
        case 2:
        if (obj == null)
        {
          calvetra.cascade.proto.GambleResult tmp = new calvetra.cascade.proto.GambleResult();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        // The award already on obj is handed to the Award reader as its target, rather than null
        // as for list elements.
        calvetra.cascade.award.Award award = obj.award;
        SubItemToken subItemToken1 = ProtoReader.StartSubItem(reader);
        calvetra.cascade.award.Award tmp1 = MSlotsProtoSerializer.Read(award, reader);
        ProtoReader.EndSubItem(subItemToken1, reader);
        calvetra.cascade.award.Award other = tmp1;
        // obj.award is replaced only by a non-null result. If field 2 occurs more than once, each
        // later occurrence is read with the award left by the previous one.
        if (other != null)
          obj.award = other;
        break;
        default:
        if (obj == null)
        {
          calvetra.cascade.proto.GambleResult tmp = new calvetra.cascade.proto.GambleResult();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        reader.AppendExtensionData((IExtensible) obj);
        break;
      }
    }
    if (obj == null)
    {
      calvetra.cascade.proto.GambleResult tmp = new calvetra.cascade.proto.GambleResult();
      ProtoReader.NoteObject((object) tmp, reader);
      obj = tmp;
    }
    return obj;
    }

    /// <summary>
    /// Writes GamblePick: val as field 1 on every call, then the gamble kind as field 2 through the
    /// fixed mapping below.
    /// </summary>
    static void Write(calvetra.cascade.proto.GamblePick obj, ProtoWriter writer)
    {
     if (((object)obj).GetType() != typeof (calvetra.cascade.proto.GamblePick))
      TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.proto.GamblePick), ((object) obj).GetType());
    uint num = obj.val;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteUInt32(num, writer);
    calvetra.cascade.proto.GambleType type = obj.type;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    // GambleType goes on the wire as fixed numbers, PICK_2 as 1 and PICK_4 as 2, whatever the enum's
    // own numeric values are. Reordering or renumbering the enum therefore leaves stored data
    // readable. Any other value throws instead of being written.
    switch (type)
    {
      case calvetra.cascade.proto.GambleType.PICK_2:
        ProtoWriter.WriteInt32(1, writer);
        break;
      case calvetra.cascade.proto.GambleType.PICK_4:
        ProtoWriter.WriteInt32(2, writer);
        break;
      default:
        ProtoWriter.ThrowEnumException(writer, (object) type);
        break;
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

     /// <summary>
     /// Reads GamblePick. A gamble kind other than PICK_2 or PICK_4 stops the read with an exception
     /// rather than being kept as an unknown field.
     /// </summary>
     static calvetra.cascade.proto.GamblePick Read(calvetra.cascade.proto.GamblePick obj, ProtoReader reader)
    {
    // gambleType1 starts at the enum's default and changes only through the mapping switch when
    // field 2 is read.
    calvetra.cascade.proto.GambleType gambleType1 = new calvetra.cascade.proto.GambleType();
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
        if (obj == null)
        {
          calvetra.cascade.proto.GamblePick tmp = new calvetra.cascade.proto.GamblePick();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        // val is read as unsigned 32-bit and overwrites any earlier value, including one from a
        // repeated field 1.
        uint num = reader.ReadUInt32();
        obj.val = num;
        break;
        case 2:
        if (obj == null)
        {
          calvetra.cascade.proto.GamblePick tmp = new calvetra.cascade.proto.GamblePick();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        // The wire value is read as a signed 32-bit number. For example, the bytes 0x10 0x02
        // (field 2, value 2) give PICK_4.
        int rawType = reader.ReadInt32();
        switch (rawType)
        {
          case 1:
            gambleType1 = calvetra.cascade.proto.GambleType.PICK_2;
            break;
          case 2:
            gambleType1 = calvetra.cascade.proto.GambleType.PICK_4;
            break;
          default:
            reader.ThrowEnumException(typeof (calvetra.cascade.proto.GambleType), rawType);
            break;
        }
        // When field 2 never appears, this assignment does not run and obj.type keeps whatever the
        // GamblePick constructor set.
        obj.type = gambleType1;
        break;
        default:
        if (obj == null)
        {
          calvetra.cascade.proto.GamblePick tmp = new calvetra.cascade.proto.GamblePick();
          ProtoReader.NoteObject((object) tmp, reader);
          obj = tmp;
        }
        reader.AppendExtensionData((IExtensible) obj);
        break;
      }
    }
    if (obj == null)
    {
      calvetra.cascade.proto.GamblePick tmp = new calvetra.cascade.proto.GamblePick();
      ProtoReader.NoteObject((object) tmp, reader);
      obj = tmp;
    }
    return obj;
    }

    /// <summary>
    /// Writes a bare GambleType as field 1, using the same 1-and-2 mapping as the GamblePick
    /// writer. No extension data follows it.
    /// </summary>
    static void Write(calvetra.cascade.proto.GambleType obj, ProtoWriter writer)
    {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
  switch (obj)
  {
    case calvetra.cascade.proto.GambleType.PICK_2:
      ProtoWriter.WriteInt32(1, writer);
      break;
    case calvetra.cascade.proto.GambleType.PICK_4:
      ProtoWriter.WriteInt32(2, writer);
      break;
    default:
      ProtoWriter.ThrowEnumException(writer, (object) obj);
      break;
  }
}

    /// <summary>
    /// Reads a bare GambleType value. No field header is read here, so the caller must already have
    /// consumed one. The obj argument is unused, and the result depends only on the wire number.
    /// </summary>
    static calvetra.cascade.proto.GambleType Read(calvetra.cascade.proto.GambleType obj, ProtoReader reader)
    {
    calvetra.cascade.proto.GambleType gambleType1 = new calvetra.cascade.proto.GambleType();
    // A wire value of 1 returns PICK_2 and 2 returns PICK_4. Any other value goes to
    // ThrowEnumException.
    int rawType = reader.ReadInt32();
    switch (rawType)
    {
      case 1:
        gambleType1 = calvetra.cascade.proto.GambleType.PICK_2;
        break;
      case 2:
        gambleType1 = calvetra.cascade.proto.GambleType.PICK_4;
        break;
      default:
        reader.ThrowEnumException(typeof (calvetra.cascade.proto.GambleType), rawType);
        break;
    }
    return gambleType1;
    }
}
