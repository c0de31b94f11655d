/*
 * Pairs the awards from a reward claim with an optional receipt string in one protobuf message.
 * The award list is field 1 and the receipt is field 2.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using calvetra.cascade.proto;
using ProtoBuf;
using System.ComponentModel;

namespace calvetra.cascade.save.change
{
  
	[Serializable, ProtoContract(Name=@"PlayhavenRewardClaimChange")]
	public class PlayhavenRewardClaimChange : IExtensible
	{
		private string _receipt;
		private readonly List<calvetra.cascade.award.Award> _awards = new List<calvetra.cascade.award.Award>();
		[ProtoMember(1, Name=@"awards", DataFormat = DataFormat.Default)]
		public List<calvetra.cascade.award.Award> awards
		{
			get { return _awards; }
		}
		[ProtoMember(2, IsRequired = false, Name=@"receipt", DataFormat = DataFormat.Default)]
		public string receipt
		{
			// An unset receipt reads as an empty string; receiptSpecified tells whether one was
			// actually stored, including an explicit empty one.
			get { return _receipt ?? ""; }
			set { _receipt = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool receiptSpecified
		{
			get { return _receipt != null; }
			// Setting true on an absent receipt stores an empty string; setting false drops it so
			// it is not written.
			set { if (value == (_receipt==null)) _receipt = value ? receipt : null; }
		}
		private bool ShouldSerializereceipt() { return receiptSpecified; }
		private void Resetreceipt() { receiptSpecified = false; }
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		private IExtension extensionObject;
	}
  
}
