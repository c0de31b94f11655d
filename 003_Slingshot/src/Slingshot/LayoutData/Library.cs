namespace Slingshot.LayoutData
{

using FlatBuffers;

/// <summary>
/// Root of a layout library: its name and one vector per element kind.
/// </summary>
public sealed class Library : Table {
  /// <summary>
  /// Reads the root table of a finished buffer. Each call allocates a new Library accessor over the
  /// same bytes.
  /// </summary>
  public static Library GetRootAsLibrary(ByteBuffer _bb) { return GetRootAsLibrary(_bb, new Library()); }
  /// <summary>
  /// The int at Position is the root table's offset relative to Position, so the table starts at
  /// that offset plus Position.
  /// </summary>
  public static Library GetRootAsLibrary(ByteBuffer _bb, Library obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public Library __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  /// <summary>
  /// __offset takes the vtable slot 4 + 2 × field id; name is field 0, so its slot is 4. It gives 0
  /// when the field was never written, which reads here as null.
  /// </summary>
  public string _name { get { int o = __offset(4); return o != 0 ? __string(o + bb_pos) : null; } }
  public Container Get_container(int j) { return Get_container(new Container(), j); }
  /// <summary>
  /// Vector elements are 4-byte offsets to tables, so element j sits at the vector start plus j ×
  /// 4, and __indirect follows it. j is not checked against _containerLength. Passing obj lets one
  /// accessor be reused across a loop instead of allocating one per element.
  /// </summary>
  public Container Get_container(Container obj, int j) { int o = __offset(6); return o != 0 ? obj.__init(__indirect(__vector(o) + j * 4), bb) : null; }
  /// <summary>
  /// An absent vector reads as length 0, so loops over it need no null check.
  /// </summary>
  public int _containerLength { get { int o = __offset(6); return o != 0 ? __vector_len(o) : 0; } }
  public Flipbook Get_flipbook(int j) { return Get_flipbook(new Flipbook(), j); }
  /// <summary>
  /// This has the same layout as the containers. Field id 2 gives vtable slot 4 + 2 × 2 = 8.
  /// </summary>
  public Flipbook Get_flipbook(Flipbook obj, int j) { int o = __offset(8); return o != 0 ? obj.__init(__indirect(__vector(o) + j * 4), bb) : null; }
  public int _flipbookLength { get { int o = __offset(8); return o != 0 ? __vector_len(o) : 0; } }
  public Font Get_font(int j) { return Get_font(new Font(), j); }
  public Font Get_font(Font obj, int j) { int o = __offset(10); return o != 0 ? obj.__init(__indirect(__vector(o) + j * 4), bb) : null; }
  public int _fontLength { get { int o = __offset(10); return o != 0 ? __vector_len(o) : 0; } }
  public Image Get_image(int j) { return Get_image(new Image(), j); }
  public Image Get_image(Image obj, int j) { int o = __offset(12); return o != 0 ? obj.__init(__indirect(__vector(o) + j * 4), bb) : null; }
  public int _imageLength { get { int o = __offset(12); return o != 0 ? __vector_len(o) : 0; } }
  public Particle Get_particle(int j) { return Get_particle(new Particle(), j); }
  public Particle Get_particle(Particle obj, int j) { int o = __offset(14); return o != 0 ? obj.__init(__indirect(__vector(o) + j * 4), bb) : null; }
  public int _particleLength { get { int o = __offset(14); return o != 0 ? __vector_len(o) : 0; } }
  public TextField Get_textField(int j) { return Get_textField(new TextField(), j); }
  public TextField Get_textField(TextField obj, int j) { int o = __offset(16); return o != 0 ? obj.__init(__indirect(__vector(o) + j * 4), bb) : null; }
  public int _textFieldLength { get { int o = __offset(16); return o != 0 ? __vector_len(o) : 0; } }
  public Tween Get_tween(int j) { return Get_tween(new Tween(), j); }
  public Tween Get_tween(Tween obj, int j) { int o = __offset(18); return o != 0 ? obj.__init(__indirect(__vector(o) + j * 4), bb) : null; }
  public int _tweenLength { get { int o = __offset(18); return o != 0 ? __vector_len(o) : 0; } }

  /// <summary>
  /// Build strings and vectors before this call: the builder cannot start another object, string or
  /// vector while this table is open.
  /// </summary>
  public static Offset<Library> CreateLibrary(FlatBufferBuilder builder,
      StringOffset _name = default(StringOffset),
      VectorOffset _container = default(VectorOffset),
      VectorOffset _flipbook = default(VectorOffset),
      VectorOffset _font = default(VectorOffset),
      VectorOffset _image = default(VectorOffset),
      VectorOffset _particle = default(VectorOffset),
      VectorOffset _textField = default(VectorOffset),
      VectorOffset _tween = default(VectorOffset)) {
    // 8 is the field count, so the field ids given to the Add_ methods must stay below it.
    builder.StartObject(8);
    // Fields are added last to first. Every one is a 4-byte offset, so the order adds no padding.
    Library.Add_tween(builder, _tween);
    Library.Add_textField(builder, _textField);
    Library.Add_particle(builder, _particle);
    Library.Add_image(builder, _image);
    Library.Add_font(builder, _font);
    Library.Add_flipbook(builder, _flipbook);
    Library.Add_container(builder, _container);
    Library.Add_name(builder, _name);
    return Library.EndLibrary(builder);
  }

  public static void StartLibrary(FlatBufferBuilder builder) { builder.StartObject(8); }
  /// <summary>
  /// A default (0) offset equals the default 0 and is not written. The field then reads back as
  /// absent: a null name or a zero-length vector.
  /// </summary>
  public static void Add_name(FlatBufferBuilder builder, StringOffset NameOffset) { builder.AddOffset(0, NameOffset.Value, 0); }
  public static void Add_container(FlatBufferBuilder builder, VectorOffset ContainerOffset) { builder.AddOffset(1, ContainerOffset.Value, 0); }
  /// <summary>
  /// The builder writes back to front, so elements are added last to first to leave data[0] first
  /// when read. An empty array gives a stored vector of length 0.
  /// </summary>
  public static VectorOffset Create_containerVector(FlatBufferBuilder builder, Offset<Container>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  /// <summary>
  /// After this, add exactly numElems offsets in reverse order, then call EndVector.
  /// </summary>
  public static void Start_containerVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void Add_flipbook(FlatBufferBuilder builder, VectorOffset FlipbookOffset) { builder.AddOffset(2, FlipbookOffset.Value, 0); }
  public static VectorOffset Create_flipbookVector(FlatBufferBuilder builder, Offset<Flipbook>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void Start_flipbookVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void Add_font(FlatBufferBuilder builder, VectorOffset FontOffset) { builder.AddOffset(3, FontOffset.Value, 0); }
  public static VectorOffset Create_fontVector(FlatBufferBuilder builder, Offset<Font>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void Start_fontVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void Add_image(FlatBufferBuilder builder, VectorOffset ImageOffset) { builder.AddOffset(4, ImageOffset.Value, 0); }
  public static VectorOffset Create_imageVector(FlatBufferBuilder builder, Offset<Image>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void Start_imageVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void Add_particle(FlatBufferBuilder builder, VectorOffset ParticleOffset) { builder.AddOffset(5, ParticleOffset.Value, 0); }
  public static VectorOffset Create_particleVector(FlatBufferBuilder builder, Offset<Particle>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void Start_particleVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void Add_textField(FlatBufferBuilder builder, VectorOffset TextFieldOffset) { builder.AddOffset(6, TextFieldOffset.Value, 0); }
  public static VectorOffset Create_textFieldVector(FlatBufferBuilder builder, Offset<TextField>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void Start_textFieldVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void Add_tween(FlatBufferBuilder builder, VectorOffset TweenOffset) { builder.AddOffset(7, TweenOffset.Value, 0); }
  public static VectorOffset Create_tweenVector(FlatBufferBuilder builder, Offset<Tween>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void Start_tweenVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<Library> EndLibrary(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<Library>(o);
  }
  /// <summary>
  /// Writes the root offset that GetRootAsLibrary reads. Call it once, after EndLibrary.
  /// </summary>
  public static void FinishLibraryBuffer(FlatBufferBuilder builder, Offset<Library> offset) { builder.Finish(offset.Value); }
};


}
