/*
 * Maps a binary layout format onto typed read views and build helpers, using the FlatBuffers
 * runtime. For reading, a GetRootAs method turns a buffer position into a table view. Field
 * accessors then look each field up through the table's vtable and either decode it or return a
 * default when it is absent. For writing, strings, child tables and vectors must be created first,
 * and then Create, or Start/Add/End, is called on the same FlatBufferBuilder, because the builder
 * cannot have two objects open at once. The tables nest: States holds State entries, which hold
 * TweenRef, StaticRef and ParticleRef vectors; Sequences holds Sequence, which holds Frame; Params
 * holds Param; and Property holds Keyframe.
 */
namespace Slingshot.LayoutData
{
using FlatBuffers;

/// <summary>
/// A read view over a table of three optional strings. An instance holds only bb and bb_pos, so
/// each getter decodes its field from the shared buffer when it is called.
/// </summary>
public sealed class Param : Table {
  /// <summary>
  /// Allocates a new Param on every call; the two-argument overload lets a caller reuse one
  /// instance.
  /// </summary>
  public static Param GetRootAsParam(ByteBuffer _bb) { return GetRootAsParam(_bb, new Param()); }
  /// <summary>
  /// The buffer's current Position holds a 32-bit offset relative to itself, and adding Position
  /// gives the root table start. For example, if Position is 0 and holds 12, the table begins at
  /// byte 12.
  /// </summary>
  public static Param GetRootAsParam(ByteBuffer _bb, Param obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  /// <summary>
  /// Rebinds this instance to a new table position and buffer and returns it, so one object can be
  /// pointed at many tables in turn.
  /// </summary>
  public Param __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  /// <summary>
  /// __offset(4) reads vtable slot 0. A result of 0 means the field was never written, so null is
  /// returned rather than an empty string.
  /// </summary>
  public string _type { get { int o = __offset(4); return o != 0 ? __string(o + bb_pos) : null; } }
  /// <summary>
  /// A vtable offset is 4 plus 2 times the field index, so field 1 is at 6 and field 2, below, is
  /// at 8.
  /// </summary>
  public string _name { get { int o = __offset(6); return o != 0 ? __string(o + bb_pos) : null; } }
  public string _value { get { int o = __offset(8); return o != 0 ? __string(o + bb_pos) : null; } }

  /// <summary>
  /// One-shot builder. Each StringOffset must already exist on the same builder, because a table
  /// cannot be started while another object is in progress. A default StringOffset has value 0,
  /// which AddOffset skips, so that field is left absent and reads back as null.
  /// </summary>
  public static Offset<Param> CreateParam(FlatBufferBuilder builder,
      StringOffset _type = default(StringOffset),
      StringOffset _name = default(StringOffset),
      StringOffset _value = default(StringOffset)) {
    // The 3 must equal the table's field count; the Add methods use slots 0 to 2.
    builder.StartObject(3);
    // Fields are added in reverse slot order. The slot index passed to AddOffset, not the call
    // order, decides which vtable entry a reader finds.
    Add_value(builder, _value);
    Add_name(builder, _name);
    Add_type(builder, _type);
    return EndParam(builder);
  }

  /// <summary>
  /// Manual alternative to CreateParam: call StartParam, then any Add methods, then EndParam, with
  /// no other object begun in between.
  /// </summary>
  public static void StartParam(FlatBufferBuilder builder) { builder.StartObject(3); }
  /// <summary>
  /// The third argument, 0, is the default. An offset equal to it is not stored unless the builder
  /// forces defaults.
  /// </summary>
  public static void Add_type(FlatBufferBuilder builder, StringOffset TypeOffset) { builder.AddOffset(0, TypeOffset.Value, 0); }
  public static void Add_name(FlatBufferBuilder builder, StringOffset NameOffset) { builder.AddOffset(1, NameOffset.Value, 0); }
  public static void Add_value(FlatBufferBuilder builder, StringOffset ValueOffset) { builder.AddOffset(2, ValueOffset.Value, 0); }
  /// <summary>
  /// EndObject writes or shares a vtable and returns the table's offset. The offset is wrapped here
  /// for typed use in a parent vector or as the buffer root.
  /// </summary>
  public static Offset<Param> EndParam(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<Param>(o);
  }
};


/// <summary>
/// A table holding a type string, a mutex string and a vector of Param tables.
/// </summary>
public sealed class Params : Table {
  public static Params GetRootAsParams(ByteBuffer _bb) { return GetRootAsParams(_bb, new Params()); }
  public static Params GetRootAsParams(ByteBuffer _bb, Params obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public Params __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  public string _type { get { int o = __offset(4); return o != 0 ? __string(o + bb_pos) : null; } }
  public string _mutex { get { int o = __offset(6); return o != 0 ? __string(o + bb_pos) : null; } }
  /// <summary>
  /// Allocates a new Param for each element. In loops, the overload that takes an existing Param
  /// avoids one allocation per step.
  /// </summary>
  public Param Get_param(int j) { return Get_param(new Param(), j); }
  /// <summary>
  /// __vector(o) gives the first element, and each element is a 4-byte relative offset, so element
  /// j sits j*4 bytes in (j = 2 gives 8). __indirect then follows that offset to the child table. j
  /// is not range-checked here, so it must stay below _paramLength. If the vector is absent, null
  /// is returned for any j.
  /// </summary>
  public Param Get_param(Param obj, int j) { int o = __offset(8); return o != 0 ? obj.__init(__indirect(__vector(o) + j * 4), bb) : null; }
  /// <summary>
  /// Returns 0, not null, when the vector is absent, so a loop bounded by this length simply runs
  /// zero times.
  /// </summary>
  public int _paramLength { get { int o = __offset(8); return o != 0 ? __vector_len(o) : 0; } }

  public static Offset<Params> CreateParams(FlatBufferBuilder builder,
      StringOffset _type = default(StringOffset),
      StringOffset _mutex = default(StringOffset),
      VectorOffset _param = default(VectorOffset)) {
    // Any VectorOffset passed in must have been finished, with EndVector, before this StartObject.
    builder.StartObject(3);
    Add_param(builder, _param);
    Add_mutex(builder, _mutex);
    Add_type(builder, _type);
    return EndParams(builder);
  }

  public static void StartParams(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void Add_type(FlatBufferBuilder builder, StringOffset TypeOffset) { builder.AddOffset(0, TypeOffset.Value, 0); }
  public static void Add_mutex(FlatBufferBuilder builder, StringOffset MutexOffset) { builder.AddOffset(1, MutexOffset.Value, 0); }
  public static void Add_param(FlatBufferBuilder builder, VectorOffset ParamOffset) { builder.AddOffset(2, ParamOffset.Value, 0); }
  /// <summary>
  /// StartVector takes element size 4, the count, and alignment 4. The loop runs from the last
  /// element down because the builder prepends, which leaves data[0] first in memory and returned
  /// by Get_param(0). An empty array yields a valid zero-length vector.
  /// </summary>
  public static VectorOffset Create_paramVector(FlatBufferBuilder builder, Offset<Param>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  /// <summary>
  /// After this call the caller adds numElems offsets in reverse order and then calls
  /// builder.EndVector; the count given here must match the number added.
  /// </summary>
  public static void Start_paramVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<Params> EndParams(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<Params>(o);
  }
};


/// <summary>
/// A table with two optional strings: name and descriptor.
/// </summary>
public sealed class Particle : Table {
  public static Particle GetRootAsParticle(ByteBuffer _bb) { return GetRootAsParticle(_bb, new Particle()); }
  public static Particle GetRootAsParticle(ByteBuffer _bb, Particle obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public Particle __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  public string _name { get { int o = __offset(4); return o != 0 ? __string(o + bb_pos) : null; } }
  public string _descriptor { get { int o = __offset(6); return o != 0 ? __string(o + bb_pos) : null; } }

  /// <summary>
  /// Both parameters default to absent, so a call with neither gives an empty table whose getters
  /// both return null.
  /// </summary>
  public static Offset<Particle> CreateParticle(FlatBufferBuilder builder,
      StringOffset _name = default(StringOffset),
      StringOffset _descriptor = default(StringOffset)) {
    builder.StartObject(2);
    Add_descriptor(builder, _descriptor);
    Add_name(builder, _name);
    return EndParticle(builder);
  }

  public static void StartParticle(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void Add_name(FlatBufferBuilder builder, StringOffset NameOffset) { builder.AddOffset(0, NameOffset.Value, 0); }
  public static void Add_descriptor(FlatBufferBuilder builder, StringOffset DescriptorOffset) { builder.AddOffset(1, DescriptorOffset.Value, 0); }
  public static Offset<Particle> EndParticle(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<Particle>(o);
  }
};


/// <summary>
/// A table with a target string and a startFrame float.
/// </summary>
public sealed class ParticleRef : Table {
  public static ParticleRef GetRootAsParticleRef(ByteBuffer _bb) { return GetRootAsParticleRef(_bb, new ParticleRef()); }
  public static ParticleRef GetRootAsParticleRef(ByteBuffer _bb, ParticleRef obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public ParticleRef __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  public string _target { get { int o = __offset(4); return o != 0 ? __string(o + bb_pos) : null; } }
  /// <summary>
  /// Scalars are stored inline, so the float is read directly at the field position with no
  /// __indirect. When the field is absent, 0.0f is returned.
  /// </summary>
  public float _startFrame { get { int o = __offset(6); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }

  public static Offset<ParticleRef> CreateParticleRef(FlatBufferBuilder builder,
      StringOffset _target = default(StringOffset),
      float _startFrame = 0.0f) {
    builder.StartObject(2);
    Add_startFrame(builder, _startFrame);
    Add_target(builder, _target);
    return EndParticleRef(builder);
  }

  public static void StartParticleRef(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void Add_target(FlatBufferBuilder builder, StringOffset TargetOffset) { builder.AddOffset(0, TargetOffset.Value, 0); }
  /// <summary>
  /// AddFloat skips the write when StartFrame equals 0.0f. A zero frame therefore takes no space
  /// and still reads back as 0.0f through the getter's default.
  /// </summary>
  public static void Add_startFrame(FlatBufferBuilder builder, float StartFrame) { builder.AddFloat(1, StartFrame, 0.0f); }
  public static Offset<ParticleRef> EndParticleRef(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ParticleRef>(o);
  }
};


/// <summary>
/// A table with a type string, a Keyframe vector and a units string.
/// </summary>
public sealed class Property : Table {
  public static Property GetRootAsProperty(ByteBuffer _bb) { return GetRootAsProperty(_bb, new Property()); }
  public static Property GetRootAsProperty(ByteBuffer _bb, Property obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public Property __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  public string _type { get { int o = __offset(4); return o != 0 ? __string(o + bb_pos) : null; } }
  public Keyframe Get_keyframe(int j) { return Get_keyframe(new Keyframe(), j); }
  /// <summary>
  /// Uses the same indexing as the other vectors, at vtable slot 6; j must be below
  /// _keyframeLength.
  /// </summary>
  public Keyframe Get_keyframe(Keyframe obj, int j) { int o = __offset(6); return o != 0 ? obj.__init(__indirect(__vector(o) + j * 4), bb) : null; }
  public int _keyframeLength { get { int o = __offset(6); return o != 0 ? __vector_len(o) : 0; } }
  public string _units { get { int o = __offset(8); return o != 0 ? __string(o + bb_pos) : null; } }

  public static Offset<Property> CreateProperty(FlatBufferBuilder builder,
      StringOffset _type = default(StringOffset),
      VectorOffset _keyframe = default(VectorOffset),
      StringOffset _units = default(StringOffset)) {
    // The keyframe VectorOffset must be built with Create_keyframeVector or Start_keyframeVector
    // before this call.
    builder.StartObject(3);
    Add_units(builder, _units);
    Add_keyframe(builder, _keyframe);
    Add_type(builder, _type);
    return EndProperty(builder);
  }

  public static void StartProperty(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void Add_type(FlatBufferBuilder builder, StringOffset TypeOffset) { builder.AddOffset(0, TypeOffset.Value, 0); }
  public static void Add_keyframe(FlatBufferBuilder builder, VectorOffset KeyframeOffset) { builder.AddOffset(1, KeyframeOffset.Value, 0); }
  public static VectorOffset Create_keyframeVector(FlatBufferBuilder builder, Offset<Keyframe>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void Start_keyframeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  /// <summary>
  /// Declared after the vector helpers, but slot 2 maps it to vtable offset 8, which is the offset
  /// _units reads.
  /// </summary>
  public static void Add_units(FlatBufferBuilder builder, StringOffset UnitsOffset) { builder.AddOffset(2, UnitsOffset.Value, 0); }
  public static Offset<Property> EndProperty(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<Property>(o);
  }
};


/// <summary>
/// A table with a label string and a Frame vector.
/// </summary>
public sealed class Sequence : Table {
  public static Sequence GetRootAsSequence(ByteBuffer _bb) { return GetRootAsSequence(_bb, new Sequence()); }
  public static Sequence GetRootAsSequence(ByteBuffer _bb, Sequence obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public Sequence __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  public string _label { get { int o = __offset(4); return o != 0 ? __string(o + bb_pos) : null; } }
  public Frame Get_frame(int j) { return Get_frame(new Frame(), j); }
  public Frame Get_frame(Frame obj, int j) { int o = __offset(6); return o != 0 ? obj.__init(__indirect(__vector(o) + j * 4), bb) : null; }
  public int _frameLength { get { int o = __offset(6); return o != 0 ? __vector_len(o) : 0; } }

  public static Offset<Sequence> CreateSequence(FlatBufferBuilder builder,
      StringOffset _label = default(StringOffset),
      VectorOffset _frame = default(VectorOffset)) {
    builder.StartObject(2);
    Add_frame(builder, _frame);
    Add_label(builder, _label);
    return EndSequence(builder);
  }

  public static void StartSequence(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void Add_label(FlatBufferBuilder builder, StringOffset LabelOffset) { builder.AddOffset(0, LabelOffset.Value, 0); }
  public static void Add_frame(FlatBufferBuilder builder, VectorOffset FrameOffset) { builder.AddOffset(1, FrameOffset.Value, 0); }
  /// <summary>
  /// Array order is read-back order. For data [a, b, c], Get_frame(0) returns a and _frameLength is
  /// 3.
  /// </summary>
  public static VectorOffset Create_frameVector(FlatBufferBuilder builder, Offset<Frame>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void Start_frameVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<Sequence> EndSequence(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<Sequence>(o);
  }
};


/// <summary>
/// A single-field table whose only content is a vector of Sequence tables.
/// </summary>
public sealed class Sequences : Table {
  public static Sequences GetRootAsSequences(ByteBuffer _bb) { return GetRootAsSequences(_bb, new Sequences()); }
  public static Sequences GetRootAsSequences(ByteBuffer _bb, Sequences obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public Sequences __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  public Sequence Get_sequence(int j) { return Get_sequence(new Sequence(), j); }
  public Sequence Get_sequence(Sequence obj, int j) { int o = __offset(4); return o != 0 ? obj.__init(__indirect(__vector(o) + j * 4), bb) : null; }
  public int _sequenceLength { get { int o = __offset(4); return o != 0 ? __vector_len(o) : 0; } }

  public static Offset<Sequences> CreateSequences(FlatBufferBuilder builder,
      VectorOffset _sequence = default(VectorOffset)) {
    // With one field, slot 0 sits at vtable offset 4, which is what the getters above read.
    builder.StartObject(1);
    Add_sequence(builder, _sequence);
    return EndSequences(builder);
  }

  public static void StartSequences(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void Add_sequence(FlatBufferBuilder builder, VectorOffset SequenceOffset) { builder.AddOffset(0, SequenceOffset.Value, 0); }
  public static VectorOffset Create_sequenceVector(FlatBufferBuilder builder, Offset<Sequence>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void Start_sequenceVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<Sequences> EndSequences(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<Sequences>(o);
  }
};


/// <summary>
/// A table with a name, an fps float and three child vectors in slots 2 to 4.
/// </summary>
public sealed class State : Table {
  public static State GetRootAsState(ByteBuffer _bb) { return GetRootAsState(_bb, new State()); }
  public static State GetRootAsState(ByteBuffer _bb, State obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public State __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  public string _name { get { int o = __offset(4); return o != 0 ? __string(o + bb_pos) : null; } }
  /// <summary>
  /// A stored fps of 0.0f and a missing field read the same, so callers cannot tell the two apart.
  /// </summary>
  public float _fps { get { int o = __offset(6); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public TweenRef Get_tweenRef(int j) { return Get_tweenRef(new TweenRef(), j); }
  /// <summary>
  /// The three vectors sit at vtable offsets 8, 10 and 12; each has its own length property for
  /// bounds.
  /// </summary>
  public TweenRef Get_tweenRef(TweenRef obj, int j) { int o = __offset(8); return o != 0 ? obj.__init(__indirect(__vector(o) + j * 4), bb) : null; }
  public int _tweenRefLength { get { int o = __offset(8); return o != 0 ? __vector_len(o) : 0; } }
  public StaticRef Get_staticRef(int j) { return Get_staticRef(new StaticRef(), j); }
  public StaticRef Get_staticRef(StaticRef obj, int j) { int o = __offset(10); return o != 0 ? obj.__init(__indirect(__vector(o) + j * 4), bb) : null; }
  public int _staticRefLength { get { int o = __offset(10); return o != 0 ? __vector_len(o) : 0; } }
  public ParticleRef Get_particleRef(int j) { return Get_particleRef(new ParticleRef(), j); }
  public ParticleRef Get_particleRef(ParticleRef obj, int j) { int o = __offset(12); return o != 0 ? obj.__init(__indirect(__vector(o) + j * 4), bb) : null; }
  public int _particleRefLength { get { int o = __offset(12); return o != 0 ? __vector_len(o) : 0; } }

  public static Offset<State> CreateState(FlatBufferBuilder builder,
      StringOffset _name = default(StringOffset),
      float _fps = 0.0f,
      VectorOffset _tweenRef = default(VectorOffset),
      VectorOffset _staticRef = default(VectorOffset),
      VectorOffset _particleRef = default(VectorOffset)) {
    // Five fields, slots 0 to 4. Each vector passed in must have been finished earlier with its
    // own vector helper.
    builder.StartObject(5);
    Add_particleRef(builder, _particleRef);
    Add_staticRef(builder, _staticRef);
    Add_tweenRef(builder, _tweenRef);
    // The float is added after the three offsets and before name, following reverse slot order.
    Add_fps(builder, _fps);
    Add_name(builder, _name);
    return EndState(builder);
  }

  public static void StartState(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void Add_name(FlatBufferBuilder builder, StringOffset NameOffset) { builder.AddOffset(0, NameOffset.Value, 0); }
  public static void Add_fps(FlatBufferBuilder builder, float Fps) { builder.AddFloat(1, Fps, 0.0f); }
  public static void Add_tweenRef(FlatBufferBuilder builder, VectorOffset TweenRefOffset) { builder.AddOffset(2, TweenRefOffset.Value, 0); }
  public static VectorOffset Create_tweenRefVector(FlatBufferBuilder builder, Offset<TweenRef>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void Start_tweenRefVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void Add_staticRef(FlatBufferBuilder builder, VectorOffset StaticRefOffset) { builder.AddOffset(3, StaticRefOffset.Value, 0); }
  public static VectorOffset Create_staticRefVector(FlatBufferBuilder builder, Offset<StaticRef>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void Start_staticRefVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void Add_particleRef(FlatBufferBuilder builder, VectorOffset ParticleRefOffset) { builder.AddOffset(4, ParticleRefOffset.Value, 0); }
  public static VectorOffset Create_particleRefVector(FlatBufferBuilder builder, Offset<ParticleRef>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void Start_particleRefVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<State> EndState(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<State>(o);
  }
};


/// <summary>
/// A single-field table holding a vector of State tables.
/// </summary>
public sealed class States : Table {
  public static States GetRootAsStates(ByteBuffer _bb) { return GetRootAsStates(_bb, new States()); }
  public static States GetRootAsStates(ByteBuffer _bb, States obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public States __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  public State Get_state(int j) { return Get_state(new State(), j); }
  public State Get_state(State obj, int j) { int o = __offset(4); return o != 0 ? obj.__init(__indirect(__vector(o) + j * 4), bb) : null; }
  public int _stateLength { get { int o = __offset(4); return o != 0 ? __vector_len(o) : 0; } }

  public static Offset<States> CreateStates(FlatBufferBuilder builder,
      VectorOffset _state = default(VectorOffset)) {
    builder.StartObject(1);
    Add_state(builder, _state);
    return EndStates(builder);
  }

  public static void StartStates(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void Add_state(FlatBufferBuilder builder, VectorOffset StateOffset) { builder.AddOffset(0, StateOffset.Value, 0); }
  /// <summary>
  /// The loop runs in reverse, as in the other vector helpers, so Get_state(0) returns data[0].
  /// </summary>
  public static VectorOffset Create_stateVector(FlatBufferBuilder builder, Offset<State>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void Start_stateVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<States> EndStates(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<States>(o);
  }
};


/// <summary>
/// A table with a target string, a visibility flag, startFrame, alpha and a Transform sub-table.
/// </summary>
public sealed class StaticRef : Table {
  public static StaticRef GetRootAsStaticRef(ByteBuffer _bb) { return GetRootAsStaticRef(_bb, new StaticRef()); }
  public static StaticRef GetRootAsStaticRef(ByteBuffer _bb, StaticRef obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public StaticRef __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  public string _target { get { int o = __offset(4); return o != 0 ? __string(o + bb_pos) : null; } }
  /// <summary>
  /// The flag is stored as one byte, and any nonzero byte reads true. Unlike the other scalars in
  /// this file, an absent field reads as true, not as false or zero.
  /// </summary>
  public bool _visible { get { int o = __offset(6); return o != 0 ? (0 != bb.Get(o + bb_pos)) : (bool)true; } }
  public float _startFrame { get { int o = __offset(8); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  /// <summary>
  /// Absent reads as 0.0f, so an unwritten alpha comes back as 0 rather than 1.
  /// </summary>
  public float _alpha { get { int o = __offset(10); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  /// <summary>
  /// Allocates a new Transform on each access and returns null when the field is absent. Calling
  /// Get_transform with a kept object avoids repeated allocation.
  /// </summary>
  public Transform _transform { get { return Get_transform(new Transform()); } }
  /// <summary>
  /// Transform is a referenced table: the field holds a relative offset, which __indirect follows,
  /// unlike the inline floats.
  /// </summary>
  public Transform Get_transform(Transform obj) { int o = __offset(12); return o != 0 ? obj.__init(__indirect(o + bb_pos), bb) : null; }

  /// <summary>
  /// Defaults come from Optional and DefaultParameterValue attributes, which callers see as
  /// ordinary optional parameters: _visible defaults to true, the floats to 0, and the offsets to
  /// 0, meaning absent.
  /// </summary>
  public static Offset<StaticRef> CreateStaticRef(FlatBufferBuilder builder,
      [System.Runtime.InteropServices.Optional]StringOffset _target,
      [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(true)]bool _visible,
      [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(0.0f)]float _startFrame,
      [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(0.0f)]float _alpha,
      [System.Runtime.InteropServices.Optional]Offset<Transform> _transform) {
    builder.StartObject(5);
    // The transform offset is added first, then the floats, then target, with the one-byte bool
    // last. Putting the smallest field last keeps alignment padding small.
    Add_transform(builder, _transform);
    Add_alpha(builder, _alpha);
    Add_startFrame(builder, _startFrame);
    Add_target(builder, _target);
    // AddBool skips writing when Visible is true, because true is the default. A visible ref
    // stores no byte, and only false is written.
    Add_visible(builder, _visible);
    return EndStaticRef(builder);
  }

  public static void StartStaticRef(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void Add_target(FlatBufferBuilder builder, StringOffset TargetOffset) { builder.AddOffset(0, TargetOffset.Value, 0); }
  public static void Add_visible(FlatBufferBuilder builder, bool Visible) { builder.AddBool(1, Visible, true); }
  public static void Add_startFrame(FlatBufferBuilder builder, float StartFrame) { builder.AddFloat(2, StartFrame, 0.0f); }
  public static void Add_alpha(FlatBufferBuilder builder, float Alpha) { builder.AddFloat(3, Alpha, 0.0f); }
  public static void Add_transform(FlatBufferBuilder builder, Offset<Transform> TransformOffset) { builder.AddOffset(4, TransformOffset.Value, 0); }
  public static Offset<StaticRef> EndStaticRef(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<StaticRef>(o);
  }
};


}
