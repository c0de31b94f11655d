/*
 * Converts navigation, options, pay-table and picker configuration objects to and from the
 * protobuf wire format through paired static Write and Read overloads, chosen by parameter type.
 * Each Write emits fields by number, nests child messages as length-delimited sub-items between
 * StartSubItem and EndSubItem, and ends by appending any stored unknown-field data. Each Read
 * loops over field headers, creates its target object on the first field, and sends unrecognised
 * field numbers into that same extension store, so fields this code does not know survive a read
 * followed by a write. Pay-table messages nest three deep: PayTableConfig holds page configs, and
 * the special page holds up to five item configs, with Read and Write recursing through the
 * matching overloads.
 */
using calvetra.cascade.proto;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class MSlotsProtoSerializer : TypeModel {

	/// <summary>
	/// Merges into an existing NavigationTemplateKeys or, when given null, builds a new one, so
	/// fields absent from the stream keep whatever values they already held.
	/// </summary>
	private static NavigationTemplateKeys Read(NavigationTemplateKeys instance, ProtoReader source) {
		 // ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
		 // the loop. Each matched case ends with continue, so only unmatched field numbers fall
		 // through to the extension-data line after the switch.
		 int fieldNumber;  while((fieldNumber = source.ReadFieldHeader()) > 0) { 
			 string value; switch ( fieldNumber) { 
				 // The object is created on the first field rather than up front, and NoteObject
				 // registers it with the reader, which protobuf-net uses for reference tracking.
				 case 1: { if (instance == null) { instance = new NavigationTemplateKeys(); ProtoReader.NoteObject(instance, source); } 
					 value = source.ReadString(); 
					 // A null result leaves the current key untouched, and unlike the other three
					 // fields, key has no Specified flag to raise.
					 if(value != null) { instance.key = value; } 
					 continue; 
				 } 
				 case 2: { if (instance == null) { instance = new NavigationTemplateKeys(); ProtoReader.NoteObject(instance, source); } 
					 value = source.ReadString(); 
					 if(value != null) { instance.content = value; } 
					 // The Specified flag is set whether or not the string was null, so a field
					 // present on the wire counts as supplied even if the assignment above was
					 // skipped.
					 instance.contentSpecified = true; 
					 continue; 
				 } 
				 case 3: { if (instance == null) { instance = new NavigationTemplateKeys(); ProtoReader.NoteObject(instance, source); } 
					 value = source.ReadString(); 
					 if(value != null) { instance.ui = value; } 
					 instance.uiSpecified = true; 
					 continue; 
				 } 
				 case 4: { if (instance == null) { instance = new NavigationTemplateKeys(); ProtoReader.NoteObject(instance, source); } 
					 value = source.ReadString(); 
					 if(value != null) { instance.loader = value; } 
					 instance.loaderSpecified = true; 
					 continue; 
				 } 
			} if (instance == null) { instance = new NavigationTemplateKeys(); ProtoReader.NoteObject(instance, source); } 
				 // Reached for any field number other than 1 to 4. The raw field is kept on the
				 // instance so that a later Write can emit it again.
				 source.AppendExtensionData((IExtensible) instance); 
			} if (instance == null) { instance = new NavigationTemplateKeys(); ProtoReader.NoteObject(instance, source); } 
		 // The check before this line means an empty message still yields a fresh object, so this
		 // reader does not return null even when it was given null.
		 return instance; 
		} 

	private static void Write(NavigationConnection instance, ProtoWriter dest) {
		 // This compares exact types rather than using an is-check, so an instance of any derived
		 // type is passed to ThrowUnexpectedSubtype instead of being written as its base.
		 if (instance.GetType() != typeof(NavigationConnection))  {ThrowUnexpectedSubtype(typeof(NavigationConnection), instance.GetType()); }
		 // A null string omits both header and value, so a later Read leaves the receiving field
		 // at whatever it already held.
		 string origin;if((origin = instance.origin) != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(origin, dest); }

		 string direction;if((direction = instance.direction) != null) { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(direction, dest); }

		 string destination;if((destination = instance.destination) != null) { ProtoWriter.WriteFieldHeader(3, WireType.String, dest); ProtoWriter.WriteString(destination, dest); }

		 // Unknown fields captured by Read are written last, after the known fields 1 to 3.
		 ProtoWriter.AppendExtensionData((IExtensible) instance, dest); 
	} 

	/// <summary>
	/// Follows the same merge pattern as the template-keys reader, but none of the three strings
	/// has a Specified flag, so a null read simply keeps the earlier value.
	/// </summary>
	private static NavigationConnection Read(NavigationConnection instance, ProtoReader source) {
		 int fieldNumber;  while((fieldNumber = source.ReadFieldHeader()) > 0) { 
			 string value; switch ( fieldNumber) { 
				 case 1: { if (instance == null) { instance = new NavigationConnection(); ProtoReader.NoteObject(instance, source); } 
					 value = source.ReadString(); 
					 if(value != null) { instance.origin = value; } 
					 continue; 
				 } 
				 case 2: { if (instance == null) { instance = new NavigationConnection(); ProtoReader.NoteObject(instance, source); } 
					 value = source.ReadString(); 
					 if(value != null) { instance.direction = value; } 
					 continue; 
				 } 
				 case 3: { if (instance == null) { instance = new NavigationConnection(); ProtoReader.NoteObject(instance, source); } 
					 value = source.ReadString(); 
					 if(value != null) { instance.destination = value; } 
					 continue; 
				 } 
			} if (instance == null) { instance = new NavigationConnection(); ProtoReader.NoteObject(instance, source); } 
				 source.AppendExtensionData((IExtensible) instance); 
			} if (instance == null) { instance = new NavigationConnection(); ProtoReader.NoteObject(instance, source); } 
		 return instance; 
		} 

	/// <summary>
	/// Writes only the options whose Specified flag is set, so a value such as volume 0 or a false
	/// flag is still sent when it is marked specified and omitted when it is not.
	/// </summary>
	private static void Write(OptionsConfig instance, ProtoWriter dest) {
		 if (instance.GetType() != typeof(OptionsConfig))  {ThrowUnexpectedSubtype(typeof(OptionsConfig), instance.GetType()); }

      // Volume uses the Fixed32 wire type, which always takes four bytes whatever the value, and
      // Read pairs it with ReadSingle.
      if(instance.volumeSpecified) { float volume = instance.volume; ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest); ProtoWriter.WriteSingle(volume, dest); }

      // Booleans go out as a one-byte varint, 1 for true and 0 for false.
      if(instance.shareUsageSpecified) { bool shareUsage = instance.shareUsage; ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteBoolean(shareUsage, dest); }

      if(instance.pushNotesSpecified) { bool pushNotes = instance.pushNotes; ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteBoolean(pushNotes, dest); }

		 ProtoWriter.AppendExtensionData((IExtensible) instance, dest); 
	} 

	/// <summary>
	/// Each case stores the value and raises its Specified flag together, so an OptionsConfig that
	/// is read and then written again reproduces exactly the fields that were present.
	/// </summary>
	private static OptionsConfig Read(OptionsConfig instance, ProtoReader source) {
		 int fieldNumber;  while((fieldNumber = source.ReadFieldHeader()) > 0) { 
			 float value; bool flag; switch ( fieldNumber) { 
				 case 1: { if (instance == null) { instance = new OptionsConfig(); ProtoReader.NoteObject(instance, source); } 
					 value = source.ReadSingle(); instance.volume = value; instance.volumeSpecified = true; 
					 continue; 
				 } 
				 case 2: { if (instance == null) { instance = new OptionsConfig(); ProtoReader.NoteObject(instance, source); } 
					 flag = source.ReadBoolean(); instance.shareUsage = flag; instance.shareUsageSpecified = true; 
					 continue; 
				 } 
				 case 3: { if (instance == null) { instance = new OptionsConfig(); ProtoReader.NoteObject(instance, source); } 
					 flag = source.ReadBoolean(); instance.pushNotes = flag; instance.pushNotesSpecified = true; 
					 continue; 
				 } 
			} if (instance == null) { instance = new OptionsConfig(); ProtoReader.NoteObject(instance, source); } 
				 source.AppendExtensionData((IExtensible) instance); 
			} if (instance == null) { instance = new OptionsConfig(); ProtoReader.NoteObject(instance, source); } 
		 return instance; 
		} 

	/// <summary>
	/// Both pages are optional. A null page writes nothing, and a non-null one is wrapped as a
	/// length-delimited sub-item.
	/// </summary>
	private static void Write(PayTableConfig instance, ProtoWriter dest) {
		 if (instance.GetType() != typeof(PayTableConfig))  {ThrowUnexpectedSubtype(typeof(PayTableConfig), instance.GetType()); }
		 SubItemToken token;
		 // StartSubItem returns a token for the pending length prefix, and EndSubItem must get
		 // that same token after the nested Write so the prefix covers exactly the child's bytes.
		 // One token variable serves both pages because each sub-item is closed before the next
		 // one opens.
		 PayTablePaysPageConfig paysPage;if((paysPage = instance.paysPage) != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); token = ProtoWriter.StartSubItem(paysPage, dest); Write(paysPage, dest); ProtoWriter.EndSubItem(token, dest); }

		 PayTableSpecialPageConfig specialPage;if((specialPage = instance.specialPage) != null) { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); token = ProtoWriter.StartSubItem(specialPage, dest); Write(specialPage, dest); ProtoWriter.EndSubItem(token, dest); }

		 ProtoWriter.AppendExtensionData((IExtensible) instance, dest); 
	} 

	private static PayTableConfig Read(PayTableConfig instance, ProtoReader source) {
		 int fieldNumber;  while((fieldNumber = source.ReadFieldHeader()) > 0) { 
			 SubItemToken token; switch ( fieldNumber) { 
				 case 1: { if (instance == null) { instance = new PayTableConfig(); ProtoReader.NoteObject(instance, source); } 
					 // The current page is handed to the nested Read, so repeated field-1 entries
					 // merge into one page instead of the last replacing the first. The sub-item
					 // bounds stop the nested loop at the child's end.
					 PayTablePaysPageConfig paysPage = instance.paysPage; token = ProtoReader.StartSubItem(source); PayTablePaysPageConfig value = Read(paysPage, source); ProtoReader.EndSubItem(token, source); if(value != null) { instance.paysPage = value; } 
					 continue; 
				 } 
				 case 2: { if (instance == null) { instance = new PayTableConfig(); ProtoReader.NoteObject(instance, source); } 
					 PayTableSpecialPageConfig specialPage = instance.specialPage; token = ProtoReader.StartSubItem(source); PayTableSpecialPageConfig value1 = Read(specialPage, source); ProtoReader.EndSubItem(token, source); if(value1 != null) { instance.specialPage = value1; } 
					 continue; 
				 } 
			} if (instance == null) { instance = new PayTableConfig(); ProtoReader.NoteObject(instance, source); } 
				 source.AppendExtensionData((IExtensible) instance); 
			} if (instance == null) { instance = new PayTableConfig(); ProtoReader.NoteObject(instance, source); } 
		 return instance; 
		} 

	/// <summary>
	/// Writes the five positional slots as fields 1 to 5 and skips each null slot. For example, a
	/// page with only topLeft and bottomRight set emits just fields 1 and 5.
	/// </summary>
	private static void Write(PayTableSpecialPageConfig instance, ProtoWriter dest) {
		 if (instance.GetType() != typeof(PayTableSpecialPageConfig))  {ThrowUnexpectedSubtype(typeof(PayTableSpecialPageConfig), instance.GetType()); }
		 SubItemToken token;
		 PayTableSpecialItemConfig topLeft;if((topLeft = instance.topLeft) != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); token = ProtoWriter.StartSubItem(topLeft, dest); Write(topLeft, dest); ProtoWriter.EndSubItem(token, dest); }

		 PayTableSpecialItemConfig topRight;if((topRight = instance.topRight) != null) { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); token = ProtoWriter.StartSubItem(topRight, dest); Write(topRight, dest); ProtoWriter.EndSubItem(token, dest); }

		 PayTableSpecialItemConfig bottomLeft;if((bottomLeft = instance.bottomLeft) != null) { ProtoWriter.WriteFieldHeader(3, WireType.String, dest); token = ProtoWriter.StartSubItem(bottomLeft, dest); Write(bottomLeft, dest); ProtoWriter.EndSubItem(token, dest); }

		 PayTableSpecialItemConfig bottomCenter;if((bottomCenter = instance.bottomCenter) != null) { ProtoWriter.WriteFieldHeader(4, WireType.String, dest); token = ProtoWriter.StartSubItem(bottomCenter, dest); Write(bottomCenter, dest); ProtoWriter.EndSubItem(token, dest); }

		 PayTableSpecialItemConfig bottomRight;if((bottomRight = instance.bottomRight) != null) { ProtoWriter.WriteFieldHeader(5, WireType.String, dest); token = ProtoWriter.StartSubItem(bottomRight, dest); Write(bottomRight, dest); ProtoWriter.EndSubItem(token, dest); }

		 ProtoWriter.AppendExtensionData((IExtensible) instance, dest); 
	} 

	/// <summary>
	/// Every slot case follows the same steps: fetch the current item, read the child within
	/// StartSubItem/EndSubItem bounds, then assign only a non-null result.
	/// </summary>
	private static PayTableSpecialPageConfig Read(PayTableSpecialPageConfig instance, ProtoReader source) {
		 int fieldNumber;  while((fieldNumber = source.ReadFieldHeader()) > 0) { 
			 SubItemToken token; PayTableSpecialItemConfig value; switch ( fieldNumber) { 
				 case 1: { if (instance == null) { instance = new PayTableSpecialPageConfig(); ProtoReader.NoteObject(instance, source); } 
					 PayTableSpecialItemConfig topLeft = instance.topLeft; token = ProtoReader.StartSubItem(source); value = Read(topLeft, source); ProtoReader.EndSubItem(token, source); if(value != null) { instance.topLeft = value; } 
					 continue; 
				 } 
				 case 2: { if (instance == null) { instance = new PayTableSpecialPageConfig(); ProtoReader.NoteObject(instance, source); } 
					 PayTableSpecialItemConfig topRight = instance.topRight; 
					 token = ProtoReader.StartSubItem(source); value = Read(topRight, source); ProtoReader.EndSubItem(token, source); if(value != null) { instance.topRight = value; } 
					 continue; 
				 } 
				 case 3: { if (instance == null) { instance = new PayTableSpecialPageConfig(); ProtoReader.NoteObject(instance, source); } 
					 PayTableSpecialItemConfig bottomLeft = instance.bottomLeft; token = ProtoReader.StartSubItem(source); value = Read(bottomLeft, source); ProtoReader.EndSubItem(token, source); if(value != null) { instance.bottomLeft = value; } 
					 continue; 
				 } 
				 case 4: { if (instance == null) { instance = new PayTableSpecialPageConfig(); ProtoReader.NoteObject(instance, source); } 
					 PayTableSpecialItemConfig bottomCenter = instance.bottomCenter; token = ProtoReader.StartSubItem(source); value = Read(bottomCenter, source); ProtoReader.EndSubItem(token, source); if(value != null) { instance.bottomCenter = value; } 
					 continue; 
				 } 
				 case 5: { if (instance == null) { instance = new PayTableSpecialPageConfig(); ProtoReader.NoteObject(instance, source); } 
					 PayTableSpecialItemConfig bottomRight = instance.bottomRight; token = ProtoReader.StartSubItem(source); value = Read(bottomRight, source); ProtoReader.EndSubItem(token, source); if(value != null) { instance.bottomRight = value; } 
					 continue; 
				 } 
			} if (instance == null) { instance = new PayTableSpecialPageConfig(); ProtoReader.NoteObject(instance, source); } 
				 source.AppendExtensionData((IExtensible) instance); 
			} if (instance == null) { instance = new PayTableSpecialPageConfig(); ProtoReader.NoteObject(instance, source); } 
		 return instance; } 

	private static void Write(PayTablePaysPageConfig instance, ProtoWriter dest) {
		 if (instance.GetType() != typeof(PayTablePaysPageConfig))  {ThrowUnexpectedSubtype(typeof(PayTablePaysPageConfig), instance.GetType()); }
		 
		 // The ids are written unpacked, with a separate field-1 header for each id. A list of
		 // three ids produces three header-plus-string entries, and an empty or null list produces
		 // none.
		 List<string> symbolComboIds;  if((symbolComboIds = instance.symbolComboIds) != null) { foreach (string symbolComboId in symbolComboIds) { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(symbolComboId, dest); } }
		 ProtoWriter.AppendExtensionData((IExtensible) instance, dest); 
	} 

	/// <summary>
	/// Reads the repeated ids, appending to the list the instance already holds when it has one.
	/// </summary>
	private static PayTablePaysPageConfig Read(PayTablePaysPageConfig instance, ProtoReader source) {
		 int fieldNumber;  while((fieldNumber = source.ReadFieldHeader()) > 0) { 
			  switch ( fieldNumber) { 
				 case 1: { if (instance == null) { instance = new PayTablePaysPageConfig(); ProtoReader.NoteObject(instance, source); } 
					 // The first string follows the header the outer loop already consumed.
					 // TryReadFieldHeader then consumes the next header only if it is field 1
					 // again, so a run of consecutive ids is read in one pass and any other field
					 // number is left for ReadFieldHeader. For example, ids a, b and c in a row
					 // produce three Add calls before control returns to the outer loop.
					 List<string> value = instance.symbolComboIds;  if(value == null) { value = new List<string>(); } int mergeField = source.FieldNumber; do { value.Add(source.ReadString()); } while(source.TryReadFieldHeader(mergeField));
					 continue; 
				 } 
			} if (instance == null) { instance = new PayTablePaysPageConfig(); ProtoReader.NoteObject(instance, source); } 
				 source.AppendExtensionData((IExtensible) instance); 
			} if (instance == null) { instance = new PayTablePaysPageConfig(); ProtoReader.NoteObject(instance, source); } 
		 return instance; 
	} 

	private static void Write(PayTableSpecialItemConfig instance, ProtoWriter dest) {
		 if (instance.GetType() != typeof(PayTableSpecialItemConfig))  {ThrowUnexpectedSubtype(typeof(PayTableSpecialItemConfig), instance.GetType()); }

      // textId is written only when its Specified flag is set and the value is non-null. A
      // specified but null id is therefore dropped, and after a round trip textIdSpecified comes
      // back false.
      if(instance.textIdSpecified) { string textId = instance.textId; if(textId != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(textId, dest); } }

		 // symbolIds uses the same unpacked repeated-string layout as the pay-page ids, here under
		 // field 2.
		 List<string> symbolIds;  if((symbolIds = instance.symbolIds) != null) { foreach (string symbolId in symbolIds) { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(symbolId, dest); } }
		 ProtoWriter.AppendExtensionData((IExtensible) instance, dest); 
	} 

	private static PayTableSpecialItemConfig Read(PayTableSpecialItemConfig instance, ProtoReader source) {
		 int fieldNumber;  while((fieldNumber = source.ReadFieldHeader()) > 0) { 
			 string value;  switch ( fieldNumber) { 
				 case 1: { if (instance == null) { instance = new PayTableSpecialItemConfig(); ProtoReader.NoteObject(instance, source); } 
					 // The reader raises textIdSpecified whenever field 1 appears, even if
					 // ReadString gave null and the old textId was kept.
					 value = source.ReadString(); if(value != null) { instance.textId = value; } instance.textIdSpecified = true; 
					 continue; 
				 } 
				 case 2: { if (instance == null) { instance = new PayTableSpecialItemConfig(); ProtoReader.NoteObject(instance, source); } 
					 // Uses the same consecutive-run loop as the pay-page reader. mergeField holds
					 // 2 here, so only further field-2 headers are consumed inside the do-while.
					 List<string> value1 = instance.symbolIds;  if(value1 == null) { value1 = new List<string>(); } int mergeField = source.FieldNumber; do { value1.Add(source.ReadString()); } while(source.TryReadFieldHeader(mergeField));
					 continue; 
				 } 
			} if (instance == null) { instance = new PayTableSpecialItemConfig(); ProtoReader.NoteObject(instance, source); } 
				 source.AppendExtensionData((IExtensible) instance); 
			} if (instance == null) { instance = new PayTableSpecialItemConfig(); ProtoReader.NoteObject(instance, source); } 
		 return instance; 
		} 

	/// <summary>
	/// Writes a picker configuration that mixes plain values, Specified-gated counters, four
	/// repeated lists and one nested Cost. A repeated list of PickerLevelDescription sub-items is
	/// written under field 20, after the counters and before the extension data; field numbers 13
	/// to 19 are not written.
	/// </summary>
	private static void Write(PickerConfig instance, ProtoWriter dest) {
		 if (instance.GetType() != typeof(PickerConfig))  {ThrowUnexpectedSubtype(typeof(PickerConfig), instance.GetType()); }
		 string id;if((id = instance.id) != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(id, dest); }

		 // autoAdvance has no Specified flag and no condition, so field 2 is written on every
		 // call, false included.
		 bool autoAdvance = instance.autoAdvance; ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteBoolean(autoAdvance, dest);

		 // The list variable serves three string lists, fields 3, 4 and 6. Each list is checked
		 // for null separately, then its elements are written with one header per element.
		 List<string> list;  if((list = instance.whammyIds) != null) { foreach (string whammyId in list) { ProtoWriter.WriteFieldHeader(3, WireType.String, dest); ProtoWriter.WriteString(whammyId, dest); } }
		 if((list = instance.advanceIds) != null) { foreach (string advanceId in list) { ProtoWriter.WriteFieldHeader(4, WireType.String, dest); ProtoWriter.WriteString(advanceId, dest); } }
		 // Each multiplier is a separate Fixed32 entry with its own header, not a packed block, so
		 // three multipliers take three one-byte headers plus twelve value bytes.
		 List<float> betMultipliers;  if((betMultipliers = instance.betMultipliers) != null) { foreach (float betMultiplier in betMultipliers) { ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest); ProtoWriter.WriteSingle(betMultiplier, dest); } }
		 if((list = instance.betMultiplierAwards) != null) { foreach (string betMultiplierAward in list) { ProtoWriter.WriteFieldHeader(6, WireType.String, dest); ProtoWriter.WriteString(betMultiplierAward, dest); } }

		 SubItemToken token;
		 // retryCost is nested through the Cost overload of Write and bracketed by its own
		 // StartSubItem token, like the pay-table pages.
		 Cost retryCost = instance.retryCost; if(retryCost != null) { ProtoWriter.WriteFieldHeader(7, WireType.String, dest); token = ProtoWriter.StartSubItem(retryCost, dest); Write(retryCost, dest); ProtoWriter.EndSubItem(token, dest); } 

      // matchesRequired and whammysAllowed are unsigned and use WriteUInt32, while the other three
      // counters are signed and use WriteInt32.
      if(instance.matchesRequiredSpecified) { uint matchesRequired = instance.matchesRequired; ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest); ProtoWriter.WriteUInt32(matchesRequired, dest); }

      // Under standard varint encoding a negative Int32 is sign-extended to 64 bits, so a value
      // such as -1 takes ten bytes, while a small non-negative value like 3 takes one.
      if(instance.matchesAllowedSpecified) { int matchesAllowed = instance.matchesAllowed; ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest); ProtoWriter.WriteInt32(matchesAllowed, dest); }

      if(instance.whammysAllowedSpecified) { uint whammysAllowed = instance.whammysAllowed; ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest); ProtoWriter.WriteUInt32(whammysAllowed, dest); }

      if(instance.picksAvailableSpecified) { int picksAvailable = instance.picksAvailable; ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest); ProtoWriter.WriteInt32(picksAvailable, dest); }

      // retriesAllowed is the last Specified-gated counter at field 12, and the picker levels
      // under field 20 are written next.
      if(instance.retriesAllowedSpecified) { int retriesAllowed = instance.retriesAllowed; ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest); ProtoWriter.WriteInt32(retriesAllowed, dest); }

		 { List<PickerLevelDescription> pickerLevels;  pickerLevels = instance.pickerLevels;  if(pickerLevels != null) { foreach (PickerLevelDescription pickerLevel in pickerLevels) { ProtoWriter.WriteFieldHeader(20, WireType.String, dest); token = ProtoWriter.StartSubItem(pickerLevel, dest); Write(pickerLevel, dest); ProtoWriter.EndSubItem(token, dest); } } ProtoWriter.AppendExtensionData((IExtensible) instance, dest); }
	} 

}
