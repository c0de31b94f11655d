/*
 * Decodes a protobuf-encoded Change record from a ProtoBuf.ProtoReader, either filling a new
 * object or merging into one passed in. The loop reads field headers until the reader reports the
 * end of the current message. It handles the change type and timestamp directly. Each nested
 * change payload goes to a type-specific Read overload of this same partial class, bracketed by
 * sub-item start and end calls. Unknown field numbers are kept as extension data rather than
 * dropped, and the method returns a non-null Change even for an empty message.
 */
using calvetra.cascade.save.change;

public sealed partial class MSlotsProtoSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// A non-null instance is merged into: fields present in the stream overwrite its members, and
    /// members whose fields are absent keep their current values. On return the reader sits at the
    /// end of this message or sub-item, ready for the caller to continue.
    /// </summary>
    private static Change Read(Change instance, ProtoBuf.ProtoReader source) {
        int field;
        // ReadFieldHeader yields the next field number, or 0 at the end of the message or of the
        // enclosing sub-item, and that 0 ends the loop. The nested Read calls rely on this to stop
        // at their own boundary.
        while ((field = source.ReadFieldHeader()) > 0) {
            // The object is created lazily on the first field, so a caller-supplied instance is
            // never replaced. Creating it before the switch also gives the default branch a target
            // for extension data.
            if (instance == null) {
                instance = new Change();
                // Registers the newly created object with the reader, as protobuf-net expects for
                // objects it constructs during a read, before any content is stored into it.
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // One token variable is shared by all sub-message cases. Each case sets it with
            // StartSubItem and hands that same value back to EndSubItem.
            ProtoBuf.SubItemToken subItemToken;
            switch (field) {
                // Field 1 is the change kind, sent as a varint int32 and cast to ChangeType only
                // after a range check.
                case 1: {
                    int num = source.ReadInt32();
                    // Accepted values are 0 through 31 and 99 through 102. For example, 31 and 100
                    // pass, while 32, 98, 103 or any negative number fail. A ChangeType value
                    // outside these hard-coded ranges will be rejected on read unless the ranges
                    // are widened too.
                    bool known = (num >= 0 && num <= 31) || (num >= 99 && num <= 102);
                    if (!known) {
                        // Throws on an out-of-range value, so a bad type aborts the whole read
                        // instead of being stored as an undefined enum.
                        source.ThrowEnumException(typeof(ChangeType), num);
                    }
                    // Reached only for accepted values, so type holds one of the numbers listed
                    // above.
                    instance.type = (ChangeType)num;
                    break;
                }
                // Field 2 is an unsigned 64-bit varint, stored as read without any unit
                // conversion.
                case 2:
                    instance.timestamp = source.ReadUInt64();
                    // The flag records that the field was present, so a stream carrying timestamp
                    // 0 can be told apart from one with no timestamp at all.
                    instance.timestampSpecified = true;
                    break;
                // Fields 100 to 130, plus 999 and 1001 to 1003, each hold a length-delimited
                // nested message of a distinct type. Every such case follows the same four steps:
                // start the sub-item, read it, end the sub-item, then store the result.
                case 100: {
                    // StartSubItem reads the length prefix and limits the reader to that nested
                    // message. It returns the token needed by the matching EndSubItem.
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The member's current value is passed in, so if the same field number appears
                    // more than once in the stream, the later occurrence is merged into the
                    // earlier object rather than replacing it.
                    SpinChange value = Read(instance.spin_change, source);
                    // EndSubItem must run only after the nested Read has consumed every field of
                    // the sub-message. It restores the outer message's read limit; without it, the
                    // reader would stay confined to the nested bytes and the outer loop would end
                    // early.
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    // The null guard leaves an existing member untouched if the nested Read hands
                    // back null.
                    if (value != null) instance.spin_change = value;
                    break;
                }
                case 101: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    SlotUnlockChange value = Read(instance.slot_unlock_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.slot_unlock_change = value;
                    break;
                }
                case 102: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    PlayBoardBonusChange value = Read(instance.play_board_bonus_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.play_board_bonus_change = value;
                    break;
                }
                case 103: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    LevelUpChange value = Read(instance.level_up_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.level_up_change = value;
                    break;
                }
                case 104: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    EnterBonusModeChange value = Read(instance.enter_bonus_mode_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.enter_bonus_mode_change = value;
                    break;
                }
                case 105: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    PickerBonusPickChange value = Read(instance.picker_bonus_pick_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.picker_bonus_pick_change = value;
                    break;
                }
                case 106: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    FreeSpinBonusChange value = Read(instance.free_spin_bonus_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.free_spin_bonus_change = value;
                    break;
                }
                case 107: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    ExitBonusModeChange value = Read(instance.exit_bonus_mode_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.exit_bonus_mode_change = value;
                    break;
                }
                case 108: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    PickerBonusRetryChange value = Read(instance.picker_conus_retry_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.picker_conus_retry_change = value;
                    break;
                }
                case 109: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    RideStatusChange value = Read(instance.ride_status_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.ride_status_change = value;
                    break;
                }
                case 110: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    CollectBonusChange value = Read(instance.collect_bonus_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.collect_bonus_change = value;
                    break;
                }
                case 111: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    GambleBonusChange value = Read(instance.gamble_bonus_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.gamble_bonus_change = value;
                    break;
                }
                case 112: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    AgeCheckChange value = Read(instance.age_check_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.age_check_change = value;
                    break;
                }
                case 113: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    UserRatingChange value = Read(instance.user_rating_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.user_rating_change = value;
                    break;
                }
                case 114: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    FirsttimeSeenChange value = Read(instance.firsttime_seen_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.firsttime_seen_change = value;
                    break;
                }
                case 115: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    BurstlyRewardClaimChange value = Read(instance.burstly_reward_claim_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.burstly_reward_claim_change = value;
                    break;
                }
                case 116: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    AwardUserChange value = Read(instance.award_user_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.award_user_change = value;
                    break;
                }
                case 117: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    SuiteUnlockChange value = Read(instance.suite_unlock_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.suite_unlock_change = value;
                    break;
                }
                case 118: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    CollectiblesChange value = Read(instance.collectibles_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.collectibles_change = value;
                    break;
                }
                case 119: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    DailyBonusChange value = Read(instance.daily_bonus_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.daily_bonus_change = value;
                    break;
                }
                case 120: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    FreeSpinDiceRollChange value = Read(instance.free_spin_dice_roll_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.free_spin_dice_roll_change = value;
                    break;
                }
                case 121: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    TournamentWinAwardChange value = Read(instance.tournament_win_award_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.tournament_win_award_change = value;
                    break;
                }
                case 122: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    PlayhavenRewardClaimChange value = Read(instance.playhaven_reward_claim_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.playhaven_reward_claim_change = value;
                    break;
                }
                case 123: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    QuestAwardChange value = Read(instance.quest_award_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.quest_award_change = value;
                    break;
                }
                case 124: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    QuestStatusUpdateChange value = Read(instance.quest_status_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.quest_status_change = value;
                    break;
                }
                case 125: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    DailyFreeSpinChange value = Read(instance.daily_free_spin_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.daily_free_spin_change = value;
                    break;
                }
                case 126: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    BoosterDeployChange value = Read(instance.booster_deploy_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.booster_deploy_change = value;
                    break;
                }
                case 127: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    JackpotAcknowledgementChange value = Read(instance.jackpot_acknowledgement_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.jackpot_acknowledgement_change = value;
                    break;
                }
                case 128: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    LobbyViewInteractionChange value = Read(instance.lobby_view_interaction_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.lobby_view_interaction_change = value;
                    break;
                }
                case 129: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    LobbyViewRewardChange value = Read(instance.lobby_view_reward_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.lobby_view_reward_change = value;
                    break;
                }
                case 130: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    ClaimCreditChange value = Read(instance.claim_credit_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.claim_credit_change = value;
                    break;
                }
                // Field 999 lies outside the 100–130 block but is read with exactly the same
                // sub-item steps.
                case 999: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    AnalyticsChange value = Read(instance.analytics_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.analytics_change = value;
                    break;
                }
                // Field numbers 1001 to 1003 form a separate block, decoded the same way as the
                // others.
                case 1001: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    DebugGiveCoinsChange value = Read(instance.debug_give_coins_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.debug_give_coins_change = value;
                    break;
                }
                case 1002: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    DebugGiveXpChange value = Read(instance.debug_give_xp_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.debug_give_xp_change = value;
                    break;
                }
                case 1003: {
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    DebugGivePremiumCurrencyChange value = Read(instance.debug_give_premium_currency_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    if (value != null) instance.debug_give_premium_currency_change = value;
                    break;
                }
                // Any other field number falls through here. This includes 3 through 99, 131
                // through 998, 1000, and 1004 upward.
                default:
                    // AppendExtensionData copies the raw bytes of the unrecognised field into the
                    // instance's protobuf-net extension store, so they are kept rather than
                    // silently lost. It needs a non-null instance, which the lazy creation at the
                    // top of the loop guarantees.
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // An empty message, or a zero-length sub-item, never enters the loop body, so the object
        // is created here instead. Callers therefore never receive null from this overload.
        if (instance == null) {
            instance = new Change();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        // Returns either the caller's instance updated in place or the newly created one.
        return instance;
    }
}
