/*
 * Describes one collectibles update as a single protobuf message. It holds award deltas split into
 * three lists (wallet, chance packs and collectible items), an optional slot id and free-form
 * telemetry entries. TelemetryData, also defined here, is the name/value pair used by the
 * telemetry list. The lists are created up front and are never null, so an empty list simply
 * writes nothing, and the string fields read as an empty string when unset.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using calvetra.cascade.proto;
using ProtoBuf;
using System.ComponentModel;

namespace calvetra.cascade.save.change
{
  
	[Serializable, ProtoContract(Name=@"CollectiblesChange")]
	public class CollectiblesChange : IExtensible
	{
		private string _collectedSlotId;
		private readonly List<calvetra.cascade.award.Award> _walletDeltas = new List<calvetra.cascade.award.Award>();
		private readonly List<calvetra.cascade.award.Award> _chancePackDeltas = new List<calvetra.cascade.award.Award>();
		private readonly List<calvetra.cascade.award.Award> _collectibleItemAwardDeltas = new List<calvetra.cascade.award.Award>();
		/// <summary>
		/// Each telemetry entry is its own sub-message, written in list order.
		/// </summary>
		private readonly List<TelemetryData> _telemetry = new List<TelemetryData>();
		[ProtoMember(1, Name=@"walletDeltas", DataFormat = DataFormat.Default)]
		public List<calvetra.cascade.award.Award> walletDeltas
		{
			get { return _walletDeltas; }
		}
		[ProtoMember(2, Name=@"chancePackDeltas", DataFormat = DataFormat.Default)]
		public List<calvetra.cascade.award.Award> chancePackDeltas
		{
			get { return _chancePackDeltas; }
		}
		[ProtoMember(3, Name=@"collectibleItemAwardDeltas", DataFormat = DataFormat.Default)]
		public List<calvetra.cascade.award.Award> collectibleItemAwardDeltas
		{
			get { return _collectibleItemAwardDeltas; }
		}
		/// <summary>
		/// Field number 4 sits between the lists in source, but field numbers, not declaration
		/// order, fix the wire layout, so renumbering would break saved data.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"collectedSlotId", DataFormat = DataFormat.Default)]
		public string collectedSlotId
		{
			// An unset slot id reads as an empty string; collectedSlotIdSpecified tells it from an
			// explicitly stored empty string.
			get { return _collectedSlotId ?? ""; }
			set { _collectedSlotId = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool collectedSlotIdSpecified
		{
			get { return _collectedSlotId != null; }
			set { if (value == (_collectedSlotId==null)) _collectedSlotId = value ? collectedSlotId : null; }
		}
		private bool ShouldSerializecollectedSlotId() { return collectedSlotIdSpecified; }
		private void ResetcollectedSlotId() { collectedSlotIdSpecified = false; }
		[ProtoMember(5, Name=@"telemetry", DataFormat = DataFormat.Default)]
		public List<TelemetryData> telemetry
		{
			get { return _telemetry; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		private IExtension extensionObject;
	}
  
    /// <summary>
    /// A single telemetry entry; both strings are optional and read as empty when absent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"TelemetryData")]
    public class TelemetryData : IExtensible
    {
      private string _name;
      private string _value;
      [ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
      public string name
      {
        get { return _name ?? ""; }
        set { _name = value; }
      }
      [XmlIgnore, Browsable(false)]
      public bool nameSpecified
      {
        get { return _name != null; }
        set { if (value == (_name == null)) _name = value ? name : null; }
      }
      private bool ShouldSerializename() { return nameSpecified; }
      private void Resetname() { nameSpecified = false; }
      [ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = DataFormat.Default)]
      public string value
      {
        get { return _value ?? ""; }
        set { _value = value; }
      }
      [XmlIgnore, Browsable(false)]
      public bool valueSpecified
      {
        get { return _value != null; }
        // Inside this setter the bare name value is the bool parameter, so this.value is needed to
        // read the string property. True on an absent field stores an empty string.
        set { if (value == (_value == null)) _value = value ? this.value : null; }
      }
      private bool ShouldSerializevalue() { return valueSpecified; }
      private void Resetvalue() { valueSpecified = false; }
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      	=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      private IExtension extensionObject;
    }}
