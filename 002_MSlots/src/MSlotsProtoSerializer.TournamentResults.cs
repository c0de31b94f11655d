/*
 * Converts tournament-related protobuf messages to and from the protobuf-net wire format, with one
 * static Write and one static Read overload per message type. Each Write emits only the fields
 * marked as specified or non-null, in ascending field-number order, and then re-emits any unknown
 * fields kept from an earlier read. Each Read loops over field headers in whatever order they
 * arrive, creates the target object when the first field shows up, and stores unrecognised fields
 * as extension data. Nested and repeated messages are handled by calling the matching overload
 * between StartSubItem and EndSubItem, so the container overloads rely on the element overloads
 * here.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MSlotsProtoSerializer : TypeModel
{
  /// <summary>
  /// Writes a score delta as up to eight optional fields. String fields 1 to 4 need both their
  /// Specified flag and a non-null value, while the numeric fields 5 to 8 need only their flag.
  /// </summary>
  private static void Write(calvetra.cascade.tournaments.entity.TournamentScoreDelta obj, ProtoWriter writer)
  {
    // Only the exact declared type is accepted, and a derived instance throws through
    // ThrowUnexpectedSubtype instead of being written as the base type. The same guard opens every
    // Write overload here.
    if (!object.ReferenceEquals((object) ((object) obj).GetType(), (object) typeof (calvetra.cascade.tournaments.entity.TournamentScoreDelta)))
      TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.tournaments.entity.TournamentScoreDelta), ((object) obj).GetType());
    // A Specified flag set to true with a null string writes nothing, so on the wire the field
    // looks as if it was never set. Field 1 as a length-delimited string gets tag byte (1<<3)|2 =
    // 0x0A.
    if (obj.userIdSpecified)
    {
      string userId = obj.userId;
      if (userId != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(userId, writer);
      }
    }
    if (obj.fbIdSpecified)
    {
      string userId = obj.fbId;
      if (userId != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(userId, writer);
      }
    }
    if (obj.slotMachineIdSpecified)
    {
      string userId = obj.slotMachineId;
      if (userId != null)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        ProtoWriter.WriteString(userId, writer);
      }
    }
    if (obj.tournamentIdSpecified)
    {
      string userId = obj.tournamentId;
      if (userId != null)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        ProtoWriter.WriteString(userId, writer);
      }
    }
    // Unsigned values are written as base-128 varints, so small numbers take few bytes. For
    // example, field 5 with value 300 becomes tag 0x28 ((5<<3)|0) and then the bytes 0xAC 0x02.
    if (obj.scoreDeltaSpecified)
    {
      ulong scoreDelta = obj.scoreDelta;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoWriter.WriteUInt64(scoreDelta, writer);
    }
    if (obj.coinsRiskedSpecified)
    {
      ulong coinsRisked = obj.coinsRisked;
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
      ProtoWriter.WriteUInt64(coinsRisked, writer);
    }
    // userLevel is 32-bit, so WriteUInt32 is used, while the neighbouring fields are 64-bit. The
    // reader must match this width with ReadUInt32 in case 7.
    if (obj.userLevelSpecified)
    {
      uint userLevel = obj.userLevel;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(userLevel, writer);
    }
    if (obj.timestampSpecified)
    {
      ulong timestamp = obj.timestamp;
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
      ProtoWriter.WriteUInt64(timestamp, writer);
    }
    // Fields that Read stored through the default branch are written back here after the known
    // fields, so unknown fields survive a read/write round trip.
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Fills obj when a caller passes one, or creates a new instance. A null result is never
  /// returned, because the check after the loop creates an empty message when the input holds no
  /// fields.
  /// </summary>
  private static calvetra.cascade.tournaments.entity.TournamentScoreDelta Read(calvetra.cascade.tournaments.entity.TournamentScoreDelta obj, ProtoReader reader)
  {
    int num;
    // ReadFieldHeader returns 0 at the end of the current message or sub-item, and that ends the
    // loop. Fields may arrive in any order, and a field that repeats overwrites the earlier value.
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          // The object is created on the first field seen instead of up front, so an instance
          // passed in by the caller is kept and filled in. The same check is repeated in every
          // case because any field may come first.
          if (object.ReferenceEquals((object) obj, (object) null))
          {
            calvetra.cascade.tournaments.entity.TournamentScoreDelta tournamentScoreDelta = new calvetra.cascade.tournaments.entity.TournamentScoreDelta();
            // NoteObject registers the new instance with the reader before any of its fields are
            // filled. This registration step is repeated at every point where an instance is
            // created.
            ProtoReader.NoteObject((object) tournamentScoreDelta, reader);
            obj = tournamentScoreDelta;
          }
          string str2 = reader.ReadString();
          if (str2 != null)
            obj.userId = str2;
          // The flag is set whenever field 1 appears, even when the null check above keeps the old
          // userId. Write then sends the field only if the value is non-null.
          obj.userIdSpecified = true;
          continue;
        case 2:
          if (object.ReferenceEquals((object) obj, (object) null))
          {
            calvetra.cascade.tournaments.entity.TournamentScoreDelta tournamentScoreDelta = new calvetra.cascade.tournaments.entity.TournamentScoreDelta();
            ProtoReader.NoteObject((object) tournamentScoreDelta, reader);
            obj = tournamentScoreDelta;
          }
          string str4 = reader.ReadString();
          if (str4 != null)
            obj.fbId = str4;
          obj.fbIdSpecified = true;
          continue;
        case 3:
          if (object.ReferenceEquals((object) obj, (object) null))
          {
            calvetra.cascade.tournaments.entity.TournamentScoreDelta tournamentScoreDelta = new calvetra.cascade.tournaments.entity.TournamentScoreDelta();
            ProtoReader.NoteObject((object) tournamentScoreDelta, reader);
            obj = tournamentScoreDelta;
          }
          string str6 = reader.ReadString();
          if (str6 != null)
            obj.slotMachineId = str6;
          obj.slotMachineIdSpecified = true;
          continue;
        case 4:
          if (object.ReferenceEquals((object) obj, (object) null))
          {
            calvetra.cascade.tournaments.entity.TournamentScoreDelta tournamentScoreDelta = new calvetra.cascade.tournaments.entity.TournamentScoreDelta();
            ProtoReader.NoteObject((object) tournamentScoreDelta, reader);
            obj = tournamentScoreDelta;
          }
          string str8 = reader.ReadString();
          if (str8 != null)
            obj.tournamentId = str8;
          obj.tournamentIdSpecified = true;
          continue;
        case 5:
          if (object.ReferenceEquals((object) obj, (object) null))
          {
            calvetra.cascade.tournaments.entity.TournamentScoreDelta tournamentScoreDelta = new calvetra.cascade.tournaments.entity.TournamentScoreDelta();
            ProtoReader.NoteObject((object) tournamentScoreDelta, reader);
            obj = tournamentScoreDelta;
          }
          // No range check is needed, since ReadUInt64 covers the same full range that WriteUInt64
          // produced for field 5.
          obj.scoreDelta = reader.ReadUInt64();
          obj.scoreDeltaSpecified = true;
          continue;
        case 6:
          if (object.ReferenceEquals((object) obj, (object) null))
          {
            calvetra.cascade.tournaments.entity.TournamentScoreDelta tournamentScoreDelta = new calvetra.cascade.tournaments.entity.TournamentScoreDelta();
            ProtoReader.NoteObject((object) tournamentScoreDelta, reader);
            obj = tournamentScoreDelta;
          }
          obj.coinsRisked = reader.ReadUInt64();
          obj.coinsRiskedSpecified = true;
          continue;
        case 7:
          if (object.ReferenceEquals((object) obj, (object) null))
          {
            calvetra.cascade.tournaments.entity.TournamentScoreDelta tournamentScoreDelta = new calvetra.cascade.tournaments.entity.TournamentScoreDelta();
            ProtoReader.NoteObject((object) tournamentScoreDelta, reader);
            obj = tournamentScoreDelta;
          }
          obj.userLevel = reader.ReadUInt32();
          obj.userLevelSpecified = true;
          continue;
        case 8:
          if (object.ReferenceEquals((object) obj, (object) null))
          {
            calvetra.cascade.tournaments.entity.TournamentScoreDelta tournamentScoreDelta = new calvetra.cascade.tournaments.entity.TournamentScoreDelta();
            ProtoReader.NoteObject((object) tournamentScoreDelta, reader);
            obj = tournamentScoreDelta;
          }
          obj.timestamp = reader.ReadUInt64();
          obj.timestampSpecified = true;
          continue;
        // Any field number other than 1 to 8 is kept as raw extension data on obj instead of being
        // dropped. The Write overload later appends it back through AppendExtensionData.
        default:
          if (object.ReferenceEquals((object) obj, (object) null))
          {
            calvetra.cascade.tournaments.entity.TournamentScoreDelta tournamentScoreDelta = new calvetra.cascade.tournaments.entity.TournamentScoreDelta();
            ProtoReader.NoteObject((object) tournamentScoreDelta, reader);
            obj = tournamentScoreDelta;
          }
          reader.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    // With empty input the loop body never runs, so this produces a default instance with every
    // Specified flag still false.
    if (object.ReferenceEquals((object) obj, (object) null))
    {
      calvetra.cascade.tournaments.entity.TournamentScoreDelta tournamentScoreDelta = new calvetra.cascade.tournaments.entity.TournamentScoreDelta();
      ProtoReader.NoteObject((object) tournamentScoreDelta, reader);
      obj = tournamentScoreDelta;
    }
    return obj;
  }

  /// <summary>
  /// Writes the deltas list as repeated field 1. A null list writes no element fields at all, which
  /// looks the same as an empty list on the wire.
  /// </summary>
  private static void Write(calvetra.cascade.tournaments.entity.TournamentScoreDeltas obj, ProtoWriter writer)
  {
    if (!object.ReferenceEquals((object) ((object) obj).GetType(), (object) typeof (calvetra.cascade.tournaments.entity.TournamentScoreDeltas)))
      TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.tournaments.entity.TournamentScoreDeltas), ((object) obj).GetType());
    List<calvetra.cascade.tournaments.entity.TournamentScoreDelta> deltas = obj.deltas;
    if (deltas != null)
    {
      // Each element gets its own field header, so the repeated field is not packed, and list
      // order is kept. Three deltas give three separate field-1 entries.
      foreach (calvetra.cascade.tournaments.entity.TournamentScoreDelta current in deltas)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        // StartSubItem and EndSubItem surround the nested message so that the writer can prefix it
        // with its byte length. The token must be passed back to EndSubItem for the same item.
        SubItemToken token = ProtoWriter.StartSubItem((object) current, writer);
        MSlotsProtoSerializer.Write(current, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Decodes a repeated field 1 of nested score deltas plus any unknown fields, and returns a new
  /// instance when the input is empty.
  /// </summary>
  private static calvetra.cascade.tournaments.entity.TournamentScoreDeltas Read(calvetra.cascade.tournaments.entity.TournamentScoreDeltas obj, ProtoReader reader)
  {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (object.ReferenceEquals((object) obj, (object) null))
          {
            calvetra.cascade.tournaments.entity.TournamentScoreDeltas scoreDeltas = new calvetra.cascade.tournaments.entity.TournamentScoreDeltas();
            ProtoReader.NoteObject((object) scoreDeltas, reader);
            obj = scoreDeltas;
          }
          List<calvetra.cascade.tournaments.entity.TournamentScoreDelta> deltas = obj.deltas;
          if (deltas == null)
            deltas = new List<calvetra.cascade.tournaments.entity.TournamentScoreDelta>();
          int fieldNumber = reader.FieldNumber;
          // The do-while loop consumes a run of consecutive field-1 entries in one pass. If
          // another field comes between them, the outer switch enters case 1 again for the next
          // run.
          do
          {
            // StartSubItem limits the inner Read to the length-prefixed bytes of one element. The
            // inner loop then sees a field header of 0 at that limit, and EndSubItem moves past
            // it.
            SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
            // Passing null makes the element overload create a fresh delta for each entry, so the
            // elements never share an instance.
            calvetra.cascade.tournaments.entity.TournamentScoreDelta scoreDelta = MSlotsProtoSerializer.Read((calvetra.cascade.tournaments.entity.TournamentScoreDelta) null, reader);
            ProtoReader.EndSubItem(subItemToken, reader);
            deltas.Add(scoreDelta);
          }
          while (reader.TryReadFieldHeader(fieldNumber));
          continue;
        default:
          if (object.ReferenceEquals((object) obj, (object) null))
          {
            calvetra.cascade.tournaments.entity.TournamentScoreDeltas scoreDeltas = new calvetra.cascade.tournaments.entity.TournamentScoreDeltas();
            ProtoReader.NoteObject((object) scoreDeltas, reader);
            obj = scoreDeltas;
          }
          reader.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (object.ReferenceEquals((object) obj, (object) null))
    {
      calvetra.cascade.tournaments.entity.TournamentScoreDeltas scoreDeltas = new calvetra.cascade.tournaments.entity.TournamentScoreDeltas();
      ProtoReader.NoteObject((object) scoreDeltas, reader);
      obj = scoreDeltas;
    }
    return obj;
  }

  /// <summary>
  /// Writes fields 1 to 3 and 6 behind their Specified flags. The nested playerEntry (4) and award
  /// (5) have no flag and are written only when they are non-null.
  /// </summary>
  private static void Write(calvetra.cascade.tournaments.entity.FinishedTournament obj, ProtoWriter writer)
  {
    if (!object.ReferenceEquals((object) ((object) obj).GetType(), (object) typeof (calvetra.cascade.tournaments.entity.FinishedTournament)))
      TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.tournaments.entity.FinishedTournament), ((object) obj).GetType());
    if (obj.idSpecified)
    {
      string id = obj.id;
      if (id != null)
      {
        // Field 1 carries the id as a length-delimited string. Field 2 below uses the same rule
        // for name.
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(id, writer);
      }
    }
    if (obj.nameSpecified)
    {
      string name = obj.name;
      if (name != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(name, writer);
      }
    }
    if (obj.endTimeSpecified)
    {
      ulong endTime = obj.endTime;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteUInt64(endTime, writer);
    }
    // A nested message is written as a length-delimited field 4. Its content comes from the
    // PlayerEntry overload in this class, and the token ties the length prefix to the bytes
    // written.
    calvetra.cascade.tournaments.entity.PlayerEntry playerEntry = obj.playerEntry;
    if (playerEntry != null)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem((object) playerEntry, writer);
      MSlotsProtoSerializer.Write(playerEntry, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    calvetra.cascade.award.Award award = obj.award;
    if (award != null)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem((object) award, writer);
      MSlotsProtoSerializer.Write(award, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    // The boolean is written as a varint, 1 for true and 0 for false, under tag (6<<3)|0 = 0x30.
    if (obj.claimedSpecified)
    {
      bool claimed = obj.claimed;
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
      ProtoWriter.WriteBoolean(claimed, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Decodes a finished tournament. Fields arrive in any order, the nested messages are merged
  /// instead of replaced, and unknown numbers are kept as extension data.
  /// </summary>
  private static calvetra.cascade.tournaments.entity.FinishedTournament Read(calvetra.cascade.tournaments.entity.FinishedTournament obj, ProtoReader reader)
  {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (object.ReferenceEquals((object) obj, (object) null))
          {
            calvetra.cascade.tournaments.entity.FinishedTournament finishedTournament = new calvetra.cascade.tournaments.entity.FinishedTournament();
            ProtoReader.NoteObject((object) finishedTournament, reader);
            obj = finishedTournament;
          }
          string str2 = reader.ReadString();
          if (str2 != null)
            obj.id = str2;
          obj.idSpecified = true;
          continue;
        case 2:
          if (object.ReferenceEquals((object) obj, (object) null))
          {
            calvetra.cascade.tournaments.entity.FinishedTournament finishedTournament = new calvetra.cascade.tournaments.entity.FinishedTournament();
            ProtoReader.NoteObject((object) finishedTournament, reader);
            obj = finishedTournament;
          }
          string str4 = reader.ReadString();
          if (str4 != null)
            obj.name = str4;
          obj.nameSpecified = true;
          continue;
        case 3:
          if (object.ReferenceEquals((object) obj, (object) null))
          {
            calvetra.cascade.tournaments.entity.FinishedTournament finishedTournament = new calvetra.cascade.tournaments.entity.FinishedTournament();
            ProtoReader.NoteObject((object) finishedTournament, reader);
            obj = finishedTournament;
          }
          // Like the other scalar fields, endTime is overwritten if field 3 appears more than
          // once, and its flag is set on each read.
          obj.endTime = reader.ReadUInt64();
          obj.endTimeSpecified = true;
          continue;
        case 4:
          if (object.ReferenceEquals((object) obj, (object) null))
          {
            calvetra.cascade.tournaments.entity.FinishedTournament finishedTournament = new calvetra.cascade.tournaments.entity.FinishedTournament();
            ProtoReader.NoteObject((object) finishedTournament, reader);
            obj = finishedTournament;
          }
          // The existing playerEntry is passed to the nested Read, so a second field-4 entry
          // merges its fields into the same instance instead of replacing it. When playerEntry is
          // null, a new one is created.
          calvetra.cascade.tournaments.entity.PlayerEntry playerEntry1 = obj.playerEntry;
          SubItemToken subItemToken1 = ProtoReader.StartSubItem(reader);
          calvetra.cascade.tournaments.entity.PlayerEntry playerEntry2 = MSlotsProtoSerializer.Read(playerEntry1, reader);
          ProtoReader.EndSubItem(subItemToken1, reader);
          calvetra.cascade.tournaments.entity.PlayerEntry playerEntry3 = playerEntry2;
          // The returned entry is only stored when non-null, which keeps the current playerEntry
          // if the nested Read returns nothing.
          if (playerEntry3 != null)
            obj.playerEntry = playerEntry3;
          continue;
        case 5:
          if (object.ReferenceEquals((object) obj, (object) null))
          {
            calvetra.cascade.tournaments.entity.FinishedTournament finishedTournament = new calvetra.cascade.tournaments.entity.FinishedTournament();
            ProtoReader.NoteObject((object) finishedTournament, reader);
            obj = finishedTournament;
          }
          // The award is handled the same way as playerEntry: it is merged into any existing
          // instance and assigned only when the result is non-null.
          calvetra.cascade.award.Award award1 = obj.award;
          SubItemToken subItemToken2 = ProtoReader.StartSubItem(reader);
          calvetra.cascade.award.Award award2 = MSlotsProtoSerializer.Read(award1, reader);
          ProtoReader.EndSubItem(subItemToken2, reader);
          calvetra.cascade.award.Award award3 = award2;
          if (award3 != null)
            obj.award = award3;
          continue;
        case 6:
          if (object.ReferenceEquals((object) obj, (object) null))
          {
            calvetra.cascade.tournaments.entity.FinishedTournament finishedTournament = new calvetra.cascade.tournaments.entity.FinishedTournament();
            ProtoReader.NoteObject((object) finishedTournament, reader);
            obj = finishedTournament;
          }
          // ReadBoolean decodes the varint that WriteBoolean produced, and the Specified flag
          // marks that claimed was present.
          obj.claimed = reader.ReadBoolean();
          obj.claimedSpecified = true;
          continue;
        default:
          if (object.ReferenceEquals((object) obj, (object) null))
          {
            calvetra.cascade.tournaments.entity.FinishedTournament finishedTournament = new calvetra.cascade.tournaments.entity.FinishedTournament();
            ProtoReader.NoteObject((object) finishedTournament, reader);
            obj = finishedTournament;
          }
          reader.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (object.ReferenceEquals((object) obj, (object) null))
    {
      calvetra.cascade.tournaments.entity.FinishedTournament finishedTournament = new calvetra.cascade.tournaments.entity.FinishedTournament();
      ProtoReader.NoteObject((object) finishedTournament, reader);
      obj = finishedTournament;
    }
    return obj;
  }

  /// <summary>
  /// Writes completedTournaments as repeated field 1, with one length-delimited FinishedTournament
  /// per element in list order. A null list writes nothing.
  /// </summary>
  private static void Write(calvetra.cascade.tournaments.entity.TournamentWins obj, ProtoWriter writer)
  {
    if (!object.ReferenceEquals((object) ((object) obj).GetType(), (object) typeof (calvetra.cascade.tournaments.entity.TournamentWins)))
      TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.tournaments.entity.TournamentWins), ((object) obj).GetType());
    List<calvetra.cascade.tournaments.entity.FinishedTournament> completedTournaments = obj.completedTournaments;
    if (completedTournaments != null)
    {
      foreach (calvetra.cascade.tournaments.entity.FinishedTournament current in completedTournaments)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem((object) current, writer);
        MSlotsProtoSerializer.Write(current, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Decodes repeated field 1 into finished tournaments, using the same run-by-run loop as the
  /// score-delta list.
  /// </summary>
  private static calvetra.cascade.tournaments.entity.TournamentWins Read(calvetra.cascade.tournaments.entity.TournamentWins obj, ProtoReader reader)
  {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (object.ReferenceEquals((object) obj, (object) null))
          {
            calvetra.cascade.tournaments.entity.TournamentWins tournamentWins = new calvetra.cascade.tournaments.entity.TournamentWins();
            ProtoReader.NoteObject((object) tournamentWins, reader);
            obj = tournamentWins;
          }
          // The list comes from completedTournaments when one exists. A new list is created only
          // for the null case.
          List<calvetra.cascade.tournaments.entity.FinishedTournament> tournamentList = obj.completedTournaments;
          if (tournamentList == null)
            tournamentList = new List<calvetra.cascade.tournaments.entity.FinishedTournament>();
          // The current field number is saved so that TryReadFieldHeader keeps consuming only
          // entries with this same number. It leaves any other header for the outer loop to read.
          int fieldNumber = reader.FieldNumber;
          do
          {
            SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
            // Each element is read from null, so every list entry is a separate FinishedTournament
            // object.
            calvetra.cascade.tournaments.entity.FinishedTournament finishedTournament = MSlotsProtoSerializer.Read((calvetra.cascade.tournaments.entity.FinishedTournament) null, reader);
            ProtoReader.EndSubItem(subItemToken, reader);
            tournamentList.Add(finishedTournament);
          }
          while (reader.TryReadFieldHeader(fieldNumber));
          continue;
        default:
          if (object.ReferenceEquals((object) obj, (object) null))
          {
            calvetra.cascade.tournaments.entity.TournamentWins tournamentWins = new calvetra.cascade.tournaments.entity.TournamentWins();
            ProtoReader.NoteObject((object) tournamentWins, reader);
            obj = tournamentWins;
          }
          reader.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (object.ReferenceEquals((object) obj, (object) null))
    {
      calvetra.cascade.tournaments.entity.TournamentWins tournamentWins = new calvetra.cascade.tournaments.entity.TournamentWins();
      ProtoReader.NoteObject((object) tournamentWins, reader);
      obj = tournamentWins;
    }
    return obj;
  }

  /// <summary>
  /// Writes repeated field 1 with each tournament config and then an optional prize message as
  /// field 2. Nulls are skipped.
  /// </summary>
  private static void Write(calvetra.cascade.tournaments.entity.TournamentConfigs obj, ProtoWriter writer)
  {
    if (!object.ReferenceEquals((object) ((object) obj).GetType(), (object) typeof (calvetra.cascade.tournaments.entity.TournamentConfigs)))
      TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.tournaments.entity.TournamentConfigs), ((object) obj).GetType());
    List<calvetra.cascade.tournaments.entity.TournamentConfig> tournamentConfig = obj.tournamentConfig;
    if (tournamentConfig != null)
    {
      foreach (calvetra.cascade.tournaments.entity.TournamentConfig current in tournamentConfig)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem((object) current, writer);
        MSlotsProtoSerializer.Write(current, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    // prize has no Specified flag. Its presence is decided only by whether the reference is
    // non-null.
    calvetra.cascade.tournaments.entity.PrizeConfig prize = obj.prize;
    if (prize != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem((object) prize, writer);
      MSlotsProtoSerializer.Write(prize, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Decodes a repeated config list in field 1 and a merged prize in field 2. Unknown fields are
  /// kept as extension data.
  /// </summary>
  private static calvetra.cascade.tournaments.entity.TournamentConfigs Read(calvetra.cascade.tournaments.entity.TournamentConfigs obj, ProtoReader reader)
  {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (object.ReferenceEquals((object) obj, (object) null))
          {
            calvetra.cascade.tournaments.entity.TournamentConfigs tournamentConfigs = new calvetra.cascade.tournaments.entity.TournamentConfigs();
            ProtoReader.NoteObject((object) tournamentConfigs, reader);
            obj = tournamentConfigs;
          }
          List<calvetra.cascade.tournaments.entity.TournamentConfig> tournamentConfigList = obj.tournamentConfig;
          if (tournamentConfigList == null)
            tournamentConfigList = new List<calvetra.cascade.tournaments.entity.TournamentConfig>();
          // Saving FieldNumber before the loop lets TryReadFieldHeader check each following header
          // against field 1.
          int fieldNumber = reader.FieldNumber;
          do
          {
            SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
            // Each config element is read into a fresh instance through the TournamentConfig Read
            // overload.
            calvetra.cascade.tournaments.entity.TournamentConfig tournamentConfig = MSlotsProtoSerializer.Read((calvetra.cascade.tournaments.entity.TournamentConfig) null, reader);
            ProtoReader.EndSubItem(subItemToken, reader);
            tournamentConfigList.Add(tournamentConfig);
          }
          while (reader.TryReadFieldHeader(fieldNumber));
          continue;
        case 2:
          if (object.ReferenceEquals((object) obj, (object) null))
          {
            calvetra.cascade.tournaments.entity.TournamentConfigs tournamentConfigs = new calvetra.cascade.tournaments.entity.TournamentConfigs();
            ProtoReader.NoteObject((object) tournamentConfigs, reader);
            obj = tournamentConfigs;
          }
          // As with the nested messages above, a second field-2 prize merges into the current one,
          // because the existing instance is passed to Read.
          calvetra.cascade.tournaments.entity.PrizeConfig prize1 = obj.prize;
          SubItemToken subItemToken1 = ProtoReader.StartSubItem(reader);
          calvetra.cascade.tournaments.entity.PrizeConfig prize2 = MSlotsProtoSerializer.Read(prize1, reader);
          ProtoReader.EndSubItem(subItemToken1, reader);
          calvetra.cascade.tournaments.entity.PrizeConfig prizeConfig1 = prize2;
          // Storing the result only when it is non-null means a failed or empty nested read does
          // not clear an existing prize.
          if (prizeConfig1 != null)
            obj.prize = prizeConfig1;
          continue;
        default:
          if (object.ReferenceEquals((object) obj, (object) null))
          {
            calvetra.cascade.tournaments.entity.TournamentConfigs tournamentConfigs = new calvetra.cascade.tournaments.entity.TournamentConfigs();
            ProtoReader.NoteObject((object) tournamentConfigs, reader);
            obj = tournamentConfigs;
          }
          reader.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (object.ReferenceEquals((object) obj, (object) null))
    {
      calvetra.cascade.tournaments.entity.TournamentConfigs tournamentConfigs = new calvetra.cascade.tournaments.entity.TournamentConfigs();
      ProtoReader.NoteObject((object) tournamentConfigs, reader);
      obj = tournamentConfigs;
    }
    return obj;
  }

  /// <summary>
  /// Writes up to thirteen fields of a single tournament config. Scalar fields are gated by their
  /// Specified flags, while lists and nested messages are gated only by a non-null reference.
  /// </summary>
  private static void Write(calvetra.cascade.tournaments.entity.TournamentConfig obj, ProtoWriter writer)
  {
    if (!object.ReferenceEquals((object) ((object) obj).GetType(), (object) typeof (calvetra.cascade.tournaments.entity.TournamentConfig)))
      TypeModel.ThrowUnexpectedSubtype(typeof (calvetra.cascade.tournaments.entity.TournamentConfig), ((object) obj).GetType());
    if (obj.nameSpecified)
    {
      string name = obj.name;
      if (name != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(name, writer);
      }
    }
    // duration is a 32-bit varint under tag (2<<3)|0 = 0x10, so a value below 128 fits in a single
    // byte.
    if (obj.durationSpecified)
    {
      uint duration = obj.duration;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(duration, writer);
    }
    // Each slot machine id is written as its own field-3 string, not packed, and in list order. A
    // null list writes no entries.
    List<string> slotMachineIds = obj.slotMachineIds;
    if (slotMachineIds != null)
    {
      foreach (string current in slotMachineIds)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        ProtoWriter.WriteString(current, writer);
      }
    }
    if (obj.refreshTimeSpecified)
    {
      uint refreshTime = obj.refreshTime;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(refreshTime, writer);
    }
    // The 64-bit minimum prize pool uses a varint, so its wire size grows with the value and not
    // with the type width.
    if (obj.minimumCoinPrizePoolSpecified)
    {
      ulong coinPrizePool = obj.minimumCoinPrizePool;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoWriter.WriteUInt64(coinPrizePool, writer);
    }
    // Level configs are nested messages repeated under field 6. Each one is length-prefixed
    // through its own sub-item token.
    List<calvetra.cascade.tournaments.entity.LevelConfig> levelConfig = obj.levelConfig;
    if (levelConfig != null)
    {
      foreach (calvetra.cascade.tournaments.entity.LevelConfig current in levelConfig)
      {
        ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem((object) current, writer);
        MSlotsProtoSerializer.Write(current, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    if (obj.minimumScoreToWinSpecified)
    {
      ulong score = obj.minimumScoreToWin;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
      ProtoWriter.WriteUInt64(score, writer);
    }
    if (obj.weightSpecified)
    {
      uint weight = obj.weight;
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(weight, writer);
    }
    // A double is written under wire type Fixed64, which is always eight bytes. The tag for field
    // 9 is (9<<3)|1 = 0x49.
    if (obj.prizePoolMultiplierSpecified)
    {
      double prizePoolMultiplier = obj.prizePoolMultiplier;
      ProtoWriter.WriteFieldHeader(9, WireType.Fixed64, writer);
      ProtoWriter.WriteDouble(prizePoolMultiplier, writer);
    }
    // activation is written as a length-delimited field 10, with tag (10<<3)|2 = 0x52, only when
    // it is non-null.
    calvetra.cascade.tournaments.entity.Activation activation = obj.activation;
    if (activation != null)
    {
      ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem((object) activation, writer);
      MSlotsProtoSerializer.Write(activation, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    // prize appears here as field 11, while TournamentConfigs carries its own prize as field 2.
    // Both are written through the same PrizeConfig overload.
    calvetra.cascade.tournaments.entity.PrizeConfig prize = obj.prize;
    if (prize != null)
    {
      ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem((object) prize, writer);
      MSlotsProtoSerializer.Write(prize, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    if (obj.bucketSizeSpecified)
    {
      uint bucketSize = obj.bucketSize;
      ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(bucketSize, writer);
    }
    // Version strings are repeated under field 13, one header per entry, just like slotMachineIds
    // under field 3.
    List<string> applicableVersions = obj.applicableVersions;
    if (applicableVersions != null)
    {
      foreach (string current in applicableVersions)
      {
        ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
        ProtoWriter.WriteString(current, writer);
      }
    }
    // Unknown fields kept from an earlier read are appended last, after field 13.
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }
}
