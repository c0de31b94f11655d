/*
 * Groups up to five PayTableSpecialItemConfig messages as optional embedded fields, tags 1 to 5,
 * one for each named position. Each slot is a plain reference that starts null. A null slot is
 * left out of the output and stays null after reading when the input lacks that tag.
 */
using System;
using global::ProtoBuf;

namespace calvetra.cascade.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PayTableSpecialPageConfig")]
    public class PayTableSpecialPageConfig : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// DefaultValue(null) tells protobuf-net that null is the default, so only assigned slots
        /// are written; assigning null through the setter clears a slot.
        /// </summary>
        private PayTableSpecialItemConfig _topLeft = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"topLeft", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PayTableSpecialItemConfig topLeft
        {
            get { return _topLeft; }
            set { _topLeft = value; }
        }

        private PayTableSpecialItemConfig _topRight = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"topRight", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PayTableSpecialItemConfig topRight
        {
            get { return _topRight; }
            set { _topRight = value; }
        }
        
        private PayTableSpecialItemConfig _bottomLeft = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bottomLeft", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PayTableSpecialItemConfig bottomLeft
        {
            get { return _bottomLeft; }
            set { _bottomLeft = value; }
        }

        private PayTableSpecialItemConfig _bottomCenter = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bottomCenter", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PayTableSpecialItemConfig bottomCenter
        {
            get { return _bottomCenter; }
            set { _bottomCenter = value; }
        }
        
        private PayTableSpecialItemConfig _bottomRight = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bottomRight", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PayTableSpecialItemConfig bottomRight
        {
            get { return _bottomRight; }
            set { _bottomRight = value; }
        }

        /// <summary>
        /// Stores wire fields that this class has no member for, creating the holder only when
        /// createIfMissing is true, so those fields are kept on re-serialization.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
    }
}
