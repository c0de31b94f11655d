/*
 * Holds one signed premium currency amount as a protobuf-net message, where an unset amount reads
 * as 0 and is left out when written.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace calvetra.cascade.save.change
{
	[Serializable, ProtoContract(Name="DebugGivePremiumCurrencyChange")]
	public class DebugGivePremiumCurrencyChange : IExtensible
	{
		private int? _amount;
		private IExtension extensionObject;

		public DebugGivePremiumCurrencyChange() {}
	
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
			// Only acts when the flag would change: setting true on an unset amount stores 0
			// through the getter, and setting false drops the value back to null.
			set { if (value == (_amount == null)) _amount = value ? this.amount : (int?) null; }
		}
        private bool ShouldSerializeamount() { return amountSpecified; }
        private void Resetamount() { amountSpecified = false; }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
