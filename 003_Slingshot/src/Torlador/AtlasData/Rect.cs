/*
 * FlatBuffers struct of four 32-bit ints stored inline, 16 bytes in total, with x, y, w and h at
 * byte offsets 0, 4, 8 and 12 from bb_pos.
 */
using FlatBuffers;

namespace Torlador.AtlasData {
public sealed class Rect : Struct {
  public Rect __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  public int _x { get { return bb.GetInt(bb_pos + 0); } }
  public int _y { get { return bb.GetInt(bb_pos + 4); } }
  public int _w { get { return bb.GetInt(bb_pos + 8); } }
  public int _h { get { return bb.GetInt(bb_pos + 12); } }

  public static Offset<Rect> CreateRect(FlatBufferBuilder builder, int _x, int _y, int _w, int _h) {
    // The builder writes back to front, so h is pushed first and x ends at the lowest address,
    // which matches the accessor offsets.
    builder.Prep(4, 16);
    builder.PutInt(_h);
    builder.PutInt(_w);
    builder.PutInt(_y);
    builder.PutInt(_x);
    return new Offset<Rect>(builder.Offset);
  }
};


}
