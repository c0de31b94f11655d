// Stands in for the old C# FlatBuffers runtime's offset types (namespace FlatBuffers): Offset<T> over table classes,
// StringOffset and VectorOffset.
namespace FlatBuffers
{
    public struct Offset<T> where T : class
    {
        public int Value;
        public Offset(int value) { Value = value; }
    }

    public struct StringOffset
    {
        public int Value;
        public StringOffset(int value) { Value = value; }
    }

    public struct VectorOffset
    {
        public int Value;
        public VectorOffset(int value) { Value = value; }
    }
}
