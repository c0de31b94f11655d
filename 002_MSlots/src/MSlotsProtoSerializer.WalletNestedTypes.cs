/*
 * Encodes and decodes wallet, store, award and jackpot types for a protobuf-net TypeModel, one
 * Write and one Read overload per type, chosen by C# overload resolution. Message writers reject
 * subclasses, emit each field as a header plus value in field-number order, wrap nested messages
 * in length-prefixed sub-items, and finish by re-emitting any unknown fields kept from an earlier
 * read. Message readers loop over field headers, create the target object only when the first
 * field arrives, register it with the reader through NoteObject, and store unrecognised fields as
 * extension data. Repeated fields are gathered by reading a run of consecutive headers with the
 * same number. Enum overloads translate between members and fixed wire integers and throw on any
 * value outside the mapping.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using calvetra.cascade.config.award;
using calvetra.cascade.config.viral;
using calvetra.cascade.jackpot;
using calvetra.cascade.proto.wallet;
using calvetra.velvet.store;
public sealed partial class MSlotsProtoSerializer : TypeModel
{
    /// <summary>
    /// Maps the wire integer to AppStoreType: 0 CYTERIA, 1 IOS, 2 GOOGLE, 3 KINDLE. The incoming
    /// value argument is replaced on every matched case, so callers cannot use it to supply a
    /// fallback; a number such as 4 or -1 goes to ThrowEnumException rather than to a default
    /// member.
    /// </summary>
    private static AppStoreType Read(AppStoreType value, ProtoReader source)
    {
        // Only the value is read here, with no field header, so the caller must already have
        // consumed the header that precedes it.
        int wireValue = source.ReadInt32();
        switch (wireValue)
        {
            case 0:
            {
                value = global::calvetra.cascade.config.viral.AppStoreType.CYTERIA;
                break;
            }

            case 1:
            {
                value = global::calvetra.cascade.config.viral.AppStoreType.IOS;
                break;
            }

            case 2:
            {
                value = global::calvetra.cascade.config.viral.AppStoreType.GOOGLE;
                break;
            }

            case 3:
            {
                value = global::calvetra.cascade.config.viral.AppStoreType.KINDLE;
                break;
            }

            default:
            {
                source.ThrowEnumException( typeof( global::calvetra.cascade.config.viral.AppStoreType ), wireValue );
                break;
            }

        }


        return value;
    }

    /// <summary>
    /// Writes field 1 (currencyType) only when it is non-null, and field 2 (balance) every time,
    /// including when it is zero. The exact-type check rejects subclasses, because this writer
    /// knows only Currency's own fields and would leave out anything a subtype adds.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.wallet.Currency instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::calvetra.cascade.proto.wallet.Currency))
            TypeModel.ThrowUnexpectedSubtype( typeof( global::calvetra.cascade.proto.wallet.Currency ), instance.GetType() );
        {
            global::System.String tmp = instance.currencyType;
            // A null currencyType leaves field 1 out of the output, so reading the message back
            // leaves currencyType at whatever value the Currency constructor gives it.
            if(tmp != (global::System.String)null)
            {
                ProtoWriter.WriteFieldHeader( 1, WireType.String, dest );
                ProtoWriter.WriteString( tmp, dest );
            }
        }
        {
            global::System.Int64 tmp = instance.balance;
            // balance is written as a plain Int64 varint, not zigzag, so any negative balance
            // takes ten bytes on the wire. For example, -1 is encoded as ten bytes and 300 as two.
            ProtoWriter.WriteFieldHeader( 2, WireType.Variant, dest );
            ProtoWriter.WriteInt64( tmp, dest );
        }


        // Unknown fields kept by an earlier Read are written after the known fields, so a message
        // from a newer writer keeps its extra data through a read-and-write round trip. The cast
        // assumes that Currency implements IExtensible.
        ProtoWriter.AppendExtensionData( (global::ProtoBuf.IExtensible)instance, dest );
    }

    /// <summary>
    /// Loops until ReadFieldHeader returns 0, which marks the end of the current sub-item or
    /// stream. Each case creates the Currency the first time any field appears and registers it
    /// with NoteObject straight away, before any field is filled in. Fields may arrive in any
    /// order, and a repeated field number overwrites the earlier value.
    /// </summary>
    private static global::calvetra.cascade.proto.wallet.Currency Read(global::calvetra.cascade.proto.wallet.Currency instance, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.proto.wallet.Currency();
                        ProtoReader.NoteObject( instance, source );
                    }
                    {
                        global::System.String tmp = source.ReadString();
                        // Only a non-null string is assigned, so a null from the reader cannot
                        // clear a currencyType that is already set.
                        if(tmp != (global::System.String)null)
                        {
                            instance.currencyType = tmp;
                        }
                    }
                    continue;
                }

                case 2:
                {
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.proto.wallet.Currency();
                        ProtoReader.NoteObject( instance, source );
                    }
                    {
                        global::System.Int64 tmp = source.ReadInt64();
                        instance.balance = tmp;
                    }
                    continue;
                }

            }

            // Any field number other than 1 or 2 falls out of the switch to this point. The
            // instance is created if needed and the field's raw bytes are stored as extension
            // data, which is what Write later emits through AppendExtensionData.
            if(instance == null)
            {
                instance = new global::calvetra.cascade.proto.wallet.Currency();
                ProtoReader.NoteObject( instance, source );
            }
            source.AppendExtensionData( (global::ProtoBuf.IExtensible)instance );
        }
        // An empty message, such as a zero-length sub-item read with a null instance, reaches this
        // point without ever creating an object. This step creates an empty Currency so that
        // callers always get a non-null result.
        if(instance == null)
        {
            instance = new global::calvetra.cascade.proto.wallet.Currency();
            ProtoReader.NoteObject( instance, source );
        }

        return instance;
    }

    /// <summary>
    /// Each Currency in currencies becomes its own field-1 entry, so a list of three produces three
    /// length-delimited field-1 records in list order. A null list writes no field 1 at all.
    /// </summary>
    private static void Write(global::calvetra.cascade.proto.wallet.Wallet instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::calvetra.cascade.proto.wallet.Wallet))
            TypeModel.ThrowUnexpectedSubtype( typeof( global::calvetra.cascade.proto.wallet.Wallet ), instance.GetType() );
        {
            global::System.Collections.Generic.List<global::calvetra.cascade.proto.wallet.Currency> tmp = instance.currencies;
            if(tmp != (global::System.Collections.Generic.List<global::calvetra.cascade.proto.wallet.Currency>)null)
            {
                // This walks the List with its struct enumerator, so the list must not change
                // while it is being written; List's enumerator throws if it does.
                global::System.Collections.Generic.List<global::calvetra.cascade.proto.wallet.Currency>.Enumerator en_1 = tmp.GetEnumerator();
                while(en_1.MoveNext())
                {
                    global::calvetra.cascade.proto.wallet.Currency obj_1 = en_1.Current;
                    ProtoWriter.WriteFieldHeader( 1, WireType.String, dest );
                    // StartSubItem and EndSubItem must be called in pairs around the nested Write.
                    // The token lets the writer fill in a length prefix that covers only this
                    // Currency's bytes, and an unmatched call would break the writer's nesting.
                    SubItemToken tok_1 = ProtoWriter.StartSubItem( obj_1, dest );
                    Write( obj_1, dest );
                    ProtoWriter.EndSubItem( tok_1, dest );
                }
            }
        }


        ProtoWriter.AppendExtensionData( (global::ProtoBuf.IExtensible)instance, dest );
    }

    /// <summary>
    /// Reads a Wallet and passes unknown fields to extension data. A run of field-1 headers becomes
    /// Currency objects, and an empty message still gives a new Wallet through the final check.
    /// </summary>
    private static global::calvetra.cascade.proto.wallet.Wallet Read(global::calvetra.cascade.proto.wallet.Wallet instance, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.proto.wallet.Wallet();
                        ProtoReader.NoteObject( instance, source );
                    }
                    {
                        // When instance.currencies already holds a list, such as one created by
                        // the constructor, decoded entries are appended to it, so reading into a
                        // wallet that already has currencies adds to them and does not replace
                        // them.
                        global::System.Collections.Generic.List<global::calvetra.cascade.proto.wallet.Currency> tmp = instance.currencies;
                        if(tmp == (global::System.Collections.Generic.List<global::calvetra.cascade.proto.wallet.Currency>)null)
                        {
                            tmp = new global::System.Collections.Generic.List<global::calvetra.cascade.proto.wallet.Currency>();
                        }
                        // field_1 keeps the current field number. TryReadFieldHeader consumes the
                        // next header only if it has that same number. With headers 1, 1, 5, two
                        // currencies are read here and field 5 is left for the outer loop.
                        int field_1 = source.FieldNumber;
                        do
                        {
                            global::System.Collections.Generic.List<global::calvetra.cascade.proto.wallet.Currency> val_1 = tmp;
                            SubItemToken token_1 = ProtoReader.StartSubItem( source );
                            // A null instance is passed so that every Currency in the run is a new
                            // object and never merges into the one before it.
                            global::calvetra.cascade.proto.wallet.Currency tmp_1 = Read( (global::calvetra.cascade.proto.wallet.Currency)null, source );
                            ProtoReader.EndSubItem( token_1, source );
                            val_1.Add( tmp_1 );
                        }
                        while(source.TryReadFieldHeader( field_1 ));
                    }
                    continue;
                }

            }

            if(instance == null)
            {
                instance = new global::calvetra.cascade.proto.wallet.Wallet();
                ProtoReader.NoteObject( instance, source );
            }
            source.AppendExtensionData( (global::ProtoBuf.IExtensible)instance );
        }
        if(instance == null)
        {
            instance = new global::calvetra.cascade.proto.wallet.Wallet();
            ProtoReader.NoteObject( instance, source );
        }

        return instance;
    }

    /// <summary>
    /// The wire numbers are fixed here, not taken from the enum's numeric values: UNKNOWN is
    /// 0 and SUPERSONICVIDEO is 1. Changing these numbers breaks data already written, and the Read
    /// below must keep the same mapping.
    /// </summary>
    private static void Write(WalletCreditSource value, ProtoWriter dest)
    {
        // The header is always field 1 with Variant wire type and is written before the value is
        // checked. An unmapped value, such as an integer cast to the enum, throws after the header
        // is already in the output.
        ProtoWriter.WriteFieldHeader( 1, WireType.Variant, dest );
        switch(value)
        {
            case global::calvetra.cascade.proto.wallet.WalletCreditSource.UNKNOWN:
            {
                ProtoWriter.WriteInt32( 0, dest );
                break;
            }

            case global::calvetra.cascade.proto.wallet.WalletCreditSource.SUPERSONICVIDEO:
            {
                ProtoWriter.WriteInt32( 1, dest );
                break;
            }

            default:
            {
                ProtoWriter.ThrowEnumException( dest, (object)value );
                break;
            }

        }

    }

    /// <summary>
    /// This reverses the Write mapping: 0 gives UNKNOWN and 1 gives SUPERSONICVIDEO. Any other
    /// number, 2 for example, throws, so data that uses a wire number outside this mapping cannot
    /// be read by this method.
    /// </summary>
    private static WalletCreditSource Read(WalletCreditSource value, ProtoReader source)
    {
        int wireValue = source.ReadInt32();
        switch (wireValue)
        {
            case 0:
            {
                value = global::calvetra.cascade.proto.wallet.WalletCreditSource.UNKNOWN;
                break;
            }

            case 1:
            {
                value = global::calvetra.cascade.proto.wallet.WalletCreditSource.SUPERSONICVIDEO;
                break;
            }

            default:
            {
                source.ThrowEnumException( typeof( global::calvetra.cascade.proto.wallet.WalletCreditSource ), wireValue );
                break;
            }

        }


        return value;
    }

    /// <summary>
    /// Maps IOS to 1, ANDROID_GOOGLE to 2, ANDROID_AMAZON to 3 and UNKNOWN to 4. UNKNOWN has its
    /// own number, and no member is written as zero. As with the other enum writers, header field 1
    /// with Variant wire type comes first.
    /// </summary>
    private static void Write(global::calvetra.velvet.store.PlatformProductId.Platform value, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader( 1, WireType.Variant, dest );
        switch(value)
        {
            case global::calvetra.velvet.store.PlatformProductId.Platform.IOS:
            {
                ProtoWriter.WriteInt32( 1, dest );
                break;
            }

            case global::calvetra.velvet.store.PlatformProductId.Platform.ANDROID_GOOGLE:
            {
                ProtoWriter.WriteInt32( 2, dest );
                break;
            }

            case global::calvetra.velvet.store.PlatformProductId.Platform.ANDROID_AMAZON:
            {
                ProtoWriter.WriteInt32( 3, dest );
                break;
            }

            case global::calvetra.velvet.store.PlatformProductId.Platform.UNKNOWN:
            {
                ProtoWriter.WriteInt32( 4, dest );
                break;
            }

            default:
            {
                ProtoWriter.ThrowEnumException( dest, (object)value );
                break;
            }

        }
    }

    /// <summary>
    /// This mirrors the Write mapping above, from 1 for IOS through 4 for UNKNOWN, and
    /// both must change together.
    /// </summary>
    private static global::calvetra.velvet.store.PlatformProductId.Platform Read(global::calvetra.velvet.store.PlatformProductId.Platform value, ProtoReader source)
    {
        // A wire value of 0 goes to the default case and throws; it does not become UNKNOWN,
        // because UNKNOWN's wire number is 4.
        int wireValue = source.ReadInt32();
        switch (wireValue)
        {
            case 1:
            {
                value = global::calvetra.velvet.store.PlatformProductId.Platform.IOS;
                break;
            }

            case 2:
            {
                value = global::calvetra.velvet.store.PlatformProductId.Platform.ANDROID_GOOGLE;
                break;
            }

            case 3:
            {
                value = global::calvetra.velvet.store.PlatformProductId.Platform.ANDROID_AMAZON;
                break;
            }

            case 4:
            {
                value = global::calvetra.velvet.store.PlatformProductId.Platform.UNKNOWN;
                break;
            }

            default:
            {
                source.ThrowEnumException( typeof( global::calvetra.velvet.store.PlatformProductId.Platform ), wireValue );
                break;
            }

        }


        return value;
    }

    /// <summary>
    /// Region.REST_OF_WORLD belongs to a separate enum from Platform.UNKNOWN and has its own wire
    /// number 2.
    /// </summary>
    private static void Write(global::calvetra.velvet.store.PlatformProductId.Region value, ProtoWriter dest)
    {
        // US is written as 1. No Region member uses 0, and any value other than US or
        // REST_OF_WORLD throws after the field-1 header has been written.
        ProtoWriter.WriteFieldHeader( 1, WireType.Variant, dest );
        switch(value)
        {
            case global::calvetra.velvet.store.PlatformProductId.Region.US:
            {
                ProtoWriter.WriteInt32( 1, dest );
                break;
            }

            case global::calvetra.velvet.store.PlatformProductId.Region.REST_OF_WORLD:
            {
                ProtoWriter.WriteInt32( 2, dest );
                break;
            }

            default:
            {
                ProtoWriter.ThrowEnumException( dest, (object)value );
                break;
            }

        }

    }

    private static global::calvetra.velvet.store.PlatformProductId.Region Read(global::calvetra.velvet.store.PlatformProductId.Region value, ProtoReader source)
    {
        // 1 gives US and 2 gives REST_OF_WORLD. A 0 or any larger number throws, so the caller
        // must not expect a default region.
        int wireValue = source.ReadInt32();
        switch (wireValue)
        {
            case 1:
            {
                value = global::calvetra.velvet.store.PlatformProductId.Region.US;
                break;
            }

            case 2:
            {
                value = global::calvetra.velvet.store.PlatformProductId.Region.REST_OF_WORLD;
                break;
            }

            default:
            {
                source.ThrowEnumException( typeof( global::calvetra.velvet.store.PlatformProductId.Region ), wireValue );
                break;
            }

        }


        return value;
    }

    /// <summary>
    /// GOODS is 1 and CURRENCY is 2, so zero is not a valid wire value.
    /// </summary>
    private static void Write(global::calvetra.velvet.store.VerifyReceiptRequest.PurchaseType value, ProtoWriter dest)
    {
        // Like the other enum writers, this writes header field 1 with Variant wire type before
        // the value, and any member outside GOODS and CURRENCY throws.
        ProtoWriter.WriteFieldHeader( 1, WireType.Variant, dest );
        switch(value)
        {
            case global::calvetra.velvet.store.VerifyReceiptRequest.PurchaseType.GOODS:
            {
                ProtoWriter.WriteInt32( 1, dest );
                break;
            }

            case global::calvetra.velvet.store.VerifyReceiptRequest.PurchaseType.CURRENCY:
            {
                ProtoWriter.WriteInt32( 2, dest );
                break;
            }

            default:
            {
                ProtoWriter.ThrowEnumException( dest, (object)value );
                break;
            }

        }

    }

    private static global::calvetra.velvet.store.VerifyReceiptRequest.PurchaseType Read(global::calvetra.velvet.store.VerifyReceiptRequest.PurchaseType value, ProtoReader source)
    {
        // Reverses the Write mapping. A wire 0 or 3 throws, because only 1 and 2 are mapped.
        int wireValue = source.ReadInt32();
        switch (wireValue)
        {
            case 1:
            {
                value = global::calvetra.velvet.store.VerifyReceiptRequest.PurchaseType.GOODS;
                break;
            }

            case 2:
            {
                value = global::calvetra.velvet.store.VerifyReceiptRequest.PurchaseType.CURRENCY;
                break;
            }

            default:
            {
                source.ThrowEnumException( typeof( global::calvetra.velvet.store.VerifyReceiptRequest.PurchaseType ), wireValue );
                break;
            }

        }


        return value;
    }

    /// <summary>
    /// AWARD is 0 and MODE is 1. These numbers are shared with the Read below and must change
    /// together.
    /// </summary>
    private static void Write(global::calvetra.cascade.config.award.AwardDescription.AwardType value, ProtoWriter dest)
    {
        // Unlike Platform, Region and PurchaseType, this enum uses wire zero for a real member, so
        // a decoded 0 is a valid AWARD and not an error.
        ProtoWriter.WriteFieldHeader( 1, WireType.Variant, dest );
        switch(value)
        {
            case global::calvetra.cascade.config.award.AwardDescription.AwardType.AWARD:
            {
                ProtoWriter.WriteInt32( 0, dest );
                break;
            }

            case global::calvetra.cascade.config.award.AwardDescription.AwardType.MODE:
            {
                ProtoWriter.WriteInt32( 1, dest );
                break;
            }

            default:
            {
                ProtoWriter.ThrowEnumException( dest, (object)value );
                break;
            }

        }

    }

    private static global::calvetra.cascade.config.award.AwardDescription.AwardType Read(global::calvetra.cascade.config.award.AwardDescription.AwardType value, ProtoReader source)
    {
        // 0 gives AWARD and 1 gives MODE; any other number throws through ThrowEnumException.
        int wireValue = source.ReadInt32();
        switch (wireValue)
        {
            case 0:
            {
                value = global::calvetra.cascade.config.award.AwardDescription.AwardType.AWARD;
                break;
            }

            case 1:
            {
                value = global::calvetra.cascade.config.award.AwardDescription.AwardType.MODE;
                break;
            }

            default:
            {
                source.ThrowEnumException( typeof( global::calvetra.cascade.config.award.AwardDescription.AwardType ), wireValue );
                break;
            }

        }


        return value;
    }

    /// <summary>
    /// Writes fields 1 to 12 in numeric order. Strings, lists and nested messages are skipped when
    /// null. Fields 3, 4, 5, 6 and 10 are written every time, even at zero. Fields 8, 9 and 12 are
    /// written only when their matching Specified flag is true.
    /// </summary>
    private static void Write(global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig))
            TypeModel.ThrowUnexpectedSubtype( typeof( global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig ), instance.GetType() );
        {
            global::System.String tmp = instance.name;
            if(tmp != (global::System.String)null)
            {
                ProtoWriter.WriteFieldHeader( 1, WireType.String, dest );
                ProtoWriter.WriteString( tmp, dest );
            }
        }
        {
            // Each slot string becomes its own field-2 record rather than a packed list, so two
            // slots produce two field-2 headers.
            global::System.Collections.Generic.List<global::System.String> tmp = instance.slots;
            if(tmp != (global::System.Collections.Generic.List<global::System.String>)null)
            {
                global::System.Collections.Generic.List<global::System.String>.Enumerator en_1 = tmp.GetEnumerator();
                while(en_1.MoveNext())
                {
                    global::System.String obj_1 = en_1.Current;
                    ProtoWriter.WriteFieldHeader( 2, WireType.String, dest );
                    ProtoWriter.WriteString( obj_1, dest );
                }
            }
        }
        {
            global::System.UInt64 tmp = instance.minQualifyingBet;
            ProtoWriter.WriteFieldHeader( 3, WireType.Variant, dest );
            ProtoWriter.WriteUInt64( tmp, dest );
        }
        {
            global::System.Double tmp = instance.betContribution;
            // Fixed64 stores the eight IEEE 754 bytes of the double directly. Read must therefore
            // use ReadDouble for field 4, and 0.05 and 0 both take eight bytes.
            ProtoWriter.WriteFieldHeader( 4, WireType.Fixed64, dest );
            ProtoWriter.WriteDouble( tmp, dest );
        }
        {
            global::System.UInt64 tmp = instance.minJackpotAmount;
            ProtoWriter.WriteFieldHeader( 5, WireType.Variant, dest );
            ProtoWriter.WriteUInt64( tmp, dest );
        }
        {
            // An unsigned 32-bit varint, so values below 128 fit in one byte and the largest
            // UInt32 takes five.
            global::System.UInt32 tmp = instance.minTickerIncrementRate;
            ProtoWriter.WriteFieldHeader( 6, WireType.Variant, dest );
            ProtoWriter.WriteUInt32( tmp, dest );
        }
        {
            global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerDistribution tmp = instance.triggerDistribution;
            if(tmp != (global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerDistribution)null)
            {
                ProtoWriter.WriteFieldHeader( 7, WireType.String, dest );
                // The TriggerDistribution is written through its own Write overload inside a
                // length-delimited sub-item, matching the StartSubItem and Read pair used for
                // field 7 in Read.
                SubItemToken tok_1 = ProtoWriter.StartSubItem( tmp, dest );
                Write( tmp, dest );
                ProtoWriter.EndSubItem( tok_1, dest );
            }
        }
        // The flag alone decides whether field 8 is written. If hashBucketSize is 16 but
        // hashBucketSizeSpecified is false, field 8 does not appear, and a reader sees it as
        // absent.
        if(instance.hashBucketSizeSpecified)
        {
            global::System.UInt32 tmp = instance.hashBucketSize;
            ProtoWriter.WriteFieldHeader( 8, WireType.Variant, dest );
            ProtoWriter.WriteUInt32( tmp, dest );
        }

        // Follows the same rule as field 8: bonusTimeWindow is written only while
        // bonusTimeWindowSpecified is true.
        if(instance.bonusTimeWindowSpecified)
        {
            global::System.UInt32 tmp = instance.bonusTimeWindow;
            ProtoWriter.WriteFieldHeader( 9, WireType.Variant, dest );
            ProtoWriter.WriteUInt32( tmp, dest );
        }

        {
            // refreshTime has no presence flag, so field 10 is written even when it is zero.
            global::System.UInt32 tmp = instance.refreshTime;
            ProtoWriter.WriteFieldHeader( 10, WireType.Variant, dest );
            ProtoWriter.WriteUInt32( tmp, dest );
        }
        {
            // Each CommunityAward becomes its own field-11 sub-item, written in list order through
            // the CommunityAward Write overload.
            global::System.Collections.Generic.List<global::calvetra.cascade.jackpot.CommunityAward> tmp = instance.communityBonusAwards;
            if(tmp != (global::System.Collections.Generic.List<global::calvetra.cascade.jackpot.CommunityAward>)null)
            {
                global::System.Collections.Generic.List<global::calvetra.cascade.jackpot.CommunityAward>.Enumerator en_1 = tmp.GetEnumerator();
                while(en_1.MoveNext())
                {
                    global::calvetra.cascade.jackpot.CommunityAward obj_1 = en_1.Current;
                    ProtoWriter.WriteFieldHeader( 11, WireType.String, dest );
                    SubItemToken tok_1 = ProtoWriter.StartSubItem( obj_1, dest );
                    Write( obj_1, dest );
                    ProtoWriter.EndSubItem( tok_1, dest );
                }
            }
        }
        // Field 12 needs both the flag and a non-null string. A true flag with a null configId
        // writes nothing, so after a round trip configIdSpecified reads back as false.
        if(instance.configIdSpecified)
        {
            global::System.String tmp = instance.configId;
            if(tmp != (global::System.String)null)
            {
                ProtoWriter.WriteFieldHeader( 12, WireType.String, dest );
                ProtoWriter.WriteString( tmp, dest );
            }
        }


        ProtoWriter.AppendExtensionData( (global::ProtoBuf.IExtensible)instance, dest );
    }

    /// <summary>
    /// Reads a JackpotConfig. The object is created on the first field of any kind, repeated fields
    /// are read in runs, and fields 8, 9 and 12 also set their Specified flags so that a later
    /// Write emits them again.
    /// </summary>
    private static global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig Read(global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig instance, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig();
                        ProtoReader.NoteObject( instance, source );
                    }
                    {
                        global::System.String tmp = source.ReadString();
                        if(tmp != (global::System.String)null)
                        {
                            instance.name = tmp;
                        }
                    }
                    continue;
                }

                case 2:
                {
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig();
                        ProtoReader.NoteObject( instance, source );
                    }
                    {
                        // As with Wallet currencies, strings are appended to an existing slots
                        // list when one is already present on the instance.
                        global::System.Collections.Generic.List<global::System.String> tmp = instance.slots;
                        if(tmp == (global::System.Collections.Generic.List<global::System.String>)null)
                        {
                            tmp = new global::System.Collections.Generic.List<global::System.String>();
                        }
                        int field_1 = source.FieldNumber;
                        do
                        {
                            // Each field-2 string is added in the order it arrives, and the
                            // do-while keeps reading while the following headers are also field 2.
                            tmp.Add( (global::System.String)source.ReadString() );
                        }
                        while(source.TryReadFieldHeader( field_1 ));
                    }
                    continue;
                }

                case 3:
                {
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig();
                        ProtoReader.NoteObject( instance, source );
                    }
                    {
                        // minQualifyingBet is read as an unsigned varint, matching the WriteUInt64
                        // used for field 3.
                        global::System.UInt64 tmp = source.ReadUInt64();
                        instance.minQualifyingBet = tmp;
                    }
                    continue;
                }

                case 4:
                {
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig();
                        ProtoReader.NoteObject( instance, source );
                    }
                    {
                        // ReadDouble expects the eight fixed bytes that Write produced with
                        // WireType.Fixed64.
                        global::System.Double tmp = source.ReadDouble();
                        instance.betContribution = tmp;
                    }
                    continue;
                }

                case 5:
                {
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig();
                        ProtoReader.NoteObject( instance, source );
                    }
                    {
                        global::System.UInt64 tmp = source.ReadUInt64();
                        instance.minJackpotAmount = tmp;
                    }
                    continue;
                }

                case 6:
                {
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig();
                        ProtoReader.NoteObject( instance, source );
                    }
                    {
                        global::System.UInt32 tmp = source.ReadUInt32();
                        instance.minTickerIncrementRate = tmp;
                    }
                    continue;
                }

                case 7:
                {
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig();
                        ProtoReader.NoteObject( instance, source );
                    }
                    {
                        // The existing triggerDistribution is passed into Read, so a second
                        // field-7 record merges into the same object instead of replacing it. The
                        // property is assigned only when Read returns a non-null result.
                        global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerDistribution tmp1 = instance.triggerDistribution;
                        SubItemToken token_2 = ProtoReader.StartSubItem( source );
                        global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerDistribution tmp = Read( tmp1, source );
                        ProtoReader.EndSubItem( token_2, source );
                        global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerDistribution obj = tmp;
                        if(obj != (global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerDistribution)null)
                        {
                            instance.triggerDistribution = obj;
                        }
                    }
                    continue;
                }

                case 8:
                {
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig();
                        ProtoReader.NoteObject( instance, source );
                    }
                    {
                        global::System.UInt32 tmp = source.ReadUInt32();
                        instance.hashBucketSize = tmp;
                        // Setting the flag records that field 8 was present. Without it, a later
                        // Write would leave out hashBucketSize even though it had been read.
                        instance.hashBucketSizeSpecified = true;
                    }
                    continue;
                }

                case 9:
                {
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig();
                        ProtoReader.NoteObject( instance, source );
                    }
                    {
                        global::System.UInt32 tmp = source.ReadUInt32();
                        instance.bonusTimeWindow = tmp;
                        // Sets bonusTimeWindowSpecified so that field 9 survives a read followed
                        // by a write.
                        instance.bonusTimeWindowSpecified = true;
                    }
                    continue;
                }

                case 10:
                {
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig();
                        ProtoReader.NoteObject( instance, source );
                    }
                    {
                        global::System.UInt32 tmp = source.ReadUInt32();
                        // refreshTime has no flag, so a missing field 10 and a zero field 10 look
                        // the same after reading.
                        instance.refreshTime = tmp;
                    }
                    continue;
                }

                case 11:
                {
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig();
                        ProtoReader.NoteObject( instance, source );
                    }
                    {
                        global::System.Collections.Generic.List<global::calvetra.cascade.jackpot.CommunityAward> tmp = instance.communityBonusAwards;
                        if(tmp == (global::System.Collections.Generic.List<global::calvetra.cascade.jackpot.CommunityAward>)null)
                        {
                            tmp = new global::System.Collections.Generic.List<global::calvetra.cascade.jackpot.CommunityAward>();
                        }
                        int field_1 = source.FieldNumber;
                        do
                        {
                            global::System.Collections.Generic.List<global::calvetra.cascade.jackpot.CommunityAward> val_1 = tmp;
                            SubItemToken token_2 = ProtoReader.StartSubItem( source );
                            // Each award in the run is read into a new object because null is
                            // passed, which keeps separate field-11 records from merging.
                            global::calvetra.cascade.jackpot.CommunityAward tmp_1 = Read( (global::calvetra.cascade.jackpot.CommunityAward)null, source );
                            ProtoReader.EndSubItem( token_2, source );
                            val_1.Add( tmp_1 );
                        }
                        while(source.TryReadFieldHeader( field_1 ));
                    }
                    continue;
                }

                case 12:
                {
                    if(instance == null)
                    {
                        instance = new global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig();
                        ProtoReader.NoteObject( instance, source );
                    }
                    {
                        global::System.String tmp = source.ReadString();
                        if(tmp != (global::System.String)null)
                        {
                            instance.configId = tmp;
                        }
                        // The flag is set whenever field 12 appears, whatever string was read, so
                        // a later Write emits configId again.
                        instance.configIdSpecified = true;
                    }
                    continue;
                }

            }

            // Field numbers outside 1 to 12 reach this point. The instance is created if needed
            // and the raw field is kept as extension data for Write to emit again.
            if(instance == null)
            {
                instance = new global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig();
                ProtoReader.NoteObject( instance, source );
            }
            source.AppendExtensionData( (global::ProtoBuf.IExtensible)instance );
        }
        // An empty JackpotConfig message still yields a new object with default values, never
        // null.
        if(instance == null)
        {
            instance = new global::calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig();
            ProtoReader.NoteObject( instance, source );
        }

        return instance;
    }

    /// <summary>
    /// Uses its own numbering, with id as field 1, so shared-looking fields sit one number higher
    /// than in JackpotConfig: name is 2 and slots is 3. Null strings and a null jackpotWinner are
    /// skipped, numeric fields are always written, and endTime is written only when its flag is
    /// set.
    /// </summary>
    private static void Write(global::calvetra.cascade.jackpot.Jackpots.Jackpot instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::calvetra.cascade.jackpot.Jackpots.Jackpot))
            TypeModel.ThrowUnexpectedSubtype( typeof( global::calvetra.cascade.jackpot.Jackpots.Jackpot ), instance.GetType() );
        {
            global::System.String tmp = instance.id;
            if(tmp != (global::System.String)null)
            {
                ProtoWriter.WriteFieldHeader( 1, WireType.String, dest );
                ProtoWriter.WriteString( tmp, dest );
            }
        }
        {
            global::System.String tmp = instance.name;
            if(tmp != (global::System.String)null)
            {
                ProtoWriter.WriteFieldHeader( 2, WireType.String, dest );
                ProtoWriter.WriteString( tmp, dest );
            }
        }
        {
            global::System.Collections.Generic.List<global::System.String> tmp = instance.slots;
            if(tmp != (global::System.Collections.Generic.List<global::System.String>)null)
            {
                global::System.Collections.Generic.List<global::System.String>.Enumerator en_1 = tmp.GetEnumerator();
                while(en_1.MoveNext())
                {
                    global::System.String obj_1 = en_1.Current;
                    ProtoWriter.WriteFieldHeader( 3, WireType.String, dest );
                    ProtoWriter.WriteString( obj_1, dest );
                }
            }
        }
        {
            global::System.UInt64 tmp = instance.minQualifyingBet;
            ProtoWriter.WriteFieldHeader( 4, WireType.Variant, dest );
            ProtoWriter.WriteUInt64( tmp, dest );
        }
        {
            global::System.Double tmp = instance.betContribution;
            // betContribution is field 5 here but field 4 in JackpotConfig, so code that converts
            // between the two types cannot reuse field numbers.
            ProtoWriter.WriteFieldHeader( 5, WireType.Fixed64, dest );
            ProtoWriter.WriteDouble( tmp, dest );
        }
        {
            global::System.UInt32 tmp = instance.minTickerIncrementRate;
            ProtoWriter.WriteFieldHeader( 6, WireType.Variant, dest );
            ProtoWriter.WriteUInt32( tmp, dest );
        }
        {
            // startTime is written as a UInt64 varint even when it is zero, so a reader cannot
            // tell a zero start time from one that was never set.
            global::System.UInt64 tmp = instance.startTime;
            ProtoWriter.WriteFieldHeader( 7, WireType.Variant, dest );
            ProtoWriter.WriteUInt64( tmp, dest );
        }
        {
            // poolSize is always written; a pool of 0 takes one byte and larger sizes grow by one
            // byte for every seven bits.
            global::System.UInt64 tmp = instance.poolSize;
            ProtoWriter.WriteFieldHeader( 8, WireType.Variant, dest );
            ProtoWriter.WriteUInt64( tmp, dest );
        }
        {
            // totalPlayers is a UInt32 varint, so counts up to 127 take one byte.
            global::System.UInt32 tmp = instance.totalPlayers;
            ProtoWriter.WriteFieldHeader( 9, WireType.Variant, dest );
            ProtoWriter.WriteUInt32( tmp, dest );
        }
        {
            global::calvetra.cascade.jackpot.Jackpots.JackpotWinner tmp = instance.jackpotWinner;
            if(tmp != (global::calvetra.cascade.jackpot.Jackpots.JackpotWinner)null)
            {
                ProtoWriter.WriteFieldHeader( 10, WireType.String, dest );
                // jackpotWinner is written through its own Write overload inside a
                // length-delimited sub-item, and only when it is non-null.
                SubItemToken tok_1 = ProtoWriter.StartSubItem( tmp, dest );
                Write( tmp, dest );
                ProtoWriter.EndSubItem( tok_1, dest );
            }
        }
        {
            // tickerIncrementSize is field 11 here, which JackpotConfig uses for its community
            // awards, so the two messages must never be decoded with each other's reader.
            global::System.UInt64 tmp = instance.tickerIncrementSize;
            ProtoWriter.WriteFieldHeader( 11, WireType.Variant, dest );
            ProtoWriter.WriteUInt64( tmp, dest );
        }
        // endTime is written only when endTimeSpecified is true, so an endTime of 0 can still be
        // sent when the flag is set.
        if(instance.endTimeSpecified)
        {
            global::System.UInt64 tmp = instance.endTime;
            ProtoWriter.WriteFieldHeader( 12, WireType.Variant, dest );
            ProtoWriter.WriteUInt64( tmp, dest );
        }

        {
            // Community awards are field 13 here, each as its own sub-item written in list order.
            global::System.Collections.Generic.List<global::calvetra.cascade.jackpot.CommunityAward> tmp = instance.communityBonusAwards;
            if(tmp != (global::System.Collections.Generic.List<global::calvetra.cascade.jackpot.CommunityAward>)null)
            {
                global::System.Collections.Generic.List<global::calvetra.cascade.jackpot.CommunityAward>.Enumerator en_1 = tmp.GetEnumerator();
                while(en_1.MoveNext())
                {
                    global::calvetra.cascade.jackpot.CommunityAward obj_1 = en_1.Current;
                    ProtoWriter.WriteFieldHeader( 13, WireType.String, dest );
                    SubItemToken tok_1 = ProtoWriter.StartSubItem( obj_1, dest );
                    Write( obj_1, dest );
                    ProtoWriter.EndSubItem( tok_1, dest );
                }
            }
        }


        // Extension data kept from an earlier read goes last, after field 13, so unknown fields
        // are passed through unchanged.
        ProtoWriter.AppendExtensionData( (global::ProtoBuf.IExtensible)instance, dest );
    }
}
