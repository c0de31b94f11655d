namespace Slingshot.LayoutData
{

using FlatBuffers;

/// <summary>
/// One frame of a flipbook sequence: the image it shows, where, and for how many frames.
/// </summary>
public sealed class Frame : Table {
  public static Frame GetRootAsFrame(ByteBuffer _bb) { return GetRootAsFrame(_bb, new Frame()); }
  public static Frame GetRootAsFrame(ByteBuffer _bb, Frame obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public Frame __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  public string _reference { get { int o = __offset(4); return o != 0 ? __string(o + bb_pos) : null; } }
  public Transform _transform { get { return Get_transform(new Transform()); } }
  /// <summary>
  /// Returns null when no transform was written; otherwise points obj at the referenced table and
  /// returns it.
  /// </summary>
  public Transform Get_transform(Transform obj) { int o = __offset(6); return o != 0 ? obj.__init(__indirect(o + bb_pos), bb) : null; }
  /// <summary>
  /// Reads 0 when absent, and a 0 duration is also omitted by the writer, so the two look the same.
  /// </summary>
  public float _duration { get { int o = __offset(8); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }

  public static Offset<Frame> CreateFrame(FlatBufferBuilder builder,
      StringOffset _reference = default(StringOffset),
      Offset<Transform> _transform = default(Offset<Transform>),
      float _duration = 0) {
    builder.StartObject(3);
    Frame.Add_duration(builder, _duration);
    Frame.Add_transform(builder, _transform);
    Frame.Add_reference(builder, _reference);
    return Frame.EndFrame(builder);
  }

  /// <summary>
  /// Between StartFrame and EndFrame only Add_ calls may be made; the reference and transform
  /// offsets must already exist.
  /// </summary>
  public static void StartFrame(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void Add_reference(FlatBufferBuilder builder, StringOffset ReferenceOffset) { builder.AddOffset(0, ReferenceOffset.Value, 0); }
  public static void Add_transform(FlatBufferBuilder builder, Offset<Transform> TransformOffset) { builder.AddOffset(1, TransformOffset.Value, 0); }
  public static void Add_duration(FlatBufferBuilder builder, float Duration) { builder.AddFloat(2, Duration, 0); }
  public static Offset<Frame> EndFrame(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<Frame>(o);
  }
};


}
