/*
 * FlatBuffers table for one atlas entry: an optional name string and two inline Rect structs, self
 * and frame, in field slots 0, 1 and 2. Readers resolve each field through the vtable and get null
 * when a field is absent. Writers call StartSubTexture, then the Add methods, then EndSubTexture,
 * creating the name string beforehand, because FlatBuffers cannot build nested objects while a
 * table is open.
 */
using FlatBuffers;

namespace Torlador.AtlasData {
public sealed class SubTexture : Table {
  public static SubTexture GetRootAsSubTexture(ByteBuffer _bb) { return GetRootAsSubTexture(_bb, new SubTexture()); }
  /// <summary>
  /// The root table sits at the 32-bit offset stored at the buffer's current position, added to
  /// that position.
  /// </summary>
  public static SubTexture GetRootAsSubTexture(ByteBuffer _bb, SubTexture obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public SubTexture __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  /// <summary>
  /// Vtable entries 4, 6 and 8 correspond to field slots 0, 1 and 2; an offset of 0 means the field
  /// was not written.
  /// </summary>
  public string _name { get { int o = __offset(4); return o != 0 ? __string(o + bb_pos) : null; } }
  /// <summary>
  /// Each read allocates a new Rect, while Get_self lets a caller reuse one object across reads.
  /// </summary>
  public Rect _self { get { return Get_self(new Rect()); } }
  public Rect Get_self(Rect obj) { int o = __offset(6); return o != 0 ? obj.__init(o + bb_pos, bb) : null; }
  public Rect _frame { get { return Get_frame(new Rect()); } }
  public Rect Get_frame(Rect obj) { int o = __offset(8); return o != 0 ? obj.__init(o + bb_pos, bb) : null; }

  public static void StartSubTexture(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void Add_name(FlatBufferBuilder builder, StringOffset NameOffset) { builder.AddOffset(0, NameOffset.Value, 0); }
  public static void Add_self(FlatBufferBuilder builder, Offset<Rect> SelfOffset) { builder.AddStruct(1, SelfOffset.Value, 0); }
  public static void Add_frame(FlatBufferBuilder builder, Offset<Rect> FrameOffset) { builder.AddStruct(2, FrameOffset.Value, 0); }
  public static Offset<SubTexture> EndSubTexture(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SubTexture>(o);
  }
};


}
