/*
 * Holds one signed coin amount as a protobuf-net message with presence tracking, so an unset
 * amount reads as 0 but is not written.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace calvetra.cascade.save.change
{
	[Serializable, ProtoContract(Name="DebugGiveCoinsChange")]
	public class DebugGiveCoinsChange : IExtensible
	{
		private int? _amount;
		private IExtension extensionObject;

		public DebugGiveCoinsChange() {}
	
		/// <summary>
		/// ZigZag keeps small negative amounts short on the wire: -1 encodes as 1 and 1 as 2, where
		/// a plain varint needs ten bytes for -1.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="amount", DataFormat = DataFormat.ZigZag)]
		public int amount
		{
			get { return _amount ?? (int)0; }
			set { _amount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool amountSpecified
		{
			get { return _amount != null; }
			set { if (value == (_amount == null)) _amount = value ? this.amount : (int?) null; }
		}
        private bool ShouldSerializeamount() { return amountSpecified; }
        private void Resetamount() { amountSpecified = false; }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
