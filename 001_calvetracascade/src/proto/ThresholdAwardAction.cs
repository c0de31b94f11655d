/*
 * Describes one award action as two optional strings, an action type and an asset name, in a
 * protobuf-net message. Each string keeps a nullable backing field so absent and empty differ. Its
 * getter returns "" when unset, and the Specified property, ShouldSerialize method and Reset
 * method test or clear that field.
 */
using System;
using global::ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;

namespace calvetra.cascade.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ThresholdAwardAction")]
    public class ThresholdAwardAction : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        
        private string _actionType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"actionType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string actionType
        {
            // Assigning null makes the field absent again, the same as setting actionTypeSpecified
            // to false.
            get { return _actionType ?? ""; }
            set { _actionType = value; }
        }

        /// <summary>Gets or sets a value indicating whether actionType is specified</summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool actionTypeSpecified
        {
            get { return _actionType != null; }
            set
            {
                // Acts only on a state change: true on null stores "", and false sets null.
                if (value == (_actionType == null)) _actionType = value ? this.actionType : (string) null;
            }
        }

        /// <summary>
        /// protobuf-net finds this method by name and skips tag 1 when it returns false.
        /// </summary>
        private bool ShouldSerializeactionType()
        {
            return actionTypeSpecified;
        }

        private void ResetactionType()
        {
            actionTypeSpecified = false;
        }
        
        private string _assetName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"assetName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string assetName
        {
            // An unset name reads as "", so an empty result does not mean an empty name was
            // stored.
            get { return _assetName ?? ""; }
            set { _assetName = value; }
        }

        /// <summary>Gets or sets a value indicating whether assetName is specified</summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool assetNameSpecified
        {
            get { return _assetName != null; }
            set
            {
                if (value == (_assetName == null)) _assetName = value ? this.assetName : (string) null;
            }
        }

        private bool ShouldSerializeassetName()
        {
            return assetNameSpecified;
        }

        private void ResetassetName()
        {
            assetNameSpecified = false;
        }

        /// <summary>
        /// Unknown tags read from the wire are kept here and written back out.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
