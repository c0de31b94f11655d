/*
 * Pairs a tnt string with a list of UnclaimedCredit entries as a protobuf-net message, keeping
 * unknown fields in an extension object.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace calvetra.cascade.proto
{
    [global::System.Serializable, ProtoContract(Name = @"UnclaimedCredits")]
    public class UnclaimedCredits : IExtensible
    {
        private string _tnt;
        /// <summary>
        /// Marked required and given no Specified flag or fallback, so an unset tnt reads as null.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"tnt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string tnt
        {
            get { return _tnt; }
            set { _tnt = value; }
        }
        /// <summary>
        /// Getter-only list, never null, appended to in place when deserialized.
        /// </summary>
        private readonly List<UnclaimedCredit> _unclaimedCredits = new List<UnclaimedCredit>();
        [ProtoMember(2, Name = @"unclaimedCredits", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<UnclaimedCredit> unclaimedCredits
        {
          get { return _unclaimedCredits; }
        }
    
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
