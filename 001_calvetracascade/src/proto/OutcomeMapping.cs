/*
 * Protobuf-net contracts for two trees of configuration. An OutcomeMapping carries an id and a
 * list of OutcomeConfig entries; each entry has a type string and a list of Gaffe messages, and
 * each Gaffe is a list of unsigned reelPositions. A GuardRail carries an optional threshold and a
 * list of OverrideConfig entries, each with a required outcome string and weight. Lists are fixed
 * instances that the deserializer fills in place, and every class keeps unknown wire fields
 * through IExtensible.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace calvetra.cascade.proto
{
	[global::System.Serializable, ProtoContract(Name=@"GuardRail")]
	public class GuardRail : IExtensible
	{
		/// <summary>
		/// Nullable so that an absent threshold can be told apart from an explicit 0; the public
		/// getter returns 0 in both cases, and only thresholdSpecified distinguishes them.
		/// </summary>
		private uint? _threshold;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"threshold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint threshold
		{
			get { return _threshold ?? default(uint); }
			set { _threshold = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool thresholdSpecified
		{
			get { return _threshold != null; }
			set 
			{ 
				if(value == (_threshold==null)) 
					_threshold = value ? this.threshold : (uint?)null; 
				} 
		}
		/// <summary>
		/// protobuf-net finds these two by the ShouldSerialize/Reset naming pattern, so threshold
		/// is written only when the backing field is non-null, even if its value is 0.
		/// </summary>
		private bool ShouldSerializethreshold() { return thresholdSpecified; }
		private void Resetthreshold() { thresholdSpecified = false; }
		
		/// <summary>
		/// Read-only reference: decoded OverrideConfig entries are appended here, so merging into
		/// an already-filled object adds to its overrides rather than replacing them.
		/// </summary>
		private readonly List<OverrideConfig> _overrides = new List<OverrideConfig>();
		[ProtoMember(2, Name=@"overrides", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<OverrideConfig> overrides
		{
			get { return _overrides; }
		}

		#region IExtensible Members
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	[global::System.Serializable, ProtoContract(Name=@"OverrideConfig")]
	public class OverrideConfig : IExtensible
	{
		private string _outcome;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"outcome", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string outcome
		{
			get { return _outcome; }
			set { _outcome = value; }
		}
		/// <summary>
		/// Required and non-nullable, so weight is always written, 0 included.
		/// </summary>
		private uint _weight;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint weight
		{
			get { return _weight; }
			set { _weight = value; }
		}
	
		#region IExtensible Members
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	[global::System.Serializable, ProtoContract(Name=@"OutcomeMapping")]
	public class OutcomeMapping : IExtensible
	{
		private string _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}
		private readonly List<OutcomeConfig> _outcomes = new List<OutcomeConfig>();
		[ProtoMember(2, Name=@"outcomes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<OutcomeConfig> outcomes
		{
			get { return _outcomes; }
		}

		#region IExtensible Members
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	[global::System.Serializable, ProtoContract(Name=@"OutcomeConfig")]
	public class OutcomeConfig : IExtensible
	{
		private string _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string type
		{
			get { return _type; }
			set { _type = value; }
		}
		private readonly List<Gaffe> _outcomes = new List<Gaffe>();
		[ProtoMember(2, Name=@"outcomes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Gaffe> outcomes
		{
			get { return _outcomes; }
		}

		#region IExtensible Members
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	[global::System.Serializable, ProtoContract(Name=@"Gaffe")]
	public class Gaffe : IExtensible
	{
		/// <summary>
		/// No packed option is set, so each element is written as its own tag-1 varint. For
		/// example, [3, 17, 200] takes three one-byte keys plus values of 1, 1 and 2 bytes, seven
		/// bytes in all.
		/// </summary>
		private readonly List<uint> _reelPositions = new List<uint>();
		[ProtoMember(1, Name=@"reelPositions", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<uint> reelPositions
		{
			get { return _reelPositions; }
		}

		#region IExtensible Members
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
