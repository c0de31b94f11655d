/*
 * Protobuf-net message classes that hold saved state for bonus games: a slot machine's bet level
 * and reel positions, a picker's level and award list, and a free-spin count with two optional die
 * results. The classes hold only data. Protobuf-net reads the ProtoContract and ProtoMember
 * attributes to map each property to a numbered field, so the numbers, not the property names, fix
 * the wire format. SlotMachineState nests one ReelPositions message, and PickerState nests Award
 * messages from the award namespace. Each class keeps an extension object, so fields it does not
 * declare survive a read-and-write round trip.
 */
namespace calvetra.cascade.bonus {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SlotMachineState")]
  public class SlotMachineState : global::ProtoBuf.IExtensible {
    public SlotMachineState() {}
    
    private uint _bet_level;
    /// <summary>
    /// IsRequired makes protobuf-net write this field even when it is zero, so a reader always gets
    /// an explicit bet level.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bet_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint bet_level {
      get { return _bet_level; }
      set { _bet_level = value; }
    }
    /// <summary>
    /// Starts null and is not created on demand, so callers must assign a ReelPositions before
    /// reading positions through it.
    /// </summary>
    private ReelPositions _reel_positions = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"reel_positions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ReelPositions reel_positions {
      get { return _reel_positions; }
      set { _reel_positions = value; }
    }
    /// <summary>
    /// Storage for fields the contract does not declare; Extensible.GetExtensionObject creates it
    /// lazily only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReelPositions")]
  public class ReelPositions : global::ProtoBuf.IExtensible {
    public ReelPositions() {}
    
    /// <summary>
    /// Readonly and get-only: the list exists from construction, is never null, and protobuf-net
    /// fills it by adding items on read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _positions = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"positions", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> positions {
      get { return _positions; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PickerState")]
  public class PickerState : global::ProtoBuf.IExtensible {
    public PickerState() {}
    
    /// <summary>
    /// Declared before picker_level but numbered 2, so the wire order follows field numbers rather
    /// than member order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<calvetra.cascade.award.Award> _awards = new global::System.Collections.Generic.List<calvetra.cascade.award.Award>();
    [global::ProtoBuf.ProtoMember(2, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.award.Award> awards {
      get { return _awards; }
    }
  
    private uint _picker_level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"picker_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint picker_level {
      get { return _picker_level; }
      set { _picker_level = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FreeSpinState")]
  public class FreeSpinState : global::ProtoBuf.IExtensible {
    public FreeSpinState() {}
    
    private uint _spins_remaining;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"spins_remaining", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint spins_remaining {
      get { return _spins_remaining; }
      set { _spins_remaining = value; }
    }
    /// <summary>
    /// Nullable backing field: null means no result was recorded, which is distinct from a stored
    /// 0.
    /// </summary>
    private uint? _die1Result;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"die1Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint die1Result {
      // An unset result reads as 0; check die1ResultSpecified to tell a missing value from a real
      // 0.
      get { return _die1Result ?? default(uint); }
      set { _die1Result = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool die1ResultSpecified {
      get { return _die1Result != null; }
      // Acts only when the requested flag differs from the current state. Setting true on an unset
      // field stores 0, and setting false clears it. Any other call does nothing, so re-specifying
      // never overwrites a stored value.
      set { if (value == (_die1Result== null)) _die1Result = value ? die1Result : (uint?)null; }
    }
    /// <summary>
    /// Protobuf-net finds ShouldSerialize and Reset methods by naming convention, so an unset
    /// result is left out of the output and Reset returns it to unset.
    /// </summary>
    private bool ShouldSerializedie1Result() { return die1ResultSpecified; }
    private void Resetdie1Result() { die1ResultSpecified = false; }
  
    /// <summary>
    /// Same pattern as die1Result under field 3. For example, die2Result = 4 followed by
    /// die2ResultSpecified = false leaves the getter returning 0.
    /// </summary>
    private uint? _die2Result;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"die2Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint die2Result {
      get { return _die2Result ?? default(uint); }
      set { _die2Result = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool die2ResultSpecified {
      get { return _die2Result != null; }
      set { if (value == (_die2Result== null)) _die2Result = value ? die2Result : (uint?)null; }
    }
    private bool ShouldSerializedie2Result() { return die2ResultSpecified; }
    private void Resetdie2Result() { die2ResultSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
