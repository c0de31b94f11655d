/*
 * Lists the numeric ids that were newly seen for the first time, as a repeated fixed32 protobuf
 * field with no other data. The list is never null and starts empty.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using calvetra.cascade.proto;
using ProtoBuf;

namespace calvetra.cascade.save.change
{
	[Serializable, ProtoContract(Name=@"FirsttimeSeenChange")]
	public class FirsttimeSeenChange : IExtensible
	{
		private readonly List<uint> _newly_seen = new List<uint>();
		[ProtoMember(1, Name=@"newly_seen", DataFormat = DataFormat.FixedSize)]
		public List<uint> newly_seen
		{
			get { return _newly_seen; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		private IExtension extensionObject;
	}
  
}
