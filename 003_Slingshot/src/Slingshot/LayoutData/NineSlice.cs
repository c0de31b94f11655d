namespace Slingshot.LayoutData
{

using FlatBuffers;

/// <summary>
/// The stretchable centre rectangle of a nine-sliced image.
/// </summary>
public sealed class NineSlice : Table {
  public static NineSlice GetRootAsNineSlice(ByteBuffer _bb) { return GetRootAsNineSlice(_bb, new NineSlice()); }
  public static NineSlice GetRootAsNineSlice(ByteBuffer _bb, NineSlice obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public NineSlice __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  /// <summary>
  /// A field equal to its default 0 is not stored, and an absent field reads as 0. A stored 0 and a
  /// missing field therefore look the same.
  /// </summary>
  public float _left { get { int o = __offset(4); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public float _top { get { int o = __offset(6); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public float _width { get { int o = __offset(8); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public float _height { get { int o = __offset(10); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }

  public static Offset<NineSlice> CreateNineSlice(FlatBufferBuilder builder,
      float _left = 0,
      float _top = 0,
      float _width = 0,
      float _height = 0) {
    // There are four float fields with ids 0 to 3, at vtable slots 4, 6, 8 and 10. All are 4 bytes
    // wide, so adding them in reverse adds no padding.
    builder.StartObject(4);
    NineSlice.Add_height(builder, _height);
    NineSlice.Add_width(builder, _width);
    NineSlice.Add_top(builder, _top);
    NineSlice.Add_left(builder, _left);
    return NineSlice.EndNineSlice(builder);
  }

  public static void StartNineSlice(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void Add_left(FlatBufferBuilder builder, float Left) { builder.AddFloat(0, Left, 0); }
  public static void Add_top(FlatBufferBuilder builder, float Top) { builder.AddFloat(1, Top, 0); }
  public static void Add_width(FlatBufferBuilder builder, float Width) { builder.AddFloat(2, Width, 0); }
  public static void Add_height(FlatBufferBuilder builder, float Height) { builder.AddFloat(3, Height, 0); }
  public static Offset<NineSlice> EndNineSlice(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<NineSlice>(o);
  }
};


}
