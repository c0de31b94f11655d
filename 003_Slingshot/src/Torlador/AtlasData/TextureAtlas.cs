using FlatBuffers;

namespace Torlador.AtlasData {
/// <summary>
/// FlatBuffers root table for a texture atlas: an image path string plus a vector of SubTexture
/// tables. A reader calls GetRootAsTextureAtlas on the buffer, then walks entries 0 to
/// _subTexturesLength - 1 with Get_subTextures. A writer first creates the strings and the
/// SubTexture tables, then passes their offsets to Create_subTexturesVector, then builds the table
/// with CreateTextureAtlas or with the Start, Add and End calls. FinishTextureAtlasBuffer completes
/// the buffer by writing the root offset that GetRootAsTextureAtlas reads back.
/// </summary>
public sealed class TextureAtlas : Table {
  public static TextureAtlas GetRootAsTextureAtlas(ByteBuffer _bb) { return GetRootAsTextureAtlas(_bb, new TextureAtlas()); }
  public static TextureAtlas GetRootAsTextureAtlas(ByteBuffer _bb, TextureAtlas obj) { return (obj.__init(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public TextureAtlas __init(int _i, ByteBuffer _bb) { bb_pos = _i; bb = _bb; return this; }

  public string _imagePath { get { int o = __offset(4); return o != 0 ? __string(o + bb_pos) : null; } }
  public SubTexture Get_subTextures(int j) { return Get_subTextures(new SubTexture(), j); }
  /// <summary>
  /// The vector holds 4-byte offsets, so entry j sits at the vector start plus j * 4, and
  /// __indirect follows it to the table. j is not range-checked, so callers keep it below
  /// _subTexturesLength.
  /// </summary>
  public SubTexture Get_subTextures(SubTexture obj, int j) { int o = __offset(6); return o != 0 ? obj.__init(__indirect(__vector(o) + j * 4), bb) : null; }
  /// <summary>
  /// Returns 0 when the vector field is absent, so a loop over the entries runs zero times.
  /// </summary>
  public int _subTexturesLength { get { int o = __offset(6); return o != 0 ? __vector_len(o) : 0; } }

  public static Offset<TextureAtlas> CreateTextureAtlas(FlatBufferBuilder builder,
      StringOffset _imagePath = default(StringOffset),
      VectorOffset _subTextures = default(VectorOffset)) {
    builder.StartObject(2);
    TextureAtlas.Add_subTextures(builder, _subTextures);
    TextureAtlas.Add_imagePath(builder, _imagePath);
    return TextureAtlas.EndTextureAtlas(builder);
  }

  public static void StartTextureAtlas(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void Add_imagePath(FlatBufferBuilder builder, StringOffset ImagePathOffset) { builder.AddOffset(0, ImagePathOffset.Value, 0); }
  public static void Add_subTextures(FlatBufferBuilder builder, VectorOffset SubTexturesOffset) { builder.AddOffset(1, SubTexturesOffset.Value, 0); }
  /// <summary>
  /// Elements are added from last to first because the builder grows backwards, leaving data[0] at
  /// index 0 when read.
  /// </summary>
  public static VectorOffset Create_subTexturesVector(FlatBufferBuilder builder, Offset<SubTexture>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void Start_subTexturesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<TextureAtlas> EndTextureAtlas(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<TextureAtlas>(o);
  }
  public static void FinishTextureAtlasBuffer(FlatBufferBuilder builder, Offset<TextureAtlas> offset) { builder.Finish(offset.Value); }
};


}
