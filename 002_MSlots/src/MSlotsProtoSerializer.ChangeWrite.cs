/*
 * Turns one save-change record into protobuf wire format through protobuf-net's ProtoWriter. The
 * change kind goes out first as field 1, an optional timestamp as field 2, and then each attached
 * per-kind payload as a length-prefixed nested message. Each payload is handed to the Write
 * overload for its own type in this class. Fields are written in ascending field-number order. Any
 * extension data kept on the record is appended last. The method is static and keeps no state
 * between calls; everything comes from the record and the writer passed in.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MSlotsProtoSerializer : TypeModel
{
    /// <summary>
    /// Private and static, so only code inside MSlotsProtoSerializer can call it. A null
    /// diff_message fails at the GetType call with a NullReferenceException before anything reaches
    /// dest. The caller owns dest and any sub-item that is already open around this record.
    /// </summary>
    private static void Write(calvetra.cascade.save.change.Change diff_message, ProtoBuf.ProtoWriter dest)
	{
	    // GetType gives the runtime type. A value typed as Change but built from a subclass is
	    // caught here, not written as if it were a plain Change.
	    Type writeType = diff_message.GetType();
	    // The casts to object make this a plain reference comparison of the two Type instances, so
	    // no operator overload on Type is involved. Only an exact Change passes. Any derived type
	    // goes to ThrowUnexpectedSubtype with both the expected and the actual type, and nothing
	    // has been written yet, so dest is untouched in that case.
	    if ((object)writeType != (object)typeof(calvetra.cascade.save.change.Change)) MSlotsProtoSerializer.ThrowUnexpectedSubtype(typeof(calvetra.cascade.save.change.Change), writeType);
		// The kind is read once into a local, so the switch and the enum error below both see the
		// same value even if the field changes later.
		calvetra.cascade.save.change.ChangeType type = diff_message.type;
		// Field 1 is written on every call, even for SPIN, whose wire value is 0. A reader
		// therefore always finds the kind present rather than relying on a default. The tag is
		// (1<<3)|0 = 8, one byte 0x08, and every wire value in the switch is below 128, so the
		// whole field takes two bytes.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		// Each ChangeType maps to an explicit wire number rather than a cast of the enum, so
		// reordering or renumbering the C# enum leaves the stored format unchanged. The numbers
		// run 0–31 without gaps, then jump to 99 for ANALYTICS_EVENT and to 100–102 for the debug
		// grants. A new kind needs a new unused number here, and the reader must map it back the
		// same way.
		switch(type)
		{
		case calvetra.cascade.save.change.ChangeType.SPIN:
		    ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.BOARD_BONUS:
			ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.SLOT_UNLOCK:
			ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.PLAY_BOARD_BONUS:
			ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.LEVEL_UP:
			ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.ENTER_BONUS_MODE:
			ProtoBuf.ProtoWriter.WriteInt32((int)5, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.PICKER_BONUS_PICK:
			ProtoBuf.ProtoWriter.WriteInt32((int)6, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.FREE_SPIN_BONUS:
			ProtoBuf.ProtoWriter.WriteInt32((int)7, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.EXIT_BONUS_MODE:
			ProtoBuf.ProtoWriter.WriteInt32((int)8, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.PICKER_BONUS_RETRY:
			ProtoBuf.ProtoWriter.WriteInt32((int)9, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.RIDE_STATUS:
			ProtoBuf.ProtoWriter.WriteInt32((int)10, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.COLLECT_BONUS:
			ProtoBuf.ProtoWriter.WriteInt32((int)11, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.GAMBLE_BONUS:
			ProtoBuf.ProtoWriter.WriteInt32((int)12, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.AGE_CHECK:
			ProtoBuf.ProtoWriter.WriteInt32((int)13, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.USER_RATING:
			ProtoBuf.ProtoWriter.WriteInt32((int)14, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.FIRSTTIME_SEEN:
			ProtoBuf.ProtoWriter.WriteInt32((int)15, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.BURSTLY_REWARD_CLAIM:
			ProtoBuf.ProtoWriter.WriteInt32((int)16, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.AWARD_USER:
			ProtoBuf.ProtoWriter.WriteInt32((int)17, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.SUITE_UNLOCK:
			ProtoBuf.ProtoWriter.WriteInt32((int)18, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.COLLECTIBLES:
			ProtoBuf.ProtoWriter.WriteInt32((int)19, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.DAILY_BONUS:
			ProtoBuf.ProtoWriter.WriteInt32((int)20, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.FREE_SPIN_DICE_ROLL_CHANGE:
			ProtoBuf.ProtoWriter.WriteInt32((int)21, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.TOURNAMENT_WIN_AWARD:
			ProtoBuf.ProtoWriter.WriteInt32((int)22, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.PLAYHAVEN_REWARD_CLAIM:
			ProtoBuf.ProtoWriter.WriteInt32((int)23, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.QUEST_AWARD:
			ProtoBuf.ProtoWriter.WriteInt32((int)24, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.QUEST_STATUS:
			ProtoBuf.ProtoWriter.WriteInt32((int)25, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.DAILY_FREE_SPIN:
			ProtoBuf.ProtoWriter.WriteInt32((int)26, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.BOOSTER_DEPLOY:
			ProtoBuf.ProtoWriter.WriteInt32((int)27, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.JACKPOT_ACKNOWLEDGEMENT:
			ProtoBuf.ProtoWriter.WriteInt32((int)28, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.LOBBY_VIEW_INTERACTION:
			ProtoBuf.ProtoWriter.WriteInt32((int)29, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.LOBBY_VIEW_REWARD:
			ProtoBuf.ProtoWriter.WriteInt32((int)30, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.CLAIM_CREDIT:
			ProtoBuf.ProtoWriter.WriteInt32((int)31, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.ANALYTICS_EVENT:
			ProtoBuf.ProtoWriter.WriteInt32((int)99, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.DEBUG_GIVE_COINS:
			ProtoBuf.ProtoWriter.WriteInt32((int)100, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.DEBUG_GIVE_XP:
			ProtoBuf.ProtoWriter.WriteInt32((int)101, dest);
			break;
		case calvetra.cascade.save.change.ChangeType.DEBUG_GIVE_PREMIUM_CURRENCY:
			ProtoBuf.ProtoWriter.WriteInt32((int)102, dest);
			break;
		// Any ChangeType value without a case, such as an integer cast into the enum, lands here
		// and is passed to ThrowEnumException. The header for field 1 is already in dest at that
		// point, so a caller that catches the failure should not keep the partial output.
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, type);
			break;
		}

		// The timestamp is gated on timestampSpecified, not on its value. An explicitly set 0 is
		// still written, and an unset timestamp adds no bytes at all. The ulong goes out as a
		// varint of 1 to 10 bytes; for example 300 encodes as 0xAC 0x02.
		if (diff_message.timestampSpecified)
		{
			ulong num = diff_message.timestamp;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt64(num, dest);
		}
		// Every payload below follows the same four steps: read it, skip it when null, write a
		// length-delimited header, then nest its own fields inside a sub-item. The method never
		// compares payloads with type. Each non-null payload is written whatever the kind says,
		// and a kind with no payload just writes none.
		calvetra.cascade.save.change.SpinChange spin_change = diff_message.spin_change;
		// One token is shared by all payloads. This works because each StartSubItem is closed by
		// its EndSubItem before the next one opens, so at most one nested region is open at a
		// time.
		ProtoBuf.SubItemToken subItemToken;
		if (spin_change != null)
		{
			// WireType.String is protobuf's length-delimited wire type, used for nested messages.
			// Field 100 gives the tag (100<<3)|2 = 802, written as the two varint bytes 0xA2 0x06.
			ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
			// StartSubItem opens a length-prefixed region for the nested message. The payload's
			// size is not known until its fields are written, and protobuf-net settles the prefix
			// when EndSubItem closes the region.
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(spin_change, dest);
			// The call binds by the static type of spin_change to the SpinChange overload of Write
			// in this class. That overload writes only the payload's own fields into the open
			// region.
			MSlotsProtoSerializer.Write(spin_change, dest);
			// This must pair with the StartSubItem above. If it were left out, the length prefix
			// would never be completed and every later field would be read as part of this
			// payload.
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		// Payload field numbers do not follow the kind's wire value by a fixed offset. SPIN (0)
		// uses 100, but SLOT_UNLOCK (2) uses 101, because BOARD_BONUS has no payload in this
		// method. Look up each pairing here rather than computing it.
		calvetra.cascade.save.change.SlotUnlockChange slot_unlock_change = diff_message.slot_unlock_change;
		if (slot_unlock_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(101, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(slot_unlock_change, dest);
			MSlotsProtoSerializer.Write(slot_unlock_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}

		// PLAY_BOARD_BONUS has wire value 3 but payload field 102, which is the same one-step lag
		// seen for every kind after BOARD_BONUS.
		calvetra.cascade.save.change.PlayBoardBonusChange play_board_bonus_change = diff_message.play_board_bonus_change;
		if (play_board_bonus_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(102, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(play_board_bonus_change, dest);
			MSlotsProtoSerializer.Write(play_board_bonus_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		calvetra.cascade.save.change.LevelUpChange level_up_change = diff_message.level_up_change;
		if (level_up_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(103, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(level_up_change, dest);
			MSlotsProtoSerializer.Write(level_up_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}

		// ENTER_BONUS_MODE (wire 5) carries its payload at 104. EXIT_BONUS_MODE (wire 8) uses 107
		// further down.
		calvetra.cascade.save.change.EnterBonusModeChange enter_bonus_mode_change = diff_message.enter_bonus_mode_change;
		if (enter_bonus_mode_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(104, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(enter_bonus_mode_change, dest);
			MSlotsProtoSerializer.Write(enter_bonus_mode_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		calvetra.cascade.save.change.PickerBonusPickChange picker_bonus_pick_change = diff_message.picker_bonus_pick_change;
		if (picker_bonus_pick_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(105, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(picker_bonus_pick_change, dest);
			MSlotsProtoSerializer.Write(picker_bonus_pick_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		calvetra.cascade.save.change.FreeSpinBonusChange free_spin_bonus_change = diff_message.free_spin_bonus_change;
		if (free_spin_bonus_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(106, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(free_spin_bonus_change, dest);
			MSlotsProtoSerializer.Write(free_spin_bonus_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}

		calvetra.cascade.save.change.ExitBonusModeChange exit_bonus_mode_change = diff_message.exit_bonus_mode_change;
		if (exit_bonus_mode_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(107, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(exit_bonus_mode_change, dest);
			MSlotsProtoSerializer.Write(exit_bonus_mode_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		// The member is read under its name as declared, picker_conus_retry_change. Its type is
		// PickerBonusRetryChange, and it is written at field 108, alongside PICKER_BONUS_RETRY's
		// wire value 9.
		calvetra.cascade.save.change.PickerBonusRetryChange picker_conus_retry_change = diff_message.picker_conus_retry_change;
		if (picker_conus_retry_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(108, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(picker_conus_retry_change, dest);
			MSlotsProtoSerializer.Write(picker_conus_retry_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		calvetra.cascade.save.change.RideStatusChange ride_status_change = diff_message.ride_status_change;
		if (ride_status_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(109, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(ride_status_change, dest);
			MSlotsProtoSerializer.Write(ride_status_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}

		// Tags for fields 100 to 130 are (n<<3)|2, which runs from 802 to 1042. Every one of them
		// fits in two varint bytes, so moving a payload within this range does not change its
		// header size.
		calvetra.cascade.save.change.CollectBonusChange collect_bonus_change = diff_message.collect_bonus_change;
		if (collect_bonus_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(110, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(collect_bonus_change, dest);
			MSlotsProtoSerializer.Write(collect_bonus_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		calvetra.cascade.save.change.GambleBonusChange gamble_bonus_change = diff_message.gamble_bonus_change;
		if (gamble_bonus_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(111, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(gamble_bonus_change, dest);
			MSlotsProtoSerializer.Write(gamble_bonus_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}

		calvetra.cascade.save.change.AgeCheckChange age_check_change = diff_message.age_check_change;
		if (age_check_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(112, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(age_check_change, dest);
			MSlotsProtoSerializer.Write(age_check_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		calvetra.cascade.save.change.UserRatingChange user_rating_change = diff_message.user_rating_change;
		if (user_rating_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(113, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(user_rating_change, dest);
			MSlotsProtoSerializer.Write(user_rating_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		calvetra.cascade.save.change.FirsttimeSeenChange firsttime_seen_change = diff_message.firsttime_seen_change;
		if (firsttime_seen_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(114, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(firsttime_seen_change, dest);
			MSlotsProtoSerializer.Write(firsttime_seen_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		calvetra.cascade.save.change.BurstlyRewardClaimChange burstly_reward_claim_change = diff_message.burstly_reward_claim_change;
		if (burstly_reward_claim_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(115, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(burstly_reward_claim_change, dest);
			MSlotsProtoSerializer.Write(burstly_reward_claim_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		calvetra.cascade.save.change.AwardUserChange award_user_change = diff_message.award_user_change;
		if (award_user_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(116, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(award_user_change, dest);
			MSlotsProtoSerializer.Write(award_user_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		calvetra.cascade.save.change.SuiteUnlockChange suite_unlock_change = diff_message.suite_unlock_change;
		if (suite_unlock_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(117, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(suite_unlock_change, dest);
			MSlotsProtoSerializer.Write(suite_unlock_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}

		// Fields 100 through 130 form an unbroken run of 31 payload slots for the 32 kinds with
		// wire values 0 to 31, one short because BOARD_BONUS has none. A new payload in this block
		// needs a field number not already taken here.
		calvetra.cascade.save.change.CollectiblesChange collectibles_change = diff_message.collectibles_change;
		if (collectibles_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(118, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(collectibles_change, dest);
			MSlotsProtoSerializer.Write(collectibles_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		calvetra.cascade.save.change.DailyBonusChange daily_bonus_change = diff_message.daily_bonus_change;
		if (daily_bonus_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(119, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(daily_bonus_change, dest);
			MSlotsProtoSerializer.Write(daily_bonus_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		calvetra.cascade.save.change.FreeSpinDiceRollChange free_spin_dice_roll_change = diff_message.free_spin_dice_roll_change;
		if (free_spin_dice_roll_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(120, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(free_spin_dice_roll_change, dest);
			MSlotsProtoSerializer.Write(free_spin_dice_roll_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		calvetra.cascade.save.change.TournamentWinAwardChange tournament_win_award_change = diff_message.tournament_win_award_change;
		if (tournament_win_award_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(121, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(tournament_win_award_change, dest);
			MSlotsProtoSerializer.Write(tournament_win_award_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		calvetra.cascade.save.change.PlayhavenRewardClaimChange playhaven_reward_claim_change = diff_message.playhaven_reward_claim_change;
		if (playhaven_reward_claim_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(122, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(playhaven_reward_claim_change, dest);
			MSlotsProtoSerializer.Write(playhaven_reward_claim_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		calvetra.cascade.save.change.QuestAwardChange quest_award_change = diff_message.quest_award_change;
		if (quest_award_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(123, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(quest_award_change, dest);
			MSlotsProtoSerializer.Write(quest_award_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		// The QUEST_STATUS kind's payload is the QuestStatusUpdateChange type, stored in the
		// member quest_status_change and written at field 124.
		calvetra.cascade.save.change.QuestStatusUpdateChange quest_status_change = diff_message.quest_status_change;
		if (quest_status_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(124, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(quest_status_change, dest);
			MSlotsProtoSerializer.Write(quest_status_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		calvetra.cascade.save.change.DailyFreeSpinChange daily_free_spin_change = diff_message.daily_free_spin_change;
		if (daily_free_spin_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(125, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(daily_free_spin_change, dest);
			MSlotsProtoSerializer.Write(daily_free_spin_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		calvetra.cascade.save.change.BoosterDeployChange booster_deploy_change = diff_message.booster_deploy_change;
		if (booster_deploy_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(126, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(booster_deploy_change, dest);
			MSlotsProtoSerializer.Write(booster_deploy_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		calvetra.cascade.save.change.JackpotAcknowledgementChange jackpot_acknowledgement_change = diff_message.jackpot_acknowledgement_change;
		if (jackpot_acknowledgement_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(127, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(jackpot_acknowledgement_change, dest);
			MSlotsProtoSerializer.Write(jackpot_acknowledgement_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		calvetra.cascade.save.change.LobbyViewInteractionChange lobby_view_interaction_change = diff_message.lobby_view_interaction_change;
		if (lobby_view_interaction_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(128, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(lobby_view_interaction_change, dest);
			MSlotsProtoSerializer.Write(lobby_view_interaction_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		calvetra.cascade.save.change.LobbyViewRewardChange lobby_view_reward_change = diff_message.lobby_view_reward_change;
		if (lobby_view_reward_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(129, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(lobby_view_reward_change, dest);
			MSlotsProtoSerializer.Write(lobby_view_reward_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		calvetra.cascade.save.change.ClaimCreditChange claim_credit_change = diff_message.claim_credit_change;
		if (claim_credit_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(130, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(claim_credit_change, dest);
			MSlotsProtoSerializer.Write(claim_credit_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		// The analytics payload leaves the 100-range and uses field 999, just as its kind leaves
		// 0–31 and uses 99 in the switch.
		calvetra.cascade.save.change.AnalyticsChange analytics_change = diff_message.analytics_change;
		if (analytics_change != null)
		{
			// The tag is (999<<3)|2 = 7994, which is still two varint bytes (0xBA 0x3E). Any field
			// number up to 2047 stays at two bytes, so this high number costs no extra space.
			ProtoBuf.ProtoWriter.WriteFieldHeader(999, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(analytics_change, dest);
			MSlotsProtoSerializer.Write(analytics_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		// The three debug payloads are checked only for null, with no build or mode test in this
		// method. Any of them that is set on a record is serialized like every other payload.
		calvetra.cascade.save.change.DebugGiveCoinsChange debug_give_coins_change = diff_message.debug_give_coins_change;
		if (debug_give_coins_change != null)
		{
			// The debug block uses 1001 to 1003 in step with its wire values 100 to 102. The
			// largest tag, (1003<<3)|2 = 8026, is still below 16384 and so fits in two bytes.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1001, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(debug_give_coins_change, dest);
			MSlotsProtoSerializer.Write(debug_give_coins_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		calvetra.cascade.save.change.DebugGiveXpChange debug_give_xp_change = diff_message.debug_give_xp_change;
		if (debug_give_xp_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1002, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(debug_give_xp_change, dest);
			MSlotsProtoSerializer.Write(debug_give_xp_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		calvetra.cascade.save.change.DebugGivePremiumCurrencyChange debug_give_premium_currency_change = diff_message.debug_give_premium_currency_change;
		if (debug_give_premium_currency_change != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1003, ProtoBuf.WireType.String, dest);
			subItemToken = ProtoBuf.ProtoWriter.StartSubItem(debug_give_premium_currency_change, dest);
			MSlotsProtoSerializer.Write(debug_give_premium_currency_change, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		// This runs after every known field, so extension data stored on the record, such as
		// fields a reader kept but this model does not map, follows them in the output. Protobuf
		// readers accept fields in any order, so moving these bytes to the end does not change how
		// they decode.
		ProtoBuf.ProtoWriter.AppendExtensionData(diff_message, dest);
	}
}
