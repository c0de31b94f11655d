/*
 * Describes a protobuf-net message pairing an optional minimumNoOfPlayers count (tag 1) with a
 * repeated list of PrizeRank messages (tag 2). The count is stored in a nullable field whose
 * Specified flag and ShouldSerialize method report whether it is set. The list is created with the
 * object and filled in place on deserialization.
 */
namespace calvetra.cascade.tournaments.entity
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PrizeCategory")]
  public class PrizeCategory : global::ProtoBuf.IExtensible
  {
    private uint? _minimumNoOfPlayers;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"minimumNoOfPlayers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint minimumNoOfPlayers
    {
      get { return _minimumNoOfPlayers ?? default(uint); }
      set { _minimumNoOfPlayers = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool minimumNoOfPlayersSpecified
    {
      get { return _minimumNoOfPlayers != null; }
      set
      {
        if (value == (_minimumNoOfPlayers == null))
          _minimumNoOfPlayers = value ? minimumNoOfPlayers : (uint?)null;
      }
    }
    private bool ShouldSerializeminimumNoOfPlayers() { return minimumNoOfPlayersSpecified; }
    private void ResetminimumNoOfPlayers() { minimumNoOfPlayersSpecified = false; }

    /// <summary>
    /// Readonly with no setter, so callers add or remove ranks rather than replace the list;
    /// repeated fields keep their element order on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::calvetra.cascade.tournaments.entity.PrizeRank> _rank = new global::System.Collections.Generic.List<global::calvetra.cascade.tournaments.entity.PrizeRank>();
    [global::ProtoBuf.ProtoMember(2, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::calvetra.cascade.tournaments.entity.PrizeRank> rank
    {
      get { return _rank; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
