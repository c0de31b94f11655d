/*
 * Converts several configuration and game-state types to and from the protobuf wire format for a
 * protobuf-net TypeModel, with one static Write and one static Read per type. Each Read loops over
 * field headers until the reader reports the end of the current message. It creates the target
 * object lazily on the first field, or at the end if no field arrived, and registers it with the
 * reader. Nested messages are bracketed by StartSubItem/EndSubItem tokens, and the calls recurse
 * into the matching overload for the child type. Unknown fields are kept as extension data on read
 * and written back out by the writers.
 */
using Jackpot = calvetra.cascade.jackpot.Jackpots.Jackpot;
using JackpotWinner = calvetra.cascade.jackpot.Jackpots.JackpotWinner;
using JackpotConfig = calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig;
using calvetra.cascade.jackpot;
using calvetra.cascade.msafe;
using calvetra.cascade.proto;
using calvetra.cascade.proto.lobbyv2;
using calvetra.cascade.save.change;
using ProtoBuf.Meta;
using ProtoBuf;
using System;
using System.Collections.Generic;

public sealed partial class MSlotsProtoSerializer : TypeModel
{
    /// <summary>
    /// Fills an existing Jackpot or builds a new one from the current message, so a non-null
    /// argument is merged into rather than replaced. The loop ends when ReadFieldHeader returns 0,
    /// which marks the end of the current message or sub-item.
    /// </summary>
    private static Jackpot Read(Jackpot instance, ProtoReader source)
    {
        int argb;
        while ((argb = source.ReadFieldHeader()) > 0)
        {
            // The wire field number picks the member. Fields can arrive in any order, and a
            // repeated scalar field number overwrites the earlier value, so the last one wins.
            switch (argb)
            {
                case 1:
                    // Each case repeats this null check so the object exists before its first
                    // field is set. NoteObject registers it with the reader as soon as it is
                    // created.
                    if ((object)instance == null)
                    {
                        Jackpot value = new Jackpot();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    string id = source.ReadString();
                    // A null string leaves the current id unchanged instead of clearing it.
                    if (id != null)
                        instance.id = id;

                    continue;
                case 2:
                    if ((object)instance == null)
                    {
                        Jackpot value = new Jackpot();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    string name = source.ReadString();
                    if (name != null)
                        instance.name = name;

                    continue;
                case 3:
                    if ((object)instance == null)
                    {
                        Jackpot value = new Jackpot();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    // Repeated strings for field 3 are collected into the instance's list, or into
                    // a new list when that is null.
                    List<string> slots = instance.slots;
                    if (slots == null)
                        slots = new List<string>();

                    // Consecutive entries with the same field number are read in one pass. For
                    // example, three back-to-back field-3 strings "a", "b", "c" are all consumed
                    // here, because TryReadFieldHeader only advances when the next header is also
                    // field 3. If another field 3 appears later, after field 4 say, this case is
                    // entered again.
                    int num0 = source.FieldNumber;
                    // A do/while is used because the first header has already been read by the
                    // outer loop, so at least one value is always present.
                    do
                    {
                        slots.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(num0));

                    continue;
                case 4:
                    if ((object)instance == null)
                    {
                        Jackpot value = new Jackpot();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    // These numeric fields are set without a null or presence check. A value on
                    // the wire always replaces the current one, and an absent field leaves it
                    // untouched.
                    ulong minQualifyingBet = source.ReadUInt64();
                    instance.minQualifyingBet = minQualifyingBet;
                    continue;
                case 5:
                    if ((object)instance == null)
                    {
                        Jackpot value = new Jackpot();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    // betContribution is read as a 64-bit double, so its wire type must be Fixed64
                    // for the read to line up.
                    double betContribution = source.ReadDouble();
                    instance.betContribution = betContribution;
                    continue;
                case 6:
                    if ((object)instance == null)
                    {
                        Jackpot value = new Jackpot();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    uint minTickerIncrementRate = source.ReadUInt32();
                    instance.minTickerIncrementRate = minTickerIncrementRate;
                    continue;
                case 7:
                    if ((object)instance == null)
                    {
                        Jackpot value = new Jackpot();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    ulong startTime = source.ReadUInt64();
                    instance.startTime = startTime;
                    continue;
                case 8:
                    if ((object)instance == null)
                    {
                        Jackpot value = new Jackpot();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    ulong poolSize = source.ReadUInt64();
                    instance.poolSize = poolSize;
                    continue;
                case 9:
                    if ((object)instance == null)
                    {
                        Jackpot value = new Jackpot();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    uint totalPlayers = source.ReadUInt32();
                    instance.totalPlayers = totalPlayers;
                    continue;
                case 10:
                    if ((object)instance == null)
                    {
                        Jackpot value = new Jackpot();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    // Passing the existing winner to the nested Read lets a second field-10
                    // message merge into it instead of starting a fresh object.
                    JackpotWinner jackpotWinner = instance.jackpotWinner;
                    // StartSubItem limits the reader to the length-prefixed nested message.
                    // EndSubItem must follow with the same token so the outer loop resumes right
                    // after it.
                    SubItemToken token0 = ProtoReader.StartSubItem(source);
                    JackpotWinner jackpotWinner2 = Read(jackpotWinner, source);
                    ProtoReader.EndSubItem(token0, source);
                    JackpotWinner value0 = jackpotWinner2;
                    // The winner is assigned only when the nested Read returned an object, which
                    // it does even for an empty sub-message.
                    if ((object)value0 != null)
                        instance.jackpotWinner = value0;

                    continue;
                case 11:
                    if ((object)instance == null)
                    {
                        Jackpot value = new Jackpot();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    ulong tickerIncrementSize = source.ReadUInt64();
                    instance.tickerIncrementSize = tickerIncrementSize;
                    continue;
                case 12:
                    if ((object)instance == null)
                    {
                        Jackpot value = new Jackpot();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    // endTime is the only field in this message with a companion flag. Setting
                    // endTimeSpecified records that the value came from the wire, even when it is
                    // 0.
                    ulong endTime = source.ReadUInt64();
                    instance.endTime = endTime;
                    instance.endTimeSpecified = true;
                    continue;
                case 13:
                    if ((object)instance == null)
                    {
                        Jackpot value = new Jackpot();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    // Community awards are repeated nested messages. Each one is read into a new
                    // object, because null is passed as the target, and then appended.
                    List<CommunityAward> communityBonusAwardsAggregated = instance.communityBonusAwards;
                    if (communityBonusAwardsAggregated == null)
                        communityBonusAwardsAggregated = new List<CommunityAward>();

                    int num1 = source.FieldNumber;
                    do
                    {
                        List<CommunityAward> obj0 = communityBonusAwardsAggregated;
                        // Each element is its own length-prefixed sub-item, so every iteration
                        // opens and closes its own token before the next header is tried.
                        SubItemToken token1 = ProtoReader.StartSubItem(source);
                        CommunityAward communityAward = Read((CommunityAward)null, source);
                        ProtoReader.EndSubItem(token1, source);
                        CommunityAward obj1 = communityAward;
                        obj0.Add(obj1);
                    }
                    while (source.TryReadFieldHeader(num1));

                    continue;
                // Any field number not listed above lands here.
                default:
                    if ((object)instance == null)
                    {
                        Jackpot value = new Jackpot();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    // The unknown field is stored as extension data on the instance instead of
                    // being dropped, so it can be written back out later.
                    source.AppendExtensionData(instance);
                    continue;
            }
        }

        // An empty message, where the loop never ran, still yields a new registered Jackpot rather
        // than null, unless the caller supplied one.
        if ((object)instance == null)
        {
            Jackpot value = new Jackpot();
            ProtoReader.NoteObject(value, source);
            instance = value;
        }

        return instance;
    }

    /// <summary>
    /// Writes the enum as field 1 with a varint. For example, GOOGLE_PLAY produces a field-1
    /// Variant header followed by the integer 1.
    /// </summary>
    private static void Write(AccountLinkDefinition.Network instance, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // The wire numbers are fixed here (FACEBOOK 0, GOOGLE_PLAY 1, ANONYMOUS 2) and must match
        // the order of the checks in the reader below.
        if (instance == AccountLinkDefinition.Network.FACEBOOK)
        {
            ProtoWriter.WriteInt32(0, dest);
        }
        else if (instance == AccountLinkDefinition.Network.GOOGLE_PLAY)
        {
            ProtoWriter.WriteInt32(1, dest);
        }
        else if (instance == AccountLinkDefinition.Network.ANONYMOUS)
        {
            ProtoWriter.WriteInt32(2, dest);
        }
        else
        {
            // Any value outside the three named members throws rather than writing a number the
            // reader could not map back.
            ProtoWriter.ThrowEnumException(dest, instance);
        }
    }

    /// <summary>
    /// Reads only the integer value, with no header loop or field switch, and maps it back through
    /// the same 0/1/2 table that Write uses.
    /// </summary>
    private static AccountLinkDefinition.Network Read(AccountLinkDefinition.Network instance, ProtoReader source)
    {
        // The default only stands until the mapping below assigns a member. An unmapped number
        // throws before this value could be returned.
        AccountLinkDefinition.Network value2 = default (AccountLinkDefinition.Network);
        int num0 = source.ReadInt32();
        if (num0 == 0)
        {
            value2 = AccountLinkDefinition.Network.FACEBOOK;
        }
        else if (num0 == 1)
        {
            value2 = AccountLinkDefinition.Network.GOOGLE_PLAY;
        }
        else if (num0 == 2)
        {
            value2 = AccountLinkDefinition.Network.ANONYMOUS;
        }
        else
        {
            // For example, a wire value of 5 throws here instead of being cast into an undefined
            // enum value.
            source.ThrowEnumException(typeof (AccountLinkDefinition.Network), num0);
        }

        return value2;
    }

    /// <summary>
    /// Writes a Reward with its optional key and value, each gated by its Specified flag.
    /// </summary>
    private static void Write(IncentivisedPn.Reward instance, ProtoWriter dest)
    {
        // The exact-type check rejects subclasses, because this writer knows only the fields of
        // IncentivisedPn.Reward itself.
        if ((object)((object) instance).GetType() != typeof (IncentivisedPn.Reward))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (IncentivisedPn.Reward), ((object) instance).GetType());
        }

        // Key is written only when keySpecified is set and the string is non-null. A specified
        // null key produces no field at all.
        if (instance.keySpecified)
        {
            string value2 = instance.key;
            if (value2 != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(value2, dest);
            }
        }

        // value is sent as a Fixed64 double only when flagged, so an unflagged 0 and a missing
        // value look the same on the wire.
        if (instance.valueSpecified)
        {
            double value = instance.value;
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, dest);
            ProtoWriter.WriteDouble(value, dest);
        }

        // Unknown fields kept by the matching Read are emitted after the known ones.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Mirrors the Write above: field 1 is the key, field 2 the double value, and anything else
    /// goes to extension data.
    /// </summary>
    private static IncentivisedPn.Reward Read(IncentivisedPn.Reward instance, ProtoReader source)
    {
        int num0;
        while ((num0 = source.ReadFieldHeader()) > 0)
        {
            switch (num0)
            {
                case 1:
                    if ((object)instance == null)
                    {
                        IncentivisedPn.Reward value = new IncentivisedPn.Reward();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    string key = source.ReadString();
                    if (key != null)
                        instance.key = key;

                    // keySpecified is set even when ReadString returned null, so the flag records
                    // that field 1 was present rather than that a key value was stored.
                    instance.keySpecified = true;
                    continue;
                case 2:
                    if ((object)instance == null)
                    {
                        IncentivisedPn.Reward value = new IncentivisedPn.Reward();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    double value3 = source.ReadDouble();
                    instance.value = value3;
                    // Reading the value flips valueSpecified, so a round trip through Write sends
                    // it again even when it is 0.
                    instance.valueSpecified = true;
                    continue;
                default:
                    if ((object)instance == null)
                    {
                        IncentivisedPn.Reward value = new IncentivisedPn.Reward();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    source.AppendExtensionData(instance);
                    continue;
            }
        }

        // A Reward with no fields on the wire is still created and registered, so callers never
        // receive null from an empty message.
        if ((object)instance == null)
        {
            IncentivisedPn.Reward value = new IncentivisedPn.Reward();
            ProtoReader.NoteObject(value, source);
            instance = value;
        }

        return instance;
    }

    private static void Write(ReelDescription.PopulationStrategy instance, ProtoWriter dest)
    {
        // IN_ORDER maps to wire 0 and RANDOM to 1, and the reader below must use the same
        // mapping for a round trip to succeed.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        if (instance == ReelDescription.PopulationStrategy.IN_ORDER)
        {
            ProtoWriter.WriteInt32(0, dest);
        }
        else if (instance == ReelDescription.PopulationStrategy.RANDOM)
        {
            ProtoWriter.WriteInt32(1, dest);
        }
        else
        {
            ProtoWriter.ThrowEnumException(dest, instance);
        }
    }

    /// <summary>
    /// Reverses the IN_ORDER=0 and RANDOM=1 mapping. Any other integer throws instead of falling
    /// back to the default member.
    /// </summary>
    private static ReelDescription.PopulationStrategy Read(ReelDescription.PopulationStrategy instance, ProtoReader source)
    {
        ReelDescription.PopulationStrategy value2 = default (ReelDescription.PopulationStrategy);
        int num0 = source.ReadInt32();
        if (num0 == 0)
        {
            value2 = ReelDescription.PopulationStrategy.IN_ORDER;
        }
        else if (num0 == 1)
        {
            value2 = ReelDescription.PopulationStrategy.RANDOM;
        }
        else
        {
            source.ThrowEnumException(typeof (ReelDescription.PopulationStrategy), num0);
        }

        return value2;
    }

    /// <summary>
    /// Writes field 1 as a varint: LEFT_TO_RIGHT is 0, RIGHT_TO_LEFT is 1 and DONT_CARE is 2. Any
    /// other value throws.
    /// </summary>
    private static void Write(EvaluationStrategy.Direction instance, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        if (instance == EvaluationStrategy.Direction.LEFT_TO_RIGHT)
        {
            ProtoWriter.WriteInt32(0, dest);
        }
        else if (instance == EvaluationStrategy.Direction.RIGHT_TO_LEFT)
        {
            ProtoWriter.WriteInt32(1, dest);
        }
        else if (instance == EvaluationStrategy.Direction.DONT_CARE)
        {
            ProtoWriter.WriteInt32(2, dest);
        }
        else
        {
            ProtoWriter.ThrowEnumException(dest, instance);
        }
    }

    /// <summary>
    /// Reads the bare integer and maps 0, 1 and 2 back to the three directions in the same order
    /// that Write uses.
    /// </summary>
    private static EvaluationStrategy.Direction Read(EvaluationStrategy.Direction instance, ProtoReader source)
    {
        EvaluationStrategy.Direction value2 = default (EvaluationStrategy.Direction);
        int num0 = source.ReadInt32();
        if (num0 == 0)
        {
            value2 = EvaluationStrategy.Direction.LEFT_TO_RIGHT;
        }
        else if (num0 == 1)
        {
            value2 = EvaluationStrategy.Direction.RIGHT_TO_LEFT;
        }
        else if (num0 == 2)
        {
            value2 = EvaluationStrategy.Direction.DONT_CARE;
        }
        else
        {
            // An unmapped wire number throws; it is never silently turned into LEFT_TO_RIGHT.
            source.ThrowEnumException(typeof (EvaluationStrategy.Direction), num0);
        }

        return value2;
    }

    /// <summary>
    /// Writes a safe definition: two optional strings, two doubles that are always present, two
    /// flagged optionals, and then a list of caps.
    /// </summary>
    private static void Write(MSafeConfig.Safe instance, ProtoWriter dest)
    {
        // Only the exact MSafeConfig.Safe type is accepted, so a derived type throws instead of
        // losing its extra fields.
        if ((object)((object) instance).GetType() != typeof (MSafeConfig.Safe))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (MSafeConfig.Safe), ((object) instance).GetType());
        }

        // A null name or itemId simply omits that field. The reader then keeps whatever value the
        // target already had.
        string name = instance.name;
        if (name != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(name, dest);
        }

        string itemId = instance.itemId;
        if (itemId != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(itemId, dest);
        }

        // mtxMultiplier and fillRate are written unconditionally as Fixed64, so even 0.0 takes 8
        // bytes plus a header each time.
        double mtxMultiplier = instance.mtxMultiplier;
        ProtoWriter.WriteFieldHeader(3, WireType.Fixed64, dest);
        ProtoWriter.WriteDouble(mtxMultiplier, dest);
        double fillRate = instance.fillRate;
        ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, dest);
        ProtoWriter.WriteDouble(fillRate, dest);
        // isDefaultSafe is a varint bool written only when its flag is set. A false value with no
        // flag is never sent.
        if (instance.isDefaultSafeSpecified)
        {
            bool isDefaultSafe = instance.isDefaultSafe;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(isDefaultSafe, dest);
        }

        if (instance.mtxFillRateSpecified)
        {
            double mtxFillRate = instance.mtxFillRate;
            ProtoWriter.WriteFieldHeader(6, WireType.Fixed64, dest);
            ProtoWriter.WriteDouble(mtxFillRate, dest);
        }

        // Each cap becomes its own field-7 length-delimited entry rather than a single packed
        // block, which is the form the reader's do/while loop expects.
        List<SafeCap> safeCap = instance.safeCap;
        if (safeCap != null)
        {
            using (List<SafeCap>.Enumerator enumerator0 = safeCap.GetEnumerator())
            {
                while ((enumerator0).MoveNext())
                {
                    SafeCap current0 = enumerator0.Current;
                    ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                    // StartSubItem reserves the length prefix for the cap. EndSubItem then fills
                    // it in once the nested Write has finished.
                    SubItemToken value0 = ProtoWriter.StartSubItem(current0, dest);
                    Write(current0, dest);
                    ProtoWriter.EndSubItem(value0, dest);
                }
            }
        }

        // Extension data comes last, after all known fields.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Restores a safe from fields 1 to 7. The presence flags for isDefaultSafe and mtxFillRate are
    /// set only when those fields appear.
    /// </summary>
    private static MSafeConfig.Safe Read(MSafeConfig.Safe instance, ProtoReader source)
    {
        int num0;
        while ((num0 = source.ReadFieldHeader()) > 0)
        {
            switch (num0)
            {
                case 1:
                    if ((object)instance == null)
                    {
                        MSafeConfig.Safe value = new MSafeConfig.Safe();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    string name = source.ReadString();
                    if (name != null)
                        instance.name = name;

                    continue;
                case 2:
                    if ((object)instance == null)
                    {
                        MSafeConfig.Safe value = new MSafeConfig.Safe();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    string itemId = source.ReadString();
                    if (itemId != null)
                        instance.itemId = itemId;

                    continue;
                case 3:
                    if ((object)instance == null)
                    {
                        MSafeConfig.Safe value = new MSafeConfig.Safe();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    // mtxMultiplier and fillRate have no presence flag, so their absence leaves
                    // the existing values untouched.
                    double mtxMultiplier = source.ReadDouble();
                    instance.mtxMultiplier = mtxMultiplier;
                    continue;
                case 4:
                    if ((object)instance == null)
                    {
                        MSafeConfig.Safe value = new MSafeConfig.Safe();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    double fillRate = source.ReadDouble();
                    instance.fillRate = fillRate;
                    continue;
                case 5:
                    if ((object)instance == null)
                    {
                        MSafeConfig.Safe value = new MSafeConfig.Safe();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    // A bool that is present sets isDefaultSafeSpecified, so Write will send it
                    // back even when it is false.
                    bool isDefaultSafe = source.ReadBoolean();
                    instance.isDefaultSafe = isDefaultSafe;
                    instance.isDefaultSafeSpecified = true;
                    continue;
                case 6:
                    if ((object)instance == null)
                    {
                        MSafeConfig.Safe value = new MSafeConfig.Safe();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    double mtxFillRate = source.ReadDouble();
                    instance.mtxFillRate = mtxFillRate;
                    instance.mtxFillRateSpecified = true;
                    continue;
                case 7:
                    if ((object)instance == null)
                    {
                        MSafeConfig.Safe value = new MSafeConfig.Safe();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    // Caps are read into the instance's list, or into a new list when that is
                    // null, one nested message per consecutive field-7 entry.
                    List<SafeCap> safeCapAggregated = instance.safeCap;
                    if (safeCapAggregated == null)
                        safeCapAggregated = new List<SafeCap>();

                    int num1 = source.FieldNumber;
                    do
                    {
                        List<SafeCap> obj0 = safeCapAggregated;
                        SubItemToken token0 = ProtoReader.StartSubItem(source);
                        // Each cap starts from null, so every element is a new object rather than
                        // a merge into an earlier one.
                        SafeCap safeCap = Read((SafeCap)null, source);
                        ProtoReader.EndSubItem(token0, source);
                        SafeCap obj1 = safeCap;
                        obj0.Add(obj1);
                    }
                    while (source.TryReadFieldHeader(num1));

                    continue;
                default:
                    if ((object)instance == null)
                    {
                        MSafeConfig.Safe value = new MSafeConfig.Safe();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    source.AppendExtensionData(instance);
                    continue;
            }
        }

        if ((object)instance == null)
        {
            MSafeConfig.Safe value = new MSafeConfig.Safe();
            ProtoReader.NoteObject(value, source);
            instance = value;
        }

        return instance;
    }

    /// <summary>
    /// Writes the spend info: a currency code when it is non-null and a total spend only when
    /// totalSpendSpecified is set.
    /// </summary>
    private static void Write(PlayerInfo.SpendInfo instance, ProtoWriter dest)
    {
        if ((object)((object) instance).GetType() != typeof (PlayerInfo.SpendInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (PlayerInfo.SpendInfo), ((object) instance).GetType());
        }

        // currencyCode has no Specified flag, so only null suppresses it. An empty string is still
        // written.
        string currencyCode = instance.currencyCode;
        if (currencyCode != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(currencyCode, dest);
        }

        // totalSpend goes out as Fixed64 only when flagged, so an unset total is never sent as 0.
        if (instance.totalSpendSpecified)
        {
            double totalSpend = instance.totalSpend;
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, dest);
            ProtoWriter.WriteDouble(totalSpend, dest);
        }

        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads the currency code from field 1 and the total from field 2. Other fields are kept as
    /// extension data.
    /// </summary>
    private static PlayerInfo.SpendInfo Read(PlayerInfo.SpendInfo instance, ProtoReader source)
    {
        int num0;
        while ((num0 = source.ReadFieldHeader()) > 0)
        {
            switch (num0)
            {
                case 1:
                    if ((object)instance == null)
                    {
                        PlayerInfo.SpendInfo value = new PlayerInfo.SpendInfo();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    string currencyCode = source.ReadString();
                    if (currencyCode != null)
                        instance.currencyCode = currencyCode;

                    continue;
                case 2:
                    if ((object)instance == null)
                    {
                        PlayerInfo.SpendInfo value = new PlayerInfo.SpendInfo();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    // Reading a total sets totalSpendSpecified so a later Write keeps it.
                    double totalSpend = source.ReadDouble();
                    instance.totalSpend = totalSpend;
                    instance.totalSpendSpecified = true;
                    continue;
                default:
                    if ((object)instance == null)
                    {
                        PlayerInfo.SpendInfo value = new PlayerInfo.SpendInfo();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    source.AppendExtensionData(instance);
                    continue;
            }
        }

        if ((object)instance == null)
        {
            PlayerInfo.SpendInfo value = new PlayerInfo.SpendInfo();
            ProtoReader.NoteObject(value, source);
            instance = value;
        }

        return instance;
    }

    /// <summary>
    /// Writes a key with its list of string values. The key is gated by keySpecified and null, and
    /// each value is written as its own field 2.
    /// </summary>
    private static void Write(LobbyViewRewardChange.KeyValues instance, ProtoWriter dest)
    {
        if ((object)((object) instance).GetType() != typeof (LobbyViewRewardChange.KeyValues))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (LobbyViewRewardChange.KeyValues), ((object) instance).GetType());
        }

        // Like Reward.key, a specified but null key writes nothing.
        if (instance.keySpecified)
        {
            string key = instance.key;
            if (key != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(key, dest);
            }
        }

        // Values are written one field-2 string per element, keeping their list order. An empty or
        // null list writes nothing for this field.
        List<string> values = instance.values;
        if (values != null)
        {
            using (List<string>.Enumerator enumerator0 = values.GetEnumerator())
            {
                while ((enumerator0).MoveNext())
                {
                    string current0 = enumerator0.Current;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    ProtoWriter.WriteString(current0, dest);
                }
            }
        }

        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Rebuilds a KeyValues from field 1 (the key) and repeated field 2 (the values).
    /// </summary>
    private static LobbyViewRewardChange.KeyValues Read(LobbyViewRewardChange.KeyValues instance, ProtoReader source)
    {
        int num0;
        while ((num0 = source.ReadFieldHeader()) > 0)
        {
            switch (num0)
            {
                case 1:
                    if ((object)instance == null)
                    {
                        LobbyViewRewardChange.KeyValues value = new LobbyViewRewardChange.KeyValues();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    string key = source.ReadString();
                    if (key != null)
                        instance.key = key;

                    // keySpecified marks that field 1 was present, even if the string read was
                    // null.
                    instance.keySpecified = true;
                    continue;
                case 2:
                    if ((object)instance == null)
                    {
                        LobbyViewRewardChange.KeyValues value = new LobbyViewRewardChange.KeyValues();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    List<string> valuesAggregated = instance.values;
                    if (valuesAggregated == null)
                        valuesAggregated = new List<string>();

                    // All consecutive field-2 strings are gathered in one pass, the same way
                    // Jackpot reads its slots.
                    int num1 = source.FieldNumber;
                    do
                    {
                        valuesAggregated.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(num1));

                    continue;
                default:
                    if ((object)instance == null)
                    {
                        LobbyViewRewardChange.KeyValues value = new LobbyViewRewardChange.KeyValues();
                        ProtoReader.NoteObject(value, source);
                        instance = value;
                    }

                    source.AppendExtensionData(instance);
                    continue;
            }
        }

        if ((object)instance == null)
        {
            LobbyViewRewardChange.KeyValues value = new LobbyViewRewardChange.KeyValues();
            ProtoReader.NoteObject(value, source);
            instance = value;
        }

        return instance;
    }

    /// <summary>
    /// Writes a trigger distribution: each trigger period as a field-1 nested message, followed by
    /// the grace period.
    /// </summary>
    private static void Write(JackpotConfig.TriggerDistribution instance, ProtoWriter dest)
    {
        if ((object)((object) instance).GetType() != typeof (JackpotConfig.TriggerDistribution))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (JackpotConfig.TriggerDistribution), ((object) instance).GetType());
        }

        // Periods are written in list order, each wrapped in its own sub-item, and a null list
        // writes none.
        List<JackpotConfig.TriggerPeriod> triggerPeriods = instance.triggerPeriods;
        if (triggerPeriods != null)
        {
            using (List<JackpotConfig.TriggerPeriod>.Enumerator enumerator0 = triggerPeriods.GetEnumerator())
            {
                while ((enumerator0).MoveNext())
                {
                    JackpotConfig.TriggerPeriod current0 = enumerator0.Current;
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken value0 = ProtoWriter.StartSubItem(current0, dest);
                    Write(current0, dest);
                    ProtoWriter.EndSubItem(value0, dest);
                }
            }
        }

        // gracePeriod has no presence flag, so it is always written as a field-2 varint, even when
        // it is 0.
        uint gracePeriod = instance.gracePeriod;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(gracePeriod, dest);
        // Any unknown fields kept on the instance follow the grace period.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
}
