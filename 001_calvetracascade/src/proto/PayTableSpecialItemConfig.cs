/*
 * Describes one item as an optional text id plus a repeated list of symbol ids, serialized by
 * protobuf-net. The optional string follows the specified pattern: a null backing field means
 * absent, textIdSpecified reports that, and ShouldSerializetextId uses it to skip writing tag 1.
 */
using System;
using System.Collections.Generic;
using global::ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;

namespace calvetra.cascade.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PayTableSpecialItemConfig")]
    public class PayTableSpecialItemConfig : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        
        private string _textId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"textId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string textId
        {
            // Reads as an empty string when unset, so test textIdSpecified to tell absent from
            // empty.
            get { return _textId ?? ""; }
            set { _textId = value; }
        }

        /// <summary>Gets or sets a value indicating whether textId is specified</summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool textIdSpecified
        {
            get { return _textId != null; }
            set
            {
                // Acts only on a state change. Setting true on a null field stores "" so an empty
                // id gets written, and setting false clears it to null.
                if (value == (_textId == null)) _textId = value ? this.textId : (string)null;
            }
        }

        private bool ShouldSerializetextId()
        {
            return textIdSpecified;
        }

        private void ResettextId()
        {
            textIdSpecified = false;
        }
        
        /// <summary>
        /// Tag 2 has no setter, so the list is filled in place.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _symbolIds = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(2, Name=@"symbolIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> symbolIds
        {
            get { return _symbolIds; }
        }


        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
