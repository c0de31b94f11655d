/*
 * Records entry into a bonus mode as a protobuf-net message with two optional id strings, a nested
 * BonusModeState and a stopSuiteUnlock flag. The strings and the flag keep presence through
 * nullable backing fields plus Specified and ShouldSerialize members. The nested state treats null
 * as absent and has no Specified flag.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using calvetra.cascade.bonus;

namespace calvetra.cascade.save.change
{
	[Serializable, ProtoContract(Name="EnterBonusModeChange")]
	public class EnterBonusModeChange : IExtensible
	{
		private string _machine_id;
		/// <summary>
		/// Null stands for no state, which the DefaultValue(null) on the property also declares as
		/// the default.
		/// </summary>
		private BonusModeState _state = null;
		private string _suite_id;
		/// <summary>
		/// Nullable so an explicit false can be told apart from a flag that was never set, although
		/// both read as false through the property.
		/// </summary>
		private bool? _stopSuiteUnlock;
		private IExtension extensionObject;

		public EnterBonusModeChange() {}
	
		[ProtoMember(1, IsRequired = false, Name="machine_id", DataFormat = DataFormat.Default)]
		public string machine_id
		{
			get { return _machine_id ?? ""; }
			set { _machine_id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool machine_idSpecified
		{
			get { return _machine_id != null; }
			// Turning the flag on for an unset id stores "" via the getter, so the id becomes
			// present and is written as an empty string.
			set { if (value == (_machine_id == null)) _machine_id = value ? this.machine_id : (string) null; }
		}
      	private bool ShouldSerializemachine_id() { return machine_idSpecified; }
        private void Resetmachine_id() { machine_idSpecified = false; }

		[ProtoMember(2, IsRequired = false, Name="suite_id", DataFormat = DataFormat.Default)]
		public string suite_id
		{
			get { return _suite_id ?? ""; }
			set { _suite_id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool suite_idSpecified
		{
			get { return _suite_id != null; }
			set { if (value == (_suite_id == null)) _suite_id = value ? this.suite_id : (string) null; }
		}
        private bool ShouldSerializesuite_id() { return suite_idSpecified; }
        private void Resetsuite_id() { suite_idSpecified = false; }
		
		[DefaultValue(null)]
		[ProtoMember(3, IsRequired = false, Name="state", DataFormat = DataFormat.Default)]
		public BonusModeState state
		{
			get { return _state; }
			set { _state = value; }
		}

		[ProtoMember(4, IsRequired = false, Name="stopSuiteUnlock", DataFormat = DataFormat.Default)]
		public bool stopSuiteUnlock
		{
			get { return _stopSuiteUnlock ?? false; }
			set { _stopSuiteUnlock = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool stopSuiteUnlockSpecified
		{
			get { return _stopSuiteUnlock != null; }
			set { if (value == (_stopSuiteUnlock == null)) _stopSuiteUnlock = value ? this.stopSuiteUnlock : (bool?) null; }
		}
        private bool ShouldSerializestopSuiteUnlock() { return stopSuiteUnlockSpecified; }
        private void ResetstopSuiteUnlock() { stopSuiteUnlockSpecified = false; }

		/// <summary>
		/// Creates the extension holder only when createIfMissing is true, so unknown fields met
		/// while reading are carried along.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
