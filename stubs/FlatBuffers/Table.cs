// Stands in for the old C# FlatBuffers runtime's Table and Struct base classes (namespace FlatBuffers),
// which generated tables derive from; the reads go to Google.FlatBuffers.Table.
namespace FlatBuffers
{
    public abstract class Table
    {
        protected int bb_pos;
        protected ByteBuffer bb;

        Google.FlatBuffers.Table Inner { get { return new Google.FlatBuffers.Table(bb_pos, bb.Inner); } }

        /// <summary>Offset of a field from bb_pos by its vtable slot, 0 when the field is absent.</summary>
        protected int __offset(int vtableOffset) { return Inner.__offset(vtableOffset); }
        protected int __indirect(int offset) { return Inner.__indirect(offset); }
        protected string __string(int offset) { return Inner.__string(offset); }
        protected int __vector_len(int offset) { return Inner.__vector_len(offset); }
        protected int __vector(int offset) { return Inner.__vector(offset); }
    }

    public abstract class Struct
    {
        protected int bb_pos;
        protected ByteBuffer bb;
    }
}
