/*
 * Declares protobuf enums used across the game: booster kinds, deed colors, mystery box
 * categories, card tiers, slot kinds, gamble kinds and picker modes. Each member's wire value is
 * the explicit number in its ProtoEnum attribute, so declaration order has no effect on encoding.
 * Every enum here has a member at 0 except GambleType.
 */
namespace calvetra.cascade.proto
{
    #region Enums
    /// <summary>
    /// COINS holds 0, so it is the value a default BoosterType takes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"BoosterType")]
    public enum BoosterType
    {
		    
        [global::ProtoBuf.ProtoEnum(Name=@"COINS", Value=0)]
        COINS = 0,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"XP", Value=1)]
        XP = 1
    }

    [global::ProtoBuf.ProtoContract(Name=@"DeedColor")]
    public enum DeedColor
    {
		    
        [global::ProtoBuf.ProtoEnum(Name=@"BROWN", Value=0)]
        BROWN = 0,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"LIGHT_BLUE", Value=1)]
        LIGHT_BLUE = 1,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"PURPLE", Value=2)]
        PURPLE = 2,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"ORANGE", Value=3)]
        ORANGE = 3,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"RED", Value=4)]
        RED = 4,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"YELLOW", Value=5)]
        YELLOW = 5,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"GREEN", Value=6)]
        GREEN = 6,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"BLUE", Value=7)]
        BLUE = 7,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"UTILITY", Value=8)]
        UTILITY = 8,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"RAILROAD", Value=9)]
        RAILROAD = 9,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"GO", Value=10)]
        GO = 10,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"SUMMARY", Value=11)]
        SUMMARY = 11,
		    
        /// <summary>
        /// MISC jumps to 100 after SUMMARY at 11, so values 12 to 99 have no member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"MISC", Value=100)]
        MISC = 100
    }

    [global::ProtoBuf.ProtoContract(Name=@"RainMoneyMysteryBoxCategory")]
    public enum RainMoneyMysteryBoxCategory
    {
		    
        /// <summary>
        /// UNKNOWN holds 0, so a default RainMoneyMysteryBoxCategory reads as UNKNOWN.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN", Value=0)]
        UNKNOWN = 0,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"DEED", Value=1)]
        DEED = 1,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"MOVER", Value=2)]
        MOVER = 2,
		    
        /// <summary>
        /// Shares its name with BoosterType.COINS but is a separate member of a different enum,
        /// with value 3. The two do not convert by name.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"COINS", Value=3)]
        COINS = 3,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"DIAMONDS", Value=4)]
        DIAMONDS = 4
    }

    [global::ProtoBuf.ProtoContract(Name=@"CollectiblesCardType")]
    public enum CollectiblesCardType
    {
		    
        [global::ProtoBuf.ProtoEnum(Name=@"BRONZE", Value=1)]
        BRONZE = 1,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"SILVER", Value=2)]
        SILVER = 2,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"GOLD", Value=3)]
        GOLD = 3,
		    
        /// <summary>
        /// RANDOM is declared last but holds 0, so default(CollectiblesCardType) is RANDOM, not
        /// BRONZE.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"RANDOM", Value=0)]
        RANDOM = 0
    }

    [global::ProtoBuf.ProtoContract(Name=@"SlotType")]
    public enum SlotType
    {
		    
        [global::ProtoBuf.ProtoEnum(Name=@"BASIC", Value=0)]
        BASIC = 0,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"WATERWORKS", Value=1)]
        WATERWORKS = 1
    }

    /// <summary>
    /// No member has value 0, so default(GambleType) is an unnamed value. Assign PICK_2 or PICK_4
    /// explicitly.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GambleType")]
    public enum GambleType
    {
		    
        [global::ProtoBuf.ProtoEnum(Name=@"PICK_2", Value=1)]
        PICK_2 = 1,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"PICK_4", Value=2)]
        PICK_4 = 2
    }

    /// <summary>
    /// Values run from 0 to 4 in declaration order, with STANDARD as the default.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ATWPickerModes")]
    public enum ATWPickerModes
    {
		
        [global::ProtoBuf.ProtoEnum(Name=@"STANDARD", Value=0)]
        STANDARD = 0,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"MATCH", Value=1)]
        MATCH = 1,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"MULTIPLIER", Value=2)]
        MULTIPLIER = 2,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"SURVIVAL", Value=3)]
        SURVIVAL = 3,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"REJECT", Value=4)]
        REJECT = 4
    }

    #endregion
}
