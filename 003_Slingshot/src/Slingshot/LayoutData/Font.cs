namespace Slingshot.LayoutData
{

using FlatBuffers;

/// <summary>
/// A font entry: face name, point size and style flags.
/// </summary>
public sealed class Font : Table {
  public static Font GetRootAsFont(ByteBuffer _bb) { return GetRootAsFont(_bb, new Font()); }
  public static Font GetRootAsFont(ByteBuffer _bb, Font obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public Font __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  public string _name { get { int o = __offset(4); return o != 0 ? __string(o + bb_pos) : null; } }
  public float _size { get { int o = __offset(6); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  /// <summary>
  /// Booleans are stored as single bytes; any nonzero byte reads as true.
  /// </summary>
  public bool _bold { get { int o = __offset(8); return o != 0 ? 0!=bb.Get(o + bb_pos) : (bool)false; } }
  public bool _italic { get { int o = __offset(10); return o != 0 ? 0!=bb.Get(o + bb_pos) : (bool)false; } }
  public bool _underline { get { int o = __offset(12); return o != 0 ? 0!=bb.Get(o + bb_pos) : (bool)false; } }

  /// <summary>
  /// The name string must be created before this call, because the builder cannot start another
  /// object while this one is open.
  /// </summary>
  public static Offset<Font> CreateFont(FlatBufferBuilder builder,
      StringOffset _name = default(StringOffset),
      float _size = 0,
      bool _bold = false,
      bool _italic = false,
      bool _underline = false) {
    builder.StartObject(5);
    Font.Add_underline(builder, _underline);
    Font.Add_italic(builder, _italic);
    Font.Add_bold(builder, _bold);
    Font.Add_size(builder, _size);
    Font.Add_name(builder, _name);
    return Font.EndFont(builder);
  }

  public static void StartFont(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void Add_name(FlatBufferBuilder builder, StringOffset NameOffset) { builder.AddOffset(0, NameOffset.Value, 0); }
  public static void Add_size(FlatBufferBuilder builder, float Size) { builder.AddFloat(1, Size, 0); }
  /// <summary>
  /// A value equal to the default passed last (false here, 0 for the floats) is left out of the
  /// buffer, and the getters return that same default when the field is absent.
  /// </summary>
  public static void Add_bold(FlatBufferBuilder builder, bool Bold) { builder.AddBool(2, Bold, false); }
  public static void Add_italic(FlatBufferBuilder builder, bool Italic) { builder.AddBool(3, Italic, false); }
  public static void Add_underline(FlatBufferBuilder builder, bool Underline) { builder.AddBool(4, Underline, false); }
  public static Offset<Font> EndFont(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<Font>(o);
  }
};


}
