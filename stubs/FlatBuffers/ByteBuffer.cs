// Stands in for the old C# FlatBuffers runtime's ByteBuffer (namespace FlatBuffers); the byte work is done by Google.FlatBuffers.
namespace FlatBuffers
{
    public class ByteBuffer
    {
        internal readonly Google.FlatBuffers.ByteBuffer Inner;

        public ByteBuffer(byte[] buffer) : this(new Google.FlatBuffers.ByteBuffer(buffer)) { }

        internal ByteBuffer(Google.FlatBuffers.ByteBuffer inner) { Inner = inner; }

        /// <summary>The whole backing array; the data starts at Position.</summary>
        public byte[] Data { get { return Inner.ToArraySegment(0, Inner.Length).Array; } }

        public int Position { get { return Inner.Position; } set { Inner.Position = value; } }

        public byte Get(int index) { return Inner.Get(index); }
        public int GetInt(int offset) { return Inner.GetInt(offset); }
        public uint GetUint(int offset) { return Inner.GetUint(offset); }
        public float GetFloat(int offset) { return Inner.GetFloat(offset); }
    }
}
