/*
 * Records a slot unlock as a protobuf-net message of two optional strings, a machine id and a
 * suite progress id. Each keeps presence through a nullable backing field, and the property reads
 * "" when unset. The Specified flag reports or switches presence, and ShouldSerialize and Reset
 * let the serializer skip or clear the field.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace calvetra.cascade.save.change
{
	[Serializable, ProtoContract(Name="SlotUnlockChange")]
	public class SlotUnlockChange : IExtensible
	{
		private string _machine_id;
		private string _SuiteProgressId;
		private IExtension extensionObject;

		public SlotUnlockChange() {}

		[ProtoMember(1, IsRequired = false, Name="machine_id", DataFormat = DataFormat.Default)]
		public string machine_id
		{
			get { return _machine_id ?? ""; }
			set { _machine_id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool machine_idSpecified
		{
			get { return _machine_id != null; }
			set { if (value == (_machine_id == null)) _machine_id = value ? this.machine_id : (string) null; }
		}
        private bool ShouldSerializemachine_id() { return machine_idSpecified; }
        private void Resetmachine_id() { machine_idSpecified = false; }

		/// <summary>
		/// The wire name keeps this member's capitalized spelling, and field number 2 is what
		/// identifies it in the encoded bytes.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="SuiteProgressId", DataFormat = DataFormat.Default)]
		public string SuiteProgressId
		{
			get { return _SuiteProgressId ?? ""; }
			set { _SuiteProgressId = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool SuiteProgressIdSpecified
		{
			get { return _SuiteProgressId != null; }
			// Does nothing when the flag already matches; otherwise true stores "" and false nulls
			// the id.
			set { if (value == (_SuiteProgressId == null)) _SuiteProgressId = value ? this.SuiteProgressId : (string) null; }
		}
        private bool ShouldSerializeSuiteProgressId() { return SuiteProgressIdSpecified; }
        private void ResetSuiteProgressId() { SuiteProgressIdSpecified = false; }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
