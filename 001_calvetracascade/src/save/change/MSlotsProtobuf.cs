/*
 * Defines protobuf-net message classes that record save changes, such as dice rolls, awards,
 * boosters, jackpots and lobby view events. Each class only holds data: the protobuf-net library
 * reads and writes it by reflecting over the numbered member attributes, and the only logic is in
 * the defaulting getters. Optional scalar fields keep nullable backing storage, so an unset field
 * can be told apart from one set to empty or zero. A paired Specified property and
 * ShouldSerialize/Reset methods let the serializer skip unset fields. Required fields have no such
 * pair, repeated fields are get-only lists that start empty, and each class keeps an extension
 * object for fields it does not declare.
 */
namespace calvetra.cascade.save.change {
  /// <summary>
  /// The ProtoContract name is the message name in the schema. The numbers in the member attributes
  /// below, not the property names, identify each value in stored bytes, so renumbering a member
  /// breaks reading of data written before the change.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FreeSpinDiceRollChange")]
  public class FreeSpinDiceRollChange : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The parameterless constructor lets the serializer create an empty instance before filling
    /// it, so every optional field starts unset.
    /// </summary>
    public FreeSpinDiceRollChange() {}
    
    /// <summary>
    /// Null means machine_id was never set. This is what machine_idSpecified reports, and it
    /// decides whether field 1 is written at all.
    /// </summary>
    private string _machine_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"machine_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string machine_id {
      // An unset value reads as the empty string, so this getter cannot tell unset from empty;
      // check machine_idSpecified for that.
      get { return _machine_id ?? ""; }
      // Assigning null returns the field to unset, with the same effect as setting
      // machine_idSpecified to false.
      set { _machine_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool machine_idSpecified {
      get { return _machine_id != null; }
      // Acts only when the requested state differs from the current one. Setting true while unset
      // stores the getter's default, here the empty string, so field 1 becomes present and is
      // written empty. Setting false while set clears it to null. Setting true while already set
      // keeps the existing value.
      set { if (value == (_machine_id == null)) _machine_id = value ? this.machine_id : (string)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize plus the member name by naming convention and calls it to
    /// decide whether to write the field, so these private methods are used even though nothing in
    /// this file calls them.
    /// </summary>
    private bool ShouldSerializemachine_id() { return machine_idSpecified; }
    /// <summary>
    /// Reset plus the member name is the matching naming convention for returning a member to its
    /// default, which here means unset.
    /// </summary>
    private void Resetmachine_id() { machine_idSpecified = false; }

    /// <summary>
    /// suite_id repeats the optional-string pattern of machine_id on field 2: null is unset, it
    /// reads as empty, and it is skipped on write while unset.
    /// </summary>
    private string _suite_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"suite_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string suite_id {
      get { return _suite_id ?? ""; }
      set { _suite_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool suite_idSpecified {
      get { return _suite_id != null; }
      set { if (value == (_suite_id == null)) _suite_id = value ? this.suite_id : (string)null; }
    }
    private bool ShouldSerializesuite_id() { return suite_idSpecified; }
    private void Resetsuite_id() { suite_idSpecified = false; }

    /// <summary>
    /// mode_id follows the same optional-string pattern on field 3.
    /// </summary>
    private string _mode_id;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"mode_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mode_id {
      get { return _mode_id ?? ""; }
      set { _mode_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mode_idSpecified {
      get { return _mode_id != null; }
      set { if (value == (_mode_id == null)) _mode_id = value ? this.mode_id : (string)null; }
    }
    private bool ShouldSerializemode_id() { return mode_idSpecified; }
    private void Resetmode_id() { mode_idSpecified = false; }

    /// <summary>
    /// Nullable storage lets a uint record that it was set. Null is unset, and a stored 0 is still
    /// written, which a plain uint field could not distinguish from no value.
    /// </summary>
    private uint? _die_result_1;
    /// <summary>
    /// TwosComplement writes the value as a plain varint, so values below 128 take one byte after
    /// the tag.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"die_result_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint die_result_1 {
      // Returns 0 when unset.
      get { return _die_result_1 ?? default(uint); }
      set { _die_result_1 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool die_result_1Specified {
      get { return _die_result_1 != null; }
      // Example: with _die_result_1 null, setting die_result_1Specified to true stores 0, so field
      // 4 is then written with value 0 even though no result was ever assigned.
      set { if (value == (_die_result_1 == null)) _die_result_1 = value ? this.die_result_1 : (uint?)null; }
    }
    private bool ShouldSerializedie_result_1() { return die_result_1Specified; }
    private void Resetdie_result_1() { die_result_1Specified = false; }

    /// <summary>
    /// die_result_2 mirrors die_result_1 on field 5.
    /// </summary>
    private uint? _die_result_2;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"die_result_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint die_result_2 {
      get { return _die_result_2 ?? default(uint); }
      set { _die_result_2 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool die_result_2Specified {
      get { return _die_result_2 != null; }
      set { if (value == (_die_result_2 == null)) _die_result_2 = value ? this.die_result_2 : (uint?)null; }
    }
    private bool ShouldSerializedie_result_2() { return die_result_2Specified; }
    private void Resetdie_result_2() { die_result_2Specified = false; }

    /// <summary>
    /// diamond_cost uses the same nullable pattern on field 6. Being a uint it cannot hold a
    /// negative amount, and diamond_costSpecified is what tells a recorded 0 from no value.
    /// </summary>
    private uint? _diamond_cost;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"diamond_cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint diamond_cost {
      get { return _diamond_cost ?? default(uint); }
      set { _diamond_cost = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool diamond_costSpecified {
      get { return _diamond_cost != null; }
      set { if (value == (_diamond_cost == null)) _diamond_cost = value ? this.diamond_cost : (uint?)null; }
    }
    private bool ShouldSerializediamond_cost() { return diamond_costSpecified; }
    private void Resetdiamond_cost() { diamond_costSpecified = false; }

    /// <summary>
    /// Holds fields read from the wire whose numbers this class does not declare, so they are kept
    /// through a read-then-write. protobuf-net reaches it through the explicit IExtensible method
    /// below.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The extension store is created lazily, only when createIfMissing is true; otherwise the
    /// current field, which may still be null, is returned.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a single optional nested message; the other message types are declared elsewhere.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TournamentWinAwardChange")]
  public class TournamentWinAwardChange : global::ProtoBuf.IExtensible {
    public TournamentWinAwardChange() {}
    
    /// <summary>
    /// A nested message held by reference. protobuf-net writes nothing for a null member, so null
    /// already means absent and no Specified pair is needed.
    /// </summary>
    private calvetra.cascade.tournaments.entity.FinishedTournament _finished_tournament = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"finished_tournament", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public calvetra.cascade.tournaments.entity.FinishedTournament finished_tournament {
      // Returns the stored object itself, so changes made through the returned reference change
      // this message.
      get { return _finished_tournament; }
      set { _finished_tournament = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Mixes optional counters, a time value, identifiers and a repeated award list in one message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DailyFreeSpinChange")]
  public class DailyFreeSpinChange : global::ProtoBuf.IExtensible {
    public DailyFreeSpinChange() {}
    
    /// <summary>
    /// Reads as 0 when unset; numRemainingDailyFreeSpinsSpecified tells a recorded 0 from no value.
    /// </summary>
    private uint? _numRemainingDailyFreeSpins;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"numRemainingDailyFreeSpins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint numRemainingDailyFreeSpins {
      get { return _numRemainingDailyFreeSpins ?? default(uint); }
      set { _numRemainingDailyFreeSpins = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool numRemainingDailyFreeSpinsSpecified {
      get { return _numRemainingDailyFreeSpins != null; }
      set { if (value == (_numRemainingDailyFreeSpins == null)) _numRemainingDailyFreeSpins = value ? this.numRemainingDailyFreeSpins : (uint?)null; }
    }
    private bool ShouldSerializenumRemainingDailyFreeSpins() { return numRemainingDailyFreeSpinsSpecified; }
    private void ResetnumRemainingDailyFreeSpins() { numRemainingDailyFreeSpinsSpecified = false; }

    /// <summary>
    /// Kept as a raw ulong. This class does no time conversion, and it reads as 0 when unset.
    /// </summary>
    private ulong? _dailyFreeSpinClaimTimeEpoch;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"dailyFreeSpinClaimTimeEpoch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong dailyFreeSpinClaimTimeEpoch {
      get { return _dailyFreeSpinClaimTimeEpoch ?? default(ulong); }
      set { _dailyFreeSpinClaimTimeEpoch = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dailyFreeSpinClaimTimeEpochSpecified {
      get { return _dailyFreeSpinClaimTimeEpoch != null; }
      set { if (value == (_dailyFreeSpinClaimTimeEpoch == null)) _dailyFreeSpinClaimTimeEpoch = value ? this.dailyFreeSpinClaimTimeEpoch : (ulong?)null; }
    }
    private bool ShouldSerializedailyFreeSpinClaimTimeEpoch() { return dailyFreeSpinClaimTimeEpochSpecified; }
    private void ResetdailyFreeSpinClaimTimeEpoch() { dailyFreeSpinClaimTimeEpochSpecified = false; }

    /// <summary>
    /// The list is created once and never replaced, since it is readonly and has no setter, so it
    /// is never null. Callers change it only by adding or removing items, and an empty list writes
    /// no field 3 entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<calvetra.cascade.award.Award> _dailyFreeSpinAwards = new global::System.Collections.Generic.List<calvetra.cascade.award.Award>();
    /// <summary>
    /// A repeated field has no IsRequired flag or Specified pair. Each Award in the list is written
    /// as its own field 3 record, in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"dailyFreeSpinAwards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.award.Award> dailyFreeSpinAwards {
      get { return _dailyFreeSpinAwards; }
    }
  
    /// <summary>
    /// machine_id and suite_id reuse the optional-string pattern but sit on fields 4 and 5 here, so
    /// their numbers differ from those in FreeSpinDiceRollChange.
    /// </summary>
    private string _machine_id;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"machine_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string machine_id {
      get { return _machine_id ?? ""; }
      set { _machine_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool machine_idSpecified {
      get { return _machine_id != null; }
      set { if (value == (_machine_id == null)) _machine_id = value ? this.machine_id : (string)null; }
    }
    private bool ShouldSerializemachine_id() { return machine_idSpecified; }
    private void Resetmachine_id() { machine_idSpecified = false; }

    private string _suite_id;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"suite_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string suite_id {
      get { return _suite_id ?? ""; }
      set { _suite_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool suite_idSpecified {
      get { return _suite_id != null; }
      set { if (value == (_suite_id == null)) _suite_id = value ? this.suite_id : (string)null; }
    }
    private bool ShouldSerializesuite_id() { return suite_idSpecified; }
    private void Resetsuite_id() { suite_idSpecified = false; }

    /// <summary>
    /// The bet is a ulong on field 6 and reads as 0 when unset. Setting betAmountSpecified to true
    /// while unset stores and writes 0.
    /// </summary>
    private ulong? _betAmount;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"betAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong betAmount {
      get { return _betAmount ?? default(ulong); }
      set { _betAmount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool betAmountSpecified {
      get { return _betAmount != null; }
      set { if (value == (_betAmount == null)) _betAmount = value ? this.betAmount : (ulong?)null; }
    }
    private bool ShouldSerializebetAmount() { return betAmountSpecified; }
    private void ResetbetAmount() { betAmountSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Records a booster identifier together with a deploy flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BoosterDeployChange")]
  public class BoosterDeployChange : global::ProtoBuf.IExtensible {
    public BoosterDeployChange() {}
    
    /// <summary>
    /// A nullable bool gives three states: unset, false and true. The deploy getter reads false for
    /// both unset and false, so only deploySpecified shows whether a false was actually recorded.
    /// </summary>
    private bool? _deploy;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"deploy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool deploy {
      get { return _deploy ?? default(bool); }
      set { _deploy = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool deploySpecified {
      get { return _deploy != null; }
      // Example: while unset, setting deploySpecified to true stores false, so field 1 is written
      // as false.
      set { if (value == (_deploy == null)) _deploy = value ? this.deploy : (bool?)null; }
    }
    private bool ShouldSerializedeploy() { return deploySpecified; }
    private void Resetdeploy() { deploySpecified = false; }

    /// <summary>
    /// booster_id follows the optional-string pattern on field 2.
    /// </summary>
    private string _booster_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"booster_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string booster_id {
      get { return _booster_id ?? ""; }
      set { _booster_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool booster_idSpecified {
      get { return _booster_id != null; }
      set { if (value == (_booster_id == null)) _booster_id = value ? this.booster_id : (string)null; }
    }
    private bool ShouldSerializebooster_id() { return booster_idSpecified; }
    private void Resetbooster_id() { booster_idSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Combines required fields, which are always written, with optional ones that are skipped while
  /// unset.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JackpotAcknowledgementChange")]
  public class JackpotAcknowledgementChange : global::ProtoBuf.IExtensible {
    public JackpotAcknowledgementChange() {}
    
    /// <summary>
    /// Required fields have plain storage and no Specified pair or ShouldSerialize method, so the
    /// serializer always treats them as present.
    /// </summary>
    private string _jackpotId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"jackpotId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string jackpotId {
      // Unlike the optional strings, this getter returns the raw field, so it stays null until
      // assigned.
      get { return _jackpotId; }
      set { _jackpotId = value; }
    }

    /// <summary>
    /// Plain ulong storage. Because the field is required, it is written even when it holds 0, its
    /// initial value.
    /// </summary>
    private ulong _winAmount;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"winAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong winAmount {
      get { return _winAmount; }
      set { _winAmount = value; }
    }

    /// <summary>
    /// winBetAmount is required in the same way: plain ulong storage, written as 0 if never
    /// assigned.
    /// </summary>
    private ulong _winBetAmount;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"winBetAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong winBetAmount {
      get { return _winBetAmount; }
      set { _winBetAmount = value; }
    }

    /// <summary>
    /// winnerFBName is optional: null is unset and reads as an empty string.
    /// </summary>
    private string _winnerFBName;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"winnerFBName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string winnerFBName {
      get { return _winnerFBName ?? ""; }
      set { _winnerFBName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool winnerFBNameSpecified {
      get { return _winnerFBName != null; }
      set { if (value == (_winnerFBName == null)) _winnerFBName = value ? this.winnerFBName : (string)null; }
    }
    private bool ShouldSerializewinnerFBName() { return winnerFBNameSpecified; }
    private void ResetwinnerFBName() { winnerFBNameSpecified = false; }

    /// <summary>
    /// boosterId follows the optional-string pattern on field 5.
    /// </summary>
    private string _boosterId;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"boosterId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string boosterId {
      get { return _boosterId ?? ""; }
      set { _boosterId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool boosterIdSpecified {
      get { return _boosterId != null; }
      set { if (value == (_boosterId == null)) _boosterId = value ? this.boosterId : (string)null; }
    }
    private bool ShouldSerializeboosterId() { return boosterIdSpecified; }
    private void ResetboosterId() { boosterIdSpecified = false; }

    /// <summary>
    /// Reads as 0 when unset; boosterMultiplierSpecified tells a recorded 0 from no value.
    /// </summary>
    private uint? _boosterMultiplier;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"boosterMultiplier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint boosterMultiplier {
      get { return _boosterMultiplier ?? default(uint); }
      set { _boosterMultiplier = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool boosterMultiplierSpecified {
      get { return _boosterMultiplier != null; }
      set { if (value == (_boosterMultiplier == null)) _boosterMultiplier = value ? this.boosterMultiplier : (uint?)null; }
    }
    private bool ShouldSerializeboosterMultiplier() { return boosterMultiplierSpecified; }
    private void ResetboosterMultiplier() { boosterMultiplierSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two required fields, viewId and timestamp, are always written; the four optional strings are
  /// written only once set.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LobbyViewInteractionChange")]
  public class LobbyViewInteractionChange : global::ProtoBuf.IExtensible {
    public LobbyViewInteractionChange() {}
    
    /// <summary>
    /// Required string with no defaulting getter, so it reads null until assigned.
    /// </summary>
    private string _viewId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"viewId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string viewId {
      get { return _viewId; }
      set { _viewId = value; }
    }

    /// <summary>
    /// Required ulong, written even when left at 0.
    /// </summary>
    private ulong _timestamp;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong timestamp {
      get { return _timestamp; }
      set { _timestamp = value; }
    }

    /// <summary>
    /// Stored as a free string rather than as the nested ViewInteractionType enum, so no set of
    /// allowed values is enforced here.
    /// </summary>
    private string _interactionType;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"interactionType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string interactionType {
      get { return _interactionType ?? ""; }
      set { _interactionType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool interactionTypeSpecified {
      get { return _interactionType != null; }
      set { if (value == (_interactionType == null)) _interactionType = value ? this.interactionType : (string)null; }
    }
    private bool ShouldSerializeinteractionType() { return interactionTypeSpecified; }
    private void ResetinteractionType() { interactionTypeSpecified = false; }

    /// <summary>
    /// Held as a string despite the name, so no numeric range or parsing is applied in this class.
    /// </summary>
    private string _containerIndex;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"containerIndex", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string containerIndex {
      get { return _containerIndex ?? ""; }
      set { _containerIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool containerIndexSpecified {
      get { return _containerIndex != null; }
      set { if (value == (_containerIndex == null)) _containerIndex = value ? this.containerIndex : (string)null; }
    }
    private bool ShouldSerializecontainerIndex() { return containerIndexSpecified; }
    private void ResetcontainerIndex() { containerIndexSpecified = false; }

    /// <summary>
    /// viewIndex is also a string and follows the same optional pattern on field 5.
    /// </summary>
    private string _viewIndex;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"viewIndex", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string viewIndex {
      get { return _viewIndex ?? ""; }
      set { _viewIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool viewIndexSpecified {
      get { return _viewIndex != null; }
      set { if (value == (_viewIndex == null)) _viewIndex = value ? this.viewIndex : (string)null; }
    }
    private bool ShouldSerializeviewIndex() { return viewIndexSpecified; }
    private void ResetviewIndex() { viewIndexSpecified = false; }

    /// <summary>
    /// view_type follows the optional-string pattern on field 6.
    /// </summary>
    private string _view_type;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"view_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string view_type {
      get { return _view_type ?? ""; }
      set { _view_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool view_typeSpecified {
      get { return _view_type != null; }
      set { if (value == (_view_type == null)) _view_type = value ? this.view_type : (string)null; }
    }
    private bool ShouldSerializeview_type() { return view_typeSpecified; }
    private void Resetview_type() { view_typeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// A protobuf enum nested in the message, with each member's wire value given explicitly.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ViewInteractionType")]
    public enum ViewInteractionType {
      
      /// <summary>
      /// Value=0 fixes the wire number. As the only member, CLICK is also what
      /// default(ViewInteractionType) yields.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"CLICK", Value=0)]
      CLICK = 0
    }
  }

  /// <summary>
  /// Pairs a repeated award list and an optional reason with a list of key-to-values parameters.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LobbyViewRewardChange")]
  public class LobbyViewRewardChange : global::ProtoBuf.IExtensible {
    public LobbyViewRewardChange() {}
    
    /// <summary>
    /// Like dailyFreeSpinAwards, the list is readonly, never null, filled only through list
    /// methods, and writes nothing while empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<calvetra.cascade.award.Award> _awards = new global::System.Collections.Generic.List<calvetra.cascade.award.Award>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.award.Award> awards {
      get { return _awards; }
    }
  
    /// <summary>
    /// reason follows the optional-string pattern on field 2.
    /// </summary>
    private string _reason;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string reason {
      get { return _reason ?? ""; }
      set { _reason = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool reasonSpecified {
      get { return _reason != null; }
      set { if (value == (_reason == null)) _reason = value ? this.reason : (string)null; }
    }
    private bool ShouldSerializereason() { return reasonSpecified; }
    private void Resetreason() { reasonSpecified = false; }

    /// <summary>
    /// extraParams models a string-to-many-strings map as a repeated KeyValues message. Nothing
    /// here merges entries, so two entries with the same key are kept separately, in list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<LobbyViewRewardChange.KeyValues> _extraParams = new global::System.Collections.Generic.List<LobbyViewRewardChange.KeyValues>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"extraParams", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LobbyViewRewardChange.KeyValues> extraParams {
      get { return _extraParams; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// One map entry: an optional key and a repeated list of string values.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KeyValues")]
    public class KeyValues : global::ProtoBuf.IExtensible {
      public KeyValues() {}
      
      /// <summary>
      /// An unset key reads as an empty string; keySpecified tells it apart from a key set to
      /// empty.
      /// </summary>
      private string _key;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string key {
        get { return _key ?? ""; }
        set { _key = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool keySpecified {
        get { return _key != null; }
        set { if (value == (_key == null)) _key = value ? this.key : (string)null; }
      }
      private bool ShouldSerializekey() { return keySpecified; }
      private void Resetkey() { keySpecified = false; }

      /// <summary>
      /// Never null and starts empty. Each string is written as its own field 2 record, so an empty
      /// list writes no values.
      /// </summary>
      private readonly global::System.Collections.Generic.List<string> _values = new global::System.Collections.Generic.List<string>();
      [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"values", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<string> values {
        get { return _values; }
      }

      /// <summary>
      /// Each KeyValues entry keeps its own extension store for undeclared fields, separate from
      /// the one in the enclosing message.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }
}
