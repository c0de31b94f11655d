/*
 * Describes deeds for protobuf-net. DeedConfig carries a required id and color, an optional
 * ownable flag, and a list of DeedUpgradeConfig entries. Each entry gives an optional harvest
 * duration, one award, and a list of upgrade cost awards. The required fields use plain backing
 * fields with no Specified flag, so the serializer always writes them and a default value cannot
 * be told apart from one never set.
 */
namespace calvetra.cascade.proto
{
	using System;
	using ProtoBuf;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Xml.Serialization;
	
	
	[global::System.Serializable, ProtoContract(Name="DeedConfig")]
	public class DeedConfig : IExtensible
	{
	  /// <summary>
	  /// IsRequired makes the serializer emit this field even when it holds the default. There is
	  /// no presence flag, unlike the optional fields below.
	  /// </summary>
	  private string _id;
		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.Default)]
		public string id
		{
		  get { return _id; }
			set { _id = value; }
		}
	  private calvetra.cascade.proto.DeedColor _color;
		[ProtoMember(2, IsRequired = true, Name="color", DataFormat = DataFormat.TwosComplement)]
		public calvetra.cascade.proto.DeedColor color
		{
		  get { return _color; }
			set { _color = value; }
		}
		
		/// <summary>
		/// Entries are appended in the order they are read, so the position in levels follows the
		/// written order.
		/// </summary>
		private readonly List<calvetra.cascade.proto.DeedUpgradeConfig> _levels = new List<calvetra.cascade.proto.DeedUpgradeConfig>();
		[ProtoMember(3, Name="levels", DataFormat = DataFormat.Default)]
		public List<calvetra.cascade.proto.DeedUpgradeConfig> levels
		{
			get { return _levels; }
		}
	
	  /// <summary>
	  /// An unset ownable reads as false. ownableSpecified distinguishes that case from an explicit
	  /// false, which is then written.
	  /// </summary>
	  private bool? _ownable;
		[ProtoMember(4, IsRequired = false, Name="ownable", DataFormat = DataFormat.Default)]
		public bool ownable
		{
		  get { return _ownable ?? default(bool); }
			set { _ownable = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool ownableSpecified
		{
		  get { return _ownable != null; }
			set { if (value == (_ownable==null)) _ownable = value ? this.ownable : (bool?)null; }
		}
	 	private bool ShouldSerializeownable() { return ownableSpecified; }
	 	private void Resetownable() { ownableSpecified = false; }
	  	
    private IExtension extensionObject;
    #region IExtensible Members

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
	}

  [global::System.Serializable, ProtoContract(Name="DeedUpgradeConfig")]
	public class DeedUpgradeConfig : IExtensible
	{
	  /// <summary>
	  /// An unset harvestDuration reads as 0 and is skipped on write. Setting the value, even to 0,
	  /// makes it present.
	  /// </summary>
	  private uint? _harvestDuration;
		[ProtoMember(1, IsRequired = false, Name="harvestDuration", DataFormat = DataFormat.TwosComplement)]
		public uint harvestDuration
		{
		  get { return _harvestDuration ?? default(uint); }
			set { _harvestDuration = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool harvestDurationSpecified
		{
		  get { return _harvestDuration != null; }
			set { if (value == (_harvestDuration==null)) _harvestDuration = value ? this.harvestDuration : (uint?)null; }
		}
	 	private bool ShouldSerializeharvestDuration() { return harvestDurationSpecified; }
	 	private void ResetharvestDuration() { harvestDurationSpecified = false; }
	  /// <summary>
	  /// A null award means absent and is not written.
	  /// </summary>
	  private calvetra.cascade.config.award.Award _award = null;
		[ProtoMember(2, IsRequired = false, Name="award", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public calvetra.cascade.config.award.Award award
		{
		  get { return _award; }
			set { _award = value; }
		}
		
		/// <summary>
		/// The list of Award entries starts empty and is never null. Entries are appended as read.
		/// </summary>
		private readonly List<calvetra.cascade.config.award.Award> _upgradeCost = new List<calvetra.cascade.config.award.Award>();
		[ProtoMember(3, Name="upgradeCost", DataFormat = DataFormat.Default)]
		public List<calvetra.cascade.config.award.Award> upgradeCost
		{
			get { return _upgradeCost; }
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
