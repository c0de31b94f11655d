///////////////////////// ======================================
///// Please do not modify this class, it is auto-generated /////
///////////////////////// ======================================

using ProtoBuf.Meta;


public sealed partial class MSlotsProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Wraps the typed Read overload for ParameterType in a signature that takes and returns
    /// object. The incoming value arrives boxed, and whatever Read produces is boxed again on
    /// return. Casting a boxed value of an unrelated type here throws InvalidCastException before
    /// Read is reached.
    /// </summary>
    internal static object _41(object value, ProtoBuf.ProtoReader reader)
    {
        // Unboxing null to a value type throws NullReferenceException, so a null incoming value is
        // handled separately instead of being cast.
        if (value != null)
        {
            return Read((calvetra.velvet.telemetry.ParameterType)value, reader);
        }
        // With no incoming value, Read starts from the enum's default, the value whose underlying
        // number is zero, whether or not a member has that number.
        return Read(default(calvetra.velvet.telemetry.ParameterType), reader);
    }

    /// <summary>
    /// Same shape for ParameterPosition: unbox the value when present, otherwise start from
    /// default(ParameterPosition).
    /// </summary>
    internal static object _42(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            return Read((calvetra.velvet.telemetry.ParameterPosition)value, reader);
        }
        return Read(default(calvetra.velvet.telemetry.ParameterPosition), reader);
    }

    /// <summary>
    /// BonusModeType adapter. Only a non-null argument is unboxed, so a missing value and a boxed
    /// default both reach Read as the zero value.
    /// </summary>
    internal static object _54(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            return Read((calvetra.cascade.bonus.BonusModeType)value, reader);
        }
        return Read(default(calvetra.cascade.bonus.BonusModeType), reader);
    }

    /// <summary>
    /// The cast type alone selects the BoosterType overload of Read; the arguments are otherwise
    /// identical across these adapters.
    /// </summary>
    internal static object _61(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            return Read((calvetra.cascade.proto.BoosterType) value, reader);
        }
        return Read(default(calvetra.cascade.proto.BoosterType), reader);
    }

    internal static object _74(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            // This Region lives in the burstly config namespace. The cast is fully qualified
            // because the viral config Region and the PlatformProductId Region handled further
            // down are different types. Unboxing one as another throws.
            return Read((calvetra.cascade.config.burstly.Region)value, reader);
        }
        return Read(default(calvetra.cascade.config.burstly.Region), reader);
    }

    internal static object _75(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            // AppPlatform follows the same rule: a non-null value must be a boxed AppPlatform for
            // this cast to succeed.
            return Read((calvetra.cascade.config.burstly.AppPlatform)value, reader);
        }
        return Read(default(calvetra.cascade.config.burstly.AppPlatform), reader);
    }

    internal static object _93(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            // ATWPickerModes adapter; a null value falls through to the default branch below.
            return Read((calvetra.cascade.proto.ATWPickerModes)value, reader);
        }
        return Read(default(calvetra.cascade.proto.ATWPickerModes), reader);
    }

    internal static object _94(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            // DeedColor: unbox and hand the current value to the matching Read overload.
            return Read((calvetra.cascade.proto.DeedColor)value, reader);
        }
        return Read(default(calvetra.cascade.proto.DeedColor), reader);
    }

    internal static object _95(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            // SlotType: a null argument goes to the default branch below and never reaches this
            // cast.
            return Read((calvetra.cascade.proto.SlotType)value, reader);
        }
        return Read(default(calvetra.cascade.proto.SlotType), reader);
    }

    internal static object _110(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            // CollectiblesCardType adapter, same null-to-default handling as the others.
            return Read((calvetra.cascade.proto.CollectiblesCardType)value, reader);
        }
        return Read(default(calvetra.cascade.proto.CollectiblesCardType), reader);
    }

    internal static object _124(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            // GambleType: the boxed value is unboxed here and the result of Read is reboxed as
            // object.
            return Read((calvetra.cascade.proto.GambleType)value, reader);
        }
        return Read(default(calvetra.cascade.proto.GambleType), reader);
    }

    internal static object _145(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            // ViewType from the lobbyv2 namespace, qualified in full so overload resolution picks
            // its own Read.
            return Read((calvetra.cascade.proto.lobbyv2.ViewType)value, reader);
        }
        return Read(default(calvetra.cascade.proto.lobbyv2.ViewType), reader);
    }

    internal static object _146(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            // ComponentType, also from lobbyv2; same unbox-or-default pattern.
            return Read((calvetra.cascade.proto.lobbyv2.ComponentType)value, reader);
        }
        return Read(default(calvetra.cascade.proto.lobbyv2.ComponentType), reader);
    }

    internal static object _209(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            // RainMoneyMysteryBoxCategory adapter; unboxed only when a value is supplied.
            return Read((calvetra.cascade.proto.RainMoneyMysteryBoxCategory)value, reader);
        }
        return Read(default(calvetra.cascade.proto.RainMoneyMysteryBoxCategory), reader);
    }

    internal static object _269(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            // ChangeType from the save change namespace is unboxed and passed to its Read
            // overload.
            return Read((calvetra.cascade.save.change.ChangeType)value, reader);
        }
        return Read(default(calvetra.cascade.save.change.ChangeType), reader);
    }

    internal static object _270(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            // AwardContextType shares the change namespace with ChangeType but is a separate enum
            // with its own overload.
            return Read((calvetra.cascade.save.change.AwardContextType)value, reader);
        }
        return Read(default(calvetra.cascade.save.change.AwardContextType), reader);
    }

    internal static object _297(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            // The viral config Network is distinct from AccountLinkDefinition.Network, read by
            // _309. The qualified cast keeps each adapter bound to its own overload.
            return Read((calvetra.cascade.config.viral.Network)value, reader);
        }
        return Read(default(calvetra.cascade.config.viral.Network), reader);
    }

    internal static object _298(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            // This is the viral config Region. It is a different type from the burstly and
            // PlatformProductId Region enums.
            return Read((calvetra.cascade.config.viral.Region)value, reader);
        }
        return Read(default(calvetra.cascade.config.viral.Region), reader);
    }

    internal static object _299(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            // AppStoreType: unbox when present, otherwise default, then delegate to Read.
            return Read((calvetra.cascade.config.viral.AppStoreType)value, reader);
        }
        return Read(default(calvetra.cascade.config.viral.AppStoreType), reader);
    }

    internal static object _302(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            // WalletCreditSource adapter in the wallet namespace.
            return Read((calvetra.cascade.proto.wallet.WalletCreditSource)value, reader);
        }
        return Read(default(calvetra.cascade.proto.wallet.WalletCreditSource), reader);
    }

    internal static object _303(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            // Platform is an enum nested inside PlatformProductId. It is cast by its full nested
            // name.
            return Read((calvetra.velvet.store.PlatformProductId.Platform)value, reader);
        }
        return Read(default(calvetra.velvet.store.PlatformProductId.Platform), reader);
    }

    internal static object _304(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            // PlatformProductId.Region is the third distinct Region type in this class.
            return Read((calvetra.velvet.store.PlatformProductId.Region)value, reader);
        }
        return Read(default(calvetra.velvet.store.PlatformProductId.Region), reader);
    }

    internal static object _305(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            // PurchaseType is nested inside VerifyReceiptRequest; same unbox-or-default handling.
            return Read((calvetra.velvet.store.VerifyReceiptRequest.PurchaseType)value, reader);
        }
        return Read(default(calvetra.velvet.store.VerifyReceiptRequest.PurchaseType), reader);
    }

    internal static object _306(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            // AwardType is nested inside AwardDescription. Only a non-null argument is unboxed.
            return Read((calvetra.cascade.config.award.AwardDescription.AwardType) value, reader);
        }
        return Read(default(calvetra.cascade.config.award.AwardDescription.AwardType), reader);
    }

    internal static object _309(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            // AccountLinkDefinition.Network differs from the viral config Network above, so the
            // two adapters call different Read overloads.
            return Read((calvetra.cascade.proto.AccountLinkDefinition.Network)value, reader);
        }
        return Read(default(calvetra.cascade.proto.AccountLinkDefinition.Network), reader);
    }

    internal static object _311(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            // PopulationStrategy, nested in ReelDescription; unboxed when present.
            return Read((calvetra.cascade.proto.ReelDescription.PopulationStrategy)value, reader);
        }
        return Read(default(calvetra.cascade.proto.ReelDescription.PopulationStrategy), reader);
    }

    internal static object _312(object value, ProtoBuf.ProtoReader reader)
    {
        if (value != null)
        {
            // Direction, nested in EvaluationStrategy: a null argument means Read starts from the
            // default Direction instead of throwing on the unbox.
            return Read((calvetra.cascade.proto.EvaluationStrategy.Direction)value, reader);
        }
        return Read(default(calvetra.cascade.proto.EvaluationStrategy.Direction), reader);
    }
}
