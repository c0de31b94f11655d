/*
 * Batches AnalyticsChange entries under repeated field 1 as one protobuf-net message, with an
 * extension slot that keeps unrecognized fields.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace calvetra.cascade.save.change
{
	[Serializable, ProtoContract(Name="AnalyticsChanges")]
	public class AnalyticsChanges : IExtensible
	{
		/// <summary>
		/// Created once per instance and exposed without a setter, so entries are added to this
		/// same list and it is never null.
		/// </summary>
		private readonly List<AnalyticsChange> _changes = new List<AnalyticsChange>();
		private IExtension extensionObject;

		public AnalyticsChanges() {}

		[ProtoMember(1, Name="changes", DataFormat = DataFormat.Default)]
		public List<AnalyticsChange> changes
		{
			get { return _changes; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
