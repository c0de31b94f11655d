/*
 * Converts between protobuf wire data and several save and config types for a custom protobuf-net
 * TypeModel: a claim-credit change, the ChangeType and AwardContextType enums, store tabs, a
 * support config and tournament lists. Each message Read loops over field headers until the reader
 * reports none left, creates its instance lazily on the first field, and dispatches on the field
 * number. Each message Read also keeps unknown fields as extension data, and each message Write
 * emits its known fields in ascending field order and then that extension data, so unrecognized
 * fields survive a read-write round trip. The list containers frame every element as a
 * length-delimited sub-item and hand it to the element's own Read or Write overload. The enum
 * routines map each member to a fixed wire number one by one and send any number or member outside
 * that map to ThrowEnumException.
 */
using System;
using System.Collections.Generic;

public sealed partial class MSlotsProtoSerializer : ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Fills a ClaimCreditChange from the reader, or builds one when instance is null. An existing
  /// instance keeps any field the stream does not carry. Fields 2 to 4 raise Specified flags when
  /// read, while txn_id has no flag and relies on null versus non-null.
  /// </summary>
  static calvetra.cascade.save.change.ClaimCreditChange Read(calvetra.cascade.save.change.ClaimCreditChange instance, ProtoBuf.ProtoReader reader) {
    // Holds the decoded source between the enum switch and the assignment to the instance. It
    // starts at the enum default and changes only when a mapped raw value is seen.
    calvetra.cascade.proto.wallet.WalletCreditSource value = default(calvetra.cascade.proto.wallet.WalletCreditSource);
    int field;
    // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
    // loop. Real field numbers are positive, so the test is > 0.
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch(field) {
        case 1: {
          // The instance is created only when the first field arrives, and NoteObject registers it
          // with the reader before any of its contents are read. The same guard repeats in every
          // case because any field may come first on the wire.
          if (instance == null) { instance = new calvetra.cascade.save.change.ClaimCreditChange(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
          string _testVar_instance_txn_id;
          // A null from ReadString leaves whatever txn_id already held.
          if ((_testVar_instance_txn_id = reader.ReadString()) != null) instance.txn_id = _testVar_instance_txn_id;
          break;
        }
        case 2: {
          if (instance == null) { instance = new calvetra.cascade.save.change.ClaimCreditChange(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
          // Enum values travel as plain varints. Raw 1 maps to SUPERSONICVIDEO, while a raw 7
          // reaches the default branch, where ThrowEnumException reports the enum type and the raw
          // number.
          int rawValue = reader.ReadInt32();
          switch (rawValue) {
            case 0: value = calvetra.cascade.proto.wallet.WalletCreditSource.UNKNOWN; break;
            case 1: value = calvetra.cascade.proto.wallet.WalletCreditSource.SUPERSONICVIDEO; break;
            default: reader.ThrowEnumException(typeof(calvetra.cascade.proto.wallet.WalletCreditSource), rawValue); break;
          }
          instance.source = value;
          // Source is marked present even for UNKNOWN (0), so a stored zero stays distinct
          // from an absent field.
          instance.sourceSpecified = true;
          break;
        }
        case 3: {
          if (instance == null) { instance = new calvetra.cascade.save.change.ClaimCreditChange(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
          string _testVar_instance_triggerPath;
          if ((_testVar_instance_triggerPath = reader.ReadString()) != null) instance.triggerPath = _testVar_instance_triggerPath;
          instance.triggerPathSpecified = true;
          break;
        }
        case 4: {
          if (instance == null) { instance = new calvetra.cascade.save.change.ClaimCreditChange(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
          // rewardAmount is an unsigned 64-bit varint, so any value from 0 to ulong.MaxValue
          // decodes. For example, 300 arrives as the two bytes AC 02.
          instance.rewardAmount = reader.ReadUInt64();
          instance.rewardAmountSpecified = true;
          break;
        }
        default: {
          if (instance == null) { instance = new calvetra.cascade.save.change.ClaimCreditChange(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
          // Field numbers not handled above are copied into the instance's extension data instead
          // of being skipped, so the object keeps fields this code does not know.
          reader.AppendExtensionData(instance);
          break;
        }
      }
    }
    // A message with no fields at all still yields a new, registered instance rather than null.
    if (instance == null) { instance = new calvetra.cascade.save.change.ClaimCreditChange(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
    return instance;
  }
  /// <summary>
  /// Writes a ChangeType as field 1 followed by its wire number. The switch matches on member
  /// names, so the numbers on the wire are fixed here whatever underlying values the C# enum
  /// members hold.
  /// </summary>
  static void Write(calvetra.cascade.save.change.ChangeType value, ProtoBuf.ProtoWriter writer) {
    // Field 1 as a varint has the header (1 << 3) | 0 = 0x08. DEBUG_GIVE_PREMIUM_CURRENCY goes out as 08 66,
    // because 102 is below 128 and fits in one varint byte.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    // Wire numbers run from 0 to 31 with no gaps, then jump to 99 through 102. A value that is not
    // one of the listed members goes to ThrowEnumException.
    switch (value) {
      case calvetra.cascade.save.change.ChangeType.SPIN: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
      case calvetra.cascade.save.change.ChangeType.BOARD_BONUS: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
      case calvetra.cascade.save.change.ChangeType.SLOT_UNLOCK: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
      case calvetra.cascade.save.change.ChangeType.PLAY_BOARD_BONUS: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
      case calvetra.cascade.save.change.ChangeType.LEVEL_UP: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
      case calvetra.cascade.save.change.ChangeType.ENTER_BONUS_MODE: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
      case calvetra.cascade.save.change.ChangeType.PICKER_BONUS_PICK: ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
      case calvetra.cascade.save.change.ChangeType.FREE_SPIN_BONUS: ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
      case calvetra.cascade.save.change.ChangeType.EXIT_BONUS_MODE: ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
      case calvetra.cascade.save.change.ChangeType.PICKER_BONUS_RETRY: ProtoBuf.ProtoWriter.WriteInt32(9, writer); break;
      case calvetra.cascade.save.change.ChangeType.RIDE_STATUS: ProtoBuf.ProtoWriter.WriteInt32(10, writer); break;
      case calvetra.cascade.save.change.ChangeType.COLLECT_BONUS: ProtoBuf.ProtoWriter.WriteInt32(11, writer); break;
      case calvetra.cascade.save.change.ChangeType.GAMBLE_BONUS: ProtoBuf.ProtoWriter.WriteInt32(12, writer); break;
      case calvetra.cascade.save.change.ChangeType.AGE_CHECK: ProtoBuf.ProtoWriter.WriteInt32(13, writer); break;
      case calvetra.cascade.save.change.ChangeType.USER_RATING: ProtoBuf.ProtoWriter.WriteInt32(14, writer); break;
      case calvetra.cascade.save.change.ChangeType.FIRSTTIME_SEEN: ProtoBuf.ProtoWriter.WriteInt32(15, writer); break;
      case calvetra.cascade.save.change.ChangeType.BURSTLY_REWARD_CLAIM: ProtoBuf.ProtoWriter.WriteInt32(16, writer); break;
      case calvetra.cascade.save.change.ChangeType.AWARD_USER: ProtoBuf.ProtoWriter.WriteInt32(17, writer); break;
      case calvetra.cascade.save.change.ChangeType.SUITE_UNLOCK: ProtoBuf.ProtoWriter.WriteInt32(18, writer); break;
      case calvetra.cascade.save.change.ChangeType.COLLECTIBLES: ProtoBuf.ProtoWriter.WriteInt32(19, writer); break;
      case calvetra.cascade.save.change.ChangeType.DAILY_BONUS: ProtoBuf.ProtoWriter.WriteInt32(20, writer); break;
      case calvetra.cascade.save.change.ChangeType.FREE_SPIN_DICE_ROLL_CHANGE: ProtoBuf.ProtoWriter.WriteInt32(21, writer); break;
      case calvetra.cascade.save.change.ChangeType.TOURNAMENT_WIN_AWARD: ProtoBuf.ProtoWriter.WriteInt32(22, writer); break;
      case calvetra.cascade.save.change.ChangeType.PLAYHAVEN_REWARD_CLAIM: ProtoBuf.ProtoWriter.WriteInt32(23, writer); break;
      case calvetra.cascade.save.change.ChangeType.QUEST_AWARD: ProtoBuf.ProtoWriter.WriteInt32(24, writer); break;
      case calvetra.cascade.save.change.ChangeType.QUEST_STATUS: ProtoBuf.ProtoWriter.WriteInt32(25, writer); break;
      case calvetra.cascade.save.change.ChangeType.DAILY_FREE_SPIN: ProtoBuf.ProtoWriter.WriteInt32(26, writer); break;
      case calvetra.cascade.save.change.ChangeType.BOOSTER_DEPLOY: ProtoBuf.ProtoWriter.WriteInt32(27, writer); break;
      case calvetra.cascade.save.change.ChangeType.JACKPOT_ACKNOWLEDGEMENT: ProtoBuf.ProtoWriter.WriteInt32(28, writer); break;
      case calvetra.cascade.save.change.ChangeType.LOBBY_VIEW_INTERACTION: ProtoBuf.ProtoWriter.WriteInt32(29, writer); break;
      case calvetra.cascade.save.change.ChangeType.LOBBY_VIEW_REWARD: ProtoBuf.ProtoWriter.WriteInt32(30, writer); break;
      case calvetra.cascade.save.change.ChangeType.CLAIM_CREDIT: ProtoBuf.ProtoWriter.WriteInt32(31, writer); break;
      case calvetra.cascade.save.change.ChangeType.ANALYTICS_EVENT: ProtoBuf.ProtoWriter.WriteInt32(99, writer); break;
      case calvetra.cascade.save.change.ChangeType.DEBUG_GIVE_COINS: ProtoBuf.ProtoWriter.WriteInt32(100, writer); break;
      case calvetra.cascade.save.change.ChangeType.DEBUG_GIVE_XP: ProtoBuf.ProtoWriter.WriteInt32(101, writer); break;
      case calvetra.cascade.save.change.ChangeType.DEBUG_GIVE_PREMIUM_CURRENCY: ProtoBuf.ProtoWriter.WriteInt32(102, writer); break;
      default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
    }
  }
  /// <summary>
  /// Reads only the varint payload and never calls ReadFieldHeader, so the caller must already have
  /// consumed the field header. The value parameter is not used, and each call starts from the enum
  /// default.
  /// </summary>
  static calvetra.cascade.save.change.ChangeType Read(calvetra.cascade.save.change.ChangeType value, ProtoBuf.ProtoReader reader) {
    calvetra.cascade.save.change.ChangeType result = default(calvetra.cascade.save.change.ChangeType);
    int rawValue = reader.ReadInt32();
    // The mapping mirrors the Write switch number for number: raw 31 yields CLAIM_CREDIT. A raw
    // value of 32 through 98, above 102 or negative has no case and reaches ThrowEnumException.
    switch (rawValue) {
      case 0: result = calvetra.cascade.save.change.ChangeType.SPIN; break;
      case 1: result = calvetra.cascade.save.change.ChangeType.BOARD_BONUS; break;
      case 2: result = calvetra.cascade.save.change.ChangeType.SLOT_UNLOCK; break;
      case 3: result = calvetra.cascade.save.change.ChangeType.PLAY_BOARD_BONUS; break;
      case 4: result = calvetra.cascade.save.change.ChangeType.LEVEL_UP; break;
      case 5: result = calvetra.cascade.save.change.ChangeType.ENTER_BONUS_MODE; break;
      case 6: result = calvetra.cascade.save.change.ChangeType.PICKER_BONUS_PICK; break;
      case 7: result = calvetra.cascade.save.change.ChangeType.FREE_SPIN_BONUS; break;
      case 8: result = calvetra.cascade.save.change.ChangeType.EXIT_BONUS_MODE; break;
      case 9: result = calvetra.cascade.save.change.ChangeType.PICKER_BONUS_RETRY; break;
      case 10: result = calvetra.cascade.save.change.ChangeType.RIDE_STATUS; break;
      case 11: result = calvetra.cascade.save.change.ChangeType.COLLECT_BONUS; break;
      case 12: result = calvetra.cascade.save.change.ChangeType.GAMBLE_BONUS; break;
      case 13: result = calvetra.cascade.save.change.ChangeType.AGE_CHECK; break;
      case 14: result = calvetra.cascade.save.change.ChangeType.USER_RATING; break;
      case 15: result = calvetra.cascade.save.change.ChangeType.FIRSTTIME_SEEN; break;
      case 16: result = calvetra.cascade.save.change.ChangeType.BURSTLY_REWARD_CLAIM; break;
      case 17: result = calvetra.cascade.save.change.ChangeType.AWARD_USER; break;
      case 18: result = calvetra.cascade.save.change.ChangeType.SUITE_UNLOCK; break;
      case 19: result = calvetra.cascade.save.change.ChangeType.COLLECTIBLES; break;
      case 20: result = calvetra.cascade.save.change.ChangeType.DAILY_BONUS; break;
      case 21: result = calvetra.cascade.save.change.ChangeType.FREE_SPIN_DICE_ROLL_CHANGE; break;
      case 22: result = calvetra.cascade.save.change.ChangeType.TOURNAMENT_WIN_AWARD; break;
      case 23: result = calvetra.cascade.save.change.ChangeType.PLAYHAVEN_REWARD_CLAIM; break;
      case 24: result = calvetra.cascade.save.change.ChangeType.QUEST_AWARD; break;
      case 25: result = calvetra.cascade.save.change.ChangeType.QUEST_STATUS; break;
      case 26: result = calvetra.cascade.save.change.ChangeType.DAILY_FREE_SPIN; break;
      case 27: result = calvetra.cascade.save.change.ChangeType.BOOSTER_DEPLOY; break;
      case 28: result = calvetra.cascade.save.change.ChangeType.JACKPOT_ACKNOWLEDGEMENT; break;
      case 29: result = calvetra.cascade.save.change.ChangeType.LOBBY_VIEW_INTERACTION; break;
      case 30: result = calvetra.cascade.save.change.ChangeType.LOBBY_VIEW_REWARD; break;
      case 31: result = calvetra.cascade.save.change.ChangeType.CLAIM_CREDIT; break;
      case 99: result = calvetra.cascade.save.change.ChangeType.ANALYTICS_EVENT; break;
      case 100: result = calvetra.cascade.save.change.ChangeType.DEBUG_GIVE_COINS; break;
      case 101: result = calvetra.cascade.save.change.ChangeType.DEBUG_GIVE_XP; break;
      case 102: result = calvetra.cascade.save.change.ChangeType.DEBUG_GIVE_PREMIUM_CURRENCY; break;
      default: reader.ThrowEnumException(typeof(calvetra.cascade.save.change.ChangeType), rawValue); break;
    }
    return result;
  }
  /// <summary>
  /// Like the ChangeType writer, this emits field 1 as a varint. The one accepted member is written
  /// as 0, so the encoded bytes are 08 00.
  /// </summary>
  static void Write(calvetra.cascade.save.change.AwardContextType value, ProtoBuf.ProtoWriter writer) {
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    switch (value) {
      case calvetra.cascade.save.change.AwardContextType.INCENTIVIZED_FB_CONNECT: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
      // INCENTIVIZED_FB_CONNECT is the only mapped member, so writing any other value throws.
      default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
    }
  }
  /// <summary>
  /// Accepts only raw 0. Every other number, including negatives, is passed to ThrowEnumException
  /// together with the enum type.
  /// </summary>
  static calvetra.cascade.save.change.AwardContextType Read(calvetra.cascade.save.change.AwardContextType value, ProtoBuf.ProtoReader reader) {
    calvetra.cascade.save.change.AwardContextType result = default(calvetra.cascade.save.change.AwardContextType);
    int rawValue = reader.ReadInt32();
    switch (rawValue) {
      case 0: result = calvetra.cascade.save.change.AwardContextType.INCENTIVIZED_FB_CONNECT; break;
      default: reader.ThrowEnumException(typeof(calvetra.cascade.save.change.AwardContextType), rawValue); break;
    }
    return result;
  }
  /// <summary>
  /// Writes each tab as a repeated field 1 entry. Only an exact StoreTabs is accepted: a subclass
  /// is rejected by ThrowUnexpectedSubtype before any byte is written.
  /// </summary>
  static void Write(calvetra.cascade.proto.StoreTabs instance, ProtoBuf.ProtoWriter writer) {
    Type type = instance.GetType();
    if (type != typeof(calvetra.cascade.proto.StoreTabs)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.StoreTabs), type);
    // A null list writes no field 1 entries at all, and an empty list produces exactly the same
    // bytes, so the two cannot be told apart after a round trip.
    if (instance.storeTabs != null) {
      
      foreach (calvetra.cascade.proto.StoreTab value in instance.storeTabs) {
          // WireType.String marks a length-delimited entry, which gives header byte 0x0A for field
          // 1. StartSubItem and EndSubItem bracket the nested Write so the writer can record the
          // tab's byte length in front of its contents.
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
          Write((calvetra.cascade.proto.StoreTab)value, writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    
    }
    // Extension data collected by Read is emitted after the known fields.
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
  }
  /// <summary>
  /// Rebuilds StoreTabs from a stream, decoding each field 1 entry as a nested StoreTab message and
  /// routing every other field to extension data.
  /// </summary>
  static calvetra.cascade.proto.StoreTabs Read(calvetra.cascade.proto.StoreTabs instance, ProtoBuf.ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch(field) {
        case 1: {
          if (instance == null) { instance = new calvetra.cascade.proto.StoreTabs(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
          List<calvetra.cascade.proto.StoreTab> list = instance.storeTabs ?? new List<calvetra.cascade.proto.StoreTab>();
          int num = reader.FieldNumber;
          // Each pass consumes one length-delimited tab. TryReadFieldHeader(num) continues only
          // while the next header carries the same field number, so three consecutive field 1
          // entries are read in one visit to this case, and any other header is left for the outer
          // loop.
          do {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            // Passing a null instance makes the StoreTab reader build a new object for every
            // entry.
            calvetra.cascade.proto.StoreTab value = Read((calvetra.cascade.proto.StoreTab)null, reader);
            // EndSubItem closes the tab's length-bounded region and returns the reader to the
            // enclosing message before the next header is examined.
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            list.Add(value);
          } while (reader.TryReadFieldHeader(num));
          
          break;
        }
        default: {
          if (instance == null) { instance = new calvetra.cascade.proto.StoreTabs(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
          reader.AppendExtensionData(instance);
          break;
        }
      }
    }
    if (instance == null) { instance = new calvetra.cascade.proto.StoreTabs(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
    return instance;
  }
  /// <summary>
  /// Writes tabId and then tabName as length-delimited strings. A null string is skipped entirely,
  /// while an empty string is still written as a header followed by a zero length.
  /// </summary>
  static void Write(calvetra.cascade.proto.StoreTab instance, ProtoBuf.ProtoWriter writer) {
    Type type = instance.GetType();
    if (type != typeof(calvetra.cascade.proto.StoreTab)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.StoreTab), type);
    if (instance.tabId != null) {
      
        // For a tabId of "a" the bytes are 0A 01 61: the header, a length of 1, and then the
        // single UTF-8 byte.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(instance.tabId, writer);
    
    }
    if (instance.tabName != null) {
      
        // Field 2 with WireType.String has the header (2 << 3) | 2 = 0x12.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(instance.tabName, writer);
    
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
  }
  /// <summary>
  /// Decodes tabId and tabName. When a field occurs twice with non-null values, the later
  /// occurrence overwrites the earlier one.
  /// </summary>
  static calvetra.cascade.proto.StoreTab Read(calvetra.cascade.proto.StoreTab instance, ProtoBuf.ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch(field) {
        case 1: {
          if (instance == null) { instance = new calvetra.cascade.proto.StoreTab(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
          string _testVar_instance_tabId;
          if ((_testVar_instance_tabId = reader.ReadString()) != null) instance.tabId = _testVar_instance_tabId;
          break;
        }
        case 2: {
          if (instance == null) { instance = new calvetra.cascade.proto.StoreTab(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
          string _testVar_instance_tabName;
          if ((_testVar_instance_tabName = reader.ReadString()) != null) instance.tabName = _testVar_instance_tabName;
          break;
        }
        default: {
          if (instance == null) { instance = new calvetra.cascade.proto.StoreTab(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
          reader.AppendExtensionData(instance);
          break;
        }
      }
    }
    if (instance == null) { instance = new calvetra.cascade.proto.StoreTab(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
    return instance;
  }
  /// <summary>
  /// Writes the three URL strings only when they are non-null, and hideContactUs only when
  /// hideContactUsSpecified is set. An explicit false is therefore emitted, while an unset flag
  /// produces no field 4.
  /// </summary>
  static void Write(calvetra.cascade.proto.SupportConfig instance, ProtoBuf.ProtoWriter writer) {
    Type type = instance.GetType();
    if (type != typeof(calvetra.cascade.proto.SupportConfig)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.SupportConfig), type);
    if (instance.faqUrl != null) {
      
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(instance.faqUrl, writer);
    
    }
    if (instance.forumUrl != null) {
      
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(instance.forumUrl, writer);
    
    }
    if (instance.contactUrl != null) {
      
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(instance.contactUrl, writer);
    
    }
    if (instance.hideContactUsSpecified) {
      // Field 4 as a varint has the header (4 << 3) | 0 = 0x20, so a specified false is written as
      // 20 00 and true as 20 01.
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(instance.hideContactUs, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
  }
  /// <summary>
  /// Decodes the support settings. The string fields have no presence flag and keep their prior
  /// value when ReadString returns null. Field 4 sets hideContactUsSpecified, so writing the
  /// instance back emits the flag again even when it is false.
  /// </summary>
  static calvetra.cascade.proto.SupportConfig Read(calvetra.cascade.proto.SupportConfig instance, ProtoBuf.ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch(field) {
        case 1: {
          if (instance == null) { instance = new calvetra.cascade.proto.SupportConfig(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
          string _testVar_instance_faqUrl;
          if ((_testVar_instance_faqUrl = reader.ReadString()) != null) instance.faqUrl = _testVar_instance_faqUrl;
          break;
        }
        case 2: {
          if (instance == null) { instance = new calvetra.cascade.proto.SupportConfig(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
          string _testVar_instance_forumUrl;
          if ((_testVar_instance_forumUrl = reader.ReadString()) != null) instance.forumUrl = _testVar_instance_forumUrl;
          break;
        }
        case 3: {
          if (instance == null) { instance = new calvetra.cascade.proto.SupportConfig(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
          string _testVar_instance_contactUrl;
          if ((_testVar_instance_contactUrl = reader.ReadString()) != null) instance.contactUrl = _testVar_instance_contactUrl;
          break;
        }
        case 4: {
          if (instance == null) { instance = new calvetra.cascade.proto.SupportConfig(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
          instance.hideContactUs = reader.ReadBoolean();
          instance.hideContactUsSpecified = true;
          break;
        }
        default: {
          if (instance == null) { instance = new calvetra.cascade.proto.SupportConfig(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
          reader.AppendExtensionData(instance);
          break;
        }
      }
    }
    if (instance == null) { instance = new calvetra.cascade.proto.SupportConfig(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
    return instance;
  }
  /// <summary>
  /// Follows the same layout as the StoreTabs writer. It rejects subclasses, writes each tournament
  /// as a field 1 length-delimited sub-item through the Tournament overload, and then appends
  /// extension data.
  /// </summary>
  static void Write(calvetra.cascade.tournaments.entity.Tournaments instance, ProtoBuf.ProtoWriter writer) {
    Type type = instance.GetType();
    if (type != typeof(calvetra.cascade.tournaments.entity.Tournaments)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.tournaments.entity.Tournaments), type);
    if (instance.tournaments != null) {
      
      foreach (calvetra.cascade.tournaments.entity.Tournament value in instance.tournaments) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
          Write((calvetra.cascade.tournaments.entity.Tournament)value, writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
  }
  /// <summary>
  /// Reads runs of consecutive field 1 entries in the same way as the StoreTabs reader. Each entry
  /// goes through the Tournament reader with a null instance, so every list element is a new
  /// object.
  /// </summary>
  static calvetra.cascade.tournaments.entity.Tournaments Read(calvetra.cascade.tournaments.entity.Tournaments instance, ProtoBuf.ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch(field) {
        case 1: {
          if (instance == null) { instance = new calvetra.cascade.tournaments.entity.Tournaments(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
          List<calvetra.cascade.tournaments.entity.Tournament> list = instance.tournaments ?? new List<calvetra.cascade.tournaments.entity.Tournament>();
          int num = reader.FieldNumber;
          // The loop stops at the first header whose field number differs from num, leaving that
          // header for the outer switch.
          do {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            calvetra.cascade.tournaments.entity.Tournament value = Read((calvetra.cascade.tournaments.entity.Tournament)null, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            list.Add(value);
          } while (reader.TryReadFieldHeader(num));
          
          break;
        }
        default: {
          if (instance == null) { instance = new calvetra.cascade.tournaments.entity.Tournaments(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
          reader.AppendExtensionData(instance);
          break;
        }
      }
    }
    if (instance == null) { instance = new calvetra.cascade.tournaments.entity.Tournaments(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
    return instance;
  }
}
