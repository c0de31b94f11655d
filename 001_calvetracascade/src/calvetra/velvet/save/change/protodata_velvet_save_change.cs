/*
 * Describes a save delta in protobuf-net form. A ChangeList pairs an optional revision number with
 * an opaque block of change bytes, and SaveDeltaSerializable wraps that block together with a
 * tntID, a save version and a sanityCheck string. Both classes keep unknown fields through
 * IExtensible. In the outer message every member is marked required, so it is written even when it
 * holds a default value.
 */
namespace calvetra.velvet.save.change {

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangeList")]
	public class ChangeList : global::ProtoBuf.IExtensible
	{
		public ChangeList() {}
		
		private int? _revision;
		/// <summary>
		/// ZigZag encoding makes small negative numbers compact. For example, -1 maps to 1 and
		/// takes one varint byte, while two's-complement -1 would take ten bytes. Changing this
		/// format breaks revisions that are already stored.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"revision", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int revision
		{
			get { return _revision ?? default(int); }
			set { _revision = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool revisionSpecified
		{
			get { return this._revision != null; }
			set { if (value == (this._revision == null)) _revision = value ? this.revision : (int?)null; }
		}
		private bool ShouldSerializerevision() { return revisionSpecified; }
		private void Resetrevision() { revisionSpecified = false; }
	
		/// <summary>
		/// Unlike the string fields, the getter has no fallback, so changes reads as null until it
		/// is set. The array is stored and returned as the same reference.
		/// </summary>
		private byte[] _changes;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"changes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] changes
		{
			get { return _changes; }
			set { _changes = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool changesSpecified
		{
			get { return this._changes != null; }
			set { if (value == (this._changes == null)) _changes = value ? this.changes : (byte[])null; }
		}
		private bool ShouldSerializechanges() { return changesSpecified; }
		private void Resetchanges() { changesSpecified = false; }
	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SaveDeltaSerializable")]
  public class SaveDeltaSerializable : global::ProtoBuf.IExtensible
  {
    public SaveDeltaSerializable() {}
    
    private string _tntID;
    /// <summary>
    /// This string has no fallback and no Specified flag. It stays null until assigned and is
    /// marked required for writing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tntID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string tntID
    {
      get { return _tntID; }
      set { _tntID = value; }
    }

    private uint _saveVersion;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"saveVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint saveVersion
    {
      get { return _saveVersion; }
      set { _saveVersion = value; }
    }

    /// <summary>
    /// The nested ChangeList is a reference and starts as null. It must be assigned before writing,
    /// because the member is marked required.
    /// </summary>
    private calvetra.velvet.save.change.ChangeList _changeList;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"changeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public calvetra.velvet.save.change.ChangeList changeList
    {
      get { return _changeList; }
      set { _changeList = value; }
    }

    private string _sanityCheck;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"sanityCheck", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sanityCheck
    {
      get { return _sanityCheck; }
      set { _sanityCheck = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
