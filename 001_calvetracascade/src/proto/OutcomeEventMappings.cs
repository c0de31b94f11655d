/*
 * Protobuf-net message contracts for a list of mappings, each pairing a required eventType and
 * rideId with an optional eventId and priority. Each optional value lives in a nullable backing
 * field so that "not set" differs from an empty string or zero. The Specified property and the
 * ShouldSerialize/Reset methods, which protobuf-net finds by name, all read or clear that one
 * field. Both classes keep unrecognised wire fields through IExtensible, so those fields survive a
 * read and rewrite.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace calvetra.cascade.proto
{
    [global::System.Serializable, ProtoContract(Name = @"OutcomeEventMappings")]
    public class OutcomeEventMappings : IExtensible
    {
        /// <summary>
        /// Created once with no setter, so protobuf-net appends decoded elements into this instance
        /// and callers edit it in place; an empty list writes nothing for tag 1.
        /// </summary>
        private readonly List<OutcomeEventMapping> _mappings = new List<OutcomeEventMapping>();
        [ProtoMember(1, Name = @"mappings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<OutcomeEventMapping> mappings
        {
            get { return _mappings; }
        }

        #region IExtensible Members
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    [global::System.Serializable, ProtoContract(Name = @"OutcomeEventMapping")]
    public class OutcomeEventMapping : IExtensible
    {
        private string _eventType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"eventType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }
        private string _eventId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"eventId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string eventId
        {
            // Unset reads as an empty string, so check eventIdSpecified to tell an absent eventId
            // from one sent as empty.
            get { return _eventId ?? ""; }
            set { _eventId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool eventIdSpecified
        {
            get { return _eventId != null; }
            set
            {
                // Changes state only when asked for the opposite one. On a fresh object, true
                // stores the getter's fallback "", which then serializes; false on "abc" sets
                // null; true on "abc" does nothing.
                if (value == (_eventId == null))
                    _eventId = value ? this.eventId : null;
            }
        }
        private bool ShouldSerializeeventId() { return eventIdSpecified; }
        private void ReseteventId() { eventIdSpecified = false; }
        
        private string _rideId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"rideId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string rideId
        {
            get { return _rideId; }
            set { _rideId = value; }
        }
        private uint? _priority;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint priority
        {
            get { return _priority ?? default(uint); }
            set { _priority = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool prioritySpecified
        {
            get { return _priority != null; }
            set
            {
                if (value == (_priority == null))
                    _priority = value ? this.priority : (uint?)null;
            }
        }
        private bool ShouldSerializepriority() { return prioritySpecified; }
        private void Resetpriority() { prioritySpecified = false; }

        #region IExtensible Members
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
}
