// automatically generated, do not modify

namespace Slingshot.LayoutData
{

using FlatBuffers;

/// <summary>
/// Table with one float alpha field.
/// </summary>
public sealed class Color : Table {
  public static Color GetRootAsColor(ByteBuffer _bb) { return GetRootAsColor(_bb, new Color()); }
  public static Color GetRootAsColor(ByteBuffer _bb, Color obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public Color __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  /// <summary>
  /// A missing field reads as 0.
  /// </summary>
  public float _alpha { get { int o = __offset(4); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }

  public static Offset<Color> CreateColor(FlatBufferBuilder builder,
      float _alpha = 0) {
    builder.StartObject(1);
    Color.Add_alpha(builder, _alpha);
    return Color.EndColor(builder);
  }

  public static void StartColor(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// The builder doesn't write a value equal to the default 0, and the reader returns 0 for a
  /// missing field, so 0 round-trips without taking space.
  /// </summary>
  public static void Add_alpha(FlatBufferBuilder builder, float Alpha) { builder.AddFloat(0, Alpha, 0); }
  public static Offset<Color> EndColor(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<Color>(o);
  }
};


}
