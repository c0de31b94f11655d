/*
 * Holds two protobuf-net messages. MajorCollectConfig has a required period value, a harvest count
 * per period, and a base award. JackpotCollectConfig has one required jackpot award. Every field
 * is required and backed by a plain field with no presence flag, so each scalar is written on
 * every serialization, even when it is zero.
 */
namespace calvetra.cascade.proto
{
	using System;
	using ProtoBuf;
	using calvetra.cascade.config.award;
	
	
	[global::System.Serializable, ProtoContract(Name="MajorCollectConfig")]
	public class MajorCollectConfig : IExtensible
	{
	  /// <summary>
	  /// Neither uint has a nullable store. A value never assigned reads as 0 and is written as 0.
	  /// </summary>
	  private uint _awardConfigurationPeriod;
		[ProtoMember(1, IsRequired = true, Name="awardConfigurationPeriod", DataFormat = DataFormat.TwosComplement)]
		public uint awardConfigurationPeriod
		{
		  get { return _awardConfigurationPeriod; }
			set { _awardConfigurationPeriod = value; }
		}
	  private uint _harvestsPerPeriod;
		[ProtoMember(2, IsRequired = true, Name="harvestsPerPeriod", DataFormat = DataFormat.TwosComplement)]
		public uint harvestsPerPeriod
		{
		  get { return _harvestsPerPeriod; }
			set { _harvestsPerPeriod = value; }
		}
	  /// <summary>
	  /// baseAward starts null and the getter substitutes nothing, so callers reading an object
	  /// built without it get null.
	  /// </summary>
	  private calvetra.cascade.config.award.Award _baseAward;
		[ProtoMember(3, IsRequired = true, Name="baseAward", DataFormat = DataFormat.Default)]
		public calvetra.cascade.config.award.Award baseAward
		{
		  get { return _baseAward; }
			set { _baseAward = value; }
		}
	  	
    private IExtension extensionObject;
    #region IExtensible Members

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
	}

	
	[global::System.Serializable, ProtoContract(Name="JackpotCollectConfig")]
	public class JackpotCollectConfig : IExtensible
	{
	  /// <summary>
	  /// jackpot likewise starts null, and the getter returns it as stored.
	  /// </summary>
	  private calvetra.cascade.config.award.Award _jackpot;
		[ProtoMember(1, IsRequired = true, Name="jackpot", DataFormat = DataFormat.Default)]
		public calvetra.cascade.config.award.Award jackpot
		{
		  get { return _jackpot; }
			set { _jackpot = value; }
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
