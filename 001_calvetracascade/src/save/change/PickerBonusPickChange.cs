/*
 * Holds one protobuf-net message for a single pick in a picker bonus: optional machine, suite and
 * mode ids, picker level and index, the choice made, an advance flag, a repeated awards list and a
 * stopSuiteUnlock flag. Each optional scalar has a nullable backing field that its value getter,
 * Specified property, ShouldSerialize method and Reset method all share. A null field means
 * "absent" and is not written. Its getter then reports "", 0 or false, so callers that must detect
 * absence read the Specified property instead. Unknown tags are kept in the extension object and
 * written back on save.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace calvetra.cascade.save.change
{
    [Serializable]
    [ProtoContract(Name = @"PickerBonusPickChange")]
    public class PickerBonusPickChange : IExtensible
    {
        private string _machine_id;
        private string _suite_id;
        private string _mode_id;
        /// <summary>
        /// picker_level, picker_index and choice are nullable uints, because a real value of 0 must
        /// stay distinct from "not sent".
        /// </summary>
        private uint? _picker_level;
        private uint? _picker_index;
        private uint? _choice;
        /// <summary>
        /// advance and stopSuiteUnlock are nullable so that an explicit false is written while an
        /// unset flag is omitted.
        /// </summary>
        private bool? _advance;
        private bool? _stopSuiteUnlock;
        private IExtension extensionObject;
        
        /// <summary>
        /// Readonly list behind tag 8. Reading adds to it, so merging into an instance that already
        /// holds awards leaves the new awards after the old ones.
        /// </summary>
        private readonly List<calvetra.cascade.award.Award> _awards = new List<calvetra.cascade.award.Award>();

        public PickerBonusPickChange() {}

        [ProtoMember(1, IsRequired = false, Name = @"machine_id", DataFormat = ProtoBuf.DataFormat.Default)]
        public string machine_id
        {
            // Converts a missing id to "", so an empty string from this getter may mean either an
            // empty id or no id at all.
            get { return _machine_id ?? ""; }
            set { _machine_id = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool machine_idSpecified
        {
          get { return _machine_id != null; }
          // Toggles presence only: true on a null id stores "", false nulls it, and a request
          // matching the current state is ignored.
          set { if (value == (_machine_id == null)) _machine_id = value ? machine_id : (string)null; }
        }
        /// <summary>
        /// Located by name through protobuf-net's ShouldSerialize convention; tag 1 is written only
        /// while machine_idSpecified is true.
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
        /// TwosComplement here means a plain varint for the uint, so levels below 128 take one byte
        /// after the tag.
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
            // Example: a pick at index 0 sets picker_index = 0, which makes picker_indexSpecified
            // true and writes tag 5 as 0; an unset index also reads 0 but writes nothing.
            get { return _picker_index ?? default(uint); }
            set { _picker_index = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool picker_indexSpecified
        {
          get { return _picker_index != null; }
          set { if (value == (_picker_index == null)) _picker_index = value ? picker_index : (uint?)null; }
        }
        private bool ShouldSerializepicker_index() { return picker_indexSpecified; }
        private void Resetpicker_index() { picker_indexSpecified = false; }

        [ProtoMember(6, IsRequired = false, Name = @"choice", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint choice
        {
            get { return _choice ?? default(uint); }
            set { _choice = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool choiceSpecified
        {
          get { return _choice != null; }
          // choiceSpecified = true on an unset choice stores 0 and writes it; false clears it back
          // to absent.
          set { if (value == (_choice == null)) _choice = value ? choice : (uint?)null; }
        }
        private bool ShouldSerializechoice() { return choiceSpecified; }
        private void Resetchoice() { choiceSpecified = false; }

        [ProtoMember(7, IsRequired = false, Name = @"advance", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool advance
        {
            // Returns false both when advance is unset and when it was sent as false;
            // advanceSpecified separates the two.
            get { return _advance ?? default(bool); }
            set { _advance = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool advanceSpecified
        {
          get { return _advance != null; }
          set { if (value == (_advance == null)) _advance = value ? advance : (bool?)null; }
        }
        private bool ShouldSerializeadvance() { return advanceSpecified; }
        private void Resetadvance() { advanceSpecified = false; }

        /// <summary>
        /// Carries tag 8 between advance (7) and stopSuiteUnlock (9); the tags, not the order of
        /// declaration, decide how saved data maps onto these properties.
        /// </summary>
        [ProtoMember(8, Name = @"awards", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<calvetra.cascade.award.Award> awards
        {
            get { return _awards; }
        }

        [ProtoMember(9, IsRequired = false, Name = @"stopSuiteUnlock", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool stopSuiteUnlock
        {
            get { return _stopSuiteUnlock ?? default(bool); }
            set { _stopSuiteUnlock = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool stopSuiteUnlockSpecified
        {
          get { return _stopSuiteUnlock != null; }
          // Setting true on an unset flag stores false and marks it present; setting false clears
          // it; a request that matches the current state does nothing.
          set { if (value == (_stopSuiteUnlock == null)) _stopSuiteUnlock = value ? stopSuiteUnlock : (bool?)null; }
        }
        private bool ShouldSerializestopSuiteUnlock() { return stopSuiteUnlockSpecified; }
        private void ResetstopSuiteUnlock() { stopSuiteUnlockSpecified = false; }

        /// <summary>
        /// Stores tags that this contract lacks, so they are written back out rather than lost.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
