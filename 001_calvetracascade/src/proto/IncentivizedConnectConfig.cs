/*
 * Wraps a single required AwardDescription message for protobuf-net, plus the extension store that
 * keeps unknown fields intact across a round trip.
 */
namespace calvetra.cascade.proto
{
	using System;
	using ProtoBuf;
	
	
	[global::System.Serializable, ProtoContract(Name="IncentivizedConnectConfig")]
	public class IncentivizedConnectConfig : IExtensible
	{
	  private calvetra.cascade.config.award.AwardDescription _award;
		[ProtoMember(1, IsRequired = true, Name="award", DataFormat = DataFormat.Default)]
		public calvetra.cascade.config.award.AwardDescription award
		{
		  get { return _award; }
			set { _award = value; }
		}
	  	
    private IExtension extensionObject;
    #region IExtensible Members

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
	}
	
}
