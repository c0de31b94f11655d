/*
 * Wraps the awards from a reward claim in a protobuf message whose only field is a repeated award
 * list; fields this class does not map are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using calvetra.cascade.proto;
using ProtoBuf;

namespace calvetra.cascade.save.change
{
	[Serializable, ProtoContract(Name=@"BurstlyRewardClaimChange")]
	public class BurstlyRewardClaimChange : IExtensible
	{
		private readonly List<calvetra.cascade.award.Award> _awards = new List<calvetra.cascade.award.Award>();
		[ProtoMember(1, Name=@"awards", DataFormat = DataFormat.Default)]
		public List<calvetra.cascade.award.Award> awards
		{
			get { return _awards; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		private IExtension extensionObject;
	}
  
}
