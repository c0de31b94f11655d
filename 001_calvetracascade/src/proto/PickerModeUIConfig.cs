/*
 * Names one picker display mode and lists its award Threshold messages. The optional mode name
 * uses a nullable string, and its Specified property, ShouldSerialize method and Reset method all
 * test or clear the same backing field.
 */
using System;
using System.Collections.Generic;
using global::ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;

namespace calvetra.cascade.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PickerModeUIConfig")]
    public class PickerModeUIConfig : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        
        private string _modeName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"modeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string modeName
        {
            // An unset name reads as "". An explicit "" set here still counts as specified and is
            // written.
            get { return _modeName ?? ""; }
            set { _modeName = value; }
        }

        /// <summary>Gets or sets a value indicating whether modeName is specified</summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool modeNameSpecified
        {
            get { return _modeName != null; }
            set
            {
                // Setting true on an unset name stores "", and setting false resets it to null.
                // Repeating the current state changes nothing.
                if (value == (_modeName == null)) _modeName = value ? this.modeName : (string) null;
            }
        }

        /// <summary>
        /// protobuf-net finds this method by name; returning false keeps tag 1 off the wire.
        /// </summary>
        private bool ShouldSerializemodeName()
        {
            return modeNameSpecified;
        }

        private void ResetmodeName()
        {
            modeNameSpecified = false;
        }
        /// <summary>
        /// Repeated nested Threshold messages at tag 2, kept in list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Threshold> _awardThreshold = new global::System.Collections.Generic.List<Threshold>();
        [global::ProtoBuf.ProtoMember(2, Name=@"awardThreshold", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Threshold> awardThreshold
        {
            get { return _awardThreshold; }
        }


        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
