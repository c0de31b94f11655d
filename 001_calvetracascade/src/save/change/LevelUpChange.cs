/*
 * Describes a level-up as a protobuf-net message holding a nested XP message plus coin and diamond
 * amounts to award. Both amounts use nullable backing fields, so the Specified flags and
 * ShouldSerialize methods can tell an unset award from an explicit 0. Both amounts are ZigZag
 * encoded. The nested xp counts as absent when null.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace calvetra.cascade.save.change
{
	[Serializable, ProtoContract(Name="LevelUpChange")]
	public class LevelUpChange : IExtensible
	{
		private calvetra.cascade.proto.XP _xp = null;
		private int? _coinsToAward;
		private int? _diamondsToAward;
		private IExtension extensionObject;

		public LevelUpChange() {}
	
		[DefaultValue(null)]
		[ProtoMember(1, IsRequired = false, Name="xp", DataFormat = DataFormat.Default)]
		public calvetra.cascade.proto.XP xp
		{
			get { return _xp; }
			set { _xp = value; }
		}

		/// <summary>
		/// Reads as 0 when unset, so code that must tell "no award given" from an award of 0 has to
		/// check coinsToAwardSpecified.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="coinsToAward", DataFormat = DataFormat.ZigZag)]
		public int coinsToAward
		{
			get { return _coinsToAward ?? (int)0; }
			set { _coinsToAward = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool coinsToAwardSpecified
		{
			get { return _coinsToAward != null; }
			// Setting the flag to true on an unset award stores 0, and setting it to false
			// discards any stored award.
			set { if (value == (_coinsToAward == null)) _coinsToAward = value ? this.coinsToAward : (int?) null; }
		}
        private bool ShouldSerializecoinsToAward() { return coinsToAwardSpecified; }
        private void ResetcoinsToAward() { coinsToAwardSpecified = false; }

		[ProtoMember(3, IsRequired = false, Name="diamondsToAward", DataFormat = DataFormat.ZigZag)]
		public int diamondsToAward
		{
			get { return _diamondsToAward ?? (int)0; }
			set { _diamondsToAward = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool diamondsToAwardSpecified
		{
			get { return _diamondsToAward != null; }
			set { if (value == (_diamondsToAward == null)) _diamondsToAward = value ? this.diamondsToAward : (int?) null; }
		}
        private bool ShouldSerializediamondsToAward() { return diamondsToAwardSpecified; }
        private void ResetdiamondsToAward() { diamondsToAwardSpecified = false; }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
