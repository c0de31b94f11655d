/*
 * Carries one analytics event, an id and a data string, as a protobuf-net message whose two
 * optional fields remember whether they were ever set. Each string sits in a nullable backing
 * field. The public property reads it as "" when unset, and the matching Specified flag reports or
 * switches presence. The ShouldSerialize and Reset pair lets the serializer skip an absent field
 * or clear it.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace calvetra.cascade.save.change
{
	[Serializable, ProtoContract(Name="AnalyticsChange")]
	public class AnalyticsChange : IExtensible
	{
		/// <summary>
		/// Null means absent, while an explicitly set "" is still present and gets written.
		/// </summary>
		private string _event_id;
		private string _event_data;
		private IExtension extensionObject;

		public AnalyticsChange() {}
	
		[ProtoMember(1, IsRequired = false, Name="event_id", DataFormat = DataFormat.Default)]
		public string event_id
		{
			get { return _event_id ?? ""; }
			set { _event_id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool event_idSpecified
		{
			get { return _event_id != null; }
			set { if (value == (_event_id == null)) _event_id = value ? this.event_id : (string) null; }
		}
        private bool ShouldSerializeevent_id() { return event_idSpecified; }
        private void Resetevent_id() { event_idSpecified = false; }

		[ProtoMember(2, IsRequired = false, Name="event_data", DataFormat = DataFormat.Default)]
		public string event_data
		{
			get { return _event_data ?? ""; }
			set { _event_data = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool event_dataSpecified
		{
			get { return _event_data != null; }
			set { if (value == (_event_data == null)) _event_data = value ? this.event_data : (string) null; }
		}
        private bool ShouldSerializeevent_data() { return event_dataSpecified; }
        private void Resetevent_data() { event_dataSpecified = false; }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
