/*
 * Holds the saved state of one bonus mode as a protobuf-net message. It has a required string id
 * and a BonusModeType, plus three optional nested states for the slot machine, picker and
 * free-spin variants. The numeric tags in the ProtoMember attributes define the wire format, not
 * the property names or their order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using proto = global::calvetra.cascade.bonus;
using System;
namespace calvetra.cascade.bonus {
  
  #region Messages
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BonusModeState")]
  public partial class BonusModeState : global::ProtoBuf.IExtensible {
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"mode_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mode_id {
      get { return _mode_id; }
      set { _mode_id = value; }
    }
    private string _mode_id;
    /// <summary>
    /// TwosComplement writes the enum's integer value as a plain varint, so changing the format
    /// would change the bytes of stored data.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"mode_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public proto::BonusModeType mode_type {
      get { return _mode_type; }
      set { _mode_type = value; }
    }
    private proto::BonusModeType _mode_type;
    /// <summary>
    /// Each nested state is optional and starts null, and a null one is left out of the output.
    /// This class does not tie which of them is set to mode_type.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"slot_machine_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SlotMachineState slot_machine_state {
      get { return _slot_machine_state;}
      set { _slot_machine_state = value;}
    }
    private SlotMachineState _slot_machine_state = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"picker_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PickerState picker_state {
      get { return _picker_state;}
      set { _picker_state = value;}
    }
    private PickerState _picker_state = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"free_spin_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FreeSpinState free_spin_state {
      get { return _free_spin_state;}
      set { _free_spin_state = value;}
    }
    private FreeSpinState _free_spin_state = null;
    /// <summary>
    /// Keeps fields read from the wire that have no member here. Extensible.GetExtensionObject
    /// creates it on demand, and it lets those fields be written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
  
}

#endregion
#pragma warning restore 1591, 0612
