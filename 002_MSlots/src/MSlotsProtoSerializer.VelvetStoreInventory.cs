/*
 * Converts store and telemetry message objects to and from the protobuf wire format, using
 * hand-written field-by-field code on a protobuf-net TypeModel. Each Read method loops over field
 * headers and creates its target object the first time it sees a field. It hands nested messages
 * to the matching Read overload between StartSubItem and EndSubItem. Each Write method emits
 * fields in ascending field-number order, recurses into nested Write overloads the same way, and
 * ends by re-emitting stored extension data. The field numbers and wire types in a Write must
 * match the cases of the corresponding Read, because nothing else ties them together. Optional
 * fields travel with a companion Specified flag that Read sets and Write checks, and unknown field
 * numbers are kept as extension data rather than dropped.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MSlotsProtoSerializer : TypeModel {
    /// <summary>
    /// Fills product from the current message, or builds a fresh instance when product is null. It
    /// reads until ReadFieldHeader returns 0, which marks the end of the message or of the
    /// enclosing sub-message. Fields may arrive in any order. When a scalar field number appears
    /// twice, the later value overwrites the earlier one, so the last occurrence wins. An empty
    /// message still returns a new, registered Product rather than null.
    /// </summary>
    private static calvetra.velvet.store.Product Read(calvetra.velvet.store.Product product, ProtoReader reader) {
        while (reader.ReadFieldHeader() > 0) {
            int fieldNumber = reader.FieldNumber;
            switch (fieldNumber)
            {
            case 1:
                {
                    // Every case repeats this lazy creation so the instance exists before any
                    // assignment, whichever field arrives first. NoteObject registers the new
                    // instance with the reader immediately after construction, before any nested
                    // data is read.
                    if (product == null) {
                        product = new calvetra.velvet.store.Product();
                        ProtoReader.NoteObject(product, reader);
                    }
                    // The id has no Specified flag, unlike fields 5 through 21 below, so nothing
                    // records whether it was present on the wire.
                    product.id = reader.ReadString();
                    break;
                }
            case 2:
                {
                    if (product == null) {
                        product = new calvetra.velvet.store.Product();
                        ProtoReader.NoteObject(product, reader);
                    }
                    List<calvetra.velvet.store.PlatformProductId> list = product.platformProductIds;
                    if (list == null) list = new List<calvetra.velvet.store.PlatformProductId>();
                    // Remembers the current field number so TryReadFieldHeader can keep taking
                    // consecutive entries of this same repeated field in one pass.
                    int field = reader.FieldNumber;
                    // Each entry is a length-delimited sub-message. StartSubItem bounds the reader
                    // to that entry, so the nested Read loop stops at its end, and EndSubItem
                    // moves the reader past it. Three consecutive field-2 headers are handled by
                    // three turns of this loop; a field-2 entry arriving later, after some other
                    // field, re-enters this case.
                    do {
                        List<calvetra.velvet.store.PlatformProductId> target = list;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing null makes the nested Read build a new PlatformProductId for
                        // every entry instead of filling an existing object.
                        calvetra.velvet.store.PlatformProductId item = Read((calvetra.velvet.store.PlatformProductId)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(field));
                    break;
                }
            case 3:
                {
                    if (product == null) {
                        product = new calvetra.velvet.store.Product();
                        ProtoReader.NoteObject(product, reader);
                    }
                    // Same repeated-sub-message loop as field 2, here producing Cost entries
                    // through the Cost overload of Read.
                    List<calvetra.velvet.store.Cost> list = product.costs;
                    if (list == null) list = new List<calvetra.velvet.store.Cost>();
                    int field = reader.FieldNumber;
                    do {
                        List<calvetra.velvet.store.Cost> target = list;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        calvetra.velvet.store.Cost item = Read((calvetra.velvet.store.Cost)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(field));
                    break;
                }
            case 4:
                {
                    if (product == null) {
                        product = new calvetra.velvet.store.Product();
                        ProtoReader.NoteObject(product, reader);
                    }
                    // Same repeated-sub-message loop again, producing Reward entries.
                    List<calvetra.velvet.store.Reward> list = product.rewards;
                    if (list == null) list = new List<calvetra.velvet.store.Reward>();
                    int field = reader.FieldNumber;
                    do {
                        List<calvetra.velvet.store.Reward> target = list;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        calvetra.velvet.store.Reward item = Read((calvetra.velvet.store.Reward)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(field));
                    break;
                }
            case 5:
                {
                    if (product == null) {
                        product = new calvetra.velvet.store.Product();
                        ProtoReader.NoteObject(product, reader);
                    }
                    // From this field on, each optional value also sets its Specified flag. A
                    // value equal to its type's default, such as false, 0 or an empty string, is
                    // therefore still marked as present.
                    product.description = reader.ReadString();
                    product.descriptionSpecified = true;
                    break;
                }
            case 6:
                {
                    if (product == null) {
                        product = new calvetra.velvet.store.Product();
                        ProtoReader.NoteObject(product, reader);
                    }
                    // ReadBoolean takes a varint, so any non-zero wire value reads as true.
                    bool value = reader.ReadBoolean();
                    product.consumable = value;
                    product.consumableSpecified = true;
                    break;
                }
            case 7:
                {
                    if (product == null) {
                        product = new calvetra.velvet.store.Product();
                        ProtoReader.NoteObject(product, reader);
                    }
                    int value = reader.ReadInt32();
                    product.useCount = value;
                    product.useCountSpecified = true;
                    break;
                }
            case 8:
                {
                    if (product == null) {
                        product = new calvetra.velvet.store.Product();
                        ProtoReader.NoteObject(product, reader);
                    }
                    bool value = reader.ReadBoolean();
                    product.giftable = value;
                    product.giftableSpecified = true;
                    break;
                }
            case 9:
                {
                    if (product == null) {
                        product = new calvetra.velvet.store.Product();
                        ProtoReader.NoteObject(product, reader);
                    }
                    // The 64-bit value is stored exactly as read; no conversion to a date type
                    // happens here. The same holds for fields 10 and 19.
                    long value = reader.ReadInt64();
                    product.startDate = value;
                    product.startDateSpecified = true;
                    break;
                }
            case 10:
                {
                    if (product == null) {
                        product = new calvetra.velvet.store.Product();
                        ProtoReader.NoteObject(product, reader);
                    }
                    long value = reader.ReadInt64();
                    product.endDate = value;
                    product.endDateSpecified = true;
                    break;
                }
            case 11:
                {
                    if (product == null) {
                        product = new calvetra.velvet.store.Product();
                        ProtoReader.NoteObject(product, reader);
                    }
                    bool value = reader.ReadBoolean();
                    product.onSale = value;
                    product.onSaleSpecified = true;
                    break;
                }
            case 12:
                {
                    if (product == null) {
                        product = new calvetra.velvet.store.Product();
                        ProtoReader.NoteObject(product, reader);
                    }
                    // Kept as a plain string; no version parsing or comparison happens during
                    // deserialization.
                    product.minClientVersionSupported = reader.ReadString();
                    product.minClientVersionSupportedSpecified = true;
                    break;
                }
            case 13:
                {
                    if (product == null) {
                        product = new calvetra.velvet.store.Product();
                        ProtoReader.NoteObject(product, reader);
                    }
                    bool value = reader.ReadBoolean();
                    product.consumeImmediately = value;
                    product.consumeImmediatelySpecified = true;
                    break;
                }
            case 14:
                {
                    if (product == null) {
                        product = new calvetra.velvet.store.Product();
                        ProtoReader.NoteObject(product, reader);
                    }
                    product.tags = reader.ReadString();
                    product.tagsSpecified = true;
                    break;
                }
            case 15:
                {
                    if (product == null) {
                        product = new calvetra.velvet.store.Product();
                        ProtoReader.NoteObject(product, reader);
                    }
                    product.customField = reader.ReadString();
                    product.customFieldSpecified = true;
                    break;
                }
            case 16:
                {
                    if (product == null) {
                        product = new calvetra.velvet.store.Product();
                        ProtoReader.NoteObject(product, reader);
                    }
                    product.reportedCurrency = reader.ReadString();
                    product.reportedCurrencySpecified = true;
                    break;
                }
            case 17:
                {
                    if (product == null) {
                        product = new calvetra.velvet.store.Product();
                        ProtoReader.NoteObject(product, reader);
                    }
                    // ReadDouble expects the 8-byte fixed-width encoding, matching how the request
                    // writer below sends its amount.
                    double value = reader.ReadDouble();
                    product.reportedPrice = value;
                    product.reportedPriceSpecified = true;
                    break;
                }
            case 18:
                {
                    if (product == null) {
                        product = new calvetra.velvet.store.Product();
                        ProtoReader.NoteObject(product, reader);
                    }
                    // Upgrades use the same consecutive-entry sub-message loop as fields 2 to 4.
                    List<calvetra.velvet.store.Upgrade> list = product.upgrades;
                    if (list == null) list = new List<calvetra.velvet.store.Upgrade>();
                    int field = reader.FieldNumber;
                    do {
                        List<calvetra.velvet.store.Upgrade> target = list;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        calvetra.velvet.store.Upgrade item = Read((calvetra.velvet.store.Upgrade)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(field));
                    break;
                }
            case 19:
                {
                    if (product == null) {
                        product = new calvetra.velvet.store.Product();
                        ProtoReader.NoteObject(product, reader);
                    }
                    long value = reader.ReadInt64();
                    product.endSaleDate = value;
                    product.endSaleDateSpecified = true;
                    break;
                }
            case 20:
                {
                    if (product == null) {
                        product = new calvetra.velvet.store.Product();
                        ProtoReader.NoteObject(product, reader);
                    }
                    bool value = reader.ReadBoolean();
                    product.invisible = value;
                    product.invisibleSpecified = true;
                    break;
                }
            case 21:
                {
                    if (product == null) {
                        product = new calvetra.velvet.store.Product();
                        ProtoReader.NoteObject(product, reader);
                    }
                    int value = reader.ReadInt32();
                    product.weight = value;
                    product.weightSpecified = true;
                    break;
                }
            // Unrecognised field numbers are stored on the object as extension data. They are
            // written back out when a Write of the same object calls AppendExtensionData.
            default:
                if (product == null) {
                    product = new calvetra.velvet.store.Product();
                    ProtoReader.NoteObject(product, reader);
                }
                reader.AppendExtensionData(product);
                break;
            }
        }
        // Reached when the message held no fields at all and product was null on entry; the caller
        // still gets a registered Product with all-default fields.
        if (product == null) {
            product = new calvetra.velvet.store.Product();
            ProtoReader.NoteObject(product, reader);
        }
        return product;
    }
    /// <summary>
    /// Writes lastUpdated as field 1 unconditionally, so a zero timestamp still goes on the wire,
    /// then one field-2 sub-message per item. The type check rejects any subclass of UserInventory,
    /// because only the exact type's layout is encoded here.
    /// </summary>
    private static void Write(calvetra.velvet.store.UserInventory inventory, ProtoWriter dest) {
        if (inventory.GetType() != typeof(calvetra.velvet.store.UserInventory)) TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.store.UserInventory), inventory.GetType());
        long lastUpdated = inventory.lastUpdated;
        // The varint header for field 1 is the single byte (1 << 3) | 0 = 8, followed by the
        // value's varint bytes.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(lastUpdated, dest);
        List<calvetra.velvet.store.InventoryItem> items = inventory.items;
        // A null list writes no items, and so does an empty list; the reader cannot tell these two
        // cases apart.
        if (items != null) {
            foreach (calvetra.velvet.store.InventoryItem item in items) {
                // The header byte is (2 << 3) | 2 = 18. StartSubItem and EndSubItem wrap the
                // nested Write so the length prefix covers exactly the item's bytes.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Appended after the known fields so unknown fields captured by an earlier Read survive
        // the round trip.
        ProtoWriter.AppendExtensionData(inventory, dest);
    }
    /// <summary>
    /// Mirrors the Write above: field 1 as a 64-bit varint, field 2 as repeated InventoryItem
    /// sub-messages, and anything else kept as extension data. Neither known field has a Specified
    /// flag, so a missing lastUpdated simply leaves the instance's current value untouched.
    /// </summary>
    private static calvetra.velvet.store.UserInventory Read(calvetra.velvet.store.UserInventory inventory, ProtoReader reader) {
        while (reader.ReadFieldHeader() > 0) {
            int fieldNumber = reader.FieldNumber;
            switch (fieldNumber)
            {
            case 1:
                {
                    if (inventory == null) {
                        inventory = new calvetra.velvet.store.UserInventory();
                        ProtoReader.NoteObject(inventory, reader);
                    }
                    long value = reader.ReadInt64();
                    inventory.lastUpdated = value;
                    break;
                }
            case 2:
                {
                    if (inventory == null) {
                        inventory = new calvetra.velvet.store.UserInventory();
                        ProtoReader.NoteObject(inventory, reader);
                    }
                    List<calvetra.velvet.store.InventoryItem> list = inventory.items;
                    if (list == null) list = new List<calvetra.velvet.store.InventoryItem>();
                    // Same consecutive-entry loop as in the Product reader, with each entry built
                    // fresh by the InventoryItem overload.
                    int field = reader.FieldNumber;
                    do {
                        List<calvetra.velvet.store.InventoryItem> target = list;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        calvetra.velvet.store.InventoryItem item = Read((calvetra.velvet.store.InventoryItem)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(field));
                    break;
                }
            default:
                if (inventory == null) {
                    inventory = new calvetra.velvet.store.UserInventory();
                    ProtoReader.NoteObject(inventory, reader);
                }
                reader.AppendExtensionData(inventory);
                break;
            }
        }
        // An empty message produces a new, registered UserInventory instead of null.
        if (inventory == null) {
            inventory = new calvetra.velvet.store.UserInventory();
            ProtoReader.NoteObject(inventory, reader);
        }
        return inventory;
    }
    /// <summary>
    /// itemId is skipped only when it is null, and remainingUseCount is always written, even when
    /// it is zero. Fields 3 and 4 depend on their Specified flags. For example, an item with
    /// upgradeableLevelSpecified false and upgradeableLevel 5 sends no field 3, so a later Read
    /// leaves both the level and the flag untouched.
    /// </summary>
    private static void Write(calvetra.velvet.store.InventoryItem item, ProtoWriter dest) {
        if (item.GetType() != typeof(calvetra.velvet.store.InventoryItem)) TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.store.InventoryItem), item.GetType());
        string itemId = item.itemId;
        if (itemId != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(itemId, dest);
        }
        int remainingUseCount = item.remainingUseCount;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(remainingUseCount, dest);
        if (item.upgradeableLevelSpecified) {
            int upgradeableLevel = item.upgradeableLevel;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(upgradeableLevel, dest);
        }
        // customField needs both the flag and a non-null string. A flagged null writes nothing, so
        // after a round trip the flag comes back false.
        if (item.customFieldSpecified) {
            string customField = item.customField;
            if (customField != null) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(customField, dest);
            }
        }
        ProtoWriter.AppendExtensionData(item, dest);
    }
    /// <summary>
    /// Sets Specified flags only for fields 3 and 4, which are the two fields whose presence the
    /// writer above makes conditional on those flags.
    /// </summary>
    private static calvetra.velvet.store.InventoryItem Read(calvetra.velvet.store.InventoryItem item, ProtoReader reader) {
        while (reader.ReadFieldHeader() > 0) {
            int fieldNumber = reader.FieldNumber;
            switch (fieldNumber)
            {
            case 1:
                {
                    if (item == null) {
                        item = new calvetra.velvet.store.InventoryItem();
                        ProtoReader.NoteObject(item, reader);
                    }
                    item.itemId = reader.ReadString();
                    break;
                }
            case 2:
                {
                    if (item == null) {
                        item = new calvetra.velvet.store.InventoryItem();
                        ProtoReader.NoteObject(item, reader);
                    }
                    // remainingUseCount is read as a 32-bit varint; a negative value arrives as
                    // the 10-byte varint that WriteInt32 produces for negatives.
                    int value = reader.ReadInt32();
                    item.remainingUseCount = value;
                    break;
                }
            case 3:
                {
                    if (item == null) {
                        item = new calvetra.velvet.store.InventoryItem();
                        ProtoReader.NoteObject(item, reader);
                    }
                    int value = reader.ReadInt32();
                    item.upgradeableLevel = value;
                    item.upgradeableLevelSpecified = true;
                    break;
                }
            case 4:
                {
                    if (item == null) {
                        item = new calvetra.velvet.store.InventoryItem();
                        ProtoReader.NoteObject(item, reader);
                    }
                    item.customField = reader.ReadString();
                    item.customFieldSpecified = true;
                    break;
                }
            // Extension data here keeps fields unknown to this type so the Write above can send
            // them back.
            default:
                if (item == null) {
                    item = new calvetra.velvet.store.InventoryItem();
                    ProtoReader.NoteObject(item, reader);
                }
                reader.AppendExtensionData(item);
                break;
            }
        }
        if (item == null) {
            item = new calvetra.velvet.store.InventoryItem();
            ProtoReader.NoteObject(item, reader);
        }
        return item;
    }
    /// <summary>
    /// Fields 1 to 5 are written whenever their string is non-null, amount and purchaseType are
    /// always written, and fields 8 to 13 only when flagged and non-null. Because field 7 is
    /// unconditional, a request whose purchaseType is neither GOODS nor CURRENCY cannot be
    /// serialized at all.
    /// </summary>
    private static void Write(calvetra.velvet.store.VerifyReceiptRequest request, ProtoWriter dest) {
        if (request.GetType() != typeof(calvetra.velvet.store.VerifyReceiptRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.store.VerifyReceiptRequest), request.GetType());
        string accessToken = request.accessToken;
        if (accessToken != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(accessToken, dest);
        }
        string receipt = request.receipt;
        if (receipt != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(receipt, dest);
        }
        string platform = request.platform;
        if (platform != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(platform, dest);
        }
        string deviceRegion = request.deviceRegion;
        if (deviceRegion != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(deviceRegion, dest);
        }
        string currencyCode = request.currencyCode;
        if (currencyCode != null) {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            ProtoWriter.WriteString(currencyCode, dest);
        }
        double amount = request.amount;
        // A double uses the 8-byte fixed wire type. The header byte is (6 << 3) | 1 = 49, followed
        // by the IEEE 754 bits of amount, so even 0.0 costs nine bytes.
        ProtoWriter.WriteFieldHeader(6, WireType.Fixed64, dest);
        ProtoWriter.WriteDouble(amount, dest);
        calvetra.velvet.store.VerifyReceiptRequest.PurchaseType purchaseType = request.purchaseType;
        // The header is written before the switch, so when the default branch throws, the header
        // bytes for field 7 have already gone to dest.
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
        switch (purchaseType)
        {
        // Wire values are fixed by this switch rather than by the enum's numeric values: GOODS goes
        // out as 1 and CURRENCY as 2. The mapping in the Read switch must stay identical.
        case calvetra.velvet.store.VerifyReceiptRequest.PurchaseType.GOODS:
            {
                ProtoWriter.WriteInt32(1, dest);
                break;
            }
        case calvetra.velvet.store.VerifyReceiptRequest.PurchaseType.CURRENCY:
            {
                ProtoWriter.WriteInt32(2, dest);
                break;
            }
        default:
            // Any PurchaseType value besides GOODS and CURRENCY, including the enum's default, throws
            // instead of writing a number.
            ProtoWriter.ThrowEnumException(dest, purchaseType);
            break;
        }
        // Fields 8 to 13 follow one rule: the Specified flag and a non-null value are both
        // required, and they are written in field-number order.
        if (request.citySpecified) {
            string city = request.city;
            if (city != null) {
                ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                ProtoWriter.WriteString(city, dest);
            }
        }
        if (request.countrySpecified) {
            string country = request.country;
            if (country != null) {
                ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                ProtoWriter.WriteString(country, dest);
            }
        }
        if (request.postalCodeSpecified) {
            string postalCode = request.postalCode;
            if (postalCode != null) {
                ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
                ProtoWriter.WriteString(postalCode, dest);
            }
        }
        if (request.billingRegionSpecified) {
            string billingRegion = request.billingRegion;
            if (billingRegion != null) {
                ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
                ProtoWriter.WriteString(billingRegion, dest);
            }
        }
        if (request.clientIpSpecified) {
            string clientIp = request.clientIp;
            if (clientIp != null) {
                ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
                ProtoWriter.WriteString(clientIp, dest);
            }
        }
        if (request.invoiceIdSpecified) {
            string invoiceId = request.invoiceId;
            if (invoiceId != null) {
                ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
                ProtoWriter.WriteString(invoiceId, dest);
            }
        }
        // Extension data is appended last, after all thirteen known fields.
        ProtoWriter.AppendExtensionData(request, dest);
    }
    /// <summary>
    /// Each field-7 entry overwrites purchaseType and copies it onto the request, so the last
    /// occurrence wins. Fields 1 to 7 set no Specified flag.
    /// </summary>
    private static calvetra.velvet.store.VerifyReceiptRequest Read(calvetra.velvet.store.VerifyReceiptRequest request, ProtoReader reader) {
        // Starts at the enum's default value, which the Write switch refuses to send. If field 7
        // never arrives, this method never assigns request.purchaseType.
        calvetra.velvet.store.VerifyReceiptRequest.PurchaseType purchaseType = default(calvetra.velvet.store.VerifyReceiptRequest.PurchaseType);
        while (reader.ReadFieldHeader() > 0) {
            int fieldNumber = reader.FieldNumber;
            switch (fieldNumber)
            {
            case 1:
                {
                    if (request == null) {
                        request = new calvetra.velvet.store.VerifyReceiptRequest();
                        ProtoReader.NoteObject(request, reader);
                    }
                    request.accessToken = reader.ReadString();
                    break;
                }
            case 2:
                {
                    if (request == null) {
                        request = new calvetra.velvet.store.VerifyReceiptRequest();
                        ProtoReader.NoteObject(request, reader);
                    }
                    request.receipt = reader.ReadString();
                    break;
                }
            case 3:
                {
                    if (request == null) {
                        request = new calvetra.velvet.store.VerifyReceiptRequest();
                        ProtoReader.NoteObject(request, reader);
                    }
                    request.platform = reader.ReadString();
                    break;
                }
            case 4:
                {
                    if (request == null) {
                        request = new calvetra.velvet.store.VerifyReceiptRequest();
                        ProtoReader.NoteObject(request, reader);
                    }
                    request.deviceRegion = reader.ReadString();
                    break;
                }
            case 5:
                {
                    if (request == null) {
                        request = new calvetra.velvet.store.VerifyReceiptRequest();
                        ProtoReader.NoteObject(request, reader);
                    }
                    request.currencyCode = reader.ReadString();
                    break;
                }
            case 6:
                {
                    if (request == null) {
                        request = new calvetra.velvet.store.VerifyReceiptRequest();
                        ProtoReader.NoteObject(request, reader);
                    }
                    double value = reader.ReadDouble();
                    request.amount = value;
                    break;
                }
            case 7:
                {
                    if (request == null) {
                        request = new calvetra.velvet.store.VerifyReceiptRequest();
                        ProtoReader.NoteObject(request, reader);
                    }
                    int value = reader.ReadInt32();
                    // Reverses the Write mapping: wire 1 gives GOODS and wire 2 gives CURRENCY.
                    // Any other number, for example 0 or 3, throws through the reader before the
                    // request is updated.
                    switch (value)
                    {
                    case 1:
                        {
                            purchaseType = calvetra.velvet.store.VerifyReceiptRequest.PurchaseType.GOODS;
                            break;
                        }
                    case 2:
                        {
                            purchaseType = calvetra.velvet.store.VerifyReceiptRequest.PurchaseType.CURRENCY;
                            break;
                        }
                    default:
                        reader.ThrowEnumException(typeof(calvetra.velvet.store.VerifyReceiptRequest.PurchaseType), value); break;
                    }
                    request.purchaseType = purchaseType;
                    break;
                }
            case 8:
                {
                    if (request == null) {
                        request = new calvetra.velvet.store.VerifyReceiptRequest();
                        ProtoReader.NoteObject(request, reader);
                    }
                    request.city = reader.ReadString();
                    // Only the optional fields 8 to 13 record presence, matching the flags the
                    // writer checks before emitting them.
                    request.citySpecified = true;
                    break;
                }
            case 9:
                {
                    if (request == null) {
                        request = new calvetra.velvet.store.VerifyReceiptRequest();
                        ProtoReader.NoteObject(request, reader);
                    }
                    request.country = reader.ReadString();
                    request.countrySpecified = true;
                    break;
                }
            case 10:
                {
                    if (request == null) {
                        request = new calvetra.velvet.store.VerifyReceiptRequest();
                        ProtoReader.NoteObject(request, reader);
                    }
                    request.postalCode = reader.ReadString();
                    request.postalCodeSpecified = true;
                    break;
                }
            case 11:
                {
                    if (request == null) {
                        request = new calvetra.velvet.store.VerifyReceiptRequest();
                        ProtoReader.NoteObject(request, reader);
                    }
                    request.billingRegion = reader.ReadString();
                    request.billingRegionSpecified = true;
                    break;
                }
            case 12:
                {
                    if (request == null) {
                        request = new calvetra.velvet.store.VerifyReceiptRequest();
                        ProtoReader.NoteObject(request, reader);
                    }
                    request.clientIp = reader.ReadString();
                    request.clientIpSpecified = true;
                    break;
                }
            case 13:
                {
                    if (request == null) {
                        request = new calvetra.velvet.store.VerifyReceiptRequest();
                        ProtoReader.NoteObject(request, reader);
                    }
                    request.invoiceId = reader.ReadString();
                    request.invoiceIdSpecified = true;
                    break;
                }
            // Unknown fields are kept on the request so a later Write re-emits them after the
            // known ones.
            default:
                if (request == null) {
                    request = new calvetra.velvet.store.VerifyReceiptRequest();
                    ProtoReader.NoteObject(request, reader);
                }
                reader.AppendExtensionData(request);
                break;
            }
        }
        // An empty message yields a new, registered request with no fields set and every Specified
        // flag untouched.
        if (request == null) {
            request = new calvetra.velvet.store.VerifyReceiptRequest();
            ProtoReader.NoteObject(request, reader);
        }
        return request;
    }

    /// <summary>
    /// Writes each event config as a field-1 sub-message, with header byte (1 &lt;&lt; 3) | 2 = 10,
    /// in list order, followed by any stored extension data. A null list writes only the
    /// extensions. The type check rejects subclasses of TelemetryConfig in the same way as the
    /// other writers.
    /// </summary>
    private static void Write(calvetra.velvet.telemetry.TelemetryConfig config, ProtoWriter dest) {
        if (config.GetType() != typeof(calvetra.velvet.telemetry.TelemetryConfig)) TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.telemetry.TelemetryConfig), config.GetType());
        List<calvetra.velvet.telemetry.TelemetryEventConfig> eventConfigs = config.eventConfigs;
        if (eventConfigs != null) {
            foreach (calvetra.velvet.telemetry.TelemetryEventConfig eventConfig in eventConfigs) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(eventConfig, dest);
                // Recurses into the TelemetryEventConfig overload, whose bytes StartSubItem and
                // EndSubItem wrap in a length prefix.
                Write(eventConfig, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(config, dest);
    }
}
