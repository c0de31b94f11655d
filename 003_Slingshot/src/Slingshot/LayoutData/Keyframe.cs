namespace Slingshot.LayoutData
{

using FlatBuffers;

/// <summary>
/// One keyframe of a tween property; prevValue and prevNext are the bezier control values.
/// </summary>
public sealed class Keyframe : Table {
  public static Keyframe GetRootAsKeyframe(ByteBuffer _bb) { return GetRootAsKeyframe(_bb, new Keyframe()); }
  public static Keyframe GetRootAsKeyframe(ByteBuffer _bb, Keyframe obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public Keyframe __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  /// <summary>
  /// Field ids 0 to 4 map to vtable slots 4 to 12; each id and slot must stay paired between reader
  /// and writer.
  /// </summary>
  public float _duration { get { int o = __offset(4); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public float _timeValue { get { int o = __offset(6); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public float _value { get { int o = __offset(8); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public float _prevValue { get { int o = __offset(10); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public float _prevNext { get { int o = __offset(12); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }

  /// <summary>
  /// Arguments left at 0 are not stored; reading them back still yields 0, so zero and absent look
  /// the same.
  /// </summary>
  public static Offset<Keyframe> CreateKeyframe(FlatBufferBuilder builder,
      float _duration = 0,
      float _timeValue = 0,
      float _value = 0,
      float _prevValue = 0,
      float _prevNext = 0) {
    // Needs no offsets built beforehand, as every field is an inline float.
    builder.StartObject(5);
    Keyframe.Add_prevNext(builder, _prevNext);
    Keyframe.Add_prevValue(builder, _prevValue);
    Keyframe.Add_value(builder, _value);
    Keyframe.Add_timeValue(builder, _timeValue);
    Keyframe.Add_duration(builder, _duration);
    return Keyframe.EndKeyframe(builder);
  }

  public static void StartKeyframe(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void Add_duration(FlatBufferBuilder builder, float Duration) { builder.AddFloat(0, Duration, 0); }
  public static void Add_timeValue(FlatBufferBuilder builder, float TimeValue) { builder.AddFloat(1, TimeValue, 0); }
  public static void Add_value(FlatBufferBuilder builder, float Value) { builder.AddFloat(2, Value, 0); }
  public static void Add_prevValue(FlatBufferBuilder builder, float PrevValue) { builder.AddFloat(3, PrevValue, 0); }
  public static void Add_prevNext(FlatBufferBuilder builder, float PrevNext) { builder.AddFloat(4, PrevNext, 0); }
  public static Offset<Keyframe> EndKeyframe(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<Keyframe>(o);
  }
};


}
