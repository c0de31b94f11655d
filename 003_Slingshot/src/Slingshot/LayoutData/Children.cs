// automatically generated, do not modify

namespace Slingshot.LayoutData
{

using FlatBuffers;

/// <summary>
/// Table wrapping a single vector of Child tables.
/// </summary>
public sealed class Children : Table {
  public static Children GetRootAsChildren(ByteBuffer _bb) { return GetRootAsChildren(_bb, new Children()); }
  public static Children GetRootAsChildren(ByteBuffer _bb, Children obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public Children __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  public Child Get_child(int j) { return Get_child(new Child(), j); }
  /// <summary>
  /// Each element is a 4-byte offset, read at the vector start plus j*4. Indexes are unchecked, so
  /// callers stay below _childLength.
  /// </summary>
  public Child Get_child(Child obj, int j) { int o = __offset(4); return o != 0 ? obj.__init(__indirect(__vector(o) + j * 4), bb) : null; }
  /// <summary>
  /// Returns 0 when the vector is absent, so a loop over it simply doesn't run.
  /// </summary>
  public int _childLength { get { int o = __offset(4); return o != 0 ? __vector_len(o) : 0; } }

  public static Offset<Children> CreateChildren(FlatBufferBuilder builder,
      VectorOffset _child = default(VectorOffset)) {
    builder.StartObject(1);
    Children.Add_child(builder, _child);
    return Children.EndChildren(builder);
  }

  public static void StartChildren(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void Add_child(FlatBufferBuilder builder, VectorOffset ChildOffset) { builder.AddOffset(0, ChildOffset.Value, 0); }
  /// <summary>
  /// Offsets are added in reverse so the children read back in array order.
  /// </summary>
  public static VectorOffset Create_childVector(FlatBufferBuilder builder, Offset<Child>[] data) { builder.StartVector(4, data.Length, 4); for (var i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void Start_childVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<Children> EndChildren(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<Children>(o);
  }
};


}
