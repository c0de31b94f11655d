/*
 * Reports XP gained from a board bonus as one optional ZigZag-encoded integer in a protobuf-net
 * message, plus an extension slot for unknown fields.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace calvetra.cascade.save.change
{
	[Serializable, ProtoContract(Name="PlayBoardBonusChange")]
	public class PlayBoardBonusChange : IExtensible
	{
		private int? _xp;
		private IExtension extensionObject;

		public PlayBoardBonusChange() {}
		
		[ProtoMember(1, IsRequired = false, Name="xp", DataFormat = DataFormat.ZigZag)]
		public int xp
		{
			get { return _xp ?? (int)0; }
			set { _xp = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool xpSpecified
		{
			get { return _xp != null; }
			set { if (value == (_xp == null)) _xp = value ? this.xp : (int?) null; }
		}
        /// <summary>
        /// Ties writing of field 1 to presence, so an xp of 0 set explicitly is written while an
        /// untouched xp is skipped.
        /// </summary>
        private bool ShouldSerializexp() { return xpSpecified; }
        private void Resetxp() { xpSpecified = false; }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
