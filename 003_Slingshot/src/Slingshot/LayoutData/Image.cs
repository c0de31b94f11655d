namespace Slingshot.LayoutData
{

using FlatBuffers;

/// <summary>
/// An image element: name, rectangle, texture and an optional nine-slice centre.
/// </summary>
public sealed class Image : Table {
  public static Image GetRootAsImage(ByteBuffer _bb) { return GetRootAsImage(_bb, new Image()); }
  public static Image GetRootAsImage(ByteBuffer _bb, Image obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public Image __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  public string _name { get { int o = __offset(4); return o != 0 ? __string(o + bb_pos) : null; } }
  public float _width { get { int o = __offset(6); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public float _height { get { int o = __offset(8); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  /// <summary>
  /// Left and top default to 0, so an element placed at the origin stores neither value.
  /// </summary>
  public float _left { get { int o = __offset(10); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public float _top { get { int o = __offset(12); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  /// <summary>
  /// Each read of _texture or _nineSlice allocates a new wrapper; the Get_ overloads take one to
  /// reuse.
  /// </summary>
  public Texture _texture { get { return Get_texture(new Texture()); } }
  public Texture Get_texture(Texture obj) { int o = __offset(14); return o != 0 ? obj.__init(__indirect(o + bb_pos), bb) : null; }
  public NineSlice _nineSlice { get { return Get_nineSlice(new NineSlice()); } }
  /// <summary>
  /// Returns null when no nine-slice was written, which is how an image without one is told apart.
  /// </summary>
  public NineSlice Get_nineSlice(NineSlice obj) { int o = __offset(16); return o != 0 ? obj.__init(__indirect(o + bb_pos), bb) : null; }

  public static Offset<Image> CreateImage(FlatBufferBuilder builder,
      StringOffset _name = default(StringOffset),
      float _width = 0,
      float _height = 0,
      float _left = 0,
      float _top = 0,
      Offset<Texture> _texture = default(Offset<Texture>),
      Offset<NineSlice> _nineSlice = default(Offset<NineSlice>)) {
    // Seven fields, ids 0 to 6; the count passed here must cover the highest id used by the Add_
    // calls.
    builder.StartObject(7);
    Image.Add_nineSlice(builder, _nineSlice);
    Image.Add_texture(builder, _texture);
    Image.Add_top(builder, _top);
    Image.Add_left(builder, _left);
    Image.Add_height(builder, _height);
    Image.Add_width(builder, _width);
    Image.Add_name(builder, _name);
    return Image.EndImage(builder);
  }

  public static void StartImage(FlatBufferBuilder builder) { builder.StartObject(7); }
  public static void Add_name(FlatBufferBuilder builder, StringOffset NameOffset) { builder.AddOffset(0, NameOffset.Value, 0); }
  public static void Add_width(FlatBufferBuilder builder, float Width) { builder.AddFloat(1, Width, 0); }
  public static void Add_height(FlatBufferBuilder builder, float Height) { builder.AddFloat(2, Height, 0); }
  public static void Add_left(FlatBufferBuilder builder, float Left) { builder.AddFloat(3, Left, 0); }
  public static void Add_top(FlatBufferBuilder builder, float Top) { builder.AddFloat(4, Top, 0); }
  public static void Add_texture(FlatBufferBuilder builder, Offset<Texture> TextureOffset) { builder.AddOffset(5, TextureOffset.Value, 0); }
  /// <summary>
  /// Field id 6 here matches vtable slot 16 read by Get_nineSlice: slot = 4 + 2 × id.
  /// </summary>
  public static void Add_nineSlice(FlatBufferBuilder builder, Offset<NineSlice> NineSliceOffset) { builder.AddOffset(6, NineSliceOffset.Value, 0); }
  public static Offset<Image> EndImage(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<Image>(o);
  }
};


}
