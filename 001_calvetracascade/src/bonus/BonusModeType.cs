/*
 * Declares the protobuf enum for bonus modes. PICKER has wire value 0, so it is what a default
 * value reads as.
 */
namespace calvetra.cascade.bonus
{
    #region Enums
    [global::ProtoBuf.ProtoContract(Name=@"BonusModeType")]
    public enum BonusModeType
    {
		    
        [global::ProtoBuf.ProtoEnum(Name=@"PICKER", Value=0)]
        PICKER = 0,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"FREE_SPIN", Value=1)]
        FREE_SPIN = 1
    }

    #endregion
}
