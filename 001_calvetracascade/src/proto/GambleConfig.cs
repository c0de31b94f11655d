/*
 * Defines gamble settings and outcomes as protobuf-net messages. GambleConfig holds a list of
 * BucketConfig, each with a required name, min and max and an ordered list of RoundConfig whose
 * pick2 and pick4 are plain unsigned numbers. GambleResult pairs a list of GamblePick with a
 * required Award from the award namespace. Every scalar member here is required and has no
 * Specified flag. No member checks that min is at most max or that buckets don't overlap.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace calvetra.cascade.proto {
  #region Messages

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GambleConfig")]
  public class GambleConfig : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Buckets in wire order; decoding appends to this read-only list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.BucketConfig> _buckets = new global::System.Collections.Generic.List<calvetra.cascade.proto.BucketConfig>();
    [global::ProtoBuf.ProtoMember(1, Name=@"buckets", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.proto.BucketConfig> buckets
    {
      get { return _buckets; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Undeclared wire fields go into extensionObject, created on first need when createIfMissing
    /// is true, so a decode and re-encode keeps them.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"BucketConfig")]
  public class BucketConfig : global::ProtoBuf.IExtensible
  {
    private string _name;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private uint _min;
    /// <summary>
    /// Required uint varint with a non-nullable backing field, so 0 and never set look the same
    /// here; as a required member it is written even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"min", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint min
    {
      get { return _min; }
      set { _min = value; }
    }
    private uint _max;
    /// <summary>
    /// Nothing ties max to min; a config with min 10 and max 3 decodes without error.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint max
    {
      get { return _max; }
      set { _max = value; }
    }
    /// <summary>
    /// Rounds keep their wire order, which is the only ordering carried, since there is no round
    /// index field.
    /// </summary>
    private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.RoundConfig> _rounds = new global::System.Collections.Generic.List<calvetra.cascade.proto.RoundConfig>();
    [global::ProtoBuf.ProtoMember(4, Name=@"rounds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.proto.RoundConfig> rounds
    {
      get { return _rounds; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RoundConfig")]
  public class RoundConfig : global::ProtoBuf.IExtensible
  {
    private uint _pick2;
    /// <summary>
    /// Required varint; for example pick2 = 300 takes two bytes, 0xAC 0x02.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"pick2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint pick2
    {
      get { return _pick2; }
      set { _pick2 = value; }
    }
    private uint _pick4;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"pick4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint pick4
    {
      get { return _pick4; }
      set { _pick4 = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GambleResult")]
  public class GambleResult : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.GamblePick> _picks = new global::System.Collections.Generic.List<calvetra.cascade.proto.GamblePick>();
    [global::ProtoBuf.ProtoMember(1, Name=@"picks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.proto.GamblePick> picks
    {
      get { return _picks; }
    }
  
    private calvetra.cascade.award.Award _award;
    /// <summary>
    /// Nested message under tag 2; the getter returns null until an Award is assigned, because no
    /// default instance is created.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public calvetra.cascade.award.Award award
    {
      get { return _award; }
      set { _award = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
  
}

#endregion Designer generated code
