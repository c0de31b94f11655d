/*
 * Defines protobuf-net message contracts for collectible card configuration. A CollectiblesConfig
 * root holds slot configs and card configs. Each slot config nests pack weights, set definitions
 * with item requirements and awards, and per-card award weight tables. CollectiblesUIConfig groups
 * UI entry lists as a separate message. Every optional scalar follows one pattern: a nullable
 * backing field, a getter that falls back to a default, a Specified flag, and
 * ShouldSerialize/Reset hooks, so an unset field is left off the wire while reads still see a
 * value. Repeated fields are get-only lists created with the object, so they are filled in place
 * and never null.
 */
namespace calvetra.cascade.proto
{
	using System;
	using ProtoBuf;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Xml.Serialization;
	
	
	/// <summary>
	/// The numbers in ProtoMember are the wire tags that identify each field. Renaming a property
	/// leaves stored data readable, but changing a tag does not, because data written under the old
	/// tag no longer maps to the field.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name="CollectiblesConfig")]
	public class CollectiblesConfig : IExtensible
	{
	  
		/// <summary>
		/// The list is readonly and get-only, so the serializer appends decoded entries to this
		/// same instance. A message without tag 1 leaves the list empty rather than null.
		/// </summary>
		private readonly List<calvetra.cascade.proto.CollectiblesSlotConfig> _slotConfigs = new List<calvetra.cascade.proto.CollectiblesSlotConfig>();
		[ProtoMember(1, Name="slotConfigs", DataFormat = DataFormat.Default)]
		public List<calvetra.cascade.proto.CollectiblesSlotConfig> slotConfigs
		{
			get { return _slotConfigs; }
		}
	
		private readonly List<calvetra.cascade.proto.CollectiblesCardConfig> _cardConfigs = new List<calvetra.cascade.proto.CollectiblesCardConfig>();
		[ProtoMember(2, Name="cardConfigs", DataFormat = DataFormat.Default)]
		public List<calvetra.cascade.proto.CollectiblesCardConfig> cardConfigs
		{
			get { return _cardConfigs; }
		}
	  	
    /// <summary>
    /// Stores fields read from the wire that match no ProtoMember in this type. protobuf-net writes
    /// them back out on serialization, so data carrying extra fields passes through unchanged.
    /// </summary>
    private IExtension extensionObject;
    #region IExtensible Members

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      // Extensible creates the store on first use only when createIfMissing is true. Before then,
      // and with false, the result can be null.
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
	}
  [global::System.Serializable, ProtoContract(Name="CollectiblesSlotConfig")]
	public class CollectiblesSlotConfig : IExtensible
	{
	  /// <summary>
	  /// Null here means the field is absent. The getter turns that into an empty string, so only
	  /// slotIdSpecified tells an unset id apart from an explicit empty one.
	  /// </summary>
	  private string _slotId;
		[ProtoMember(1, IsRequired = false, Name="slotId", DataFormat = DataFormat.Default)]
		public string slotId
		{
		  get { return _slotId ?? ""; }
			set { _slotId= value; }
		}
		/// <summary>
		/// This presence flag is what ShouldSerializeslotId reports to the serializer. Setting it
		/// true on an unset field stores the getter's fallback, so the field is then written.
		/// Setting it false clears the field. Setting it to its current state changes nothing.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool slotIdSpecified
		{
		  get { return _slotId != null; }
			set { if (value == (_slotId==null)) _slotId = value ? this.slotId : null; }
		}
	 	/// <summary>
	 	/// The serializer and System.ComponentModel find these hooks by the convention
	 	/// ShouldSerialize or Reset plus the property name. If the property is renamed, both method
	 	/// names must change with it.
	 	/// </summary>
	 	private bool ShouldSerializeslotId() { return slotIdSpecified; }
	 	private void ResetslotId() { slotIdSpecified = false; }
	  
		private readonly List<calvetra.cascade.proto.CollectiblesPackConfig> _packConfigs = new List<calvetra.cascade.proto.CollectiblesPackConfig>();
		[ProtoMember(2, Name="packConfigs", DataFormat = DataFormat.Default)]
		public List<calvetra.cascade.proto.CollectiblesPackConfig> packConfigs
		{
			get { return _packConfigs; }
		}
	
