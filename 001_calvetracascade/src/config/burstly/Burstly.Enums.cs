/*
 * Declares two protobuf enums, one for the app platform and one for the region. Both start at 0,
 * so IOS and US are what default values read as. This Region has the same names and values as the
 * viral Region, but the two are separate CLR types.
 */
namespace calvetra.cascade.config.burstly
{
    #region Enums
    [global::ProtoBuf.ProtoContract(Name=@"AppPlatform")]
    public enum AppPlatform
    {
		    
        [global::ProtoBuf.ProtoEnum(Name=@"IOS", Value=0)]
        IOS = 0,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"ANDROID", Value=1)]
        ANDROID = 1,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"AMAZON", Value=2)]
        AMAZON = 2
    }

    [global::ProtoBuf.ProtoContract(Name=@"Region")]
    public enum Region
    {
		    
        [global::ProtoBuf.ProtoEnum(Name=@"US", Value=0)]
        US = 0,
		    
        [global::ProtoBuf.ProtoEnum(Name=@"ROW", Value=1)]
        ROW = 1
    }

    #endregion
}
