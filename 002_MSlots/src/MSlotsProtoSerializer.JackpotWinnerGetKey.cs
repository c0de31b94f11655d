/*
 * Reads and writes three jackpot message types in protocol buffer wire format through
 * protobuf-net's reader and writer, and maps CLR types to model keys. Each Read pulls field
 * headers in a loop until none are left. It creates the target object lazily, on the first field
 * or after the loop, so an empty message still yields an object. The TriggerDistribution reader
 * calls the TriggerPeriod reader once per nested element, with StartSubItem and EndSubItem around
 * each call. Every Write checks the exact runtime type, writes known fields in ascending
 * field-number order, then appends any extension data kept from an earlier Read.
 */
using System;
using System.Collections.Generic;

public sealed partial class MSlotsProtoSerializer : ProtoBuf.Meta.TypeModel
{
    private static calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerDistribution Read(calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerDistribution a, ProtoBuf.ProtoReader b)
    {
        var num = -1;
        // ReadFieldHeader returns zero or less at the end of the current message or sub-item,
        // which ends the loop.
        while ((num = b.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (a == null) {
                    a = new calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerDistribution();
                    // NoteObject registers the new instance with the reader's reference tracking
                    // before any nested data is read into it.
                    ProtoBuf.ProtoReader.NoteObject(a, b);
                }
                // Elements are added to the list the object already holds, so reading into an
                // existing object appends rather than replaces.
                var list = a.triggerPeriods ?? new List<calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerPeriod>();
                var fieldNumber = b.FieldNumber;
                // The first header is already consumed. TryReadFieldHeader consumes the next
                // header only if it is also field 1, so a run of consecutive elements is read
                // here. Any other header is left for the outer loop.
                do {
                    var collection = list;
                    // StartSubItem limits the reader to this element's length-delimited bytes, so
                    // the nested Read's loop stops at the element's end. EndSubItem then returns
                    // to the enclosing message.
                    var token = ProtoBuf.ProtoReader.StartSubItem(b);
                    // Passing null makes every element a freshly created TriggerPeriod.
                    var item = Read((calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerPeriod)null, b);
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                    collection.Add(item);
                } while (b.TryReadFieldHeader(fieldNumber));
            } else if (num == 2) {
                if (a == null) {
                    a = new calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerDistribution();
                    ProtoBuf.ProtoReader.NoteObject(a, b);
                }
                var num2 = b.ReadUInt32();
                a.gracePeriod = num2;
            } else {
                if (a == null) {
                    a = new calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerDistribution();
                    ProtoBuf.ProtoReader.NoteObject(a, b);
                }
                // Unrecognised field numbers are kept as extension data so that
                // AppendExtensionData in Write can emit them again.
                b.AppendExtensionData(a);
            }
        }

        // Reached when the message had no fields at all, so callers never get null back.
        if (a == null) {
            a = new calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerDistribution();
            ProtoBuf.ProtoReader.NoteObject(a, b);
        }

        return a;
    }

