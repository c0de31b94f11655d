/*
 * FlatBuffers table classes that read layout records directly from a ByteBuffer and build them
 * with a FlatBufferBuilder. Each reader stores a table position and looks up field slot i at
 * vtable offset 4 + 2i. A missing slot yields the field default, which is null for strings, 0 for
 * floats, zero length for vectors and true for Visible._value. Each Create method opens a table
 * with StartObject(field count), adds every field by slot, and closes it with EndObject, returning
 * the table's offset. Strings and vectors have to be written to the builder before the table that
 * refers to them is started.
 */
namespace Slingshot.LayoutData
{
using FlatBuffers;

/// <summary>
/// Ten slots: name, font, color, textType, width, height, textString, left, top and hAlignment, at
/// vtable offsets 4 through 22.
/// </summary>
public sealed class TextField : Table {
  public static TextField GetRootAsTextField(ByteBuffer _bb) { return GetRootAsTextField(_bb, new TextField()); }
  /// <summary>
  /// The int at the buffer's current position is the offset from that position to the root table.
  /// For example, with Position 8 holding 16, the table starts at 24.
  /// </summary>
  public static TextField GetRootAsTextField(ByteBuffer _bb, TextField obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  /// <summary>
  /// Rebinding an existing object lets a caller reuse one accessor instead of allocating a new one
  /// for each table.
  /// </summary>
  public TextField __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  /// <summary>
  /// __offset returns 0 when the slot is absent from this table's vtable, and the getter then
  /// returns null instead of reading.
  /// </summary>
  public string _name { get { int o = __offset(4); return o != 0 ? __string(o + bb_pos) : null; } }
  public string _font { get { int o = __offset(6); return o != 0 ? __string(o + bb_pos) : null; } }
  public string _color { get { int o = __offset(8); return o != 0 ? __string(o + bb_pos) : null; } }
  public string _textType { get { int o = __offset(10); return o != 0 ? __string(o + bb_pos) : null; } }
  /// <summary>
  /// An absent or unwritten float reads as 0, so a stored 0 and a missing value cannot be told
  /// apart.
  /// </summary>
  public float _width { get { int o = __offset(12); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public float _height { get { int o = __offset(14); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public string _textString { get { int o = __offset(16); return o != 0 ? __string(o + bb_pos) : null; } }
  public float _left { get { int o = __offset(18); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public float _top { get { int o = __offset(20); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public string _hAlignment { get { int o = __offset(22); return o != 0 ? __string(o + bb_pos) : null; } }

  /// <summary>
  /// Each StringOffset must come from the builder, for example builder.CreateString, before this
  /// call, because nothing else can be written while the object is open.
  /// </summary>
  public static Offset<TextField> CreateTextField(FlatBufferBuilder builder,
      StringOffset _name = default(StringOffset),
      StringOffset _font = default(StringOffset),
      StringOffset _color = default(StringOffset),
      StringOffset _textType = default(StringOffset),
      float _width = 0,
      float _height = 0,
      StringOffset _textString = default(StringOffset),
      float _left = 0,
      float _top = 0,
      StringOffset _hAlignment = default(StringOffset)) {
    // Fields are added from slot 9 down to slot 0. The builder accepts any order, because each Add
    // call names its own slot.
    builder.StartObject(10);
    TextField.Add_hAlignment(builder, _hAlignment);
    TextField.Add_top(builder, _top);
    TextField.Add_left(builder, _left);
    TextField.Add_textString(builder, _textString);
    TextField.Add_height(builder, _height);
    TextField.Add_width(builder, _width);
    TextField.Add_textType(builder, _textType);
    TextField.Add_color(builder, _color);
    TextField.Add_font(builder, _font);
    TextField.Add_name(builder, _name);
    // EndObject writes the vtable. To use the result as a buffer root, the caller still passes
    // this offset to the builder's Finish.
    return TextField.EndTextField(builder);
  }

  /// <summary>
  /// Start, the Add methods and End let a caller build the table step by step. All referenced
  /// strings must be created before Start.
  /// </summary>
  public static void StartTextField(FlatBufferBuilder builder) { builder.StartObject(10); }
  /// <summary>
  /// A default StringOffset has Value 0, which equals the default given here, so the field is left
  /// out and later reads as null.
  /// </summary>
  public static void Add_name(FlatBufferBuilder builder, StringOffset NameOffset) { builder.AddOffset(0, NameOffset.Value, 0); }
  public static void Add_font(FlatBufferBuilder builder, StringOffset FontOffset) { builder.AddOffset(1, FontOffset.Value, 0); }
  public static void Add_color(FlatBufferBuilder builder, StringOffset ColorOffset) { builder.AddOffset(2, ColorOffset.Value, 0); }
  public static void Add_textType(FlatBufferBuilder builder, StringOffset TextTypeOffset) { builder.AddOffset(3, TextTypeOffset.Value, 0); }
  /// <summary>
  /// When the value equals the 0f default, it is normally not stored; the reader then returns 0
  /// anyway.
  /// </summary>
  public static void Add_width(FlatBufferBuilder builder, float Width) { builder.AddFloat(4, Width, 0f); }
  public static void Add_height(FlatBufferBuilder builder, float Height) { builder.AddFloat(5, Height, 0f); }
  public static void Add_textString(FlatBufferBuilder builder, StringOffset TextStringOffset) { builder.AddOffset(6, TextStringOffset.Value, 0); }
  public static void Add_left(FlatBufferBuilder builder, float Left) { builder.AddFloat(7, Left, 0f); }
  public static void Add_top(FlatBufferBuilder builder, float Top) { builder.AddFloat(8, Top, 0f); }
  public static void Add_hAlignment(FlatBufferBuilder builder, StringOffset HAlignmentOffset) { builder.AddOffset(9, HAlignmentOffset.Value, 0); }
  public static Offset<TextField> EndTextField(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<TextField>(o);
  }
};


/// <summary>
/// One slot holding a name string at vtable offset 4.
/// </summary>
public sealed class Texture : Table {
  public static Texture GetRootAsTexture(ByteBuffer _bb) { return GetRootAsTexture(_bb, new Texture()); }
  public static Texture GetRootAsTexture(ByteBuffer _bb, Texture obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public Texture __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  public string _name { get { int o = __offset(4); return o != 0 ? __string(o + bb_pos) : null; } }

  public static Offset<Texture> CreateTexture(FlatBufferBuilder builder,
      StringOffset _name = default(StringOffset)) {
    builder.StartObject(1);
    Texture.Add_name(builder, _name);
    return Texture.EndTexture(builder);
  }

  public static void StartTexture(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void Add_name(FlatBufferBuilder builder, StringOffset NameOffset) { builder.AddOffset(0, NameOffset.Value, 0); }
  public static Offset<Texture> EndTexture(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<Texture>(o);
  }
};


/// <summary>
/// Six float slots at vtable offsets 4 through 14, all defaulting to 0. An empty table therefore
/// reads as six zeros.
/// </summary>
public sealed class Transform : Table {
  public static Transform GetRootAsTransform(ByteBuffer _bb) { return GetRootAsTransform(_bb, new Transform()); }
  public static Transform GetRootAsTransform(ByteBuffer _bb, Transform obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public Transform __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  public float _a { get { int o = __offset(4); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public float _b { get { int o = __offset(6); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public float _c { get { int o = __offset(8); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public float _d { get { int o = __offset(10); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public float _x { get { int o = __offset(12); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public float _y { get { int o = __offset(14); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }

  public static Offset<Transform> CreateTransform(FlatBufferBuilder builder,
      float _a = 0,
      float _b = 0,
      float _c = 0,
      float _d = 0,
      float _x = 0,
      float _y = 0) {
    // Added from slot 5 down to slot 0, each skipped when it equals 0f.
    builder.StartObject(6);
    Transform.Add_y(builder, _y);
    Transform.Add_x(builder, _x);
    Transform.Add_d(builder, _d);
    Transform.Add_c(builder, _c);
    Transform.Add_b(builder, _b);
    Transform.Add_a(builder, _a);
    return Transform.EndTransform(builder);
  }

  public static void StartTransform(FlatBufferBuilder builder) { builder.StartObject(6); }
  public static void Add_a(FlatBufferBuilder builder, float A) { builder.AddFloat(0, A, 0f); }
  public static void Add_b(FlatBufferBuilder builder, float B) { builder.AddFloat(1, B, 0f); }
  public static void Add_c(FlatBufferBuilder builder, float C) { builder.AddFloat(2, C, 0f); }
  public static void Add_d(FlatBufferBuilder builder, float D) { builder.AddFloat(3, D, 0f); }
  public static void Add_x(FlatBufferBuilder builder, float X) { builder.AddFloat(4, X, 0f); }
  public static void Add_y(FlatBufferBuilder builder, float Y) { builder.AddFloat(5, Y, 0f); }
  public static Offset<Transform> EndTransform(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<Transform>(o);
  }
};


/// <summary>
/// A name, duration and fps, plus a vector of Property tables in slot 3.
/// </summary>
public sealed class Tween : Table {
  public static Tween GetRootAsTween(ByteBuffer _bb) { return GetRootAsTween(_bb, new Tween()); }
  public static Tween GetRootAsTween(ByteBuffer _bb, Tween obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public Tween __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  public string _name { get { int o = __offset(4); return o != 0 ? __string(o + bb_pos) : null; } }
  public float _duration { get { int o = __offset(6); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public float _fps { get { int o = __offset(8); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public Property Get_property(int j) { return Get_property(new Property(), j); }
  /// <summary>
  /// __vector(o) gives the first element. Each element is a 4-byte offset that __indirect follows
  /// to its Property table, so element j is at first + 4j. The method does not check j, so callers
  /// keep it below _propertyLength. When the vector is absent, the result is null.
  /// </summary>
  public Property Get_property(Property obj, int j) { int o = __offset(10); return o != 0 ? obj.__init(__indirect(__vector(o) + j * 4), bb) : null; }
  /// <summary>
  /// 0 when the vector slot is absent, so loops over Get_property simply do nothing.
  /// </summary>
  public int _propertyLength { get { int o = __offset(10); return o != 0 ? __vector_len(o) : 0; } }

  public static Offset<Tween> CreateTween(FlatBufferBuilder builder,
      StringOffset _name = default(StringOffset),
      float _duration = 0,
      float _fps = 0,
      VectorOffset _property = default(VectorOffset)) {
    builder.StartObject(4);
    Tween.Add_property(builder, _property);
    Tween.Add_fps(builder, _fps);
    Tween.Add_duration(builder, _duration);
    Tween.Add_name(builder, _name);
    return Tween.EndTween(builder);
  }

  public static void StartTween(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void Add_name(FlatBufferBuilder builder, StringOffset NameOffset) { builder.AddOffset(0, NameOffset.Value, 0); }
  public static void Add_duration(FlatBufferBuilder builder, float Duration) { builder.AddFloat(1, Duration, 0f); }
  public static void Add_fps(FlatBufferBuilder builder, float Fps) { builder.AddFloat(2, Fps, 0f); }
  public static void Add_property(FlatBufferBuilder builder, VectorOffset PropertyOffset) { builder.AddOffset(3, PropertyOffset.Value, 0); }
  /// <summary>
  /// Each element is 4 bytes with 4-byte alignment. Offsets are pushed from last to first because
  /// the builder writes back to front. For example, [p0, p1, p2] pushes p2, then p1, then p0, which
  /// leaves p0 first when read. Call this before StartTween.
  /// </summary>
  public static VectorOffset Create_propertyVector(FlatBufferBuilder builder, Offset<Property>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  /// <summary>
  /// After this, the caller adds each Property offset itself in reverse order and closes with
  /// builder.EndVector.
  /// </summary>
  public static void Start_propertyVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<Tween> EndTween(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<Tween>(o);
  }
};


/// <summary>
/// Three slots: target and reference strings, then a startFrame float defaulting to 0.
/// </summary>
public sealed class TweenRef : Table {
  public static TweenRef GetRootAsTweenRef(ByteBuffer _bb) { return GetRootAsTweenRef(_bb, new TweenRef()); }
  public static TweenRef GetRootAsTweenRef(ByteBuffer _bb, TweenRef obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public TweenRef __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  public string _target { get { int o = __offset(4); return o != 0 ? __string(o + bb_pos) : null; } }
  public string _reference { get { int o = __offset(6); return o != 0 ? __string(o + bb_pos) : null; } }
  public float _startFrame { get { int o = __offset(8); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }

  public static Offset<TweenRef> CreateTweenRef(FlatBufferBuilder builder,
      StringOffset _target = default(StringOffset),
      StringOffset _reference = default(StringOffset),
      float _startFrame = 0) {
    // Slots are added from 2 down to 0; string offsets must already exist in the builder.
    builder.StartObject(3);
    TweenRef.Add_startFrame(builder, _startFrame);
    TweenRef.Add_reference(builder, _reference);
    TweenRef.Add_target(builder, _target);
    return TweenRef.EndTweenRef(builder);
  }

  public static void StartTweenRef(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void Add_target(FlatBufferBuilder builder, StringOffset TargetOffset) { builder.AddOffset(0, TargetOffset.Value, 0); }
  public static void Add_reference(FlatBufferBuilder builder, StringOffset ReferenceOffset) { builder.AddOffset(1, ReferenceOffset.Value, 0); }
  public static void Add_startFrame(FlatBufferBuilder builder, float StartFrame) { builder.AddFloat(2, StartFrame, 0f); }
  public static Offset<TweenRef> EndTweenRef(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<TweenRef>(o);
  }
};


/// <summary>
/// One bool slot whose default is true rather than false.
/// </summary>
public sealed class Visible : Table {
  public static Visible GetRootAsVisible(ByteBuffer _bb) { return GetRootAsVisible(_bb, new Visible()); }
  public static Visible GetRootAsVisible(ByteBuffer _bb, Visible obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public Visible __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  /// <summary>
  /// Any nonzero byte reads as true, and an absent slot also reads as true, so only an explicitly
  /// stored 0 reads as false.
  /// </summary>
  public bool _value { get { int o = __offset(4); return o != 0 ? 0!=bb.Get(o + bb_pos) : true; } }

  public static Offset<Visible> CreateVisible(FlatBufferBuilder builder,
      bool _value = true) {
    builder.StartObject(1);
    Visible.Add_value(builder, _value);
    return Visible.EndVisible(builder);
  }

  public static void StartVisible(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// Because the default is true, a true value is normally not written; only false adds a byte to
  /// the table.
  /// </summary>
  public static void Add_value(FlatBufferBuilder builder, bool Value) { builder.AddBool(0, Value, true); }
  public static Offset<Visible> EndVisible(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<Visible>(o);
  }
};

}
