/*
 * Carries one cost as a protobuf-net message: a required string at tag 1 and a required unsigned
 * varint at tag 2. Unknown fields are held in the extension object, so they survive a read and
 * rewrite.
 */
using System;

namespace calvetra.cascade.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Cost")]
	public class Cost : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		private string _costType;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"costType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string costType
		{
			get { return _costType; }
			set { _costType = value; }
		}

		private uint _delta;

		/// <summary>
		/// IsRequired makes protobuf-net write this field even when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"delta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint delta
		{
			get { return _delta; }
			set { _delta = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
