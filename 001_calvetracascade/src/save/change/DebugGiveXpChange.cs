/*
 * Holds one signed XP amount as a ZigZag-encoded optional protobuf-net field, reading as 0 when
 * never set.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace calvetra.cascade.save.change
{
	[Serializable, ProtoContract(Name="DebugGiveXpChange")]
	public class DebugGiveXpChange : IExtensible
	{
		private int? _amount;
		private IExtension extensionObject;

		public DebugGiveXpChange() {}
	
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
        /// <summary>
        /// Clears the amount back to absent by turning its flag off, so the next write omits field
        /// 1.
        /// </summary>
        private void Resetamount() { amountSpecified = false; }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
