/*
 * Defines protobuf-net contracts for a three-level configuration tree. A root
 * IncentivisedPNConfigs holds a repeated list of IncentivisedPNConfig entries. Each of those has a
 * required name and a repeated list of IncentivisedPn entries. Each IncentivisedPn carries a
 * required ulong, a list of nested Reward key/value pairs and four optional fields. As in the
 * other proto contracts, lists are get-only and filled by appending, and optional values use a
 * nullable field with a Specified flag so that absence survives a round trip. Every class keeps a
 * lazily created extension object for fields that match no ProtoMember.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;
namespace calvetra.cascade.proto.lobbyv2 {
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IncentivisedPNConfigs")]
		public class IncentivisedPNConfigs : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Never null: an absent or empty field 1 leaves the list empty, and deserializing into
			/// an existing object appends to whatever it already holds.
			/// </summary>
			private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.IncentivisedPNConfig> _incentivisedPNConfigs = new global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.IncentivisedPNConfig>();
			[global::ProtoBuf.ProtoMember(1, Name=@"incentivisedPNConfigs", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.IncentivisedPNConfig> incentivisedPNConfigs
			{
				get { return _incentivisedPNConfigs; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IncentivisedPNConfig")]
		public class IncentivisedPNConfig : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Required name: it is written on every serialize, and it is null until assigned.
			/// </summary>
			private string _name;
			private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.IncentivisedPn> _incentivisedPns = new global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.IncentivisedPn>();
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string name
			{
				get { return _name; }
				set { _name = value; }
			}

			[global::ProtoBuf.ProtoMember(2, Name=@"incentivisedPns", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.IncentivisedPn> incentivisedPns
			{
				get { return _incentivisedPns; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IncentivisedPn")]
		public class IncentivisedPn : global::ProtoBuf.IExtensible
		{
			public IncentivisedPn() {}
			/// <summary>
			/// Required ulong with no presence flag, written as a plain varint; 0 is written like
			/// any other value.
			/// </summary>
			private ulong _minutesAfter;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"minutesAfter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public ulong minutesAfter
			{
				get { return _minutesAfter; }
				set { _minutesAfter = value; }
			}
			/// <summary>
			/// Entries use the nested Reward type, so they appear on the wire as field 2 repeated,
			/// in list order.
			/// </summary>
			private readonly global::System.Collections.Generic.List<IncentivisedPn.Reward> _rewards = new global::System.Collections.Generic.List<IncentivisedPn.Reward>();
			[global::ProtoBuf.ProtoMember(2, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<IncentivisedPn.Reward> rewards
			{
				get { return _rewards; }
			}

			/// <summary>
			/// An absent flag reads as false, the same as an explicit false;
			/// messageLocalizedSpecified separates the two cases.
			/// </summary>
			private bool? _messageLocalized;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"messageLocalized", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool messageLocalized
			{
				get { return _messageLocalized ?? default(bool); }
				set { _messageLocalized = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool messageLocalizedSpecified
			{
				get { return _messageLocalized != null; }
				set { if (value == (_messageLocalized == null)) _messageLocalized = value ? this.messageLocalized : (bool?)null; }
			}
			private bool ShouldSerializemessageLocalized() { return messageLocalizedSpecified; }
			private void ResetmessageLocalized() { messageLocalizedSpecified = false; }

			/// <summary>
			/// The getter turns null into "", so callers never receive null. Absence shows only
			/// through messageSpecified. Assigning null through the property makes the field
			/// absent, while assigning "" marks it present and writes an empty string.
			/// </summary>
			private string _message;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public string message
			{
				get { return _message ?? ""; }
				set { _message = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool messageSpecified
			{
				get { return _message != null; }
				// Setting true on an absent message stores "", the getter's fallback. Setting
				// false drops any text that was stored.
				set { if (value == (_message == null)) _message = value ? this.message : (string)null; }
			}
			private bool ShouldSerializemessage() { return messageSpecified; }
			private void Resetmessage() { messageSpecified = false; }

			/// <summary>
			/// This field and timeOfSurfacing below follow the same nullable ulong pattern: absent
			/// reads as 0, and the Specified flag alone shows whether a value was sent.
			/// </summary>
			private ulong? _timeOfScheduling;
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"timeOfScheduling", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public ulong timeOfScheduling
			{
				get { return _timeOfScheduling ?? default(ulong); }
				set { _timeOfScheduling = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool timeOfSchedulingSpecified
			{
				get { return _timeOfScheduling != null; }
				set { if (value == (_timeOfScheduling == null)) _timeOfScheduling = value ? this.timeOfScheduling : (ulong?)null; }
			}
			private bool ShouldSerializetimeOfScheduling() { return timeOfSchedulingSpecified; }
			private void ResettimeOfScheduling() { timeOfSchedulingSpecified = false; }

			private ulong? _timeOfSurfacing;
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"timeOfSurfacing", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public ulong timeOfSurfacing
			{
				get { return _timeOfSurfacing ?? default(ulong); }
				set { _timeOfSurfacing = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool timeOfSurfacingSpecified
			{
				get { return _timeOfSurfacing != null; }
				set { if (value == (_timeOfSurfacing == null)) _timeOfSurfacing = value ? this.timeOfSurfacing : (ulong?)null; }
			}
			private bool ShouldSerializetimeOfSurfacing() { return timeOfSurfacingSpecified; }
			private void ResettimeOfSurfacing() { timeOfSurfacingSpecified = false; }

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
			/// <summary>
			/// Key/value reward entry nested in IncentivisedPn. Both members are optional, and each
			/// can be absent independently of the other.
			/// </summary>
			[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Reward")]
			public class Reward : global::ProtoBuf.IExtensible
			{
				/// <summary>
				/// Like message, an unset key reads as "", so keySpecified is the only way to tell
				/// a missing key from an empty one.
				/// </summary>
				private string _key;
				[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public string key
				{
					get { return _key ?? ""; }
					set { _key = value; }
				}
				[global::System.Xml.Serialization.XmlIgnore]
				[global::System.ComponentModel.Browsable(false)]
				public bool keySpecified
				{
					get { return _key != null; }
					set { if (value == (_key == null)) _key = value ? this.key : (string)null; }
				}
				private bool ShouldSerializekey() { return keySpecified; }
				private void Resetkey() { keySpecified = false; }

				/// <summary>
				/// An absent value reads as 0.0; valueSpecified separates that from an explicit
				/// zero.
				/// </summary>
				private double? _value;
				[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public double value
				{
					get { return _value ?? default(double); }
					// Inside this setter the keyword value is the incoming double, which shadows
					// the property's own name, so this line stores the assigned number.
					set { _value = value; }
				}
				[global::System.Xml.Serialization.XmlIgnore]
				[global::System.ComponentModel.Browsable(false)]
				public bool valueSpecified
				{
					get { return _value != null; }
					// Here value is the setter's bool parameter, so this.value is needed to reach
					// the double property. Setting true on an unset reward stores 0.0, and setting
					// false clears the stored number.
					set { if (value == (_value == null)) _value = value ? this.value : (double?)null; }
				}
				private bool ShouldSerializevalue() { return valueSpecified; }
				private void Resetvalue() { valueSpecified = false; }

				/// <summary>
				/// Holds this Reward's unrecognised wire fields separately from those of the
				/// enclosing IncentivisedPn.
				/// </summary>
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
		}
	}
