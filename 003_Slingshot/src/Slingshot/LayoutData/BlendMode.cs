// automatically generated, do not modify

namespace Slingshot.LayoutData
{

using FlatBuffers;

/// <summary>
/// Read-only view over a FlatBuffers table with one optional string field; the static methods write
/// such a table with a FlatBufferBuilder.
/// </summary>
public sealed class BlendMode : Table {
  public static BlendMode GetRootAsBlendMode(ByteBuffer _bb) { return GetRootAsBlendMode(_bb, new BlendMode()); }
  /// <summary>
  /// The root table sits at the buffer position plus the 32-bit offset stored there; for example,
  /// position 0 holding 12 puts the table at 12.
  /// </summary>
  public static BlendMode GetRootAsBlendMode(ByteBuffer _bb, BlendMode obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public BlendMode __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  /// <summary>
  /// Returns null when the field is absent, since __offset gives 0 for a slot the vtable doesn't
  /// record.
  /// </summary>
  public string _type { get { int o = __offset(4); return o != 0 ? __string(o + bb_pos) : null; } }

  public static Offset<BlendMode> CreateBlendMode(FlatBufferBuilder builder,
      StringOffset _type = default(StringOffset)) {
    builder.StartObject(1);
    BlendMode.Add_type(builder, _type);
    return BlendMode.EndBlendMode(builder);
  }

  public static void StartBlendMode(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// An offset equal to the default 0 isn't written, so such a field reads back as null.
  /// </summary>
  public static void Add_type(FlatBufferBuilder builder, StringOffset TypeOffset) { builder.AddOffset(0, TypeOffset.Value, 0); }
  public static Offset<BlendMode> EndBlendMode(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<BlendMode>(o);
  }
};


}
