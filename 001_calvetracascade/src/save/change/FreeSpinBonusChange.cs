/*
 * Holds one protobuf-net message for a free-spin bonus: optional machine, suite and mode ids, a
 * repeated awards list and an optional retrigger count. Each optional scalar has a nullable
 * backing field that both its value property and its Specified property use. An unset scalar reads
 * back as "" or 0 and is left off the wire. The awards list is readonly, so the serializer fills
 * it in place. The extension object carries unknown tags through a read followed by a write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace calvetra.cascade.save.change
{
    [Serializable]
    [ProtoContract(Name = @"FreeSpinBonusChange")]
    public class FreeSpinBonusChange : IExtensible
    {
        private string _machine_id;
        private string _suite_id;
        private string _mode_id;
        /// <summary>
        /// Null means retrigger was never set or read; the getter still reports 0 in that case.
        /// </summary>
        private uint? _retrigger;
        private IExtension extensionObject;
        
        /// <summary>
        /// Tag 4: each Award read from the input is added to this list, and an empty list writes no
        /// tag 4 entries.
        /// </summary>
        private readonly List<calvetra.cascade.award.Award> _awards = new List<calvetra.cascade.award.Award>();

        public FreeSpinBonusChange() {}

        [ProtoMember(1, IsRequired = false, Name = @"machine_id", DataFormat = ProtoBuf.DataFormat.Default)]
        public string machine_id
        {
            get { return _machine_id ?? ""; }
            set { _machine_id = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool machine_idSpecified
        {
          get { return _machine_id != null; }
          // Example: on a new object, machine_idSpecified = true stores "", so tag 1 is written
          // empty; a later machine_idSpecified = false restores null and tag 1 is omitted.
          set { if (value == (_machine_id == null)) _machine_id = value ? machine_id : (string)null; }
        }
        private bool ShouldSerializemachine_id() { return machine_idSpecified; }
        private void Resetmachine_id() { machine_idSpecified = false; }

        [ProtoMember(2, IsRequired = false, Name = @"suite_id", DataFormat = ProtoBuf.DataFormat.Default)]
        public string suite_id
        {
            get { return _suite_id ?? ""; }
            set { _suite_id = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool suite_idSpecified
        {
          get { return _suite_id != null; }
          set { if (value == (_suite_id == null)) _suite_id = value ? suite_id : (string)null; }
        }
        private bool ShouldSerializesuite_id() { return suite_idSpecified; }
        private void Resetsuite_id() { suite_idSpecified = false; }

        [ProtoMember(3, IsRequired = false, Name = @"mode_id", DataFormat = ProtoBuf.DataFormat.Default)]
        public string mode_id
        {
            get { return _mode_id ?? ""; }
            set { _mode_id = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool mode_idSpecified
        {
          get { return _mode_id != null; }
          set { if (value == (_mode_id == null)) _mode_id = value ? mode_id : (string)null; }
        }
        private bool ShouldSerializemode_id() { return mode_idSpecified; }
        private void Resetmode_id() { mode_idSpecified = false; }

        [ProtoMember(4, Name = @"awards", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<calvetra.cascade.award.Award> awards
        {
            get { return _awards; }
        }

        /// <summary>
        /// TwosComplement on a uint is an ordinary varint, so retrigger = 3 needs a single value
        /// byte after its tag.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"retrigger", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint retrigger
        {
            get { return _retrigger ?? default(uint); }
            set { _retrigger = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool retriggerSpecified
        {
          get { return _retrigger != null; }
          // Setting true on an unset count stores 0 and marks it present; setting false clears it;
          // a request that matches the current state does nothing.
          set { if (value == (_retrigger == null)) _retrigger = value ? retrigger : (uint?)null; }
        }
        /// <summary>
        /// The serializer writes tag 5 only while this returns true, so a retrigger set explicitly
        /// to 0 is still written and reads back as specified.
        /// </summary>
        private bool ShouldSerializeretrigger() { return retriggerSpecified; }
        private void Resetretrigger() { retriggerSpecified = false; }

        /// <summary>
        /// Keeps fields whose tags this contract does not declare, so they are written back
        /// unchanged.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
