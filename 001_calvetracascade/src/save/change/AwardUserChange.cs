/*
 * Records awards given to a user, and the context they were given in, as a protobuf message with
 * an optional enum field and a repeated list of award messages.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using calvetra.cascade.proto;
using ProtoBuf;
using System.ComponentModel;

namespace calvetra.cascade.save.change
{
  
	[Serializable, ProtoContract(Name=@"AwardUserChange")]
	public class AwardUserChange : IExtensible
	{
		private AwardContextType? _award_context_type;
		private readonly List<calvetra.cascade.award.Award> _awards = new List<calvetra.cascade.award.Award>();
		[ProtoMember(1, IsRequired = false, Name=@"award_context_type", DataFormat = DataFormat.FixedSize)]
		public AwardContextType award_context_type
		{
			// An unset context reads as INCENTIVIZED_FB_CONNECT, so only
			// award_context_typeSpecified tells it from an explicitly stored value.
			get { return _award_context_type ?? AwardContextType.INCENTIVIZED_FB_CONNECT; }
			set { _award_context_type = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool award_context_typeSpecified
		{
			get { return _award_context_type != null; }
			set { if (value == (_award_context_type==null)) _award_context_type = value ? award_context_type : (AwardContextType?)null; }
		}
		private bool ShouldSerializeaward_context_type() { return award_context_typeSpecified; }
		private void Resetaward_context_type() { award_context_typeSpecified = false; }
		/// <summary>
		/// The list is created once and has only a getter. The serializer fills it by adding items,
		/// so callers add to it rather than replace it.
		/// </summary>
		[ProtoMember(2, Name=@"awards", DataFormat = DataFormat.Default)]
		public List<calvetra.cascade.award.Award> awards
		{
			get { return _awards; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		private IExtension extensionObject;
	}
  
}
