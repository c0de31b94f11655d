/*
 * Reads and writes a FlatBuffers table holding a name and a vector of Pack tables. Readers point a
 * PackGroup at a table offset in a ByteBuffer and read each field from the buffer on access.
 * Writers first build the name string and the packs vector, then call StartPackGroup, the Add
 * methods and EndPackGroup on the same builder.
 */
using FlatBuffers;

namespace Slingshot.Assets.DlcData
{
using global::System;
using global::FlatBuffers;

public sealed class PackGroup : Table {
  public static PackGroup GetRootAsPackGroup(ByteBuffer _bb) { return GetRootAsPackGroup(_bb, new PackGroup()); }
  /// <summary>
  /// The four bytes at the buffer position hold the root table offset relative to that position, so
  /// the position is added back to find the table.
  /// </summary>
  public static PackGroup GetRootAsPackGroup(ByteBuffer _bb, PackGroup obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public PackGroup __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  public string Name { get { int o = __offset(4); return o != 0 ? __string(o + bb_pos) : null; } }
  public Pack GetPacks(int j) { return GetPacks(new Pack(), j); }
  public Pack GetPacks(Pack obj, int j) { int o = __offset(6); return o != 0 ? obj.__init(__indirect(__vector(o) + j * 4), bb) : null; }
  public int PacksLength { get { int o = __offset(6); return o != 0 ? __vector_len(o) : 0; } }

  public static Offset<PackGroup> CreatePackGroup(FlatBufferBuilder builder,
      StringOffset name = default(StringOffset),
      VectorOffset packs = default(VectorOffset)) {
    builder.StartObject(2);
    PackGroup.AddPacks(builder, packs);
    PackGroup.AddName(builder, name);
    return PackGroup.EndPackGroup(builder);
  }

  public static void StartPackGroup(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddName(FlatBufferBuilder builder, StringOffset nameOffset) { builder.AddOffset(0, nameOffset.Value, 0); }
  public static void AddPacks(FlatBufferBuilder builder, VectorOffset packsOffset) { builder.AddOffset(1, packsOffset.Value, 0); }
  /// <summary>
  /// Elements are added last to first because the builder writes back to front, so data[0] ends up
  /// as element 0 of the vector.
  /// </summary>
  public static VectorOffset CreatePacksVector(FlatBufferBuilder builder, Offset<Pack>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartPacksVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<PackGroup> EndPackGroup(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PackGroup>(o);
  }
};


}
