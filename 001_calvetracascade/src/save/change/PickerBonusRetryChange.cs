/*
 * Holds one protobuf-net message for a retry decision in a picker bonus: optional machine, suite
 * and mode ids, picker level and index, a retry_accepted flag and a repeated cost list of Award
 * entries. Each optional scalar keeps a nullable backing field. Its value getter reads that field
 * with a fallback of "", 0 or false, and its Specified property reads or toggles presence on the
 * same field. Its ShouldSerialize method decides whether the field is written. The cost list is
 * readonly and filled in place when reading. The extension object keeps unknown tags so that they
 * round-trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace calvetra.cascade.save.change
{
    [Serializable]
    [ProtoContract(Name = @"PickerBonusRetryChange")]
    public class PickerBonusRetryChange : IExtensible
    {
        private string _machine_id;
        private string _suite_id;
        private string _mode_id;
        private uint? _picker_level;
        private uint? _picker_index;
        /// <summary>
        /// Nullable so that a decision explicitly recorded as false is kept apart from no decision
        /// at all.
        /// </summary>
        private bool? _retry_accepted;
        private IExtension extensionObject;
        
        /// <summary>
        /// Backs the tag 7 list; reading adds each Award here, and an empty list writes no tag 7
        /// entries.
        /// </summary>
        private readonly List<calvetra.cascade.award.Award> _cost = new List<calvetra.cascade.award.Award>();

        public PickerBonusRetryChange() {}

        [ProtoMember(1, IsRequired = false, Name = @"machine_id", DataFormat = ProtoBuf.DataFormat.Default)]
        public string machine_id
        {
            // Unset ids read as "", so callers that must know whether an id was present use
            // machine_idSpecified.
            get { return _machine_id ?? ""; }
            set { _machine_id = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool machine_idSpecified
        {
          get { return _machine_id != null; }
          // Setting true on a null id stores "", so tag 1 is written empty; setting false nulls
          // it; a request that matches the current state is a no-op.
          set { if (value == (_machine_id == null)) _machine_id = value ? machine_id : (string)null; }
        }
        /// <summary>
        /// protobuf-net calls this by name before writing tag 1, and Resetmachine_id by name to
        /// clear it, although both are private.
        /// </summary>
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

        /// <summary>
        /// TwosComplement writes picker_level as a plain varint, with no zigzag step, so small
        /// levels stay one byte.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"picker_level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint picker_level
        {
            get { return _picker_level ?? default(uint); }
            set { _picker_level = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool picker_levelSpecified
        {
          get { return _picker_level != null; }
          set { if (value == (_picker_level == null)) _picker_level = value ? picker_level : (uint?)null; }
        }
        private bool ShouldSerializepicker_level() { return picker_levelSpecified; }
        private void Resetpicker_level() { picker_levelSpecified = false; }

        [ProtoMember(5, IsRequired = false, Name = @"picker_index", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint picker_index
        {
            // Reads 0 when unset; assigning 0 marks the index present and writes tag 5 as 0.
            get { return _picker_index ?? default(uint); }
            set { _picker_index = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool picker_indexSpecified
        {
          get { return _picker_index != null; }
          // Example: picker_indexSpecified = true on a new object stores 0; picker_indexSpecified
          // = false afterwards removes tag 5 from the output.
          set { if (value == (_picker_index == null)) _picker_index = value ? picker_index : (uint?)null; }
        }
        private bool ShouldSerializepicker_index() { return picker_indexSpecified; }
        private void Resetpicker_index() { picker_indexSpecified = false; }

        [ProtoMember(6, IsRequired = false, Name = @"retry_accepted", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool retry_accepted
        {
            // False here may mean either "declined" or "not recorded"; retry_acceptedSpecified
            // separates the two.
            get { return _retry_accepted ?? default(bool); }
            set { _retry_accepted = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool retry_acceptedSpecified
        {
          get { return _retry_accepted != null; }
          // Setting true on an unset flag stores false and marks it present; setting false clears
          // it back to null.
          set { if (value == (_retry_accepted == null)) _retry_accepted = value ? retry_accepted : (bool?)null; }
        }
        private bool ShouldSerializeretry_accepted() { return retry_acceptedSpecified; }
        private void Resetretry_accepted() { retry_acceptedSpecified = false; }

        /// <summary>
        /// Declared last with tag 7; the list has no setter, so callers add or remove Award entries
        /// on the existing instance.
        /// </summary>
        [ProtoMember(7, Name = @"cost", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<calvetra.cascade.award.Award> cost
        {
            get { return _cost; }
        }

        /// <summary>
        /// Unknown tags read from the input are held here and written back, so the message
        /// round-trips unchanged.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
