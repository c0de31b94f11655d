/*
 * Records a hurry bonus, an optional bonus type string and an optional single award message,
 * serialized together as one protobuf message.
 */
using System;
using System.Xml.Serialization;
using calvetra.cascade.proto;
using ProtoBuf;
using System.ComponentModel;

namespace calvetra.cascade.save.change
{
	[Serializable, ProtoContract(Name=@"HurryBonusChange")]
	public class HurryBonusChange : IExtensible
	{
		private string _bonus_type;
		/// <summary>
		/// Null marks the award as absent, and a null award is left off the wire. Unlike the string
		/// field, it needs no separate Specified flag.
		/// </summary>
		private calvetra.cascade.award.Award _award = null;
		[ProtoMember(1, IsRequired = false, Name=@"bonus_type", DataFormat = DataFormat.Default)]
		public string bonus_type
		{
			// Reads as an empty string when unset.
			get { return _bonus_type ?? ""; }
			set { _bonus_type = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool bonus_typeSpecified
		{
			get { return _bonus_type != null; }
			set { if (value == (_bonus_type==null)) _bonus_type = value ? bonus_type : null; }
		}
		private bool ShouldSerializebonus_type() { return bonus_typeSpecified; }
		private void Resetbonus_type() { bonus_typeSpecified = false; }
		[ProtoMember(2, IsRequired = false, Name=@"award", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public calvetra.cascade.award.Award award
		{
			get { return _award; }
			set { _award = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		private IExtension extensionObject;
	}
  
}
