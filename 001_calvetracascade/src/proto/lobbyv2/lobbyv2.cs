/*
 * Declares two protobuf enums for lobby content: the kind of a component and the kind of a view.
 * TIMER and TOURNAMENT hold value 0, so each is what a default value of its enum reads as.
 */
namespace calvetra.cascade.proto.lobbyv2
{
    #region Enums
    [global::ProtoBuf.ProtoContract(Name=@"ComponentType")]
    public enum ComponentType
    {
		    
        [global::ProtoBuf.ProtoEnum(Name=@"TIMER", Value=0)]
        TIMER = 0,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"TICKER", Value=1)]
        TICKER = 1,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"TEXT", Value=2)]
        TEXT = 2
    }

    /// <summary>
    /// Only each member's explicit Value goes on the wire. Renaming a member keeps its encoding,
    /// but renumbering one changes what existing data means.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ViewType")]
    public enum ViewType
    {
		
        [global::ProtoBuf.ProtoEnum(Name=@"TOURNAMENT", Value=0)]
        TOURNAMENT = 0,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"JACKPOT", Value=1)]
        JACKPOT = 1,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"PROMOTION", Value=2)]
        PROMOTION = 2,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"DYNAMIC_DFS_PROMOTION", Value=3)]
        DYNAMIC_DFS_PROMOTION = 3,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"DYNAMIC_COLLECTIBLE_PROMOTION", Value=4)]
        DYNAMIC_COLLECTIBLE_PROMOTION = 4,
		    
        /// <summary>
        /// No member has value 5. The numbers are explicit, so the gap does not shift the later
        /// members, and a 5 cast to ViewType has no name.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UPCOMING_DLC", Value=6)]
        UPCOMING_DLC = 6,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"PROMO_SLOT", Value=7)]
        PROMO_SLOT = 7,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"IAP_SLOT", Value=8)]
        IAP_SLOT = 8,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"SALE_QUANTITY", Value=9)]
        SALE_QUANTITY = 9,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"SALE_DISC", Value=10)]
        SALE_DISC = 10,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"VGP", Value=11)]
        VGP = 11,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"VIDEO_AD", Value=12)]
        VIDEO_AD = 12
    }

    #endregion
}
