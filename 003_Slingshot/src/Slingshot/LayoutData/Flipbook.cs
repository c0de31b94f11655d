namespace Slingshot.LayoutData
{

using FlatBuffers;

/// <summary>
/// A flipbook element: name, rectangle, frame rate and its labelled sequences.
/// </summary>
public sealed class Flipbook : Table {
  /// <summary>
  /// Allocates a fresh Flipbook on each call; pass an existing one to the overload below to avoid
  /// that.
  /// </summary>
  public static Flipbook GetRootAsFlipbook(ByteBuffer _bb) { return GetRootAsFlipbook(_bb, new Flipbook()); }
  /// <summary>
  /// The int at the buffer position holds the root table offset relative to that position; e.g.
  /// position 8 holding 12 puts the table at 20.
  /// </summary>
  public static Flipbook GetRootAsFlipbook(ByteBuffer _bb, Flipbook obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public Flipbook __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  public string _name { get { int o = __offset(4); return o != 0 ? __string(o + bb_pos) : null; } }
  public float _width { get { int o = __offset(6); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public float _height { get { int o = __offset(8); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public float _left { get { int o = __offset(10); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public float _top { get { int o = __offset(12); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  /// <summary>
  /// Vtable slots run 4, 6, 8 for field ids 0, 1, 2, so slot 14 here is field 5, the one Add_fps
  /// writes.
  /// </summary>
  public float _fps { get { int o = __offset(14); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  /// <summary>
  /// Allocates a new Sequences on every read and yields null when the field is absent; use
  /// Get_sequences with a reused object in loops.
  /// </summary>
  public Sequences _sequences { get { return Get_sequences(new Sequences()); } }
  public Sequences Get_sequences(Sequences obj) { int o = __offset(16); return o != 0 ? obj.__init(__indirect(o + bb_pos), bb) : null; }

  public static Offset<Flipbook> CreateFlipbook(FlatBufferBuilder builder,
      StringOffset _name = default(StringOffset),
      float _width = 0,
      float _height = 0,
      float _left = 0,
      float _top = 0,
      float _fps = 0,
      Offset<Sequences> _sequences = default(Offset<Sequences>)) {
    // The name and Sequences offsets must be built before this call, since no other object can be
    // built while this one is open.
    builder.StartObject(7);
    Flipbook.Add_sequences(builder, _sequences);
    Flipbook.Add_fps(builder, _fps);
    Flipbook.Add_top(builder, _top);
    Flipbook.Add_left(builder, _left);
    Flipbook.Add_height(builder, _height);
    Flipbook.Add_width(builder, _width);
    Flipbook.Add_name(builder, _name);
    return Flipbook.EndFlipbook(builder);
  }

  public static void StartFlipbook(FlatBufferBuilder builder) { builder.StartObject(7); }
  public static void Add_name(FlatBufferBuilder builder, StringOffset NameOffset) { builder.AddOffset(0, NameOffset.Value, 0); }
  public static void Add_width(FlatBufferBuilder builder, float Width) { builder.AddFloat(1, Width, 0); }
  public static void Add_height(FlatBufferBuilder builder, float Height) { builder.AddFloat(2, Height, 0); }
  public static void Add_left(FlatBufferBuilder builder, float Left) { builder.AddFloat(3, Left, 0); }
  public static void Add_top(FlatBufferBuilder builder, float Top) { builder.AddFloat(4, Top, 0); }
  public static void Add_fps(FlatBufferBuilder builder, float Fps) { builder.AddFloat(5, Fps, 0); }
  public static void Add_sequences(FlatBufferBuilder builder, Offset<Sequences> SequencesOffset) { builder.AddOffset(6, SequencesOffset.Value, 0); }
  public static Offset<Flipbook> EndFlipbook(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<Flipbook>(o);
  }
};


}
