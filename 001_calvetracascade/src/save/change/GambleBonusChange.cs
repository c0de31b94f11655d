/*
 * Records the outcome of a gamble bonus, an optional mode id string and a result, serialized as
 * one protobuf message.
 */
using System;
using System.Xml.Serialization;
using calvetra.cascade.proto;
using ProtoBuf;
using System.ComponentModel;

namespace calvetra.cascade.save.change
{
	[Serializable, ProtoContract(Name=@"GambleBonusChange")]
	public class GambleBonusChange : IExtensible
	{
		private string _mode_id;
		private calvetra.cascade.proto.GambleResult _result;
		[ProtoMember(1, IsRequired = false, Name=@"mode_id", DataFormat = DataFormat.Default)]
		public string mode_id
		{
			// An unset mode id reads as an empty string.
			get { return _mode_id ?? ""; }
			set { _mode_id = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool mode_idSpecified
		{
			get { return _mode_id != null; }
			set { if (value == (_mode_id==null)) _mode_id = value ? mode_id : null; }
		}
		private bool ShouldSerializemode_id() { return mode_idSpecified; }
		private void Resetmode_id() { mode_idSpecified = false; }
		/// <summary>
		/// Unlike the other fields, result is marked required, so it has no Specified flag or
		/// ShouldSerialize method and is written on every serialize whatever its value.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = DataFormat.Default)]
		public calvetra.cascade.proto.GambleResult result
		{
			get { return _result; }
			set { _result = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		private IExtension extensionObject;
	}
  
}