    private static void Write(calvetra.cascade.jackpot.Jackpots.JackpotWinner a, ProtoBuf.ProtoWriter b)
    {
        // Only the exact type is accepted, since a subclass could carry members this fixed field
        // layout would silently drop.
        if (a.GetType() != typeof(calvetra.cascade.jackpot.Jackpots.JackpotWinner)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.jackpot.Jackpots.JackpotWinner), a.GetType());
        }

        // Field 1 has no Specified flag. It is written whenever it is non-null, and an empty
        // string goes out as a zero-length value.
        var text = a.tntId;
        if (text != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(text, b);
        }

        // Fields 2 to 4 are written only when their flag is set. Fields 2 and 3 additionally need
        // a non-null value, so a set flag with a null string writes nothing.
        if (a.facebookIdSpecified) {
            var text2 = a.facebookId;
            if (text2 != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(text2, b);
            }
        }

        if (a.winnerNameSpecified) {
            var text3 = a.winnerName;
            if (text3 != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(text3, b);
            }
        }

        if (a.notificationExpirationTimeSpecified) {
            var num = a.notificationExpirationTime;
            // The header for field 4 as a varint is the single byte (4<<3)|0 = 0x20, followed by
            // the value in 7-bit groups.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt64(num, b);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static calvetra.cascade.jackpot.Jackpots.JackpotWinner Read(calvetra.cascade.jackpot.Jackpots.JackpotWinner a, ProtoBuf.ProtoReader b)
    {
        var num = -1;
        while ((num = b.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    if (num != 3) {
                        if (num != 4) {
                            if (a == null) {
                                a = new calvetra.cascade.jackpot.Jackpots.JackpotWinner();
                                ProtoBuf.ProtoReader.NoteObject(a, b);
                            }
                            b.AppendExtensionData(a);
                        } else {
                            if (a == null) {
                                a = new calvetra.cascade.jackpot.Jackpots.JackpotWinner();
                                ProtoBuf.ProtoReader.NoteObject(a, b);
                            }
                            var num2 = b.ReadUInt64();
                            a.notificationExpirationTime = num2;
                            // Setting the flag here means a read-then-write round trip emits field
                            // 4 again, even when the value is zero.
                            a.notificationExpirationTimeSpecified = true;
                        }
                    } else {
                        if (a == null) {
                            a = new calvetra.cascade.jackpot.Jackpots.JackpotWinner();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        var text = b.ReadString();
                        if (text != null) {
                            a.winnerName = text;
                        }
                        // The flag is set whether or not the string was assigned, so a field
                        // present on the wire is written back.
                        a.winnerNameSpecified = true;
                    }
                } else {
                    if (a == null) {
                        a = new calvetra.cascade.jackpot.Jackpots.JackpotWinner();
                        ProtoBuf.ProtoReader.NoteObject(a, b);
                    }
                    var text2 = b.ReadString();
                    if (text2 != null) {
                        a.facebookId = text2;
                    }
                    a.facebookIdSpecified = true;
                }
            } else {
                if (a == null) {
                    a = new calvetra.cascade.jackpot.Jackpots.JackpotWinner();
                    ProtoBuf.ProtoReader.NoteObject(a, b);
                }
                var text3 = b.ReadString();
                if (text3 != null) {
                    a.tntId = text3;
                }
            }
        }

        if (a == null) {
            a = new calvetra.cascade.jackpot.Jackpots.JackpotWinner();
            ProtoBuf.ProtoReader.NoteObject(a, b);
        }

        return a;
    }

    private static void Write(calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerPeriod a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerPeriod)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerPeriod), a.GetType());
        }

        // All three fields are always written, zeros included. For example, startTime 10 becomes
        // the bytes 0x08 0x0A: header (1<<3)|0, then the varint.
        var num = a.startTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteUInt32(num, b);

        var num2 = a.endTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteUInt32(num2, b);

        var num3 = a.weight;
        // Fixed32 stores the float as four little-endian bytes after the header byte (3<<3)|5 =
        // 0x1D, whatever its value.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, b);
        ProtoBuf.ProtoWriter.WriteSingle(num3, b);

        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    private static calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerPeriod Read(calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerPeriod a, ProtoBuf.ProtoReader b)
    {
        var num = -1;
        while ((num = b.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    if (num != 3) {
                        if (a == null) {
                            a = new calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerPeriod();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        b.AppendExtensionData(a);
                    } else {
                        if (a == null) {
                            a = new calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerPeriod();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        // ReadSingle matches the Fixed32 encoding used in Write. Fields 1 and 2
                        // are varints, so the read and write encodings must stay paired per field
                        // number.
                        var num2 = b.ReadSingle();
                        a.weight = num2;
                    }
                } else {
                    if (a == null) {
                        a = new calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerPeriod();
                        ProtoBuf.ProtoReader.NoteObject(a, b);
                    }
                    var num3 = b.ReadUInt32();
                    a.endTime = num3;
                }
            } else {
                if (a == null) {
                    a = new calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerPeriod();
                    ProtoBuf.ProtoReader.NoteObject(a, b);
                }
                var num4 = b.ReadUInt32();
                a.startTime = num4;
            }
        }

        if (a == null) {
            a = new calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerPeriod();
            ProtoBuf.ProtoReader.NoteObject(a, b);
        }

        return a;
    }

    /// <summary>
    /// Maps a CLR type to its key in this model through the knownTypes dictionary.
    /// </summary>
    protected override int GetKeyImpl(Type type)
    {
        int result;
        if (knownTypes.TryGetValue(type, out result)) {
            return result;
        }

        // Any type absent from knownTypes gets -1 rather than an exception.
        return -1;
    }
}
