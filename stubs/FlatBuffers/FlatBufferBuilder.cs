// Stands in for the old C# FlatBuffers runtime's FlatBufferBuilder (namespace FlatBuffers, StartObject/EndObject);
// the building is done by Google.FlatBuffers.FlatBufferBuilder.
namespace FlatBuffers
{
    public class FlatBufferBuilder
    {
        readonly Google.FlatBuffers.FlatBufferBuilder _inner;

        public FlatBufferBuilder(int initialSize) { _inner = new Google.FlatBuffers.FlatBufferBuilder(initialSize); }

        public int Offset { get { return _inner.Offset; } }
        public ByteBuffer DataBuffer { get { return new ByteBuffer(_inner.DataBuffer); } }

        public void Prep(int size, int additionalBytes) { _inner.Prep(size, additionalBytes); }
        public void PutInt(int x) { _inner.PutInt(x); }

        public void StartObject(int numFields) { _inner.StartTable(numFields); }
        public int EndObject() { return _inner.EndTable(); }

        public void AddOffset(int off) { _inner.AddOffset(off); }
        public void AddOffset(int o, int x, int d) { _inner.AddOffset(o, x, d); }
        public void AddFloat(int o, float x, double d) { _inner.AddFloat(o, x, d); }
        public void AddUint(int o, uint x, uint d) { _inner.AddUint(o, x, d); }
        public void AddBool(int o, bool x, bool d) { _inner.AddBool(o, x, d); }
        public void AddStruct(int voffset, int x, int d) { _inner.AddStruct(voffset, x, d); }

        public void StartVector(int elemSize, int count, int alignment) { _inner.StartVector(elemSize, count, alignment); }
        public VectorOffset EndVector() { return new VectorOffset(_inner.EndVector().Value); }

        public StringOffset CreateString(string s) { return new StringOffset(_inner.CreateString(s).Value); }

        public void Finish(int rootTable) { _inner.Finish(rootTable); }
    }
}
