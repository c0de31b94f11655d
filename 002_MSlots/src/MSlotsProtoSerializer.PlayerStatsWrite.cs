/*
 * Reads a ThresholdAwardAction from a protobuf-net stream and writes a PlayerStats to one, as part
 * of a hand-built TypeModel serializer. Read loops over field headers until the reader reports
 * none left. It fills two string fields, sets their Specified flags, and keeps unknown fields as
 * extension data. It creates the object lazily, so a null input still yields one. Write emits
 * PlayerStats fields in ascending tag order from 1 to 30. Scalars are guarded by Specified flags,
 * and messages and lists by null checks. Nested messages go to this class's own Write overloads,
 * framed by sub-item tokens, and stored extension data is appended last.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MSlotsProtoSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Merges fields from the current message into instance, or into a new object when instance is
	/// null, and returns it. It never returns null.
	/// </summary>
	private static calvetra.cascade.proto.ThresholdAwardAction Read(calvetra.cascade.proto.ThresholdAwardAction instance, global::ProtoBuf.ProtoReader protoReader)
	{
		int num;
		// ReadFieldHeader yields the field number of the next record, and 0 once the current
		// message or sub-item is exhausted, which ends the loop.
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				// Every branch creates the object only on first need. Passing an existing instance
				// therefore merges into it rather than replacing it.
				if (instance == null)
				{
					calvetra.cascade.proto.ThresholdAwardAction created = new calvetra.cascade.proto.ThresholdAwardAction();
					// The new object is registered with the reader before any field is stored into
					// it, as protobuf-net expects for objects it creates.
					global::ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					instance = created;
				}
				string text = protoReader.ReadString();
				// A null result leaves any earlier actionType in place instead of overwriting it
				// with null.
				if (text != null)
				{
					instance.actionType = text;
				}
				// The flag is set even when the string was null, so it records that field 1
				// appeared in the input, not that actionType holds a value.
				instance.actionTypeSpecified = true;
				break;
			}
			// Field 2 follows the same pattern as field 1 but targets assetName and its flag. A
			// repeated field 2 overwrites the earlier value, so the last one wins.
			case 2:
			{
				if (instance == null)
				{
					calvetra.cascade.proto.ThresholdAwardAction created = new calvetra.cascade.proto.ThresholdAwardAction();
					global::ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					instance = created;
				}
				string text = protoReader.ReadString();
				if (text != null)
				{
					instance.assetName = text;
				}
				instance.assetNameSpecified = true;
				break;
			}
			default:
			{
				if (instance == null)
				{
					calvetra.cascade.proto.ThresholdAwardAction created = new calvetra.cascade.proto.ThresholdAwardAction();
					global::ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					instance = created;
				}
				// Unrecognised field numbers are stored on the instance rather than skipped, so
				// Write can emit them again later.
				protoReader.AppendExtensionData(instance);
				break;
			}
			}
		}
		// Reached when the message had no fields at all and no instance was passed in. An empty
		// message still yields a fresh object.
		if (instance == null)
		{
			calvetra.cascade.proto.ThresholdAwardAction created = new calvetra.cascade.proto.ThresholdAwardAction();
			global::ProtoBuf.ProtoReader.NoteObject(created, protoReader);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Writes every present PlayerStats field in ascending field-number order. Each nested message
	/// or list element is delegated to the matching Write overload of this class.
	/// </summary>
	private static void Write(calvetra.cascade.proto.PlayerStats obj, global::ProtoBuf.ProtoWriter protoWriter)
	{
		// Only the exact PlayerStats type is accepted. A subclass is rejected because its extra
		// members would be silently dropped by this field list.
		if (obj.GetType() != typeof(calvetra.cascade.proto.PlayerStats))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.proto.PlayerStats), obj.GetType());
		}
		// A string is written only when its flag is set and the value is non-null. With the flag
		// set but a null value, field 1 is simply omitted.
		if (obj.idSpecified)
		{
			string id = obj.id;
			if (id != null)
			{
				// WireType.String is the length-delimited wire type, used here both for strings
				// and for embedded messages.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, protoWriter);
				global::ProtoBuf.ProtoWriter.WriteString(id, protoWriter);
			}
		}
		if (obj.currentSlotMachineSpecified)
		{
			string currentSlotMachine = obj.currentSlotMachine;
			if (currentSlotMachine != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, protoWriter);
				global::ProtoBuf.ProtoWriter.WriteString(currentSlotMachine, protoWriter);
			}
		}
		// Message-typed members carry no Specified flag, so null alone means absent.
		calvetra.cascade.proto.XP xp = obj.xp;
		if (xp != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, protoWriter);
			// StartSubItem reserves room for the nested length prefix, and EndSubItem fills it in
			// after the nested Write. The token must go back to EndSubItem before any other field
			// header is written.
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(xp, protoWriter);
			MSlotsProtoSerializer.Write(xp, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
		}
		// Repeated messages get one field-4 header per element rather than one wrapper. A list of
		// 3 progress entries emits three field-4 records, while an empty or null list emits
		// nothing.
		System.Collections.Generic.List<calvetra.cascade.proto.SuiteProgress> list = obj.suiteProgress;
		if (list != null)
		{
			// The List enumerator is version-checked, so the list must not be modified while it is
			// being serialized. The finally block releases the enumerator even if a nested Write
			// throws.
			System.Collections.Generic.List<calvetra.cascade.proto.SuiteProgress>.Enumerator enumerator = list.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					calvetra.cascade.proto.SuiteProgress current = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, protoWriter);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, protoWriter);
					MSlotsProtoSerializer.Write(current, protoWriter);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
				}
			}
			finally
			{
				((System.IDisposable)enumerator).Dispose();
			}
		}
		// Fields 5, 7, 8, 10, 20, 21 and 30 follow the same null-guarded sub-message pattern as
		// field 3.
		calvetra.cascade.proto.RideStatus rideStatus = obj.rideStatus;
		if (rideStatus != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, protoWriter);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(rideStatus, protoWriter);
			MSlotsProtoSerializer.Write(rideStatus, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
		}
		// SignedVariant selects zigzag encoding for this int. Small negatives stay short: -1
		// encodes as 1 and 1 as 2, instead of a ten-byte varint for -1.
		if (obj.saveRevisionSpecified)
		{
			int saveRevision = obj.saveRevision;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.SignedVariant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(saveRevision, protoWriter);
		}
		// Field 7 has the same null-means-absent rule as the other nested messages.
		calvetra.cascade.proto.AgeCheck ageCheck = obj.ageCheck;
		if (ageCheck != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, protoWriter);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(ageCheck, protoWriter);
			MSlotsProtoSerializer.Write(ageCheck, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
		}
		calvetra.cascade.proto.UserRating userRating = obj.userRating;
		if (userRating != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, protoWriter);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(userRating, protoWriter);
			MSlotsProtoSerializer.Write(userRating, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
		}
		// Field 9 is a repeated message list, written element by element like field 4.
		System.Collections.Generic.List<calvetra.cascade.proto.FirstTimeFlag> list2 = obj.firstTimeFlags;
		if (list2 != null)
		{
			System.Collections.Generic.List<calvetra.cascade.proto.FirstTimeFlag>.Enumerator enumerator2 = list2.GetEnumerator();
			try
			{
				while (enumerator2.MoveNext())
				{
					calvetra.cascade.proto.FirstTimeFlag current2 = enumerator2.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, protoWriter);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current2, protoWriter);
					MSlotsProtoSerializer.Write(current2, protoWriter);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
				}
			}
			finally
			{
				((System.IDisposable)enumerator2).Dispose();
			}
		}
		calvetra.cascade.proto.CollectiblesProgress collectiblesProgress = obj.collectiblesProgress;
		if (collectiblesProgress != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, protoWriter);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(collectiblesProgress, protoWriter);
			MSlotsProtoSerializer.Write(collectiblesProgress, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
		}
		// These elements come from a separate tournaments entity namespace, yet they are still
		// written by an overload on this same class.
		System.Collections.Generic.List<calvetra.cascade.tournaments.entity.FinishedTournament> list3 = obj.finishedTournaments;
		if (list3 != null)
		{
			System.Collections.Generic.List<calvetra.cascade.tournaments.entity.FinishedTournament>.Enumerator enumerator3 = list3.GetEnumerator();
			try
			{
				while (enumerator3.MoveNext())
				{
					calvetra.cascade.tournaments.entity.FinishedTournament current3 = enumerator3.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, protoWriter);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current3, protoWriter);
					MSlotsProtoSerializer.Write(current3, protoWriter);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
				}
			}
			finally
			{
				((System.IDisposable)enumerator3).Dispose();
			}
		}
		// Unsigned 64-bit values use plain varint encoding. For example, 300 becomes the two bytes
		// 0xAC 0x02, and any value up to 127 takes one byte.
		if (obj.lastBetAmountSpecified)
		{
			ulong lastBetAmount = obj.lastBetAmount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteUInt64(lastBetAmount, protoWriter);
		}
		// Fields 13, 14, 15, 18, 23, 24, 27 and 28 repeat this flag-guarded ulong pattern, each
		// under its own field number.
		if (obj.lastLoginTimeSpecified)
		{
			ulong lastLoginTime = obj.lastLoginTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteUInt64(lastLoginTime, protoWriter);
		}
		if (obj.bonusCollectionFrequencySpecified)
		{
			ulong bonusCollectionFrequency = obj.bonusCollectionFrequency;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteUInt64(bonusCollectionFrequency, protoWriter);
		}
		if (obj.bonusCollectionEndTimeSpecified)
		{
			ulong bonusCollectionEndTime = obj.bonusCollectionEndTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteUInt64(bonusCollectionEndTime, protoWriter);
		}
		// Field 16 is another repeated message list with one header per element.
		System.Collections.Generic.List<calvetra.cascade.proto.QuestStatus> list4 = obj.questStatuses;
		if (list4 != null)
		{
			System.Collections.Generic.List<calvetra.cascade.proto.QuestStatus>.Enumerator enumerator4 = list4.GetEnumerator();
			try
			{
				while (enumerator4.MoveNext())
				{
					calvetra.cascade.proto.QuestStatus current4 = enumerator4.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, protoWriter);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current4, protoWriter);
					MSlotsProtoSerializer.Write(current4, protoWriter);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
				}
			}
			finally
			{
				((System.IDisposable)enumerator4).Dispose();
			}
		}
		// Repeated strings are written unpacked: each entry gets its own field-17 header followed
		// by its length-prefixed text.
		System.Collections.Generic.List<string> list5 = obj.failedQuestIds;
		if (list5 != null)
		{
			System.Collections.Generic.List<string>.Enumerator enumerator5 = list5.GetEnumerator();
			try
			{
				while (enumerator5.MoveNext())
				{
					string current5 = enumerator5.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, protoWriter);
					global::ProtoBuf.ProtoWriter.WriteString(current5, protoWriter);
				}
			}
			finally
			{
				((System.IDisposable)enumerator5).Dispose();
			}
		}
		if (obj.lastDailyFreeSpinClaimEpochSpecified)
		{
			ulong lastDailyFreeSpinClaimEpoch = obj.lastDailyFreeSpinClaimEpoch;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteUInt64(lastDailyFreeSpinClaimEpoch, protoWriter);
		}
		// Field 19 is an unsigned 32-bit value. It is written as a varint only when its flag is
		// set, and 0 is still emitted if flagged.
		if (obj.numDailyFreeSpinsRemainingSpecified)
		{
			uint numDailyFreeSpinsRemaining = obj.numDailyFreeSpinsRemaining;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteUInt32(numDailyFreeSpinsRemaining, protoWriter);
		}
		calvetra.cascade.proto.PlayerInfo playerInfo = obj.playerInfo;
		if (playerInfo != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, protoWriter);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(playerInfo, protoWriter);
			MSlotsProtoSerializer.Write(playerInfo, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
		}
		calvetra.cascade.proto.BoosterState boosterState = obj.boosterState;
		if (boosterState != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, protoWriter);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(boosterState, protoWriter);
			MSlotsProtoSerializer.Write(boosterState, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
		}
		// Field 22 is a list of booster packs, framed per element like the other repeated
		// messages.
		System.Collections.Generic.List<calvetra.cascade.proto.UnclaimedBoosterPack> list6 = obj.unclaimedBoosterPacks;
		if (list6 != null)
		{
			System.Collections.Generic.List<calvetra.cascade.proto.UnclaimedBoosterPack>.Enumerator enumerator6 = list6.GetEnumerator();
			try
			{
				while (enumerator6.MoveNext())
				{
					calvetra.cascade.proto.UnclaimedBoosterPack current6 = enumerator6.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, protoWriter);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current6, protoWriter);
					MSlotsProtoSerializer.Write(current6, protoWriter);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
				}
			}
			finally
			{
				((System.IDisposable)enumerator6).Dispose();
			}
		}
		if (obj.lastLevelupEpochSpecified)
		{
			ulong lastLevelupEpoch = obj.lastLevelupEpoch;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteUInt64(lastLevelupEpoch, protoWriter);
		}
		if (obj.timePlayedSinceLastLevelupSpecified)
		{
			ulong timePlayedSinceLastLevelup = obj.timePlayedSinceLastLevelup;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteUInt64(timePlayedSinceLastLevelup, protoWriter);
		}
		// Field 25 holds booster credit history entries, one sub-item per element.
		System.Collections.Generic.List<calvetra.cascade.proto.BoosterCreditHistory> list7 = obj.boosterCreditHistories;
		if (list7 != null)
		{
			System.Collections.Generic.List<calvetra.cascade.proto.BoosterCreditHistory>.Enumerator enumerator7 = list7.GetEnumerator();
			try
			{
				while (enumerator7.MoveNext())
				{
					calvetra.cascade.proto.BoosterCreditHistory current7 = enumerator7.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, protoWriter);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current7, protoWriter);
					MSlotsProtoSerializer.Write(current7, protoWriter);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
				}
			}
			finally
			{
				((System.IDisposable)enumerator7).Dispose();
			}
		}
		// Fixed64 stores the double as 8 raw bytes, so every value, including 0.0, costs the same
		// space.
		if (obj.totalSpendSpecified)
		{
			double totalSpend = obj.totalSpend;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Fixed64, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteDouble(totalSpend, protoWriter);
		}
		if (obj.secondLastLoginTimeSpecified)
		{
			ulong secondLastLoginTime = obj.secondLastLoginTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteUInt64(secondLastLoginTime, protoWriter);
		}
		if (obj.registrationTimeSpecified)
		{
			ulong registrationTime = obj.registrationTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteUInt64(registrationTime, protoWriter);
		}
		if (obj.newUserRegistrationSpecified)
		{
			// The flag alone decides presence, so false is written as a varint 0 whenever
			// newUserRegistrationSpecified is true.
			bool newUserRegistration = obj.newUserRegistration;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteBoolean(newUserRegistration, protoWriter);
		}
		// Field 30 is the highest known tag. Wallet comes from its own namespace but uses the same
		// sub-item framing.
		calvetra.cascade.proto.wallet.Wallet wallet = obj.wallet;
		if (wallet != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.String, protoWriter);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(wallet, protoWriter);
			MSlotsProtoSerializer.Write(wallet, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
		}
		// Unknown fields kept from an earlier read are written after all known fields. Their
		// original position in the input is not preserved.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, protoWriter);
	}
}
