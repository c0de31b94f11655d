#pragma warning disable CS1591, CS0612, CS3021
namespace calvetra.velvet.store
{
  /// <summary>
  /// Product is one catalogue entry. Only id is required; everything else is optional or repeated,
  /// so a message carrying just an id is valid, and every other getter then yields "", false, 0 or
  /// an empty list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Product")]
  public class Product : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// _id is a plain string with no presence tracking because the member is required; it stays
    /// null until assigned, and the getter returns that null rather than "".
    /// </summary>
    private string _id;
    /// <summary>
    /// Every nullable field from here down starts null, meaning absent; it is the null, not the
    /// default value it reads as, that keeps the member out of the output.
    /// </summary>
    private string _description = null;
    private bool? _consumable = null;
    private int? _useCount = null;
    private bool? _giftable = null;
    private long? _startDate = null;
    private long? _endDate = null;
    private bool? _onSale = null;
    private string _minClientVersionSupported = null;
    private bool? _consumeImmediately = null;
    private string _tags = null;
    private string _customField = null;
    private string _reportedCurrency = null;
    private double? _reportedPrice = null;
    private long? _endSaleDate = null;
    private bool? _invisible = null;
    private int? _weight = null;
    /// <summary>
    /// Holds fields whose numbers this contract does not declare. GetExtensionObject at the end of
    /// the class creates it on first need, and keeping it lets such data be written back out
    /// unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// The number 1 is the member's wire identity: the property can be renamed freely, but changing
    /// or reusing a number breaks reading of messages written before. IsRequired marks the member
    /// as always part of the message instead of tracking it through a Specified flag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get => _id;
      set => _id = value;
    }

    /// <summary>
    /// Repeated members are read-only and built with the object, so they are never null;
    /// deserialization adds into this same list, and callers add or clear items instead of
    /// replacing the list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlatformProductId> _platformProductIds = new global::System.Collections.Generic.List<PlatformProductId>();
    [global::ProtoBuf.ProtoMember(2, Name = @"platformProductIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlatformProductId> platformProductIds => _platformProductIds;

    private readonly global::System.Collections.Generic.List<Cost> _costs = new global::System.Collections.Generic.List<Cost>();
    [global::ProtoBuf.ProtoMember(3, Name = @"costs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cost> costs => _costs;

    private readonly global::System.Collections.Generic.List<Reward> _rewards = new global::System.Collections.Generic.List<Reward>();
    [global::ProtoBuf.ProtoMember(4, Name = @"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Reward> rewards => _rewards;

    /// <summary>
    /// The getter turns an absent description into "", so reading it cannot tell absent from empty;
    /// descriptionSpecified can. Assigning "" stores a non-null value, which marks the field
    /// present and causes it to be written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string description
    {
      get => _description ?? "";
      set => _description = value;
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this presence flag out of XML serialization and property
    /// grids. The setter acts only on a change of state: true on an absent field stores the current
    /// getter value (here ""), false drops the stored text to null, and true on a present field
    /// keeps the existing text.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool descriptionSpecified { get => _description != null; set { if (value == (_description == null)) _description = value ? this.description : (string) null; } }
    /// <summary>
    /// protobuf-net finds ShouldSerialize&lt;member&gt; by name to decide whether to write the
    /// member, so renaming the property without renaming this method silently changes what is
    /// written.
    /// </summary>
    private bool ShouldSerializedescription() => descriptionSpecified;
    /// <summary>
    /// Reset&lt;member&gt; follows the ComponentModel naming convention for restoring a default; it
    /// clears presence, so any stored description is discarded, not just hidden.
    /// </summary>
    private void Resetdescription() => descriptionSpecified = false;

    /// <summary>
    /// A new Product reads consumable as false with consumableSpecified false; after consumable =
    /// false it still reads false but consumableSpecified is true, so an explicit false is sent
    /// while an unset one is not.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"consumable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool consumable
    {
      get => _consumable ?? default(bool);
      set => _consumable = value;
    }
    /// <summary>
    /// Example: with _consumable null, setting consumableSpecified = true compares true with (null
    /// == null), which is true, so _consumable becomes this.consumable, that is false; setting the
    /// flag false afterwards returns _consumable to null.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool consumableSpecified { get => _consumable != null; set { if (value == (_consumable == null)) _consumable = value ? this.consumable : (bool?) null; } }
    private bool ShouldSerializeconsumable() => consumableSpecified;
    private void Resetconsumable() => consumableSpecified = false;

    /// <summary>
    /// TwosComplement writes the int as a plain varint: small positive values take one byte, but a
    /// negative value is sign-extended to ten bytes. Changing the DataFormat changes the bytes on
    /// the wire and breaks compatibility with stored data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"useCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int useCount
    {
      // An absent useCount reads as 0, the same as an explicit 0; only useCountSpecified tells the
      // two apart.
      get => _useCount ?? default(int);
      set => _useCount = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool useCountSpecified { get => _useCount != null; set { if (value == (_useCount == null)) _useCount = value ? this.useCount : (int?) null; } }
    private bool ShouldSerializeuseCount() => useCountSpecified;
    private void ResetuseCount() => useCountSpecified = false;

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"giftable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool giftable
    {
      get => _giftable ?? default(bool);
      set => _giftable = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool giftableSpecified { get => _giftable != null; set { if (value == (_giftable == null)) _giftable = value ? this.giftable : (bool?) null; } }
    private bool ShouldSerializegiftable() => giftableSpecified;
    private void Resetgiftable() => giftableSpecified = false;

    /// <summary>
    /// startDate and endDate are 64-bit values under the same presence rules; an unset date reads
    /// as 0, so comparing the property alone cannot tell an unset date from an explicit 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"startDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long startDate
    {
      get => _startDate ?? default(long);
      set => _startDate = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool startDateSpecified { get => _startDate != null; set { if (value == (_startDate == null)) _startDate = value ? this.startDate : (long?) null; } }
    private bool ShouldSerializestartDate() => startDateSpecified;
    private void ResetstartDate() => startDateSpecified = false;

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"endDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long endDate
    {
      get => _endDate ?? default(long);
      set => _endDate = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool endDateSpecified { get => _endDate != null; set { if (value == (_endDate == null)) _endDate = value ? this.endDate : (long?) null; } }
    private bool ShouldSerializeendDate() => endDateSpecified;
    private void ResetendDate() => endDateSpecified = false;

    /// <summary>
    /// onSale reads false both when absent and when set to false; onSaleSpecified separates the
    /// two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"onSale", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool onSale
    {
      get => _onSale ?? default(bool);
      set => _onSale = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool onSaleSpecified { get => _onSale != null; set { if (value == (_onSale == null)) _onSale = value ? this.onSale : (bool?) null; } }
    private bool ShouldSerializeonSale() => onSaleSpecified;
    private void ResetonSale() => onSaleSpecified = false;

    /// <summary>
    /// minClientVersionSupported is kept as free text; nothing in this class parses, compares or
    /// validates it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"minClientVersionSupported", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string minClientVersionSupported
    {
      get => _minClientVersionSupported ?? "";
      set => _minClientVersionSupported = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool minClientVersionSupportedSpecified { get => _minClientVersionSupported != null; set { if (value == (_minClientVersionSupported == null)) _minClientVersionSupported = value ? this.minClientVersionSupported : (string) null; } }
    private bool ShouldSerializeminClientVersionSupported() => minClientVersionSupportedSpecified;
    private void ResetminClientVersionSupported() => minClientVersionSupportedSpecified = false;

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"consumeImmediately", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool consumeImmediately
    {
      get => _consumeImmediately ?? default(bool);
      set => _consumeImmediately = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool consumeImmediatelySpecified { get => _consumeImmediately != null; set { if (value == (_consumeImmediately == null)) _consumeImmediately = value ? this.consumeImmediately : (bool?) null; } }
    private bool ShouldSerializeconsumeImmediately() => consumeImmediatelySpecified;
    private void ResetconsumeImmediately() => consumeImmediatelySpecified = false;

    /// <summary>
    /// tags is a single string, not a repeated field, and this class does no splitting of it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"tags", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string tags
    {
      get => _tags ?? "";
      set => _tags = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tagsSpecified { get => _tags != null; set { if (value == (_tags == null)) _tags = value ? this.tags : (string) null; } }
    private bool ShouldSerializetags() => tagsSpecified;
    private void Resettags() => tagsSpecified = false;

    /// <summary>
    /// customField follows the optional-string rules: absent reads "", and assigning "" makes it
    /// present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"customField", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string customField
    {
      get => _customField ?? "";
      set => _customField = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool customFieldSpecified { get => _customField != null; set { if (value == (_customField == null)) _customField = value ? this.customField : (string) null; } }
    private bool ShouldSerializecustomField() => customFieldSpecified;
    private void ResetcustomField() => customFieldSpecified = false;

    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"reportedCurrency", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string reportedCurrency
    {
      get => _reportedCurrency ?? "";
      set => _reportedCurrency = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool reportedCurrencySpecified { get => _reportedCurrency != null; set { if (value == (_reportedCurrency == null)) _reportedCurrency = value ? this.reportedCurrency : (string) null; } }
    private bool ShouldSerializereportedCurrency() => reportedCurrencySpecified;
    private void ResetreportedCurrency() => reportedCurrencySpecified = false;

    /// <summary>
    /// An absent reportedPrice reads 0.0; reportedPriceSpecified distinguishes that from a price
    /// explicitly set to 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"reportedPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double reportedPrice
    {
      get => _reportedPrice ?? default(double);
      set => _reportedPrice = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool reportedPriceSpecified { get => _reportedPrice != null; set { if (value == (_reportedPrice == null)) _reportedPrice = value ? this.reportedPrice : (double?) null; } }
    private bool ShouldSerializereportedPrice() => reportedPriceSpecified;
    private void ResetreportedPrice() => reportedPriceSpecified = false;

    /// <summary>
    /// Number 18 sits between scalar fields 17 and 19; members are identified by number, not by
    /// where they are declared, so this list's position in the class has no effect on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Upgrade> _upgrades = new global::System.Collections.Generic.List<Upgrade>();
    [global::ProtoBuf.ProtoMember(18, Name = @"upgrades", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Upgrade> upgrades => _upgrades;

    /// <summary>
    /// endSaleDate follows the same rules as the other dates: absent reads 0, and
    /// endSaleDateSpecified shows whether it was set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"endSaleDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long endSaleDate
    {
      get => _endSaleDate ?? default(long);
      set => _endSaleDate = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool endSaleDateSpecified { get => _endSaleDate != null; set { if (value == (_endSaleDate == null)) _endSaleDate = value ? this.endSaleDate : (long?) null; } }
    private bool ShouldSerializeendSaleDate() => endSaleDateSpecified;
    private void ResetendSaleDate() => endSaleDateSpecified = false;

    /// <summary>
    /// An absent invisible reads false, and so does an explicit false; invisibleSpecified tells
    /// them apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"invisible", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool invisible
    {
      get => _invisible ?? default(bool);
      set => _invisible = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool invisibleSpecified { get => _invisible != null; set { if (value == (_invisible == null)) _invisible = value ? this.invisible : (bool?) null; } }
    private bool ShouldSerializeinvisible() => invisibleSpecified;
    private void Resetinvisible() => invisibleSpecified = false;

    /// <summary>
    /// weight is an int varint like useCount; absent reads 0, and a negative weight costs ten bytes
    /// on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int weight
    {
      get => _weight ?? default(int);
      set => _weight = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool weightSpecified { get => _weight != null; set { if (value == (_weight == null)) _weight = value ? this.weight : (int?) null; } }
    private bool ShouldSerializeweight() => weightSpecified;
    private void Resetweight() => weightSpecified = false;

    /// <summary>
    /// Explicit interface implementation called by protobuf-net; Extensible.GetExtensionObject
    /// fills extensionObject only when createIfMissing is true, otherwise it returns the current
    /// store, which can be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// UserInventory pairs a required 64-bit lastUpdated value with a list of items; it has no
  /// optional fields and so no Specified flags.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UserInventory")]
  public class UserInventory : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A new instance holds 0 here, and since the member is required that 0 is a real value; there
    /// is no way to mark it absent.
    /// </summary>
    private long _lastUpdated;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"lastUpdated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long lastUpdated
    {
      get => _lastUpdated;
      set => _lastUpdated = value;
    }

    /// <summary>
    /// items is empty on a new instance and after reading a message that carries no items; it is
    /// never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<InventoryItem> _items = new global::System.Collections.Generic.List<InventoryItem>();
    [global::ProtoBuf.ProtoMember(2, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<InventoryItem> items => _items;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// InventoryItem: itemId and remainingUseCount are required plain fields, while upgradeableLevel
  /// and customField carry presence flags.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InventoryItem")]
  public class InventoryItem : global::ProtoBuf.IExtensible
  {
    private string _itemId;
    /// <summary>
    /// remainingUseCount has no presence flag, so 0 always means zero uses left; a negative count
    /// is written as a ten-byte varint.
    /// </summary>
    private int _remainingUseCount;
    private int? _upgradeableLevel = null;
    private string _customField = null;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"itemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string itemId
    {
      get => _itemId;
      set => _itemId = value;
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"remainingUseCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int remainingUseCount
    {
      get => _remainingUseCount;
      set => _remainingUseCount = value;
    }

    /// <summary>
    /// An absent upgradeableLevel reads 0, the same as level 0; upgradeableLevelSpecified is the
    /// only way to tell them apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"upgradeableLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int upgradeableLevel
    {
      get => _upgradeableLevel ?? default(int);
      set => _upgradeableLevel = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool upgradeableLevelSpecified { get => _upgradeableLevel != null; set { if (value == (_upgradeableLevel == null)) _upgradeableLevel = value ? this.upgradeableLevel : (int?) null; } }
    private bool ShouldSerializeupgradeableLevel() => upgradeableLevelSpecified;
    private void ResetupgradeableLevel() => upgradeableLevelSpecified = false;

    /// <summary>
    /// This customField is separate from Product.customField: same name, but a different message
    /// and field number 4, not 15.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"customField", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string customField
    {
      get => _customField ?? "";
      set => _customField = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool customFieldSpecified { get => _customField != null; set { if (value == (_customField == null)) _customField = value ? this.customField : (string) null; } }
    private bool ShouldSerializecustomField() => customFieldSpecified;
    private void ResetcustomField() => customFieldSpecified = false;

    /// <summary>
    /// Same extension-store pattern as in Product: the store is created only when the serializer
    /// asks with createIfMissing true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// VerifyReceiptRequest has seven required members, accessToken through purchaseType, and six
  /// optional strings, city through invoiceId, each with its own presence flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VerifyReceiptRequest")]
  public class VerifyReceiptRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The required strings are plain fields that start null; nothing in this class fills them in
    /// or checks them before serialization.
    /// </summary>
    private string _accessToken;
    private string _receipt;
    private string _platform;
    private string _deviceRegion;
    private string _currencyCode;
    /// <summary>
    /// amount is required and has no presence flag, so 0.0 is taken as a real amount, not as
    /// missing.
    /// </summary>
    private double _amount;
    /// <summary>
    /// A new request holds default(PurchaseType), which is 0, and the enum defines no member with
    /// value 0; it holds a named value only once purchaseType is assigned.
    /// </summary>
    private VerifyReceiptRequest.PurchaseType _purchaseType;
    private string _city = null;
    private string _country = null;
    private string _postalCode = null;
    private string _billingRegion = null;
    private string _clientIp = null;
    private string _invoiceId = null;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"accessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string accessToken
    {
      get => _accessToken;
      set => _accessToken = value;
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string receipt
    {
      get => _receipt;
      set => _receipt = value;
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string platform
    {
      get => _platform;
      set => _platform = value;
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"deviceRegion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string deviceRegion
    {
      get => _deviceRegion;
      set => _deviceRegion = value;
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"currencyCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string currencyCode
    {
      get => _currencyCode;
      set => _currencyCode = value;
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double amount
    {
      get => _amount;
      set => _amount = value;
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"purchaseType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public VerifyReceiptRequest.PurchaseType purchaseType
    {
      get => _purchaseType;
      set => _purchaseType = value;
    }

    /// <summary>
    /// The optional request strings share one pattern: absent reads "", assigning any string
    /// including "" makes the field present, and the Specified setter with false clears it back to
    /// null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"city", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string city
    {
      get => _city ?? "";
      set => _city = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool citySpecified { get => _city != null; set { if (value == (_city == null)) _city = value ? this.city : (string) null; } }
    private bool ShouldSerializecity() => citySpecified;
    private void Resetcity() => citySpecified = false;

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"country", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string country
    {
      get => _country ?? "";
      set => _country = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool countrySpecified { get => _country != null; set { if (value == (_country == null)) _country = value ? this.country : (string) null; } }
    private bool ShouldSerializecountry() => countrySpecified;
    private void Resetcountry() => countrySpecified = false;

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"postalCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string postalCode
    {
      get => _postalCode ?? "";
      set => _postalCode = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool postalCodeSpecified { get => _postalCode != null; set { if (value == (_postalCode == null)) _postalCode = value ? this.postalCode : (string) null; } }
    private bool ShouldSerializepostalCode() => postalCodeSpecified;
    private void ResetpostalCode() => postalCodeSpecified = false;

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"billingRegion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string billingRegion
    {
      get => _billingRegion ?? "";
      set => _billingRegion = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool billingRegionSpecified { get => _billingRegion != null; set { if (value == (_billingRegion == null)) _billingRegion = value ? this.billingRegion : (string) null; } }
    private bool ShouldSerializebillingRegion() => billingRegionSpecified;
    private void ResetbillingRegion() => billingRegionSpecified = false;

    /// <summary>
    /// clientIp is kept as given text; nothing here parses it or checks its format.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"clientIp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clientIp
    {
      get => _clientIp ?? "";
      set => _clientIp = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool clientIpSpecified { get => _clientIp != null; set { if (value == (_clientIp == null)) _clientIp = value ? this.clientIp : (string) null; } }
    private bool ShouldSerializeclientIp() => clientIpSpecified;
    private void ResetclientIp() => clientIpSpecified = false;

    /// <summary>
    /// invoiceId is the last optional field, number 13; a new field would need a number not already
    /// used in this message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"invoiceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string invoiceId
    {
      get => _invoiceId ?? "";
      set => _invoiceId = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool invoiceIdSpecified { get => _invoiceId != null; set { if (value == (_invoiceId == null)) _invoiceId = value ? this.invoiceId : (string) null; } }
    private bool ShouldSerializeinvoiceId() => invoiceIdSpecified;
    private void ResetinvoiceId() => invoiceIdSpecified = false;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    /// <summary>
    /// PurchaseType is nested in the request; each ProtoEnum Value is the number written on the
    /// wire, so GOODS is sent as 1 and CURRENCY as 2, and renumbering changes what earlier messages
    /// decode to.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PurchaseType")]
    public enum PurchaseType
    {
            
      [global::ProtoBuf.ProtoEnum(Name = @"GOODS", Value = 1)]
      GOODS = 1,
            
      [global::ProtoBuf.ProtoEnum(Name = @"CURRENCY", Value = 2)]
      CURRENCY = 2,
    }

  }
}
namespace calvetra.velvet.telemetry
{
  /// <summary>
  /// TelemetryConfig lives in a separate namespace and holds only a repeated list of event configs,
  /// empty on a new instance.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TelemetryConfig")]
  public class TelemetryConfig : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<TelemetryEventConfig> _eventConfigs = new global::System.Collections.Generic.List<TelemetryEventConfig>();
    [global::ProtoBuf.ProtoMember(1, Name = @"eventConfigs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TelemetryEventConfig> eventConfigs => _eventConfigs;

    /// <summary>
    /// The extension store plays the same role here as in the store messages, keeping unknown
    /// fields for round trips.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
