/*
 * Converts protobuf-net wire data to and from player-state objects. The PlayerStats,
 * UnclaimedCredits and UnclaimedCredit readers loop over field headers and switch on the field
 * number. Each creates its target object only when the first field arrives or the input ends, and
 * each recurses into sibling Read overloads between StartSubItem and EndSubItem for nested
 * messages. The UnclaimedCredits, UnclaimedCredit and XP writers reject subclasses, emit only the
 * fields that are present, and nest child messages the same way. They finish with stored extension
 * data, so unknown fields captured by a reader's default branch are written back, and each Read
 * and Write pair must agree on field numbers and encodings.
 */
using System;
using global::ProtoBuf;
using global::ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class MSlotsProtoSerializer : TypeModel
{
  /// <summary>
  /// Merges fields from the current message into instance, or into a new PlayerStats when instance
  /// is null, and returns the object it filled. Fields absent from the input keep whatever value
  /// instance already had. Scalar fields seen in the input overwrite it and set their matching
  /// Specified flag, which a writer can check to decide what to emit.
  /// </summary>
  private static global::calvetra.cascade.proto.PlayerStats Read(global::calvetra.cascade.proto.PlayerStats instance, global::ProtoBuf.ProtoReader source)
  {
    int tag;
    // ReadFieldHeader yields the next field number, and 0 at the end of the message or of the
    // enclosing sub-item, which ends the loop. Each case handles exactly one field number and ends
    // with continue, so the next header is read straight away.
    while((tag = source.ReadFieldHeader()) > 0)
      switch(tag)
      {
        case 1:
          // The object is created only once data arrives. NoteObject registers the new instance
          // with the reader before any of its fields are filled, and the same two lines open every
          // case.
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          string str1;
          // A null string leaves the old id in place, yet idSpecified is still set below, so the
          // flag records that field 1 appeared, not that id changed.
          if((str1 = source.ReadString()) != null)
            instance.id = str1;
          instance.idSpecified = true;
          continue;
        case 2:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          string str2;
          if((str2 = source.ReadString()) != null)
            instance.currentSlotMachine = str2;
          instance.currentSlotMachineSpecified = true;
          continue;
        case 3:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          global::calvetra.cascade.proto.XP xp;
          // StartSubItem limits the reader to the nested XP bytes. EndSubItem must follow the
          // nested Read with the same token so that reading resumes at the next PlayerStats field;
          // without it the reader would still be bounded by the child.
          global::ProtoBuf.SubItemToken sit1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // Passing the current instance.xp merges into an existing XP instead of replacing it, so
          // a second field 3 in the stream adds to the first rather than discarding it.
          global::calvetra.cascade.proto.XP xp1 = global::MSlotsProtoSerializer.Read(instance.xp, source);
          global::ProtoBuf.ProtoReader.EndSubItem(sit1, source);
          // Stored back only when non-null; when instance.xp was null, the nested Read returns the
          // object it created, and that object is what gets assigned here.
          if((xp = xp1) != null)
            instance.xp = xp;
          continue;
        case 4:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          List<global::calvetra.cascade.proto.SuiteProgress> list1;
          // Repeated field: when the instance already holds a list, elements are appended to it,
          // so field 4 entries spread across the stream accumulate rather than replace earlier
          // ones.
          if((list1 = instance.suiteProgress) == null)
            list1 = new List<global::calvetra.cascade.proto.SuiteProgress>();
          // The field number is kept so the loop can keep consuming entries of the same field.
          // Example: three consecutive field-4 entries followed by field 5 add three items here.
          // TryReadFieldHeader then sees 5, leaves that header unread, and the outer loop
          // dispatches it.
          int fieldNumber1 = source.FieldNumber;
          do
          {
            List<global::calvetra.cascade.proto.SuiteProgress> list2 = list1;
            global::ProtoBuf.SubItemToken sit2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // The cast on null selects the SuiteProgress overload of Read. Because each element
            // starts from null, every entry becomes its own new object rather than merging into an
            // earlier one.
            global::calvetra.cascade.proto.SuiteProgress suiteProgress = global::MSlotsProtoSerializer.Read((global::calvetra.cascade.proto.SuiteProgress) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(sit2, source);
            list2.Add(suiteProgress);
          }
          while(source.TryReadFieldHeader(fieldNumber1));
          continue;
        case 5:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          global::calvetra.cascade.proto.RideStatus rideStatus;
          global::ProtoBuf.SubItemToken sit3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // Same merge pattern as field 3: an existing rideStatus is filled in place, and a null
          // one is replaced by the object the nested Read creates.
          global::calvetra.cascade.proto.RideStatus rideStatus1 = global::MSlotsProtoSerializer.Read(instance.rideStatus, source);
          global::ProtoBuf.ProtoReader.EndSubItem(sit3, source);
          if((rideStatus = rideStatus1) != null)
            instance.rideStatus = rideStatus;
          continue;
        case 6:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          // Hint switches this varint to zigzag decoding, so an encoded 3 becomes -2 and 4 becomes
          // 2. Without it, the raw value 3 would come back as 3 instead of -2.
          source.Hint(WireType.SignedVariant);
          instance.saveRevision = source.ReadInt32();
          instance.saveRevisionSpecified = true;
          continue;
        case 7:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          global::calvetra.cascade.proto.AgeCheck ageCheck;
          global::ProtoBuf.SubItemToken sit4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
          global::calvetra.cascade.proto.AgeCheck ageCheck1 = global::MSlotsProtoSerializer.Read(instance.ageCheck, source);
          global::ProtoBuf.ProtoReader.EndSubItem(sit4, source);
          if((ageCheck = ageCheck1) != null)
            instance.ageCheck = ageCheck;
          continue;
        case 8:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          global::calvetra.cascade.proto.UserRating userRating;
          global::ProtoBuf.SubItemToken sit5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
          global::calvetra.cascade.proto.UserRating userRating1 = global::MSlotsProtoSerializer.Read(instance.userRating, source);
          global::ProtoBuf.ProtoReader.EndSubItem(sit5, source);
          if((userRating = userRating1) != null)
            instance.userRating = userRating;
          continue;
        case 9:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          List<global::calvetra.cascade.proto.FirstTimeFlag> list3;
          // Same accumulate-or-create rule as field 4, applied to FirstTimeFlag entries under
          // field 9.
          if((list3 = instance.firstTimeFlags) == null)
            list3 = new List<global::calvetra.cascade.proto.FirstTimeFlag>();
          int fieldNumber2 = source.FieldNumber;
          do
          {
            List<global::calvetra.cascade.proto.FirstTimeFlag> list2 = list3;
            global::ProtoBuf.SubItemToken sit2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::calvetra.cascade.proto.FirstTimeFlag firstTimeFlag = global::MSlotsProtoSerializer.Read((global::calvetra.cascade.proto.FirstTimeFlag) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(sit2, source);
            list2.Add(firstTimeFlag);
          }
          while(source.TryReadFieldHeader(fieldNumber2));
          continue;
        case 10:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          global::calvetra.cascade.proto.CollectiblesProgress collectiblesProgress;
          global::ProtoBuf.SubItemToken sit6 = global::ProtoBuf.ProtoReader.StartSubItem(source);
          global::calvetra.cascade.proto.CollectiblesProgress collectiblesProgress1 = global::MSlotsProtoSerializer.Read(instance.collectiblesProgress, source);
          global::ProtoBuf.ProtoReader.EndSubItem(sit6, source);
          if((collectiblesProgress = collectiblesProgress1) != null)
            instance.collectiblesProgress = collectiblesProgress;
          continue;
        case 11:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          List<global::calvetra.cascade.tournaments.entity.FinishedTournament> list4;
          if((list4 = instance.finishedTournaments) == null)
            list4 = new List<global::calvetra.cascade.tournaments.entity.FinishedTournament>();
          int fieldNumber3 = source.FieldNumber;
          do
          {
            List<global::calvetra.cascade.tournaments.entity.FinishedTournament> list2 = list4;
            global::ProtoBuf.SubItemToken sit2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // FinishedTournament comes from the tournaments.entity namespace, but it is read
            // through the same overloaded Read, picked by the type of the null cast.
            global::calvetra.cascade.tournaments.entity.FinishedTournament finishedTournament = global::MSlotsProtoSerializer.Read((global::calvetra.cascade.tournaments.entity.FinishedTournament) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(sit2, source);
            list2.Add(finishedTournament);
          }
          while(source.TryReadFieldHeader(fieldNumber3));
          continue;
        case 12:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          // ReadUInt64 keeps the full unsigned 64-bit range. The value is stored even when it is
          // 0, and the Specified flag is set, so an explicit 0 on the wire stays distinguishable
          // from an absent field.
          ulong num1 = source.ReadUInt64();
          instance.lastBetAmount = num1;
          instance.lastBetAmountSpecified = true;
          continue;
        case 13:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          ulong num2 = source.ReadUInt64();
          instance.lastLoginTime = num2;
          instance.lastLoginTimeSpecified = true;
          continue;
        case 14:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          ulong num3 = source.ReadUInt64();
          instance.bonusCollectionFrequency = num3;
          instance.bonusCollectionFrequencySpecified = true;
          continue;
        case 15:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          ulong num4 = source.ReadUInt64();
          instance.bonusCollectionEndTime = num4;
          instance.bonusCollectionEndTimeSpecified = true;
          continue;
        case 16:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          List<global::calvetra.cascade.proto.QuestStatus> list5;
          if((list5 = instance.questStatuses) == null)
            list5 = new List<global::calvetra.cascade.proto.QuestStatus>();
          int fieldNumber4 = source.FieldNumber;
          do
          {
            List<global::calvetra.cascade.proto.QuestStatus> list2 = list5;
            global::ProtoBuf.SubItemToken sit2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // QuestStatus entries follow the same per-element sub-item bracketing; an EndSubItem
            // left out here would leave the reader inside the child for the next
            // TryReadFieldHeader.
            global::calvetra.cascade.proto.QuestStatus questStatus = global::MSlotsProtoSerializer.Read((global::calvetra.cascade.proto.QuestStatus) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(sit2, source);
            list2.Add(questStatus);
          }
          while(source.TryReadFieldHeader(fieldNumber4));
          continue;
        case 17:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          List<string> list6;
          if((list6 = instance.failedQuestIds) == null)
            list6 = new List<string>();
          int fieldNumber5 = source.FieldNumber;
          do
          {
            // Strings are added directly with no nested sub-item, because each entry is a plain
            // length-delimited string rather than a message; consecutive field-17 entries are
            // gathered by the same TryReadFieldHeader loop.
            list6.Add(source.ReadString());
          }
          while(source.TryReadFieldHeader(fieldNumber5));
          continue;
        case 18:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          ulong num5 = source.ReadUInt64();
          instance.lastDailyFreeSpinClaimEpoch = num5;
          instance.lastDailyFreeSpinClaimEpochSpecified = true;
          continue;
        case 19:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          // ReadUInt32 gives a 32-bit unsigned count, unlike the 64-bit fields around it.
          uint num6 = source.ReadUInt32();
          instance.numDailyFreeSpinsRemaining = num6;
          instance.numDailyFreeSpinsRemainingSpecified = true;
          continue;
        case 20:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          global::calvetra.cascade.proto.PlayerInfo playerInfo;
          global::ProtoBuf.SubItemToken sit7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // As with xp, an existing playerInfo is filled in place, so fields of PlayerInfo that
          // are absent here keep their earlier values.
          global::calvetra.cascade.proto.PlayerInfo playerInfo1 = global::MSlotsProtoSerializer.Read(instance.playerInfo, source);
          global::ProtoBuf.ProtoReader.EndSubItem(sit7, source);
          if((playerInfo = playerInfo1) != null)
            instance.playerInfo = playerInfo;
          continue;
        case 21:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          global::calvetra.cascade.proto.BoosterState boosterState;
          global::ProtoBuf.SubItemToken sit8 = global::ProtoBuf.ProtoReader.StartSubItem(source);
          global::calvetra.cascade.proto.BoosterState boosterState1 = global::MSlotsProtoSerializer.Read(instance.boosterState, source);
          global::ProtoBuf.ProtoReader.EndSubItem(sit8, source);
          if((boosterState = boosterState1) != null)
            instance.boosterState = boosterState;
          continue;
        case 22:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          List<global::calvetra.cascade.proto.UnclaimedBoosterPack> list7;
          if((list7 = instance.unclaimedBoosterPacks) == null)
            list7 = new List<global::calvetra.cascade.proto.UnclaimedBoosterPack>();
          int fieldNumber6 = source.FieldNumber;
          do
          {
            List<global::calvetra.cascade.proto.UnclaimedBoosterPack> list2 = list7;
            global::ProtoBuf.SubItemToken sit2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Each UnclaimedBoosterPack is read from null into a fresh object before being added.
            global::calvetra.cascade.proto.UnclaimedBoosterPack unclaimedBoosterPack = global::MSlotsProtoSerializer.Read((global::calvetra.cascade.proto.UnclaimedBoosterPack) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(sit2, source);
            list2.Add(unclaimedBoosterPack);
          }
          while(source.TryReadFieldHeader(fieldNumber6));
          continue;
        case 23:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          ulong num7 = source.ReadUInt64();
          instance.lastLevelupEpoch = num7;
          instance.lastLevelupEpochSpecified = true;
          continue;
        case 24:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          ulong num8 = source.ReadUInt64();
          instance.timePlayedSinceLastLevelup = num8;
          instance.timePlayedSinceLastLevelupSpecified = true;
          continue;
        case 25:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          List<global::calvetra.cascade.proto.BoosterCreditHistory> list8;
          if((list8 = instance.boosterCreditHistories) == null)
            list8 = new List<global::calvetra.cascade.proto.BoosterCreditHistory>();
          int fieldNumber7 = source.FieldNumber;
          do
          {
            List<global::calvetra.cascade.proto.BoosterCreditHistory> list2 = list8;
            global::ProtoBuf.SubItemToken sit2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::calvetra.cascade.proto.BoosterCreditHistory boosterCreditHistory = global::MSlotsProtoSerializer.Read((global::calvetra.cascade.proto.BoosterCreditHistory) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(sit2, source);
            list2.Add(boosterCreditHistory);
          }
          while(source.TryReadFieldHeader(fieldNumber7));
          continue;
        case 26:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          // ReadDouble reads a 64-bit floating-point number, so totalSpend is not limited to whole
          // values.
          double num9 = source.ReadDouble();
          instance.totalSpend = num9;
          instance.totalSpendSpecified = true;
          continue;
        case 27:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          ulong num10 = source.ReadUInt64();
          // secondLastLoginTime and registrationTime follow the same unsigned 64-bit
          // store-and-flag pattern as lastLoginTime.
          instance.secondLastLoginTime = num10;
          instance.secondLastLoginTimeSpecified = true;
          continue;
        case 28:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          ulong num11 = source.ReadUInt64();
          instance.registrationTime = num11;
          instance.registrationTimeSpecified = true;
          continue;
        case 29:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          // Like the other scalars, false read from the wire still sets
          // newUserRegistrationSpecified, so an explicit false is kept apart from an absent field.
          bool flag = source.ReadBoolean();
          instance.newUserRegistration = flag;
          instance.newUserRegistrationSpecified = true;
          continue;
        case 30:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          global::calvetra.cascade.proto.wallet.Wallet wallet;
          global::ProtoBuf.SubItemToken sit9 = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // The unqualified Read resolves by argument type to the Wallet overload of this class,
          // the same way the qualified calls elsewhere do.
          global::calvetra.cascade.proto.wallet.Wallet wallet1 = Read(instance.wallet, source);
          global::ProtoBuf.ProtoReader.EndSubItem(sit9, source);
          if((wallet = wallet1) != null)
            instance.wallet = wallet;
          continue;
        default:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
          // Unknown field numbers are copied into the instance's extension data instead of being
          // dropped, which lets a writer replay them through AppendExtensionData; the cast relies
          // on the target type implementing IExtensible.
          source.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          continue;
      }
    // An empty message produces no headers, so this still hands back a new PlayerStats with
    // default values rather than null.
    if(instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.PlayerStats(), source);
    return instance;
  }

  /// <summary>
  /// Writes one UnclaimedCredits: tnt as field 1, each credit as a nested field-2 message, then any
  /// stored extension data.
  /// </summary>
  private static void Write(global::calvetra.cascade.proto.UnclaimedCredits instance, global::ProtoBuf.ProtoWriter dest)
  {
    // Only the exact type is written. A subclass could carry fields this writer does not know, so
    // ThrowUnexpectedSubtype fails it instead of producing a partial message.
    if(((object) instance).GetType() != typeof(global::calvetra.cascade.proto.UnclaimedCredits))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::calvetra.cascade.proto.UnclaimedCredits), ((object) instance).GetType());
    string id = instance.tnt;
    // tnt has no Specified flag, so presence is decided by null alone. A null tnt writes nothing,
    // while an empty string still writes header byte 0x0A followed by length 0.
    if(id != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      global::ProtoBuf.ProtoWriter.WriteString(id, dest);
    }
    List<global::calvetra.cascade.proto.UnclaimedCredit> unclaimedCredits = instance.unclaimedCredits;
    if(unclaimedCredits != null)
    {
      List<global::calvetra.cascade.proto.UnclaimedCredit>.Enumerator enumerator = unclaimedCredits.GetEnumerator();
      try
      {
        while(enumerator.MoveNext())
        {
          global::calvetra.cascade.proto.UnclaimedCredit current = enumerator.Current;
          // Each credit gets its own header with the length-delimited wire type, byte 0x12 for
          // field 2. StartSubItem and EndSubItem bracket the nested Write so the child's length is
          // recorded around its bytes.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
          global::MSlotsProtoSerializer.Write(current, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      finally
      {
        // Dispose runs in finally so the enumerator is released even if a nested Write throws, for
        // example on a source value with no wire mapping.
        enumerator.Dispose();
      }
    }
    // Extension data goes last, after the known fields, replaying whatever the reader's default
    // branch collected.
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, dest);
  }

  /// <summary>
  /// Mirror of the writer above: field 1 goes to tnt, each field 2 becomes a new UnclaimedCredit,
  /// and every other field goes into extension data.
  /// </summary>
  private static global::calvetra.cascade.proto.UnclaimedCredits Read(global::calvetra.cascade.proto.UnclaimedCredits instance, global::ProtoBuf.ProtoReader source)
  {
    int tag;
    while((tag = source.ReadFieldHeader()) > 0)
      switch(tag)
      {
        case 1:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.UnclaimedCredits(), source);
          string str;
          // No Specified flag is set here because tnt has none; the writer decides on null
          // instead.
          if((str = source.ReadString()) != null)
            instance.tnt = str;
          continue;
        case 2:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.UnclaimedCredits(), source);
          List<global::calvetra.cascade.proto.UnclaimedCredit> list1;
          if((list1 = instance.unclaimedCredits) == null)
            list1 = new List<global::calvetra.cascade.proto.UnclaimedCredit>();
          int fieldNumber = source.FieldNumber;
          do
          {
            List<global::calvetra.cascade.proto.UnclaimedCredit> list2 = list1;
            global::ProtoBuf.SubItemToken sit = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Each credit is read from null, so duplicates in the stream stay as separate list
            // entries.
            global::calvetra.cascade.proto.UnclaimedCredit unclaimedCredit = global::MSlotsProtoSerializer.Read((global::calvetra.cascade.proto.UnclaimedCredit) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(sit, source);
            list2.Add(unclaimedCredit);
          }
          while(source.TryReadFieldHeader(fieldNumber));
          continue;
        default:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.UnclaimedCredits(), source);
          source.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          continue;
      }
    if(instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.UnclaimedCredits(), source);
    return instance;
  }

  /// <summary>
  /// Emits source, itemId, txnId and time only when their Specified flags are set, then each
  /// extraInfo entry as a nested field-5 message, and finally extension data, keeping field-number
  /// order.
  /// </summary>
  private static void Write(global::calvetra.cascade.proto.UnclaimedCredit instance, global::ProtoBuf.ProtoWriter dest)
  {
    if(((object) instance).GetType() != typeof(global::calvetra.cascade.proto.UnclaimedCredit))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::calvetra.cascade.proto.UnclaimedCredit), ((object) instance).GetType());
    if(instance.sourceSpecified)
    {
      global::calvetra.cascade.proto.wallet.WalletCreditSource wallet;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      // The enum is mapped to explicit wire numbers, UNKNOWN to 0 and SUPERSONICVIDEO to 1, instead
      // of casting. This keeps the wire values fixed if the C# enum values are reordered. Any
      // other value throws before a value is written, leaving the header already emitted.
      switch(wallet = instance.source)
      {
        case global::calvetra.cascade.proto.wallet.WalletCreditSource.UNKNOWN:
          global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
          break;
        case global::calvetra.cascade.proto.wallet.WalletCreditSource.SUPERSONICVIDEO:
          global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
          break;
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object) wallet);
          break;
      }
    }
    if(instance.itemIdSpecified)
    {
      string id = instance.itemId;
      // itemId needs both the flag and a non-null value; a set flag with a null string writes
      // nothing for field 2.
      if(id != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(id, dest);
      }
    }
    if(instance.txnIdSpecified)
    {
      string id = instance.txnId;
      // txnId follows the same two-step check as itemId, under field 3.
      if(id != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(id, dest);
      }
    }
    if(instance.timeSpecified)
    {
      ulong num = instance.time;
      // Field 4 is a plain varint, so a time of 300 goes out as header 0x20 followed by bytes 0xAC
      // 0x02.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteUInt64(num, dest);
    }
    List<global::calvetra.cascade.proto.KeyValue> extraInfo = instance.extraInfo;
    if(extraInfo != null)
    {
      List<global::calvetra.cascade.proto.KeyValue>.Enumerator enumerator = extraInfo.GetEnumerator();
      try
      {
        while(enumerator.MoveNext())
        {
          global::calvetra.cascade.proto.KeyValue current = enumerator.Current;
          // Field 5 with the length-delimited wire type produces header byte 0x2A before each
          // nested KeyValue.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
          global::MSlotsProtoSerializer.Write(current, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, dest);
  }

  /// <summary>
  /// Reverse of the writer above; an enum number the writer never produces stops the read with an
  /// exception.
  /// </summary>
  private static global::calvetra.cascade.proto.UnclaimedCredit Read(global::calvetra.cascade.proto.UnclaimedCredit instance, global::ProtoBuf.ProtoReader source)
  {
    int tag;
    while((tag = source.ReadFieldHeader()) > 0)
      switch(tag)
      {
        case 1:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.UnclaimedCredit(), source);
          int value = source.ReadInt32();
          // Wire numbers map back by explicit value, matching the writer. Any other number, such
          // as 2, goes to ThrowEnumException, so sourceSpecified below is not reached for it.
          switch(value)
          {
            case 0:
              instance.source = global::calvetra.cascade.proto.wallet.WalletCreditSource.UNKNOWN;
              break;
            case 1:
              instance.source = global::calvetra.cascade.proto.wallet.WalletCreditSource.SUPERSONICVIDEO;
              break;
            default:
              source.ThrowEnumException(typeof (global::calvetra.cascade.proto.wallet.WalletCreditSource), value);
              break;
          }
          instance.sourceSpecified = true;
          continue;
        case 2:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.UnclaimedCredit(), source);
          string str1;
          if((str1 = source.ReadString()) != null)
            instance.itemId = str1;
          // As in PlayerStats, the flag is set even if ReadString returned null and the old itemId
          // was kept.
          instance.itemIdSpecified = true;
          continue;
        case 3:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.UnclaimedCredit(), source);
          string str2;
          if((str2 = source.ReadString()) != null)
            instance.txnId = str2;
          instance.txnIdSpecified = true;
          continue;
        case 4:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.UnclaimedCredit(), source);
          ulong num = source.ReadUInt64();
          instance.time = num;
          instance.timeSpecified = true;
          continue;
        case 5:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.UnclaimedCredit(), source);
          List<global::calvetra.cascade.proto.KeyValue> list1;
          if((list1 = instance.extraInfo) == null)
            list1 = new List<global::calvetra.cascade.proto.KeyValue>();
          int fieldNumber = source.FieldNumber;
          do
          {
            List<global::calvetra.cascade.proto.KeyValue> list2 = list1;
            global::ProtoBuf.SubItemToken sit = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Each KeyValue is read into a fresh object and closed with EndSubItem before the next
            // field-5 header is tried.
            global::calvetra.cascade.proto.KeyValue keyValue = global::MSlotsProtoSerializer.Read((global::calvetra.cascade.proto.KeyValue) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(sit, source);
            list2.Add(keyValue);
          }
          while(source.TryReadFieldHeader(fieldNumber));
          continue;
        default:
          if(instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.UnclaimedCredit(), source);
          source.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          continue;
      }
    if(instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new global::calvetra.cascade.proto.UnclaimedCredit(), source);
    return instance;
  }

  /// <summary>
  /// Writes level as field 1 (a 32-bit unsigned varint) and points as field 2 (a 64-bit unsigned
  /// varint) when their flags are set, then extension data.
  /// </summary>
  private static void Write(global::calvetra.cascade.proto.XP instance, global::ProtoBuf.ProtoWriter dest)
  {
    if(((object) instance).GetType() != typeof(global::calvetra.cascade.proto.XP))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::calvetra.cascade.proto.XP), ((object) instance).GetType());
    if(instance.levelSpecified)
    {
      uint num = instance.level;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      // Example: level 5 with levelSpecified true writes bytes 0x08 0x05; with the flag false,
      // nothing is written even when level is nonzero.
      global::ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
    }
    // points is checked independently of level, so either can appear without the other.
    if(instance.pointsSpecified)
    {
      ulong num = instance.points;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteUInt64(num, dest);
    }
    // Appended after both known fields so any unknown XP fields read earlier are written back.
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, dest);
  }
}
