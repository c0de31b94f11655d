/*
 * Records one spin as a protobuf-net message holding the machine and suite ids, the awards
 * produced, a nested ride status, the bet amount and a stopSuiteUnlock flag. Scalar fields keep
 * presence through nullable backing fields with Specified and ShouldSerialize members, so an unset
 * value reads as "", 0 or false yet is not written. The awards list is created with the object and
 * changed only in place. The nested ride status counts as absent when null.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using calvetra.cascade.award;

namespace calvetra.cascade.save.change
{
	[Serializable, ProtoContract(Name="SpinChange")]
	public class SpinChange : IExtensible
	{
		private string _machine_id;
		private string _suiteId;
		/// <summary>
		/// Readonly and without a property setter, so awards is never null and every holder of the
		/// list sees the same entries.
		/// </summary>
		private readonly List<Award> _awards = new List<Award>();
		private calvetra.cascade.proto.RideStatus _rideStatus = null;
		/// <summary>
		/// long? lets an explicit bet of 0 be written while an unset bet is omitted, and ZigZag on
		/// the property keeps negative values short.
		/// </summary>
		private long? _betAmount;
		private bool? _stopSuiteUnlock;
		private IExtension extensionObject;

		public SpinChange() {}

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
			set { if (value == (_machine_id == null)) _machine_id = value ? this.machine_id : (string) null; }
		}
        private bool ShouldSerializemachine_id() { return machine_idSpecified; }
        private void Resetmachine_id() { machine_idSpecified = false; }

		/// <summary>
		/// Tag 3 although declared second, because field numbers and not declaration order fix each
		/// member's identity on the wire, so renumbering breaks reading of data already saved.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="suiteId", DataFormat = DataFormat.Default)]
		public string suiteId
		{
			get { return _suiteId ?? ""; }
			set { _suiteId = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool suiteIdSpecified
		{
			get { return _suiteId != null; }
			set { if (value == (_suiteId == null)) _suiteId = value ? this.suiteId : (string) null; }
		}
        private bool ShouldSerializesuiteId() { return suiteIdSpecified; }
        private void ResetsuiteId() { suiteIdSpecified = false; }

		/// <summary>
		/// Repeated field 2 with no Specified flag, where an empty list means no awards.
		/// </summary>
		[ProtoMember(2, Name="awards", DataFormat = DataFormat.Default)]
		public List<Award> awards
		{
			get { return _awards; }
		}
  
		[DefaultValue(null)]
		[ProtoMember(4, IsRequired = false, Name="rideStatus", DataFormat = DataFormat.Default)]
		public calvetra.cascade.proto.RideStatus rideStatus
		{
			get { return _rideStatus; }
			set { _rideStatus = value; }
		}

		[ProtoMember(5, IsRequired = false, Name="betAmount", DataFormat = DataFormat.ZigZag)]
		public long betAmount
		{
			get { return _betAmount ?? (long)0; }
			set { _betAmount = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool betAmountSpecified
		{
			get { return _betAmount != null; }
			set { if (value == (_betAmount == null)) _betAmount = value ? this.betAmount : (long?) null; }
		}
        private bool ShouldSerializebetAmount() { return betAmountSpecified; }
        private void ResetbetAmount() { betAmountSpecified = false; }

		[ProtoMember(6, IsRequired = false, Name="stopSuiteUnlock", DataFormat = DataFormat.Default)]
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
