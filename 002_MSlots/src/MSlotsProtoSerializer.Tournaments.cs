/*
 * Serializes and deserializes the tournament data model (Tournament, Leaderboard, PlayerEntry,
 * PrizeTable, Prize) in protobuf wire format using hand-written protobuf-net ProtoWriter and
 * ProtoReader calls. Each type has a Write/Read overload pair, and the pairs call each other for
 * nested messages: Tournament holds a Leaderboard and a PrizeTable, a Leaderboard holds
 * PlayerEntry items, a PrizeTable holds Prize items, and a Prize holds an Award handled by its own
 * overload. Write emits only fields marked as specified or non-null, in field-number order. Read
 * accepts fields in any order, merges into an instance passed in or creates one, and keeps unknown
 * fields as extension data so they are written back out.
 */
#pragma warning disable CS1591, CS0612, CS3021
using System;
using ProtoBuf;

public sealed partial class MSlotsProtoSerializer : global::ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Writes one Tournament as a flat run of tagged fields; the caller has already written the
  /// enclosing header or length prefix where one is needed. Each header is the varint (fieldNumber
  /// &lt;&lt; 3) | wireType, so field 1 as String is (1 &lt;&lt; 3) | 2 = 10 and field 3 as Variant
  /// is (3 &lt;&lt; 3) | 0 = 24.
  /// </summary>
  private static void Write(global::calvetra.cascade.tournaments.entity.Tournament obj, global::ProtoBuf.ProtoWriter writer) {
    // Only the exact Tournament type is accepted; an instance of a derived class throws instead of
    // losing its extra members silently.
    if (obj.GetType() != typeof(calvetra.cascade.tournaments.entity.Tournament)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.tournaments.entity.Tournament), obj.GetType());
    // Optional strings need both the Specified flag and a non-null value; if either is missing the
    // field is left off the wire, and Read then leaves idSpecified false.
    if (obj.idSpecified) {
      string val = obj.id;
      if (val != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(val, writer);
      }
    }
    if (obj.nameSpecified) {
      string val = obj.name;
      if (val != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(val, writer);
      }
    }
    // Integers go out as varints of seven bits per byte, low group first, so a startTime of 300
    // takes two bytes, 0xAC 0x02, and small values cost one byte.
    if (obj.startTimeSpecified) {
      ulong val = obj.startTime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt64(val, writer);
    }
    if (obj.endTimeSpecified) {
      ulong val = obj.endTime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt64(val, writer);
    }
    if (obj.noOfParticipantsSpecified) {
      uint val = obj.noOfParticipants;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    }
    // A repeated string gets its own header before each element, with no packing, so a list of
    // three writes three field-6 entries; a null or empty list writes nothing at all.
    if (obj.participatingSlots != null) {
      System.Collections.Generic.List<string> list = obj.participatingSlots;
      foreach (string val in list)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(val, writer);
      }
    }
    // Nested messages use the length-delimited wire type; StartSubItem reserves the length prefix
    // and EndSubItem fills it in once the inner Write is done. The header for field 7 is (7 << 3)
    // | 2 = 58.
    if (obj.leaderboard != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj.leaderboard, writer);
      // Resolves to the Leaderboard overload, which writes only the inner fields, so the Start/End
      // pair around it is what makes the bytes a self-contained sub-message.
      Write(obj.leaderboard, writer);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    // The prize table is written the same way as the leaderboard, under field 8 with header (8 <<
    // 3) | 2 = 66.
    if (obj.prizeTable != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj.prizeTable, writer);
      Write(obj.prizeTable, writer);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    if (obj.levelConfig != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj.levelConfig, writer);
      Write(obj.levelConfig, writer);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    // Fields 10 to 12 follow the same Specified gate; for example a scoreDivisor of 5 is written
    // as header (12 << 3) | 0 = 96 followed by the single byte 5.
    if (obj.weightSpecified) {
      uint val = obj.weight;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    }
    if (obj.minimumScoreToWinSpecified) {
      ulong val = obj.minimumScoreToWin;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt64(val, writer);
    }
    if (obj.scoreDivisorSpecified) {
      uint val = obj.scoreDivisor;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    }
    // Field 13 is repeated like field 6; each entry is its own header and string, so the order of
    // the list is the order on the wire.
    if (obj.applicableVersions != null) {
      System.Collections.Generic.List<string> list = obj.applicableVersions;
      foreach (string val in list)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(val, writer);
      }
    }
    // Extension data goes last, so any fields that Read kept but did not recognise are sent back
    // out after the known ones.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads a Tournament from the reader's current position until the end of the stream or the
  /// enclosing sub-item. When obj is non-null the fields are merged into it, so only fields present
  /// in the input change; when obj is null a new instance is made at the first field, or at the end
  /// if there are none.
  /// </summary>
  private static calvetra.cascade.tournaments.entity.Tournament Read(calvetra.cascade.tournaments.entity.Tournament obj, global::ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    // ReadFieldHeader returns 0 when the current sub-item or stream ends, which is what stops the
    // loop; the switch then handles fields in whatever order they arrive.
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber) {
            case 1:
              // The instance is created lazily by the first field seen and registered with
              // NoteObject straight away, before any nested reads, so the reader's object tracking
              // knows it before its children are built.
              if(obj == null) {
                obj = new calvetra.cascade.tournaments.entity.Tournament();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
              }
              {
                string newVal = reader.ReadString();
                // A null read leaves any earlier value in place rather than clearing it.
                if (newVal != null) obj.id = newVal;
              }
              // The Specified flag is set whenever field 1 appears, which lets a later Write send
              // the value back out.
              obj.idSpecified = true;
              break;
            case 2:
              if(obj == null) {
                obj = new calvetra.cascade.tournaments.entity.Tournament();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
              }
              {
                string newVal = reader.ReadString();
                if (newVal != null) obj.name = newVal;
              }
              obj.nameSpecified = true;
              break;
            case 3:
              if(obj == null) {
                obj = new calvetra.cascade.tournaments.entity.Tournament();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
              }
              // Scalars simply overwrite, so if field 3 appears twice the last value wins, as
              // protobuf merging expects.
              obj.startTime = reader.ReadUInt64();
              obj.startTimeSpecified = true;
              break;
            case 4:
              if(obj == null) {
                obj = new calvetra.cascade.tournaments.entity.Tournament();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
              }
              obj.endTime = reader.ReadUInt64();
              obj.endTimeSpecified = true;
              break;
            case 5:
              if(obj == null) {
                obj = new calvetra.cascade.tournaments.entity.Tournament();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
              }
              obj.noOfParticipants = reader.ReadUInt32();
              obj.noOfParticipantsSpecified = true;
              break;
            case 6:
              if(obj == null) {
                obj = new calvetra.cascade.tournaments.entity.Tournament();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
              }
              {
                // A repeated field arrives as a run of headers with the same number. The do/while
                // reads one string for the header already consumed, and TryReadFieldHeader takes
                // the next header only if it is also field 6; any other header is left for
                // ReadFieldHeader in the outer loop.
                System.Collections.Generic.List<string> list = obj.participatingSlots;
                if(list == null) list = new System.Collections.Generic.List<string>();
                do {
                  list.Add(reader.ReadString());
                } while (reader.TryReadFieldHeader(fieldNumber));
              }
              break;
            case 7:
              if(obj == null) {
                obj = new calvetra.cascade.tournaments.entity.Tournament();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
              }
              {
                // The current leaderboard is passed in so a second field-7 occurrence merges into
                // the existing object instead of replacing it.
                calvetra.cascade.tournaments.entity.Leaderboard oldVal = obj.leaderboard;
                calvetra.cascade.tournaments.entity.Leaderboard newVal = default(calvetra.cascade.tournaments.entity.Leaderboard);
                // StartSubItem limits the reader to the length-prefixed bytes of the nested
                // message, so the inner Read's loop ends at its boundary; EndSubItem then returns
                // the reader to the outer message.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                newVal = Read(oldVal, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                // For a reference type the default is null, so this and the next line keep the
                // existing leaderboard whenever the nested read gives back nothing.
                if (object.ReferenceEquals(newVal, default(calvetra.cascade.tournaments.entity.Leaderboard))) newVal = null;
                if (newVal != null) obj.leaderboard = newVal;
              }
              break;
            case 8:
              if(obj == null) {
                obj = new calvetra.cascade.tournaments.entity.Tournament();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
              }
              {
                // Field 8 follows the same merge pattern for the prize table.
                calvetra.cascade.tournaments.entity.PrizeTable oldVal = obj.prizeTable;
                calvetra.cascade.tournaments.entity.PrizeTable newVal = default(calvetra.cascade.tournaments.entity.PrizeTable);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                newVal = Read(oldVal, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if (object.ReferenceEquals(newVal, default(calvetra.cascade.tournaments.entity.PrizeTable))) newVal = null;
                if (newVal != null) obj.prizeTable = newVal;
              }
              break;
            case 9:
              if(obj == null) {
                obj = new calvetra.cascade.tournaments.entity.Tournament();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
              }
              {
                // Field 9 follows the same merge pattern for the level configuration.
                calvetra.cascade.tournaments.entity.LevelConfig oldVal = obj.levelConfig;
                calvetra.cascade.tournaments.entity.LevelConfig newVal = default(calvetra.cascade.tournaments.entity.LevelConfig);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                newVal = Read(oldVal, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if (object.ReferenceEquals(newVal, default(calvetra.cascade.tournaments.entity.LevelConfig))) newVal = null;
                if (newVal != null) obj.levelConfig = newVal;
              }
              break;
            case 10:
              if(obj == null) {
                obj = new calvetra.cascade.tournaments.entity.Tournament();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
              }
              // Values for uint fields are read with ReadUInt32 into the matching property.
              obj.weight = reader.ReadUInt32();
              obj.weightSpecified = true;
              break;
            case 11:
              if(obj == null) {
                obj = new calvetra.cascade.tournaments.entity.Tournament();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
              }
              obj.minimumScoreToWin = reader.ReadUInt64();
              obj.minimumScoreToWinSpecified = true;
              break;
            case 12:
              if(obj == null) {
                obj = new calvetra.cascade.tournaments.entity.Tournament();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
              }
              obj.scoreDivisor = reader.ReadUInt32();
              obj.scoreDivisorSpecified = true;
              break;
            case 13:
              if(obj == null) {
                obj = new calvetra.cascade.tournaments.entity.Tournament();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
              }
              {
                // Field 13 is gathered with the same run-of-headers loop as field 6.
                System.Collections.Generic.List<string> list = obj.applicableVersions;
                if(list == null) list = new System.Collections.Generic.List<string>();
                do {
                  list.Add(reader.ReadString());
                } while (reader.TryReadFieldHeader(fieldNumber));
              }
              break;
            // Unrecognised field numbers are not skipped and lost; AppendExtensionData stores
            // their raw bytes on the object so a later Write can emit them again.
            default:
              if(obj == null) {
                obj = new calvetra.cascade.tournaments.entity.Tournament();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
              }
                reader.AppendExtensionData(obj);
                break;
        }

    // An input with no fields at all still gives a fresh Tournament with default values, so
    // callers never get null back from this method.
    if(obj == null) {
      obj = new calvetra.cascade.tournaments.entity.Tournament();
      ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }


  /// <summary>
  /// Writes a Leaderboard, whose only known field is the repeated player list under field 1.
  /// </summary>
  private static void Write(global::calvetra.cascade.tournaments.entity.Leaderboard obj, global::ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(calvetra.cascade.tournaments.entity.Leaderboard)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.tournaments.entity.Leaderboard), obj.GetType());
    // Each PlayerEntry becomes its own length-delimited sub-message with its own field-1 header; a
    // null list writes only the extension data.
    if (obj.playerEntries != null) {
      System.Collections.Generic.List<calvetra.cascade.tournaments.entity.PlayerEntry> list = obj.playerEntries;
      foreach (calvetra.cascade.tournaments.entity.PlayerEntry val in list)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
        // Resolves to the PlayerEntry overload below.
        Write(val, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads a Leaderboard, merging into obj when given one. Player entries in the input are read one
  /// after another as a run of field-1 sub-messages.
  /// </summary>
  private static calvetra.cascade.tournaments.entity.Leaderboard Read(calvetra.cascade.tournaments.entity.Leaderboard obj, global::ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      switch (fieldNumber) {
        case 1:
          if(obj == null) {
            obj = new calvetra.cascade.tournaments.entity.Leaderboard();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          {
            // This starts from the object's current list, or from a new list when that is null.
            System.Collections.Generic.List<calvetra.cascade.tournaments.entity.PlayerEntry> entries = obj.playerEntries;
            if(entries == null) entries = new System.Collections.Generic.List<calvetra.cascade.tournaments.entity.PlayerEntry>();
            do {
              global::System.Collections.Generic.List<calvetra.cascade.tournaments.entity.PlayerEntry> list = entries;
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              // Each item is read with a null target, so every entry on the wire becomes a new
              // PlayerEntry instead of being merged into an existing one.
              calvetra.cascade.tournaments.entity.PlayerEntry newItem = Read((calvetra.cascade.tournaments.entity.PlayerEntry)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              list.Add(newItem);
            } while (reader.TryReadFieldHeader(fieldNumber));
          }
          break;
        default:
          if(obj == null) {
            obj = new calvetra.cascade.tournaments.entity.Leaderboard();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
            reader.AppendExtensionData(obj);
            break;
      }
    // An empty leaderboard message still yields an instance, never null.
    if(obj == null) {
      obj = new calvetra.cascade.tournaments.entity.Leaderboard();
      ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  /// <summary>
  /// Writes one player entry's optional fields: the strings need their Specified flag and a
  /// non-null value, and the numbers need only the flag.
  /// </summary>
  private static void Write(global::calvetra.cascade.tournaments.entity.PlayerEntry obj, global::ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(calvetra.cascade.tournaments.entity.PlayerEntry)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.tournaments.entity.PlayerEntry), obj.GetType());
    if (obj.idSpecified) {
      string val = obj.id;
      if (val != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(val, writer);
      }
    }
    if (obj.scoreSpecified) {
      ulong val = obj.score;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        // score and coinsRisked are 64-bit varints, so a value such as 1,000,000 takes three bytes
        // on the wire.
        global::ProtoBuf.ProtoWriter.WriteUInt64(val, writer);
    }
    if (obj.externalIdSpecified) {
      string val = obj.externalId;
      if (val != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(val, writer);
      }
    }
    if (obj.rankSpecified) {
      uint val = obj.rank;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    }
    if (obj.coinsRiskedSpecified) {
      ulong val = obj.coinsRisked;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt64(val, writer);
    }
    if (obj.userLevelSpecified) {
      uint val = obj.userLevel;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    }
    // Kept unknown fields follow the six known ones.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads a PlayerEntry field by field, merging into obj when given one; each known field sets its
  /// value and its Specified flag together.
  /// </summary>
  private static calvetra.cascade.tournaments.entity.PlayerEntry Read(calvetra.cascade.tournaments.entity.PlayerEntry obj, global::ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      switch (fieldNumber) {
        case 1:
          if(obj == null) {
            obj = new calvetra.cascade.tournaments.entity.PlayerEntry();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          {
            string newVal = reader.ReadString();
            if (newVal != null) obj.id = newVal;
          }
          obj.idSpecified = true;
          break;
        case 2:
          if(obj == null) {
            obj = new calvetra.cascade.tournaments.entity.PlayerEntry();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          // Each known scalar sets its value and its Specified flag together, so Write will send
          // back exactly the fields that arrived.
          obj.score = reader.ReadUInt64();
          obj.scoreSpecified = true;
          break;
        case 3:
          if(obj == null) {
            obj = new calvetra.cascade.tournaments.entity.PlayerEntry();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          {
            string newVal = reader.ReadString();
            if (newVal != null) obj.externalId = newVal;
          }
          obj.externalIdSpecified = true;
          break;
        case 4:
          if(obj == null) {
            obj = new calvetra.cascade.tournaments.entity.PlayerEntry();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          obj.rank = reader.ReadUInt32();
          obj.rankSpecified = true;
          break;
        case 5:
          if(obj == null) {
            obj = new calvetra.cascade.tournaments.entity.PlayerEntry();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          obj.coinsRisked = reader.ReadUInt64();
          obj.coinsRiskedSpecified = true;
          break;
        case 6:
          if(obj == null) {
            obj = new calvetra.cascade.tournaments.entity.PlayerEntry();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          obj.userLevel = reader.ReadUInt32();
          obj.userLevelSpecified = true;
          break;
        // Unknown fields on a player entry are kept for the next write, as in Tournament.
        default:
          if(obj == null) {
            obj = new calvetra.cascade.tournaments.entity.PlayerEntry();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
                reader.AppendExtensionData(obj);
                break;
      }

    // Reached with obj still null only when the sub-message held no fields.
    if(obj == null) {
      obj = new calvetra.cascade.tournaments.entity.PlayerEntry();
      ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  /// <summary>
  /// Writes a PrizeTable: the two totals as 64-bit varints under fields 1 and 3, and the prizes as
  /// repeated sub-messages under field 2 between them.
  /// </summary>
  private static void Write(global::calvetra.cascade.tournaments.entity.PrizeTable obj, global::ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(calvetra.cascade.tournaments.entity.PrizeTable)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.tournaments.entity.PrizeTable), obj.GetType());
    if (obj.cumulativePrizeTotalSpecified) {
      ulong val = obj.cumulativePrizeTotal;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt64(val, writer);
    }
    // Each Prize is written as a separate length-delimited entry, (2 << 3) | 2 = 18 being its
    // header byte.
    if (obj.prizes != null) {
      System.Collections.Generic.List<calvetra.cascade.tournaments.entity.Prize> list = obj.prizes;
      foreach (calvetra.cascade.tournaments.entity.Prize val in list)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
        Write(val, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    if (obj.cumulativeCoinsBetSpecified) {
      ulong val = obj.cumulativeCoinsBet;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt64(val, writer);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads a PrizeTable, merging into obj when given one. Fields 1 and 3 overwrite, and field 2
  /// reads a run of Prize sub-messages.
  /// </summary>
  private static calvetra.cascade.tournaments.entity.PrizeTable Read(calvetra.cascade.tournaments.entity.PrizeTable obj, global::ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      switch (fieldNumber) {
        case 1:
          if(obj == null) {
            obj = new calvetra.cascade.tournaments.entity.PrizeTable();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          obj.cumulativePrizeTotal = reader.ReadUInt64();
          obj.cumulativePrizeTotalSpecified = true;
          break;
        case 2:
          if(obj == null) {
            obj = new calvetra.cascade.tournaments.entity.PrizeTable();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          {
            // This starts from the object's current prize list, or from a new list when that is
            // null.
            System.Collections.Generic.List<calvetra.cascade.tournaments.entity.Prize> prizes = obj.prizes;
            if(prizes == null) prizes = new System.Collections.Generic.List<calvetra.cascade.tournaments.entity.Prize>();
            do {
              global::System.Collections.Generic.List<calvetra.cascade.tournaments.entity.Prize> list = prizes;
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              // As with player entries, each prize is read into a new instance rather than merged
              // with an existing one.
              calvetra.cascade.tournaments.entity.Prize newItem = Read((calvetra.cascade.tournaments.entity.Prize)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              list.Add(newItem);
            } while (reader.TryReadFieldHeader(fieldNumber));
          }
          break;
        case 3:
          if(obj == null) {
            obj = new calvetra.cascade.tournaments.entity.PrizeTable();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          // The bet total is set the same way as the prize total, and each sets its own Specified
          // flag.
          obj.cumulativeCoinsBet = reader.ReadUInt64();
          obj.cumulativeCoinsBetSpecified = true;
          break;
        default:
          if(obj == null) {
            obj = new calvetra.cascade.tournaments.entity.PrizeTable();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
                reader.AppendExtensionData(obj);
                break;
      }

    // An empty PrizeTable message still produces an instance.
    if(obj == null) {
      obj = new calvetra.cascade.tournaments.entity.PrizeTable();
      ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  /// <summary>
  /// Writes a Prize: an optional nested award under field 1 and the two rank bounds as uint varints
  /// under fields 2 and 3.
  /// </summary>
  private static void Write(global::calvetra.cascade.tournaments.entity.Prize obj, global::ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(calvetra.cascade.tournaments.entity.Prize)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.tournaments.entity.Prize), obj.GetType());
    if (obj.award != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj.award, writer);
      // Resolves to the Award overload of Write in this class, which writes the award's inner
      // fields inside the length prefix opened here.
      Write(obj.award, writer);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    // The rank bounds are written independently, so a prize may carry only one of them.
    if (obj.minRankSpecified) {
      uint val = obj.minRank;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    }
    if (obj.maxRankSpecified) {
      uint val = obj.maxRank;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads a Prize, merging into obj when given one; the nested award is read through the Award
  /// overload of Read.
  /// </summary>
  private static calvetra.cascade.tournaments.entity.Prize Read(calvetra.cascade.tournaments.entity.Prize obj, global::ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      switch (fieldNumber) {
        case 1:
          if(obj == null) {
            obj = new calvetra.cascade.tournaments.entity.Prize();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          {
            // The existing award is passed in so a repeated field 1 merges into it.
            calvetra.cascade.award.Award oldVal = obj.award;
            calvetra.cascade.award.Award newVal = default(calvetra.cascade.award.Award);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            newVal = Read(oldVal, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            // A null result from the nested read keeps the award already on the prize.
            if (object.ReferenceEquals(newVal, default(calvetra.cascade.award.Award))) newVal = null;
            if (newVal != null) obj.award = newVal;
          }
          break;
        case 2:
          if(obj == null) {
            obj = new calvetra.cascade.tournaments.entity.Prize();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          // minRank and maxRank are stored as read; this method does not compare them with each
          // other.
          obj.minRank = reader.ReadUInt32();
          obj.minRankSpecified = true;
          break;
        case 3:
          if(obj == null) {
            obj = new calvetra.cascade.tournaments.entity.Prize();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
          obj.maxRank = reader.ReadUInt32();
          obj.maxRankSpecified = true;
          break;
        // Unknown prize fields are kept as extension data.
        default:
          if(obj == null) {
            obj = new calvetra.cascade.tournaments.entity.Prize();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
          }
                reader.AppendExtensionData(obj);
                break;
      }

    // A prize with no fields still comes back as a new instance with default values.
    if(obj == null) {
      obj = new calvetra.cascade.tournaments.entity.Prize();
      ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

}
