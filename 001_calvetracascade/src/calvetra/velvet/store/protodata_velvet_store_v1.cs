/*
 * Declares the protobuf-net message classes for a store catalog and the rewards it grants.
 * StoreCatalog holds products and a lastUpdated value. Price data appears as currency and amount
 * pairs in Cost and Upgrade. A Reward holds up to four optional sub-messages (wallet, energy,
 * chance or collectible), and a RewardList groups rewards with optional item and invoice ids.
 * PlatformProductId ties an id to platform and region enums. Every class implements IExtensible so
 * that unknown fields round-trip. Optional scalars use the null-backed Specified pattern, and
 * required members are written even at default values.
 */
namespace calvetra.velvet.store {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StoreCatalog")]
  public class StoreCatalog : global::ProtoBuf.IExtensible
  {
    public StoreCatalog() {}
    
    /// <summary>
    /// The field is required and is a plain long that starts at 0. Its unit is set by whoever fills
    /// it.
    /// </summary>
    private long _lastUpdated;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lastUpdated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long lastUpdated
    {
      get { return _lastUpdated; }
      set { _lastUpdated = value; }
    }
    /// <summary>
    /// Get-only and never null. Products are appended into this list, and an empty catalog writes
    /// no product entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::calvetra.velvet.store.Product> _products = new global::System.Collections.Generic.List<global::calvetra.velvet.store.Product>();
    [global::ProtoBuf.ProtoMember(2, Name=@"products", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::calvetra.velvet.store.Product> products
    {
      get { return _products; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Carries a level plus the same currency and price pair that Cost holds. The level, currency
	/// and price fields are required.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Upgrade")]
  public class Upgrade : global::ProtoBuf.IExtensible
  {
    public Upgrade() {}
    
    private int _level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    private string _currency;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"currency", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string currency
    {
      get { return _currency; }
      set { _currency = value; }
    }

    /// <summary>
    /// Amounts are unsigned, so a negative price cannot be represented. TwosComplement here is a
    /// plain varint, so 100 encodes in one byte and larger values take more.
    /// </summary>
    private ulong _price;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong price
    {
      get { return _price; }
      set { _price = value; }
    }

    /// <summary>
    /// The only optional member of Upgrade. It is null until assigned, reads back as an empty
    /// string, and is written only while customFieldSpecified is true.
    /// </summary>
    private string _customField;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"customField", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string customField
    {
      get { return _customField ?? ""; }
      set { _customField = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool customFieldSpecified
    {
      get { return this._customField != null; }
      // For example, setting true on an unset field stores an empty string, and setting false on a
      // set field stores null. If the requested state already holds, nothing changes.
      set { if (value == (this._customField == null)) _customField = value ? this.customField : (string)null; }
    }
    private bool ShouldSerializecustomField() { return customFieldSpecified; }
    private void ResetcustomField() { customFieldSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// The bare currency and price pair, with both members required. A fresh instance has a null
	/// currency and a price of 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Cost")]
  public class Cost : global::ProtoBuf.IExtensible
  {
    public Cost() {}
    
    private string _currency;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"currency", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string currency
    {
      get { return _currency; }
      set { _currency = value; }
    }

    private ulong _price;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong price
    {
      get { return _price; }
      set { _price = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Holds a single required unsigned amount.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnergyReward")]
  public class EnergyReward : global::ProtoBuf.IExtensible
  {
    public EnergyReward() {}
    
    private ulong _amount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong amount
    {
      get { return _amount; }
      set { _amount = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Amount and currencyType are required. Description and baseAmount are optional and are
	/// written only when set.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WalletReward")]
  public class WalletReward : global::ProtoBuf.IExtensible
  {
    public WalletReward() {}
    
    private ulong _amount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong amount
    {
      get { return _amount; }
      set { _amount = value; }
    }

    private string _currencyType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"currencyType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string currencyType
    {
      get { return _currencyType; }
      set { _currencyType = value; }
    }

    private string _description;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string description
    {
      get { return _description ?? ""; }
      set { _description = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool descriptionSpecified
    {
      get { return this._description != null; }
      set { if (value == (this._description == null)) _description = value ? this.description : (string)null; }
    }
    private bool ShouldSerializedescription() { return descriptionSpecified; }
    private void Resetdescription() { descriptionSpecified = false; }

    /// <summary>
    /// The nullable backing field lets a baseAmount of 0 be told apart from no baseAmount. The
    /// getter returns 0 for both, so read baseAmountSpecified first. Setting baseAmountSpecified to
    /// true on an unset field stores 0.
    /// </summary>
    private ulong? _baseAmount;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"baseAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong baseAmount
    {
      get { return _baseAmount ?? default(ulong); }
      set { _baseAmount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool baseAmountSpecified
    {
      get { return this._baseAmount != null; }
      set { if (value == (this._baseAmount == null)) _baseAmount = value ? this.baseAmount : (ulong?)null; }
    }
    private bool ShouldSerializebaseAmount() { return baseAmountSpecified; }
    private void ResetbaseAmount() { baseAmountSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// One entry of a ChanceReward, with an amount, a currency type and a weight, all required. Its
	/// relation to the other outcomes is decided by the code that reads the list.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChanceOutcome")]
  public class ChanceOutcome : global::ProtoBuf.IExtensible
  {
    public ChanceOutcome() {}
    
    private ulong _amount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong amount
    {
      get { return _amount; }
      set { _amount = value; }
    }

    private string _currencyType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"currencyType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string currencyType
    {
      get { return _currencyType; }
      set { _currencyType = value; }
    }

    /// <summary>
    /// Unlike the unsigned amounts, weight is a signed int. Negative values encode as ten-byte
    /// varints under TwosComplement.
    /// </summary>
    private int _weight;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int weight
    {
      get { return _weight; }
      set { _weight = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// A repeated list of outcomes that is created with the object and never null. An empty list
	/// serializes to no entries.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChanceReward")]
  public class ChanceReward : global::ProtoBuf.IExtensible
  {
    public ChanceReward() {}
    
    private readonly global::System.Collections.Generic.List<calvetra.velvet.store.ChanceOutcome> _outcomes = new global::System.Collections.Generic.List<calvetra.velvet.store.ChanceOutcome>();
    [global::ProtoBuf.ProtoMember(1, Name=@"outcomes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.velvet.store.ChanceOutcome> outcomes
    {
      get { return _outcomes; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CollectibleReward")]
  public class CollectibleReward : global::ProtoBuf.IExtensible
  {
    public CollectibleReward() {}
    
    /// <summary>
    /// The count is optional. An unset count and an explicit 0 both read as 0 through the getter,
    /// and only countSpecified separates them.
    /// </summary>
    private int? _count;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count ?? default(int); }
      set { _count = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool countSpecified
    {
      get { return this._count != null; }
      set { if (value == (this._count == null)) _count = value ? this.count : (int?)null; }
    }
    private bool ShouldSerializecount() { return countSpecified; }
    private void Resetcount() { countSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Groups any number of Reward messages with an optional itemId and invoiceId, which are
	/// written only when set.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RewardList")]
  public class RewardList : global::ProtoBuf.IExtensible
  {
    public RewardList() {}
    
    private readonly global::System.Collections.Generic.List<calvetra.velvet.store.Reward> _rewards = new global::System.Collections.Generic.List<calvetra.velvet.store.Reward>();
    [global::ProtoBuf.ProtoMember(1, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.velvet.store.Reward> rewards
    {
      get { return _rewards; }
    }
  
    /// <summary>
    /// Both ids follow the null-backed pattern. An unset id reads as an empty string, so use
    /// itemIdSpecified or invoiceIdSpecified to detect it.
    /// </summary>
    private string _itemId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string itemId
    {
      get { return _itemId ?? ""; }
      set { _itemId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool itemIdSpecified
    {
      get { return this._itemId != null; }
      set { if (value == (this._itemId == null)) _itemId = value ? this.itemId : (string)null; }
    }
    private bool ShouldSerializeitemId() { return itemIdSpecified; }
    private void ResetitemId() { itemIdSpecified = false; }

    private string _invoiceId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"invoiceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string invoiceId
    {
      get { return _invoiceId ?? ""; }
      set { _invoiceId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool invoiceIdSpecified
    {
      get { return this._invoiceId != null; }
      set { if (value == (this._invoiceId == null)) _invoiceId = value ? this.invoiceId : (string)null; }
    }
    private bool ShouldSerializeinvoiceId() { return invoiceIdSpecified; }
    private void ResetinvoiceId() { invoiceIdSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Each reward kind is a separate optional field with its own tag, 1 through 4. Nothing in this
	/// class limits how many are set, so readers need to null-check each property rather than
	/// assume exactly one is present.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Reward")]
  public class Reward : global::ProtoBuf.IExtensible
  {
    public Reward() {}
    
    /// <summary>
    /// The declared default is null. The serializer skips a member whose value equals this default,
    /// so a null reward kind is simply absent on the wire.
    /// </summary>
    private calvetra.velvet.store.WalletReward _walletReward = default(calvetra.velvet.store.WalletReward);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"walletReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(calvetra.velvet.store.WalletReward))]
    public calvetra.velvet.store.WalletReward walletReward
    {
      get { return _walletReward; }
      set { _walletReward = value; }
    }

    private calvetra.velvet.store.EnergyReward _energyReward = default(calvetra.velvet.store.EnergyReward);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"energyReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(calvetra.velvet.store.EnergyReward))]
    public calvetra.velvet.store.EnergyReward energyReward
    {
      get { return _energyReward; }
      set { _energyReward = value; }
    }

    private calvetra.velvet.store.ChanceReward _chanceReward = default(calvetra.velvet.store.ChanceReward);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"chanceReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(calvetra.velvet.store.ChanceReward))]
    public calvetra.velvet.store.ChanceReward chanceReward
    {
      get { return _chanceReward; }
      set { _chanceReward = value; }
    }

    private calvetra.velvet.store.CollectibleReward _collectibleReward = default(calvetra.velvet.store.CollectibleReward);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"collectibleReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(calvetra.velvet.store.CollectibleReward))]
    public calvetra.velvet.store.CollectibleReward collectibleReward
    {
      get { return _collectibleReward; }
      set { _collectibleReward = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Links a store product id to a platform and a region. All three members are required.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlatformProductId")]
  public class PlatformProductId : global::ProtoBuf.IExtensible
  {
    public PlatformProductId() {}
    
    /// <summary>
    /// The values start at 1. A newly constructed PlatformProductId therefore holds 0 in its
    /// platform field, which matches no named member until it is assigned. Because the field is
    /// required, that 0 would still be written.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Platform")]
    public enum Platform
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"IOS", Value=1)]
      IOS = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ANDROID_GOOGLE", Value=2)]
      ANDROID_GOOGLE = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ANDROID_AMAZON", Value=3)]
      ANDROID_AMAZON = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN", Value=4)]
      UNKNOWN = 4
    }
  
    /// <summary>
    /// Region also starts at 1, so its default value of 0 likewise names no member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Region")]
    public enum Region
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"US", Value=1)]
      US = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REST_OF_WORLD", Value=2)]
      REST_OF_WORLD = 2
    }
  
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Enums are written as their integer values. For example, ANDROID_AMAZON goes out as 3, so
    /// renumbering a member changes the meaning of stored data.
    /// </summary>
    private PlatformProductId.Platform _platform;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PlatformProductId.Platform platform
    {
      get { return _platform; }
      set { _platform = value; }
    }

    private PlatformProductId.Region _region;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PlatformProductId.Region region
    {
      get { return _region; }
      set { _region = value; }
    }

    /// <summary>
    /// Same unknown-field storage as the other classes. It is created only when the serializer asks
    /// with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
