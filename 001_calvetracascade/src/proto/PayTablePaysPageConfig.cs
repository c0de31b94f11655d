/*
 * Holds an ordered list of string ids as one repeated string field, tag 1, of a protobuf-net
 * message. Unknown fields read from the wire are kept in the extension object, so a rewrite keeps
 * them.
 */
using System;
using System.Collections.Generic;
using global::ProtoBuf;

namespace calvetra.cascade.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PayTablePaysPageConfig")]
    public class PayTablePaysPageConfig : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// The list is created once and never replaced. Callers and the deserializer change it in
        /// place, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _symbolComboIds = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, Name=@"symbolComboIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> symbolComboIds
        {
            get { return _symbolComboIds; }
        }


        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
