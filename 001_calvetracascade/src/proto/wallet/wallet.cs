/*
 * Defines protobuf-net messages for a wallet: a list of currency entries, each a type string
 * paired with a signed balance. Wallet only holds the list and does no lookup or totalling of its
 * own.
 */
namespace calvetra.cascade.proto.wallet
{
    #region Messages
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Currency")]
    public class Currency : global::ProtoBuf.IExtensible
    {
        public Currency() {}
        
        private string _currencyType;
        /// <summary>
        /// Unlike the viral classes, this field has no Specified flag and no empty-string fallback,
        /// so an unassigned instance reads null here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"currencyType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string currencyType
        {
            get { return _currencyType; }
            set { _currencyType = value; }
        }
        
        private long _balance;
        /// <summary>
        /// Required, so a zero balance is still written. Because this is a plain varint rather than
        /// a zigzag encoding, a negative balance such as -1 takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"balance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long balance
        {
            get { return _balance; }
            set { _balance = value; }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Wallet")]
    public class Wallet : global::ProtoBuf.IExtensible
    {
        public Wallet() {}
        
        /// <summary>
        /// Readonly and never null, so entries are added or removed in place. Nothing here merges
        /// entries that share a currencyType, so duplicates are kept as given.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Currency> _currencies = new global::System.Collections.Generic.List<Currency>();
        [global::ProtoBuf.ProtoMember(1, Name=@"currencies", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Currency> currencies
        {
            get { return _currencies; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
    
}
