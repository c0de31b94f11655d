/*
 * Captures a user's rating state as four optional fields of one protobuf message: whether the app
 * was rated, the app version string, a timestamp and whether it was liked. Each field keeps a
 * nullable backing value so absent fields are left out on write. The getters read an absent field
 * as false, an empty string or 0.
 */
using System;
using System.Xml.Serialization;
using calvetra.cascade.proto;
using ProtoBuf;
using System.ComponentModel;

namespace calvetra.cascade.save.change
{
	[Serializable, ProtoContract(Name=@"UserRatingChange")]
	public class UserRatingChange : IExtensible
	{
		private bool? _is_rated;
		private string _app_version;
		private ulong? _timestamp;
		private bool? _is_liked;
		[ProtoMember(1, IsRequired = false, Name=@"is_rated", DataFormat = DataFormat.Default)]
		public bool is_rated
		{
			// An absent flag reads as false, the same as an explicit false; is_ratedSpecified
			// tells the two apart.
			get { return _is_rated ?? default(bool); }
			set { _is_rated = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool is_ratedSpecified
		{
			get { return _is_rated != null; }
			set { if (value == (_is_rated==null)) _is_rated = value ? is_rated : (bool?)null; }
		}
		private bool ShouldSerializeis_rated() { return is_ratedSpecified; }
		private void Resetis_rated() { is_ratedSpecified = false; }
		[ProtoMember(2, IsRequired = false, Name=@"app_version", DataFormat = DataFormat.Default)]
		public string app_version
		{
			get { return _app_version ?? ""; }
			set { _app_version = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool app_versionSpecified
		{
			get { return _app_version != null; }
			set { if (value == (_app_version==null)) _app_version = value ? app_version : null; }
		}
		private bool ShouldSerializeapp_version() { return app_versionSpecified; }
		private void Resetapp_version() { app_versionSpecified = false; }
		/// <summary>
		/// The timestamp uses fixed64, so it always takes eight bytes on the wire however small the
		/// value.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"timestamp", DataFormat = DataFormat.FixedSize)]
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
		[ProtoMember(4, IsRequired = false, Name=@"is_liked", DataFormat = DataFormat.Default)]
		public bool is_liked
		{
			// Follows the same presence rule as is_rated: unset reads as false, and only
			// is_likedSpecified shows whether false was actually stored.
			get { return _is_liked ?? default(bool); }
			set { _is_liked = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool is_likedSpecified
		{
			get { return _is_liked != null; }
			set { if (value == (_is_liked==null)) _is_liked = value ? is_liked : (bool?)null; }
		}
		private bool ShouldSerializeis_liked() { return is_likedSpecified; }
		private void Resetis_liked() { is_likedSpecified = false; }
		/// <summary>
		/// Fields with numbers this class does not map are held here so they survive a read
		/// followed by a write.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		private IExtension extensionObject;
	}
  
}
