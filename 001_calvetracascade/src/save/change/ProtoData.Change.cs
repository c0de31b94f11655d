/*
 * Declares four protobuf-net contract enums across two namespaces, each member pairing a schema
 * Name with an explicit integer Value that the serializer actually writes. The types hold no state
 * and call nothing; they only fix the vocabulary that serialized change and telemetry messages
 * share. Stored or transmitted data carries the integers rather than the names, so existing
 * members must keep their numbers and any new member needs a number not yet used.
 */
using ProtoBuf;
namespace calvetra.cascade.save.change
{
    /// <summary>
    /// AwardContextType has a single member at 0, so a field of this type that was never assigned
    /// already equals INCENTIVIZED_FB_CONNECT, and any member added later needs a value other than
    /// 0.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"AwardContextType")]
    public enum AwardContextType
    {

        [ProtoEnum(Name = @"INCENTIVIZED_FB_CONNECT", Value = 0)]
        INCENTIVIZED_FB_CONNECT = 0
    }

}
namespace calvetra.cascade.save.change
{
    /// <summary>
    /// ChangeType numbers run from 0 to 31 without gaps and then jump to 99, leaving 32 through 98
    /// unused; a raw integer in that gap casts to a ChangeType value that matches no named member.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ChangeType")]
    public enum ChangeType
    {

        [ProtoEnum(Name = @"SPIN", Value = 0)]
        SPIN = 0,
        [ProtoEnum(Name = @"BOARD_BONUS", Value = 1)]
        BOARD_BONUS = 1,
        [ProtoEnum(Name = @"SLOT_UNLOCK", Value = 2)]
        SLOT_UNLOCK = 2,
        [ProtoEnum(Name = @"PLAY_BOARD_BONUS", Value = 3)]
        PLAY_BOARD_BONUS = 3,
        [ProtoEnum(Name = @"LEVEL_UP", Value = 4)]
        LEVEL_UP = 4,
        [ProtoEnum(Name = @"ENTER_BONUS_MODE", Value = 5)]
        ENTER_BONUS_MODE = 5,
        [ProtoEnum(Name = @"PICKER_BONUS_PICK", Value = 6)]
        PICKER_BONUS_PICK = 6,
        [ProtoEnum(Name = @"FREE_SPIN_BONUS", Value = 7)]
        FREE_SPIN_BONUS = 7,
        [ProtoEnum(Name = @"EXIT_BONUS_MODE", Value = 8)]
        EXIT_BONUS_MODE = 8,
        [ProtoEnum(Name = @"PICKER_BONUS_RETRY", Value = 9)]
        PICKER_BONUS_RETRY = 9,
        [ProtoEnum(Name = @"RIDE_STATUS", Value = 10)]
        RIDE_STATUS = 10,
        [ProtoEnum(Name = @"COLLECT_BONUS", Value = 11)]
        COLLECT_BONUS = 11,
        [ProtoEnum(Name = @"GAMBLE_BONUS", Value = 12)]
        GAMBLE_BONUS = 12,
        [ProtoEnum(Name = @"AGE_CHECK", Value = 13)]
        AGE_CHECK = 13,
        [ProtoEnum(Name = @"USER_RATING", Value = 14)]
        USER_RATING = 14,
        [ProtoEnum(Name = @"FIRSTTIME_SEEN", Value = 15)]
        FIRSTTIME_SEEN = 15,
        [ProtoEnum(Name = @"BURSTLY_REWARD_CLAIM", Value = 16)]
        BURSTLY_REWARD_CLAIM = 16,
        [ProtoEnum(Name = @"AWARD_USER", Value = 17)]
        AWARD_USER = 17,
        [ProtoEnum(Name = @"SUITE_UNLOCK", Value = 18)]
        SUITE_UNLOCK = 18,
        [ProtoEnum(Name = @"COLLECTIBLES", Value = 19)]
        COLLECTIBLES = 19,
        [ProtoEnum(Name = @"DAILY_BONUS", Value = 20)]
        DAILY_BONUS = 20,
        [ProtoEnum(Name = @"FREE_SPIN_DICE_ROLL_CHANGE", Value = 21)]
        FREE_SPIN_DICE_ROLL_CHANGE = 21,
        [ProtoEnum(Name = @"TOURNAMENT_WIN_AWARD", Value = 22)]
        TOURNAMENT_WIN_AWARD = 22,
        [ProtoEnum(Name = @"PLAYHAVEN_REWARD_CLAIM", Value = 23)]
        PLAYHAVEN_REWARD_CLAIM = 23,
        [ProtoEnum(Name = @"QUEST_AWARD", Value = 24)]
        QUEST_AWARD = 24,
        [ProtoEnum(Name = @"QUEST_STATUS", Value = 25)]
        QUEST_STATUS = 25,
        [ProtoEnum(Name = @"DAILY_FREE_SPIN", Value = 26)]
        DAILY_FREE_SPIN = 26,
        [ProtoEnum(Name = @"BOOSTER_DEPLOY", Value = 27)]
        BOOSTER_DEPLOY = 27,
        [ProtoEnum(Name = @"JACKPOT_ACKNOWLEDGEMENT", Value = 28)]
        JACKPOT_ACKNOWLEDGEMENT = 28,
        [ProtoEnum(Name = @"LOBBY_VIEW_INTERACTION", Value = 29)]
        LOBBY_VIEW_INTERACTION = 29,
        [ProtoEnum(Name = @"LOBBY_VIEW_REWARD", Value = 30)]
        LOBBY_VIEW_REWARD = 30,
        [ProtoEnum(Name = @"CLAIM_CREDIT", Value = 31)]
        CLAIM_CREDIT = 31,
        /// <summary>
        /// The members from 99 to 102 sit apart from the contiguous 0 to 31 block, and their
        /// explicit numbers, not their place in the list, decide what is serialized.
        /// </summary>
        [ProtoEnum(Name = @"ANALYTICS_EVENT", Value = 99)]
        ANALYTICS_EVENT = 99,
        [ProtoEnum(Name = @"DEBUG_GIVE_COINS", Value = 100)]
        DEBUG_GIVE_COINS = 100,
        [ProtoEnum(Name = @"DEBUG_GIVE_XP", Value = 101)]
        DEBUG_GIVE_XP = 101,
        [ProtoEnum(Name = @"DEBUG_GIVE_PREMIUM_CURRENCY", Value = 102)]
        DEBUG_GIVE_PREMIUM_CURRENCY = 102
    }

}
namespace calvetra.velvet.telemetry
{
    /// <summary>
    /// ParameterPosition starts at 1 and has no member for 0, so default(ParameterPosition) matches
    /// none of the ten names; each position N maps to the integer N, so POSITION_07 is written as
    /// 7.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ParameterPosition")]
    public enum ParameterPosition
    {

