/*
 * Describes one threshold as an optional string id, an optional unsigned delta and a list of
 * ThresholdAwardAction entries. Both optional scalars keep nullable backing fields, so absent
 * differs from empty or zero. The getters fall back to "" or 0, while the Specified properties,
 * ShouldSerialize methods and Reset methods read or clear the underlying field.
 */
using System;
using System.Collections.Generic;
using global::ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;

namespace calvetra.cascade.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Threshold")]
    public class Threshold : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        
        private string _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            // Reads "" when unset; check idSpecified before treating the result as a real id.
            get { return _id ?? ""; }
            set { _id = value; }
        }

        /// <summary>Gets or sets a value indicating whether id is specified</summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool idSpecified
        {
            get { return _id != null; }
            set
            {
                // Setting true on an unset id stores "" and marks it present, and setting false
                // clears it. Any other call does nothing.
                if (value == (_id == null)) _id = value ? this.id : (string) null;
            }
        }

        private bool ShouldSerializeid()
        {
            return idSpecified;
        }

        private void Resetid()
        {
            idSpecified = false;
        }

        private uint? _delta;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"delta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint delta
        {
            // Reads 0 when unset. For example, a fresh Threshold gives delta 0 with deltaSpecified
            // false.
            get { return _delta ?? default(uint); }
            set { _delta = value; }
        }

        /// <summary>Gets or sets a value indicating whether delta is specified</summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool deltaSpecified
        {
            get { return _delta != null; }
            set
            {
                // Setting true on an unset delta stores 0, so tag 2 is written as 0; setting false
                // returns it to null.
                if (value == (_delta == null)) _delta = value ? this.delta : (uint?) null;
            }
        }

        private bool ShouldSerializedelta()
        {
            return deltaSpecified;
        }

        private void Resetdelta()
        {
            deltaSpecified = false;
        }
        
        /// <summary>
        /// Actions are written at tag 3 as nested messages, in list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ThresholdAwardAction> _awardAction = new global::System.Collections.Generic.List<ThresholdAwardAction>();
        [global::ProtoBuf.ProtoMember(3, Name=@"awardAction", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ThresholdAwardAction> awardAction
        {
            get { return _awardAction; }
        }
        

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
