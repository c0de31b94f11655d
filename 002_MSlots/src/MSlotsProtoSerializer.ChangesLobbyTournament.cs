/*
 * Converts several save-change message types to and from protobuf wire format by hand, using
 * protobuf-net's ProtoWriter and ProtoReader. Each Write overload rejects subclasses, writes the
 * fields that are present in ascending field-number order, and then appends any unknown fields
 * kept from an earlier read. Each Read overload loops over field headers until the current message
 * or sub-message ends. It creates its instance lazily, registers it with the reader, and sends any
 * unrecognised field into extension data. Nested messages such as Award and FinishedTournament go
 * through the matching overloads, always inside a StartSubItem/EndSubItem pair.
 */
using System;
using System.Collections.Generic;
using calvetra.cascade.award;
using calvetra.cascade.save.change;
using calvetra.cascade.tournaments.entity;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class MSlotsProtoSerializer : TypeModel
{
    /// <summary>
    /// Writes field 1 as a length-delimited sub-message holding the finished tournament. When that
    /// reference is null the field is left out entirely, so a reader sees the same result as an
    /// unset tournament.
    /// </summary>
    private static void Write(TournamentWinAwardChange obj, ProtoWriter writer)
    {
        // Comparing the exact runtime type, rather than using an is-check, means a derived object
        // is refused instead of being written without its extra members.
        if (obj.GetType() != typeof(TournamentWinAwardChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(TournamentWinAwardChange), obj.GetType());
        }
        FinishedTournament currentval;
        if ((currentval = obj.finished_tournament) != null) 
        {
            // WireType.String is protobuf's length-delimited wire type 2, used for nested messages
            // as well as text, so the tag byte here is (1 << 3) | 2 = 10.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // StartSubItem reserves room for the length prefix and EndSubItem fills it in. The
            // token from this call must go back to EndSubItem after the nested Write and before
            // any other field is written.
            SubItemToken token = ProtoWriter.StartSubItem(currentval, writer);
            Write(currentval, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Re-emits the fields this object collected as extension data when it was read, so unknown
        // fields survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Merges fields into instance when one is passed; otherwise it builds a new object on the
    /// first field. The result is never null, even for an empty message.
    /// </summary>
    private static TournamentWinAwardChange Read(TournamentWinAwardChange instance, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends the
        // loop; positive results are field numbers.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (instance == null)
                {
                    instance = new TournamentWinAwardChange();
                    // NoteObject registers the new object with the reader right after it is
                    // created and before its fields are filled, as protobuf-net expects for
                    // objects it may track.
                    ProtoReader.NoteObject(instance, reader);
                }
                // The existing tournament is passed down so its Read overload can merge into it
                // rather than build a separate object.
                FinishedTournament currentval = instance.finished_tournament;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                FinishedTournament tournament = Read(currentval, reader);
                ProtoReader.EndSubItem(token, reader);
                // A null result leaves the previous tournament in place instead of clearing it.
                if (tournament != null)
                {
                    instance.finished_tournament = tournament;
                }
                // The continue skips the extension-data step below, which only handles field
                // numbers that matched no known field.
                continue;
            }
            // Any field number other than 1 lands here; the instance is still created so the
            // unknown data has an object to attach to.
            if (instance == null)
            {
                instance = new TournamentWinAwardChange();
                ProtoReader.NoteObject(instance, reader);
            }
            // AppendExtensionData copies the current field's raw bytes into the object's extension
            // store instead of dropping them, which is what lets Write re-emit them later.
            reader.AppendExtensionData(instance);
        }
        // Reached when the message had no fields at all, for example a zero-length sub-item, so
        // callers still get a default object.
        if (instance == null)
        {
            instance = new TournamentWinAwardChange();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Each scalar and string field is guarded by its Specified flag, so a default value such as 0
    /// spins is only written when the flag says it was set. String fields also need a non-null
    /// value.
    /// </summary>
    private static void Write(DailyFreeSpinChange obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(DailyFreeSpinChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(DailyFreeSpinChange), obj.GetType());
        }
        if (obj.numRemainingDailyFreeSpinsSpecified)
        {
            uint numRemainingDailyFreeSpins = obj.numRemainingDailyFreeSpins;
            // Field 1 uses the varint wire type with tag (1 << 3) | 0 = 8. A count of 300 is
            // encoded in two bytes, 0xAC 0x02.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(numRemainingDailyFreeSpins, writer);
        }
        if (obj.dailyFreeSpinClaimTimeEpochSpecified)
        {
            ulong dailyFreeSpinClaimTimeEpoch = obj.dailyFreeSpinClaimTimeEpoch;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(dailyFreeSpinClaimTimeEpoch, writer);
        }
        List<Award> dailyFreeSpinAwards;
        if ((dailyFreeSpinAwards = obj.dailyFreeSpinAwards) != null) 
        {
            // A repeated message field is written as one tag plus one sub-item per element, all
            // using field number 3. An empty list writes nothing, exactly like a null one.
            foreach (Award award in dailyFreeSpinAwards) 
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(award, writer);
                Write(award, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        string machine_id;
        // Both the Specified flag and a non-null value are required, so a flagged but null id is
        // left out without any error.
        if (obj.machine_idSpecified && ((machine_id = obj.machine_id) != null))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(machine_id, writer);
        }
        string suite_id;
        if (obj.suite_idSpecified && ((suite_id = obj.suite_id) != null))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(suite_id, writer);
        }
        if (obj.betAmountSpecified)
        {
            ulong betAmount = obj.betAmount;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(betAmount, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes into the given instance or a lazily created one. Each case sets the matching
    /// Specified flag, so a later Write emits the field again even when the decoded value is zero.
    /// </summary>
    private static DailyFreeSpinChange Read(DailyFreeSpinChange instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            uint count;
            ulong value;
            switch (field)
            {
                // Cases share the count and value locals declared above, and each case ends with
                // continue, so only unmatched field numbers fall through to the extension-data
                // path after the switch.
                case 1:
                    if (instance == null)
                    {
                        instance = new DailyFreeSpinChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    count = reader.ReadUInt32();
                    instance.numRemainingDailyFreeSpins = count;
                    instance.numRemainingDailyFreeSpinsSpecified = true;
                    continue;

                case 2:
                    if (instance == null)
                    {
                        instance = new DailyFreeSpinChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    value = reader.ReadUInt64();
                    instance.dailyFreeSpinClaimTimeEpoch = value;
                    instance.dailyFreeSpinClaimTimeEpochSpecified = true;
                    continue;

                case 3:
                {
                    if (instance == null)
                    {
                        instance = new DailyFreeSpinChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    // When the instance already holds a list, new awards are added to that same
                    // list; otherwise a new list is created locally.
                    List<Award> dailyFreeSpinAwards = instance.dailyFreeSpinAwards;
                    if (dailyFreeSpinAwards == null)
                    {
                        dailyFreeSpinAwards = new List<Award>();
                    }
                    // FieldNumber is captured so the do/while can keep consuming consecutive
                    // entries with the same tag. TryReadFieldHeader only advances when the next
                    // header is field 3; otherwise it leaves that header for the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<Award> awardList = dailyFreeSpinAwards;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing null makes the Award overload create a fresh object for every
                        // element rather than merging into an earlier one.
                        Award item = Read((Award)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        awardList.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        instance = new DailyFreeSpinChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    string str = reader.ReadString();
                    // A null string does not overwrite the current value, but the Specified flag
                    // is still set just after.
                    if (str != null)
                    {
                        instance.machine_id = str;
                    }
                    instance.machine_idSpecified = true;
                    continue;
                }
                case 5:
                {
                    if (instance == null)
                    {
                        instance = new DailyFreeSpinChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        instance.suite_id = text;
                    }
                    instance.suite_idSpecified = true;
                    continue;
                }
                case 6:
                {
                    if (instance == null)
                    {
                        instance = new DailyFreeSpinChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    // Field 6 reuses the value local also used by case 2, which is safe because
                    // each case assigns it before use.
                    value = reader.ReadUInt64();
                    instance.betAmount = value;
                    instance.betAmountSpecified = true;
                    continue;
                }
            }
            // Unknown field numbers reach this point after the switch finds no matching case.
            if (instance == null)
            {
                instance = new DailyFreeSpinChange();
                ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new DailyFreeSpinChange();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes the deploy flag and booster id only when their Specified flags are set. A false
    /// deploy flag with its flag set is still written, as tag 0x08 followed by a single 0x00 byte.
    /// </summary>
    private static void Write(BoosterDeployChange obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(BoosterDeployChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(BoosterDeployChange), obj.GetType());
        }
        if (obj.deploySpecified)
        {
            bool deploy = obj.deploy;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(deploy, writer);
        }
        string booster_id;
        if (obj.booster_idSpecified && ((booster_id = obj.booster_id) != null))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(booster_id, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the two known fields with if-checks instead of a switch; any other field number goes
    /// to extension data.
    /// </summary>
    private static BoosterDeployChange Read(BoosterDeployChange instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (instance == null)
                {
                    instance = new BoosterDeployChange();
                    ProtoReader.NoteObject(instance, reader);
                }
                // The decoded boolean and its Specified flag are set together, so a false value
                // read from the wire is kept as explicitly present.
                bool flag = reader.ReadBoolean();
                instance.deploy = flag;
                instance.deploySpecified = true;
                continue;
            }
            if (field == 2)
            {
                if (instance == null)
                {
                    instance = new BoosterDeployChange();
                    ProtoReader.NoteObject(instance, reader);
                }
                // As in the other string fields, a null read keeps the old id while
                // booster_idSpecified is still set to true.
                string str = reader.ReadString();
                if (str != null)
                {
                    instance.booster_id = str;
                }
                instance.booster_idSpecified = true;
                continue;
            }
            if (instance == null)
            {
                instance = new BoosterDeployChange();
                ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new BoosterDeployChange();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Unlike most fields here, winAmount and winBetAmount have no Specified guard and are always
    /// written. jackpotId is written whenever it is non-null, while the last three fields need
    /// their flags.
    /// </summary>
    private static void Write(JackpotAcknowledgementChange obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(JackpotAcknowledgementChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(JackpotAcknowledgementChange), obj.GetType());
        }
        string jackpotId;
        if ((jackpotId = obj.jackpotId) != null) 
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(jackpotId, writer);
        }
        // Always emitted, so a winAmount of 0 still produces the bytes 0x10 0x00 on the wire.
        ulong winAmount = obj.winAmount;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(winAmount, writer);
        ulong winBetAmount = obj.winBetAmount;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(winBetAmount, writer);
        string winnerFBName;
        // The Facebook-style winner name is optional and needs both its flag and a non-null value
        // to be sent.
        if (obj.winnerFBNameSpecified && ((winnerFBName = obj.winnerFBName) != null))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(winnerFBName, writer);
        }
        string boosterId;
        if (obj.boosterIdSpecified && ((boosterId = obj.boosterId) != null))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(boosterId, writer);
        }
        // The multiplier is a 32-bit varint, written only when boosterMultiplierSpecified is true;
        // a flagged value of 0 is still sent.
        if (obj.boosterMultiplierSpecified)
        {
            uint boosterMultiplier = obj.boosterMultiplier;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(boosterMultiplier, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fields 1 to 3 set values without touching any Specified flag, matching Write, which sends
    /// them unconditionally; fields 4 to 6 set their flags.
    /// </summary>
    private static JackpotAcknowledgementChange Read(JackpotAcknowledgementChange instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            string str;
            ulong amount;
            switch (field)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new JackpotAcknowledgementChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        instance.jackpotId = str;
                    }
                    continue;

                case 2:
                    if (instance == null)
                    {
                        instance = new JackpotAcknowledgementChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    // The amount local is shared by cases 2 and 3, and each case assigns it before
                    // use.
                    amount = reader.ReadUInt64();
                    instance.winAmount = amount;
                    continue;

                case 3:
                    if (instance == null)
                    {
                        instance = new JackpotAcknowledgementChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    amount = reader.ReadUInt64();
                    instance.winBetAmount = amount;
                    continue;

                case 4:
                    if (instance == null)
                    {
                        instance = new JackpotAcknowledgementChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        instance.winnerFBName = str;
                    }
                    instance.winnerFBNameSpecified = true;
                    continue;

                case 5:
                    if (instance == null)
                    {
                        instance = new JackpotAcknowledgementChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        instance.boosterId = str;
                    }
                    instance.boosterIdSpecified = true;
                    continue;

                case 6:
                {
                    if (instance == null)
                    {
                        instance = new JackpotAcknowledgementChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    uint multiplier = reader.ReadUInt32();
                    instance.boosterMultiplier = multiplier;
                    instance.boosterMultiplierSpecified = true;
                    continue;
                }
            }
            if (instance == null)
            {
                instance = new JackpotAcknowledgementChange();
                ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new JackpotAcknowledgementChange();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Follows the jackpot pattern: viewId is written when non-null and timestamp always, while the
    /// four remaining strings need both their Specified flag and a non-null value.
    /// </summary>
    private static void Write(LobbyViewInteractionChange obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(LobbyViewInteractionChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LobbyViewInteractionChange), obj.GetType());
        }
        string viewId;
        if ((viewId = obj.viewId) != null) 
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(viewId, writer);
        }
        // A timestamp of 0 is still written, so field 2 is present in every encoded interaction.
        ulong timestamp = obj.timestamp;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(timestamp, writer);
        string interactionType;
        // interactionType, containerIndex, viewIndex and view_type are all strings on the wire,
        // even where the names suggest numbers.
        if (obj.interactionTypeSpecified && ((interactionType = obj.interactionType) != null))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(interactionType, writer);
        }
        string containerIndex;
        if (obj.containerIndexSpecified && ((containerIndex = obj.containerIndex) != null))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(containerIndex, writer);
        }
        string viewIndex;
        if (obj.viewIndexSpecified && ((viewIndex = obj.viewIndex) != null))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(viewIndex, writer);
        }
        string view_type;
        if (obj.view_typeSpecified && ((view_type = obj.view_type) != null))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(view_type, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Cases 1 to 6 match the Write order, but protobuf allows fields in any order, so the switch
    /// handles them as they arrive. A repeated singular field simply overwrites the earlier value
    /// when the new string is non-null.
    /// </summary>
    private static LobbyViewInteractionChange Read(LobbyViewInteractionChange instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            string str;
            switch (field)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new LobbyViewInteractionChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        instance.viewId = str;
                    }
                    continue;

                case 2:
                {
                    if (instance == null)
                    {
                        instance = new LobbyViewInteractionChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    ulong timestamp = reader.ReadUInt64();
                    instance.timestamp = timestamp;
                    continue;
                }
                case 3:
                    if (instance == null)
                    {
                        instance = new LobbyViewInteractionChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        instance.interactionType = str;
                    }
                    instance.interactionTypeSpecified = true;
                    continue;

                case 4:
                    if (instance == null)
                    {
                        instance = new LobbyViewInteractionChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        instance.containerIndex = str;
                    }
                    instance.containerIndexSpecified = true;
                    continue;

                case 5:
                    if (instance == null)
                    {
                        instance = new LobbyViewInteractionChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        instance.viewIndex = str;
                    }
                    instance.viewIndexSpecified = true;
                    continue;

                case 6:
                    if (instance == null)
                    {
                        instance = new LobbyViewInteractionChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        instance.view_type = str;
                    }
                    instance.view_typeSpecified = true;
                    continue;
            }
            if (instance == null)
            {
                instance = new LobbyViewInteractionChange();
                ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new LobbyViewInteractionChange();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes awards as repeated field 1, the optional reason as field 2, and extraParams as
    /// repeated field 3, with each list element in its own length-delimited sub-item.
    /// </summary>
    private static void Write(LobbyViewRewardChange obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(LobbyViewRewardChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LobbyViewRewardChange), obj.GetType());
        }
        List<Award> awards;
        if ((awards = obj.awards) != null) 
        {
            foreach (Award award in awards) 
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(award, writer);
                Write(award, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        string reason;
        // The reason needs reasonSpecified and a non-null string; otherwise field 2 is omitted.
        if (obj.reasonSpecified && ((reason = obj.reason) != null))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(reason, writer);
        }
        List<LobbyViewRewardChange.KeyValues> extraParams;
        if ((extraParams = obj.extraParams) != null) 
        {
            // Each KeyValues entry goes through its own Write overload inside a sub-item, and its
            // paramToken must be closed before the next entry starts.
            foreach (LobbyViewRewardChange.KeyValues values in extraParams) 
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken paramToken = ProtoWriter.StartSubItem(values, writer);
                Write(values, writer);
                ProtoWriter.EndSubItem(paramToken, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Both repeated fields use the same grouped do/while pattern as the daily free spin awards, so
    /// a run of consecutive field-1 or field-3 entries is consumed in one case visit.
    /// </summary>
    private static LobbyViewRewardChange Read(LobbyViewRewardChange instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new LobbyViewRewardChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    List<Award> awards = instance.awards;
                    if (awards == null)
                    {
                        awards = new List<Award>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<Award> awardList = awards;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        Award item = Read((Award)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        awardList.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new LobbyViewRewardChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    // A null reason leaves any existing value, but reasonSpecified becomes true
                    // regardless.
                    string str = reader.ReadString();
                    if (str != null)
                    {
                        instance.reason = str;
                    }
                    instance.reasonSpecified = true;
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        instance = new LobbyViewRewardChange();
                        ProtoReader.NoteObject(instance, reader);
                    }
                    List<LobbyViewRewardChange.KeyValues> extraParams = instance.extraParams;
                    if (extraParams == null)
                    {
                        extraParams = new List<LobbyViewRewardChange.KeyValues>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<LobbyViewRewardChange.KeyValues> paramList = extraParams;
                        SubItemToken paramToken = ProtoReader.StartSubItem(reader);
                        // Null is passed so every KeyValues element is decoded into a new object.
                        LobbyViewRewardChange.KeyValues item = Read((LobbyViewRewardChange.KeyValues)null, reader);
                        ProtoReader.EndSubItem(paramToken, reader);
                        paramList.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
            }
            if (instance == null)
            {
                instance = new LobbyViewRewardChange();
                ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new LobbyViewRewardChange();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes the transaction id when non-null, then the credit source, trigger path and reward
    /// amount, each behind its Specified flag.
    /// </summary>
    private static void Write(ClaimCreditChange obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(ClaimCreditChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(ClaimCreditChange), obj.GetType());
        }
        string txn_id;
        if ((txn_id = obj.txn_id) != null) 
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(txn_id, writer);
        }
        // The enum is mapped explicitly to wire numbers. UNKNOWN maps to 0 and
        // SUPERSONICVIDEO to 1.
        if (obj.sourceSpecified)
        {
            // Any enum value other than the two mapped members reaches the default branch, where
            // ThrowEnumException raises an error instead of writing a number.
            calvetra.cascade.proto.wallet.WalletCreditSource source = obj.source;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (source)
            {
                case calvetra.cascade.proto.wallet.WalletCreditSource.UNKNOWN:
                    ProtoWriter.WriteInt32(0, writer);
                    break;

                case calvetra.cascade.proto.wallet.WalletCreditSource.SUPERSONICVIDEO:
                    ProtoWriter.WriteInt32(1, writer);
                    break;

                default:
                    ProtoWriter.ThrowEnumException(writer, source);
                    break;
            }
        }
        string triggerPath;
        // The trigger path is sent as field 3 only when flagged and non-null.
        if (obj.triggerPathSpecified && ((triggerPath = obj.triggerPath) != null))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(triggerPath, writer);
        }
        // A reward amount of 0 with its flag set is still written, as tag 0x20 followed by 0x00.
        if (obj.rewardAmountSpecified)
        {
            ulong rewardAmount = obj.rewardAmount;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(rewardAmount, writer);
        }
        // Extension data goes last, so any kept unknown fields follow the known ones in the
        // output.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
