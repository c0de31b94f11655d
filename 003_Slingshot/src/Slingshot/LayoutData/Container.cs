// automatically generated, do not modify

namespace Slingshot.LayoutData
{

using FlatBuffers;
using System.Runtime.InteropServices;

/// <summary>
/// Table describing a named box with width, height, left and top, plus optional Children and States
/// sub-tables.
/// </summary>
public sealed class Container : Table {
  public static Container GetRootAsContainer(ByteBuffer _bb) { return GetRootAsContainer(_bb, new Container()); }
  public static Container GetRootAsContainer(ByteBuffer _bb, Container obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public Container __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  public string _name { get { int o = __offset(4); return o != 0 ? __string(o + bb_pos) : null; } }
  /// <summary>
  /// Slots 1 to 4 are at vtable offsets 6, 8, 10 and 12; each float reads as 0 when absent.
  /// </summary>
  public float _width { get { int o = __offset(6); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public float _height { get { int o = __offset(8); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public float _left { get { int o = __offset(10); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  public float _top { get { int o = __offset(12); return o != 0 ? bb.GetFloat(o + bb_pos) : (float)0.0f; } }
  /// <summary>
  /// Null when no Children table is stored; Get_children lets a caller reuse one wrapper object.
  /// </summary>
  public Children _children { get { return Get_children(new Children()); } }
  public Children Get_children(Children obj) { int o = __offset(14); return o != 0 ? obj.__init(__indirect(o + bb_pos), bb) : null; }
  public States _states { get { return Get_states(new States()); } }
  public States Get_states(States obj) { int o = __offset(16); return o != 0 ? obj.__init(__indirect(o + bb_pos), bb) : null; }

  /// <summary>
  /// Omitted float arguments default to 0, which the builder leaves out of the buffer.
  /// </summary>
  public static Offset<Container> CreateContainer(FlatBufferBuilder builder,
      [Optional]StringOffset _name, [Optional, DefaultParameterValue(0f)]float _width, [Optional, DefaultParameterValue(0f)]float _height, [Optional, DefaultParameterValue(0f)]float _left, [Optional, DefaultParameterValue(0f)]float _top, [Optional]Offset<Children> _children, [Optional]Offset<States> _states) {
    // The 7 passed to StartObject matches the seven slots 0 through 6 that the Add calls fill.
    builder.StartObject(7);
    Add_states(builder, _states);
    Add_children(builder, _children);
    Add_top(builder, _top);
    Add_left(builder, _left);
    Add_height(builder, _height);
    Add_width(builder, _width);
    Add_name(builder, _name);
    return Container.EndContainer(builder);
  }

  public static void StartContainer(FlatBufferBuilder builder) { builder.StartObject(7); }
  public static void Add_name(FlatBufferBuilder builder, StringOffset NameOffset) { builder.AddOffset(0, NameOffset.Value, 0); }
  public static void Add_width(FlatBufferBuilder builder, float Width) { builder.AddFloat(1, Width, 0); }
  public static void Add_height(FlatBufferBuilder builder, float Height) { builder.AddFloat(2, Height, 0); }
  public static void Add_left(FlatBufferBuilder builder, float Left) { builder.AddFloat(3, Left, 0); }
  public static void Add_top(FlatBufferBuilder builder, float Top) { builder.AddFloat(4, Top, 0); }
  public static void Add_children(FlatBufferBuilder builder, Offset<Children> ChildrenOffset) { builder.AddOffset(5, ChildrenOffset.Value, 0); }
  /// <summary>
  /// Slot 6 is read at vtable offset 16 by Get_states.
  /// </summary>
  public static void Add_states(FlatBufferBuilder builder, Offset<States> StatesOffset) { builder.AddOffset(6, StatesOffset.Value, 0); }
  public static Offset<Container> EndContainer(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<Container>(o);
  }
};


}
