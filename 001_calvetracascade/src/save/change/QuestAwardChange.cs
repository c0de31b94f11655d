/*
 * Bundles a quest status with the awards it produced in one protobuf message. The status is an
 * optional sub-message and the awards are a repeated list under the field name award.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using calvetra.cascade.proto;
using ProtoBuf;
using System.ComponentModel;

namespace calvetra.cascade.save.change
{
  
	[Serializable, ProtoContract(Name=@"QuestAwardChange")]
	public class QuestAwardChange : IExtensible
	{
		/// <summary>
		/// Null means no status was sent. The serializer skips a null sub-message, so readers must
		/// check for null.
		/// </summary>
		private calvetra.cascade.proto.QuestStatus _questStatus = null;
		private readonly List<calvetra.cascade.award.Award> _award = new List<calvetra.cascade.award.Award>();
		[ProtoMember(1, IsRequired = false, Name=@"questStatus", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public calvetra.cascade.proto.QuestStatus questStatus
		{
			get { return _questStatus; }
			set { _questStatus = value; }
		}
		[ProtoMember(2, Name=@"award", DataFormat = DataFormat.Default)]
		public List<calvetra.cascade.award.Award> award
		{
			get { return _award; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		private IExtension extensionObject;
	}
  
}
