/*
 * Wraps a list of PickerModeUIConfig entries as repeated field tag 1 of a protobuf-net message,
 * with unknown fields held in the extension object.
 */
using System;
using System.Collections.Generic;
using global::ProtoBuf;

namespace calvetra.cascade.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PickerUIConfig")]
    public class PickerUIConfig : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Read-only reference filled in place. The list order is the wire order, and an empty list
        /// writes no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PickerModeUIConfig> _mode = new global::System.Collections.Generic.List<PickerModeUIConfig>();
        [global::ProtoBuf.ProtoMember(1, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PickerModeUIConfig> mode
        {
            get { return _mode; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