		private readonly List<calvetra.cascade.proto.CollectiblesSetConfig> _setConfig = new List<calvetra.cascade.proto.CollectiblesSetConfig>();
		[ProtoMember(3, Name="setConfig", DataFormat = DataFormat.Default)]
		public List<calvetra.cascade.proto.CollectiblesSetConfig> setConfig
		{
			get { return _setConfig; }
		}
	
		private readonly List<calvetra.cascade.proto.CollectiblesCardAwardConfig> _awards = new List<calvetra.cascade.proto.CollectiblesCardAwardConfig>();
		[ProtoMember(4, Name="awards", DataFormat = DataFormat.Default)]
		public List<calvetra.cascade.proto.CollectiblesCardAwardConfig> awards
		{
			get { return _awards; }
		}
	  	
    private IExtension extensionObject;
    #region IExtensible Members

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
	}
  [global::System.Serializable, ProtoContract(Name="CollectiblesSetConfig")]
	public class CollectiblesSetConfig : IExtensible
	{
	  /// <summary>
	  /// Worked case: unset, level reads 0 and is not written. Setting levelSpecified = true then
	  /// stores 0, so tag 1 is written with 0. Setting it back to false returns the field to null
	  /// and it is omitted again.
	  /// </summary>
	  private uint? _level;
		/// <summary>
		/// TwosComplement on a uint is a plain varint. Values below 128, such as 100, take a single
		/// byte after the tag.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		public uint level
		{
		  get { return _level ?? default(uint); }
			set { _level = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool levelSpecified
		{
		  get { return _level != null; }
			set { if (value == (_level==null)) _level = value ? this.level : (uint?)null; }
		}
	 	private bool ShouldSerializelevel() { return levelSpecified; }
	 	private void Resetlevel() { levelSpecified = false; }
	  private uint? _costToComplete;
		[ProtoMember(2, IsRequired = false, Name="costToComplete", DataFormat = DataFormat.TwosComplement)]
		public uint costToComplete
		{
		  get { return _costToComplete ?? default(uint); }
			set { _costToComplete = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool costToCompleteSpecified
		{
		  get { return _costToComplete != null; }
			set { if (value == (_costToComplete==null)) _costToComplete = value ? this.costToComplete : (uint?)null; }
		}
	 	private bool ShouldSerializecostToComplete() { return costToCompleteSpecified; }
	 	private void ResetcostToComplete() { costToCompleteSpecified = false; }
	  
		/// <summary>
		/// The order of requirement entries is kept as read, because each decoded entry is appended
		/// in sequence.
		/// </summary>
		private readonly List<calvetra.cascade.proto.CollectiblesItemReq> _reqs = new List<calvetra.cascade.proto.CollectiblesItemReq>();
		[ProtoMember(3, Name="reqs", DataFormat = DataFormat.Default)]
		public List<calvetra.cascade.proto.CollectiblesItemReq> reqs
		{
			get { return _reqs; }
		}
	
		private readonly List<calvetra.cascade.award.Award> _award = new List<calvetra.cascade.award.Award>();
		[ProtoMember(4, Name="award", DataFormat = DataFormat.Default)]
		public List<calvetra.cascade.award.Award> award
		{
			get { return _award; }
		}
	  	
    private IExtension extensionObject;
    #region IExtensible Members

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
	}
  /// <summary>
  /// Each of the three fields has its own nullable backing store. A count or weight of 0 that was
  /// set explicitly is therefore written, while one never set is skipped.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name="CollectiblesItemReq")]
	public class CollectiblesItemReq : IExtensible
	{
	  private string _collectibleId;
		[ProtoMember(1, IsRequired = false, Name="collectibleId", DataFormat = DataFormat.Default)]
		public string collectibleId
		{
		  get { return _collectibleId ?? ""; }
			set { _collectibleId= value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool collectibleIdSpecified
		{
		  get { return _collectibleId != null; }
			set { if (value == (_collectibleId==null)) _collectibleId = value ? this.collectibleId : null; }
		}
	 	private bool ShouldSerializecollectibleId() { return collectibleIdSpecified; }
	 	private void ResetcollectibleId() { collectibleIdSpecified = false; }
	  private uint? _count;
		[ProtoMember(2, IsRequired = false, Name="count", DataFormat = DataFormat.TwosComplement)]
		public uint count
		{
		  get { return _count ?? default(uint); }
			set { _count = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool countSpecified
		{
		  get { return _count != null; }
			set { if (value == (_count==null)) _count = value ? this.count : (uint?)null; }
		}
	 	private bool ShouldSerializecount() { return countSpecified; }
	 	private void Resetcount() { countSpecified = false; }
	  private uint? _weight;
		[ProtoMember(3, IsRequired = false, Name="weight", DataFormat = DataFormat.TwosComplement)]
		public uint weight
		{
		  get { return _weight ?? default(uint); }
			set { _weight = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool weightSpecified
		{
		  get { return _weight != null; }
			set { if (value == (_weight==null)) _weight = value ? this.weight : (uint?)null; }
		}
	 	private bool ShouldSerializeweight() { return weightSpecified; }
	 	private void Resetweight() { weightSpecified = false; }
	  	
    private IExtension extensionObject;
    #region IExtensible Members

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
	}
  /// <summary>
  /// weights is never null. An empty list writes nothing for tag 2, and on reading, each CardWeight
  /// found is appended.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name="CollectiblesCardAwardConfig")]
	public class CollectiblesCardAwardConfig : IExtensible
	{
	  private string _cardId;
		[ProtoMember(1, IsRequired = false, Name="cardId", DataFormat = DataFormat.Default)]
		public string cardId
		{
		  get { return _cardId ?? ""; }
			set { _cardId= value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool cardIdSpecified
		{
		  get { return _cardId != null; }
			set { if (value == (_cardId==null)) _cardId = value ? this.cardId : null; }
		}
	 	private bool ShouldSerializecardId() { return cardIdSpecified; }
	 	private void ResetcardId() { cardIdSpecified = false; }
	  
		private readonly List<calvetra.cascade.proto.CardWeight> _weights = new List<calvetra.cascade.proto.CardWeight>();
		[ProtoMember(2, Name="weights", DataFormat = DataFormat.Default)]
		public List<calvetra.cascade.proto.CardWeight> weights
		{
			get { return _weights; }
		}
	  	
    private IExtension extensionObject;
    #region IExtensible Members

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
	}
  
	
	[global::System.Serializable, ProtoContract(Name="CollectiblesCardConfig")]
	public class CollectiblesCardConfig : IExtensible
	{
	  private string _cardId;
		[ProtoMember(1, IsRequired = false, Name="cardId", DataFormat = DataFormat.Default)]
		public string cardId
		{
		  get { return _cardId ?? ""; }
			set { _cardId= value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool cardIdSpecified
		{
		  get { return _cardId != null; }
			set { if (value == (_cardId==null)) _cardId = value ? this.cardId : null; }
		}
	 	private bool ShouldSerializecardId() { return cardIdSpecified; }
	 	private void ResetcardId() { cardIdSpecified = false; }
	  /// <summary>
	  /// When cardType was never set or read, the getter reports BRONZE while cardTypeSpecified
	  /// stays false. Serializing then writes nothing for tag 2, and a reader again sees BRONZE.
	  /// </summary>
	  private CollectiblesCardType? _cardType;
		[ProtoMember(2, IsRequired = false, Name="cardType", DataFormat = DataFormat.TwosComplement)]
		public CollectiblesCardType cardType
		{
		  get { return _cardType ?? CollectiblesCardType.BRONZE; }
			set { _cardType = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool cardTypeSpecified
		{
		  get { return _cardType != null; }
			// Setting this true while unset stores the current getter value, BRONZE, so BRONZE is
			// then written explicitly.
			set { if (value == (_cardType==null)) _cardType = value ? this.cardType : (CollectiblesCardType?)null; }
		}
	 	private bool ShouldSerializecardType() { return cardTypeSpecified; }
	 	private void ResetcardType() { cardTypeSpecified = false; }
	  /// <summary>
	  /// A nested message has no Specified flag. Null means absent and is not written, and
	  /// DefaultValue(null) declares null as the default for this property.
	  /// </summary>
	  private calvetra.cascade.award.Award _award = null;
		[ProtoMember(3, IsRequired = false, Name="award", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public calvetra.cascade.award.Award award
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
	
	
  /// <summary>
  /// Both values read as 0 when absent. Use levelSpecified and weightSpecified to tell an explicit
  /// 0 apart from a missing value.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name="CardWeight")]
	public class CardWeight : IExtensible
	{
	  private uint? _level;
		[ProtoMember(1, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		public uint level
		{
		  get { return _level ?? default(uint); }
			set { _level = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool levelSpecified
		{
		  get { return _level != null; }
			set { if (value == (_level==null)) _level = value ? this.level : (uint?)null; }
		}
	 	private bool ShouldSerializelevel() { return levelSpecified; }
	 	private void Resetlevel() { levelSpecified = false; }
	  private uint? _weight;
		[ProtoMember(2, IsRequired = false, Name="weight", DataFormat = DataFormat.TwosComplement)]
		public uint weight
		{
		  get { return _weight ?? default(uint); }
			set { _weight = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool weightSpecified
		{
		  get { return _weight != null; }
			set { if (value == (_weight==null)) _weight = value ? this.weight : (uint?)null; }
		}
	 	private bool ShouldSerializeweight() { return weightSpecified; }
	 	private void Resetweight() { weightSpecified = false; }
	  	
    private IExtension extensionObject;
    #region IExtensible Members

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
	}
  [global::System.Serializable, ProtoContract(Name="CollectiblesPackConfig")]
	public class CollectiblesPackConfig : IExtensible
	{
	  
		/// <summary>
		/// Each enum value is written as its own varint entry under tag 1. IsPacked is not set, so
		/// the entries are not packed into one block.
		/// </summary>
		private readonly List<CollectiblesCardType> _cardType = new List<CollectiblesCardType>();
		[ProtoMember(1, Name="cardType", DataFormat = DataFormat.TwosComplement)]
		public List<CollectiblesCardType> cardType
		{
			get { return _cardType; }
		}
	
	  private uint? _weight;
		[ProtoMember(2, IsRequired = false, Name="weight", DataFormat = DataFormat.TwosComplement)]
		public uint weight
		{
		  get { return _weight ?? default(uint); }
			set { _weight = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool weightSpecified
		{
		  get { return _weight != null; }
			set { if (value == (_weight==null)) _weight = value ? this.weight : (uint?)null; }
		}
	 	private bool ShouldSerializeweight() { return weightSpecified; }
	 	private void Resetweight() { weightSpecified = false; }
	  	
    private IExtension extensionObject;
    #region IExtensible Members

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
	}
	
  /// <summary>
  /// Holds four independent repeated lists. CollectiblesConfig does not reference this type, so it
  /// is serialized as a message of its own.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name="CollectiblesUIConfig")]
	public class CollectiblesUIConfig : IExtensible
	{
	  
		private readonly List<CollectiblesCardFront> _fronts = new List<CollectiblesCardFront>();
		[ProtoMember(1, Name="fronts", DataFormat = DataFormat.Default)]
		public List<CollectiblesCardFront> fronts
		{
			get { return _fronts; }
		}
	
		private readonly List<CollectiblesCardBack> _backs = new List<CollectiblesCardBack>();
		[ProtoMember(2, Name="backs", DataFormat = DataFormat.Default)]
		public List<CollectiblesCardBack> backs
		{
			get { return _backs; }
		}
	
		private readonly List<CollectiblesSlotUIConfig> _slots = new List<CollectiblesSlotUIConfig>();
		[ProtoMember(3, Name="slots", DataFormat = DataFormat.Default)]
		public List<CollectiblesSlotUIConfig> slots
		{
			get { return _slots; }
		}
	
		private readonly List<CollectiblesItemUIConfig> _items = new List<CollectiblesItemUIConfig>();
		[ProtoMember(4, Name="items", DataFormat = DataFormat.Default)]
		public List<CollectiblesItemUIConfig> items
		{
			get { return _items; }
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
