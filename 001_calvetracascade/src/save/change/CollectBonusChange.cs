/*
 * Holds one protobuf-net message for a collected bonus: an optional bonus type, an optional suite
 * id, a repeated list of awards and an optional timestamp. Each optional scalar keeps a nullable
 * backing field, so the object can tell "never set" apart from "set to the default". The Specified
 * property and the ShouldSerialize and Reset methods for that scalar all read or clear the same
 * field. The IExtensible member keeps fields that this contract does not know, so they survive a
 * read followed by a write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace calvetra.cascade.save.change
{
    [Serializable]
    [ProtoContract(Name = @"CollectBonusChange")]
    public class CollectBonusChange : IExtensible
    {
        private string _bonus_type;
        private string _suite_id;
        private ulong? _timestamp;
        private IExtension extensionObject;
        
        /// <summary>
        /// Readonly with no setter: the deserializer adds each incoming award to this existing
        /// list, and an empty list writes nothing on the wire.
        /// </summary>
        private readonly List<calvetra.cascade.award.Award> _award = new List<calvetra.cascade.award.Award>();

        public CollectBonusChange() {}

        [ProtoMember(1, IsRequired = false, Name = @"bonus_type", DataFormat = ProtoBuf.DataFormat.Default)]
        public string bonus_type
        {
            // Returns "" when unset, so the getter alone cannot show whether a value was sent;
            // bonus_typeSpecified gives that, and assigning null clears it.
            get { return _bonus_type ?? ""; }
            set { _bonus_type = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool bonus_typeSpecified
        {
          get { return _bonus_type != null; }
          // Acts only when the request changes presence. Setting true on an unset field stores the
          // getter's "", so tag 1 is then written as an empty string; setting false restores null.
          // Setting the current state does nothing.
          set { if (value == (_bonus_type == null)) _bonus_type = value ? bonus_type : (string)null; }
        }
        private bool ShouldSerializebonus_type() { return bonus_typeSpecified; }
        private void Resetbonus_type() { bonus_typeSpecified = false; }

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

        [ProtoMember(3, Name = @"award", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<calvetra.cascade.award.Award> award
        {
            get { return _award; }
        }

        /// <summary>
        /// TwosComplement writes the ulong as a plain varint; an unset timestamp reads as 0 but is
        /// not written.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"timestamp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public ulong timestamp
        {
            get { return _timestamp ?? default(ulong); }
            set { _timestamp = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool timestampSpecified
        {
          get { return _timestamp != null; }
          set { if (value == (_timestamp == null)) _timestamp = value ? timestamp : (ulong?)null; }
        }
        private bool ShouldSerializetimestamp() { return timestampSpecified; }
        private void Resettimestamp() { timestampSpecified = false; }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
