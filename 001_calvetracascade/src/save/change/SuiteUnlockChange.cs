/*
 * Names the suite progress entry being unlocked through one optional string field in a protobuf
 * message.
 */
using System;
using System.Xml.Serialization;
using calvetra.cascade.proto;
using ProtoBuf;
using System.ComponentModel;

namespace calvetra.cascade.save.change
{
	[Serializable, ProtoContract(Name=@"SuiteUnlockChange")]
	public class SuiteUnlockChange : IExtensible
	{
		private string _SuiteProgressId;
		[ProtoMember(1, IsRequired = false, Name=@"SuiteProgressId", DataFormat = DataFormat.Default)]
		public string SuiteProgressId
		{
			// Unset reads as an empty string, so check SuiteProgressIdSpecified to tell a missing
			// id from an empty one.
			get { return _SuiteProgressId ?? ""; }
			set { _SuiteProgressId = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool SuiteProgressIdSpecified
		{
			get { return _SuiteProgressId != null; }
			// Only flips presence: false clears the id, true on an absent id stores an empty
			// string, and true on a set id changes nothing.
			set { if (value == (_SuiteProgressId==null)) _SuiteProgressId = value ? SuiteProgressId : null; }
		}
		private bool ShouldSerializeSuiteProgressId() { return SuiteProgressIdSpecified; }
		private void ResetSuiteProgressId() { SuiteProgressIdSpecified = false; }
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		private IExtension extensionObject;
	}
  
}
