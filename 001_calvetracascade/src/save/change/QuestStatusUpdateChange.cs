/*
 * Carries an updated quest status as the only, optional sub-message of a protobuf message. A null
 * status is simply not written, so readers get null back.
 */
using System;
using System.Xml.Serialization;
using calvetra.cascade.proto;
using ProtoBuf;
using System.ComponentModel;

namespace calvetra.cascade.save.change
{
	[Serializable, ProtoContract(Name=@"QuestStatusUpdateChange")]
	public class QuestStatusUpdateChange : IExtensible
	{
		private calvetra.cascade.proto.QuestStatus _questStatus = null;
		[ProtoMember(1, IsRequired = false, Name=@"questStatus", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public calvetra.cascade.proto.QuestStatus questStatus
		{
			get { return _questStatus; }
			set { _questStatus = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		private IExtension extensionObject;
	}
  
}
