/*
 * Holds one protobuf-net message for leaving a bonus mode: optional machine, suite and mode ids,
 * an optional commitAward flag, an optional mode subtype and a repeated awards list. Each optional
 * scalar stores null until it is assigned. Its getter turns that null into "" or false, and its
 * Specified property reports or toggles presence. The serializer writes a field only when its
 * ShouldSerialize method returns true. The wire layout is fixed by tag numbers, not by the order
 * of declaration.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace calvetra.cascade.save.change
{
    [Serializable]
    [ProtoContract(Name = @"ExitBonusModeChange")]
    public class ExitBonusModeChange : IExtensible
    {
        private string _machine_id;
        private string _suite_id;
        private string _mode_id;
        /// <summary>
        /// Nullable so that an absent flag stays distinct from an explicit false; the commitAward
        /// getter returns false in both cases.
        /// </summary>
        private bool? _commitAward;
        private string _mode_subtype;
        private IExtension extensionObject;
        
        /// <summary>
        /// Readonly with no setter, so reading tag 4 adds awards to this instance's list instead of
        /// replacing it.
        /// </summary>
        private readonly List<calvetra.cascade.award.Award> _awards = new List<calvetra.cascade.award.Award>();

        public ExitBonusModeChange() {}

        [ProtoMember(1, IsRequired = false, Name = @"machine_id", DataFormat = ProtoBuf.DataFormat.Default)]
        public string machine_id
        {
            // Gives "" for an unset id, which spares callers a null check but hides presence;
            // machine_idSpecified tells whether the id was set or read.
            get { return _machine_id ?? ""; }
            set { _machine_id = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool machine_idSpecified
        {
          get { return _machine_id != null; }
          // Setting true on a null id stores "", so tag 1 goes out empty; setting false nulls it;
          // a request that matches the current state changes nothing.
          set { if (value == (_machine_id == null)) _machine_id = value ? machine_id : (string)null; }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize and Reset methods by their name pattern, so they take
        /// effect although they are private; renaming either one stops the serializer from using
        /// it.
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

        [ProtoMember(5, IsRequired = false, Name = @"commitAward", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool commitAward
        {
            get { return _commitAward ?? default(bool); }
            set { _commitAward = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool commitAwardSpecified
        {
          get { return _commitAward != null; }
          // Example: on a new object, commitAwardSpecified = true stores false, so tag 5 is
          // written as false; commitAwardSpecified = false then drops tag 5 again.
          set { if (value == (_commitAward == null)) _commitAward = value ? commitAward : (bool?)null; }
        }
        private bool ShouldSerializecommitAward() { return commitAwardSpecified; }
        private void ResetcommitAward() { commitAwardSpecified = false; }

        /// <summary>
        /// Declared after commitAward but carries tag 4, between mode_id (3) and commitAward (5);
        /// changing a tag number stops earlier saved data from reading into this property.
        /// </summary>
        [ProtoMember(4, Name = @"awards", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<calvetra.cascade.award.Award> awards
        {
            get { return _awards; }
        }

        [ProtoMember(6, IsRequired = false, Name = @"mode_subtype", DataFormat = ProtoBuf.DataFormat.Default)]
        public string mode_subtype
        {
            get { return _mode_subtype ?? ""; }
            set { _mode_subtype = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool mode_subtypeSpecified
        {
          get { return _mode_subtype != null; }
          set { if (value == (_mode_subtype == null)) _mode_subtype = value ? mode_subtype : (string)null; }
        }
        private bool ShouldSerializemode_subtype() { return mode_subtypeSpecified; }
        private void Resetmode_subtype() { mode_subtypeSpecified = false; }

        /// <summary>
        /// Keeps any tags this contract lacks, such as a tag 7 in the input, and writes them back
        /// out instead of dropping them.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
