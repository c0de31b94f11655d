/*
 * Marks a daily-bonus change as a protobuf message whose single optional fixed32 field is written
 * only when it has been set.
 */
using System;
using System.Xml.Serialization;
using calvetra.cascade.proto;
using ProtoBuf;
using System.ComponentModel;

namespace calvetra.cascade.save.change
{
	[Serializable, ProtoContract(Name=@"DailyBonusChange")]
	public class DailyBonusChange : IExtensible
	{
		private uint? _placeholder;
		[ProtoMember(1, IsRequired = false, Name=@"placeholder", DataFormat = DataFormat.FixedSize)]
		public uint placeholder
		{
			// Reads 0 when unset; placeholderSpecified is the only way to see whether a value was
			// stored.
			get { return _placeholder ?? default(uint); }
			set { _placeholder = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool placeholderSpecified
		{
			get { return _placeholder != null; }
			set { if (value == (_placeholder==null)) _placeholder = value ? placeholder : (uint?)null; }
		}
		private bool ShouldSerializeplaceholder() { return placeholderSpecified; }
		private void Resetplaceholder() { placeholderSpecified = false; }
		/// <summary>
		/// Fields with numbers this class does not map are held here so they survive a read
		/// followed by a write.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		private IExtension extensionObject;
	}
  
}
