/*
 * Declares a protobuf-net contract enum whose members are serialized as their fixed integer
 * Values.
 */
using ProtoBuf;
namespace calvetra.cascade.proto.wallet
{
	[global::System.Serializable, ProtoContract(Name=@"WalletCreditSource")]
	public enum WalletCreditSource
	{
		
		[ProtoEnum(Name=@"UNKNOWN", Value=0)]
		UNKNOWN = 0,
		[ProtoEnum(Name=@"SUPERSONICVIDEO", Value=1)]
		SUPERSONICVIDEO = 1
	}
	
}
