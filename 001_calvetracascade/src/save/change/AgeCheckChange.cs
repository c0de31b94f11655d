/*
 * Carries an age and a timestamp as one protobuf message. Each is an optional fixed-width field,
 * fixed32 and fixed64, that is written only when set.
 */
using System;
using System.Xml.Serialization;
using calvetra.cascade.proto;
using ProtoBuf;
using System.ComponentModel;

namespace calvetra.cascade.save.change
{
	[Serializable, ProtoContract(Name=@"AgeCheckChange")]
	public class AgeCheckChange : IExtensible
	{
		/// <summary>
		/// Null means absent. The getters read null as 0, so only the Specified flags tell an unset
		/// field from an explicit 0.
		/// </summary>
		private uint? _age;
		private ulong? _timestamp;
		[ProtoMember(1, IsRequired = false, Name=@"age", DataFormat = DataFormat.FixedSize)]
		public uint age
		{
			get { return _age ?? default(uint); }
			set { _age = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool ageSpecified
		{
			get { return _age != null; }
			// Only a change of state acts: true on an absent field stores the getter's 0, false
			// clears it, and a repeated true keeps the current value.
			set { if (value == (_age==null)) _age = value ? age : (uint?)null; }
		}
		private bool ShouldSerializeage() { return ageSpecified; }
		private void Resetage() { ageSpecified = false; }
		[ProtoMember(2, IsRequired = false, Name=@"timestamp", DataFormat = DataFormat.FixedSize)]
		public ulong timestamp
		{
			get { return _timestamp ?? default(ulong); }
			set { _timestamp = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool timestampSpecified
		{
			get { return _timestamp != null; }
			set { if (value == (_timestamp==null)) _timestamp = value ? timestamp : (ulong?)null; }
		}
		private bool ShouldSerializetimestamp() { return timestampSpecified; }
		private void Resettimestamp() { timestampSpecified = false; }
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		private IExtension extensionObject;
	}
  
}
