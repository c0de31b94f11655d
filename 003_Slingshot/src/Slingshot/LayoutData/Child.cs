// automatically generated, do not modify

namespace Slingshot.LayoutData
{

using FlatBuffers;
using System.Runtime.InteropServices;

/// <summary>
/// Table holding a reference and a name string, transform, color and visible sub-tables, and a
/// vector of Params tables.
/// </summary>
public sealed class Child : Table {
  public static Child GetRootAsChild(ByteBuffer _bb) { return GetRootAsChild(_bb, new Child()); }
  public static Child GetRootAsChild(ByteBuffer _bb, Child obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public Child __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  /// <summary>
  /// Slot n sits at vtable offset 4 + 2n, so _reference is slot 0 at 4 and _name is slot 1 at 6.
  /// </summary>
  public string _reference { get { int o = __offset(4); return o != 0 ? __string(o + bb_pos) : null; } }
  public string _name { get { int o = __offset(6); return o != 0 ? __string(o + bb_pos) : null; } }
  /// <summary>
  /// Allocates a new Transform wrapper on every access; Get_transform reuses an object the caller
  /// passes in.
  /// </summary>
  public Transform _transform { get { return Get_transform(new Transform()); } }
  public Transform Get_transform(Transform obj) { int o = __offset(8); return o != 0 ? obj.__init(__indirect(o + bb_pos), bb) : null; }
  public Params Get_params(int j) { return Get_params(new Params(), j); }
  /// <summary>
  /// Element j sits at the vector start plus j*4, because each element is a 4-byte offset to a
  /// Params table. j isn't range-checked here, so keep it below _paramsLength.
  /// </summary>
  public Params Get_params(Params obj, int j) { int o = __offset(10); return o != 0 ? obj.__init(__indirect(__vector(o) + j * 4), bb) : null; }
  /// <summary>
  /// Returns 0 when the vector is absent.
  /// </summary>
  public int _paramsLength { get { int o = __offset(10); return o != 0 ? __vector_len(o) : 0; } }
  public Color _color { get { return Get_color(new Color()); } }
  public Color Get_color(Color obj) { int o = __offset(12); return o != 0 ? obj.__init(__indirect(o + bb_pos), bb) : null; }
  public Visible _visible { get { return Get_visible(new Visible()); } }
  public Visible Get_visible(Visible obj) { int o = __offset(14); return o != 0 ? obj.__init(__indirect(o + bb_pos), bb) : null; }

  /// <summary>
  /// Any strings, sub-tables and params vector passed in must be finished before this call, since
  /// the builder can't start them while this object is open.
  /// </summary>
  public static Offset<Child> CreateChild(FlatBufferBuilder builder,
      [Optional]StringOffset _reference, [Optional]StringOffset _name, [Optional]Offset<Transform> _transform, [Optional]VectorOffset _params, [Optional]Offset<Color> _color, [Optional]Offset<Visible> _visible) {
    builder.StartObject(6);
    Add_visible(builder, _visible);
    Add_color(builder, _color);
    Add_params(builder, _params);
    Add_transform(builder, _transform);
    Add_name(builder, _name);
    Add_reference(builder, _reference);
    return Child.EndChild(builder);
  }

  public static void StartChild(FlatBufferBuilder builder) { builder.StartObject(6); }
  public static void Add_reference(FlatBufferBuilder builder, StringOffset ReferenceOffset) { builder.AddOffset(0, ReferenceOffset.Value, 0); }
  public static void Add_name(FlatBufferBuilder builder, StringOffset NameOffset) { builder.AddOffset(1, NameOffset.Value, 0); }
  public static void Add_transform(FlatBufferBuilder builder, Offset<Transform> TransformOffset) { builder.AddOffset(2, TransformOffset.Value, 0); }
  public static void Add_params(FlatBufferBuilder builder, VectorOffset ParamsOffset) { builder.AddOffset(3, ParamsOffset.Value, 0); }
  /// <summary>
  /// Adds elements from last to first because the builder writes back to front, so the vector reads
  /// back in array order.
  /// </summary>
  public static VectorOffset Create_paramsVector(FlatBufferBuilder builder, Offset<Params>[] data) { builder.StartVector(4, data.Length, 4); for (var i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  /// <summary>
  /// For building by hand: add numElems offsets in reverse order, then call EndVector.
  /// </summary>
  public static void Start_paramsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void Add_color(FlatBufferBuilder builder, Offset<Color> ColorOffset) { builder.AddOffset(4, ColorOffset.Value, 0); }
  public static void Add_visible(FlatBufferBuilder builder, Offset<Visible> VisibleOffset) { builder.AddOffset(5, VisibleOffset.Value, 0); }
  public static Offset<Child> EndChild(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<Child>(o);
  }
};


}