        [ProtoEnum(Name = @"POSITION_01", Value = 1)]
        POSITION_01 = 1,
        [ProtoEnum(Name = @"POSITION_02", Value = 2)]
        POSITION_02 = 2,
        [ProtoEnum(Name = @"POSITION_03", Value = 3)]
        POSITION_03 = 3,
        [ProtoEnum(Name = @"POSITION_04", Value = 4)]
        POSITION_04 = 4,
        [ProtoEnum(Name = @"POSITION_05", Value = 5)]
        POSITION_05 = 5,
        [ProtoEnum(Name = @"POSITION_06", Value = 6)]
        POSITION_06 = 6,
        [ProtoEnum(Name = @"POSITION_07", Value = 7)]
        POSITION_07 = 7,
        [ProtoEnum(Name = @"POSITION_08", Value = 8)]
        POSITION_08 = 8,
        [ProtoEnum(Name = @"POSITION_09", Value = 9)]
        POSITION_09 = 9,
        [ProtoEnum(Name = @"POSITION_10", Value = 10)]
        POSITION_10 = 10
    }

}
namespace calvetra.velvet.telemetry
{
    /// <summary>
    /// ParameterType has two members, and PARAMETERS at 0 is also the value an unassigned field of
    /// this type holds.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ParameterType")]
    public enum ParameterType
    {

        [ProtoEnum(Name = @"PARAMETERS", Value = 0)]
        PARAMETERS = 0,
        [ProtoEnum(Name = @"CONSTANT", Value = 1)]
        CONSTANT = 1
    }

}
