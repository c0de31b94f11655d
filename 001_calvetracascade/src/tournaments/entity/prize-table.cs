/*
 * Defines protobuf-net data contracts for tournament prize tables, per-user score deltas, finished
 * tournaments and tournament configuration lists. Each optional scalar is stored in a nullable
 * backing field. Its public getter returns the type's default when the field is unset, and a
 * matching Specified property reports whether it was set. The ShouldSerialize and Reset methods
 * follow the pattern protobuf-net uses, so unset scalars are left out of the output. Repeated
 * fields are read-only lists that deserialization and callers fill in place, and each class keeps
 * an extension object that holds fields with unmapped tags.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using calvetra.cascade.award;

namespace calvetra.cascade.tournaments.entity {
  /// <summary>
  /// Prize table message: tag 1 is an optional total, tag 2 the repeated list of Prize rows, and
  /// tag 3 an optional coin count.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"PrizeTable")]
  public class PrizeTable : IExtensible {
    public PrizeTable() {}
    
    /// <summary>
    /// A null value means the field is absent, which is different from a value of zero that was set
    /// explicitly.
    /// </summary>
    private ulong? _cumulativePrizeTotal;
    [ProtoMember(1, IsRequired = false, Name=@"cumulativePrizeTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong cumulativePrizeTotal
    {
      // Returns 0 when unset, so a read alone cannot tell 0 from absent; check
      // cumulativePrizeTotalSpecified for that.
      get { return _cumulativePrizeTotal ?? default(ulong); }
      set { _cumulativePrizeTotal = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cumulativePrizeTotalSpecified
    {
      get { return _cumulativePrizeTotal != null; }
      // Acts only when the requested state differs from the current one. Setting true on an unset
      // field stores the getter's 0 and makes it present; setting true on a field holding 7 leaves
      // 7 unchanged; setting false clears it to null.
      set { if (value == (_cumulativePrizeTotal == null)) _cumulativePrizeTotal = value ? cumulativePrizeTotal : (ulong?)null; }
    }
    /// <summary>
    /// protobuf-net calls this by naming convention and skips tag 1 when it returns false, so unset
    /// fields are not written.
    /// </summary>
    private bool ShouldSerializecumulativePrizeTotal() { return cumulativePrizeTotalSpecified; }
    /// <summary>
    /// Clears the field back to absent through the Specified setter.
    /// </summary>
    private void ResetcumulativePrizeTotal() { cumulativePrizeTotalSpecified = false; }

    /// <summary>
    /// No setter exists, so the list reference never changes: deserialization appends to it, and
    /// callers must Add or Clear rather than assign a new list.
    /// </summary>
    private readonly List<Prize> _prizes = new List<Prize>();
    [ProtoMember(2, Name=@"prizes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Prize> prizes {
			get {return _prizes;}
		}

    /// <summary>
    /// Same nullable presence scheme as the total above; the getter yields 0 when unset.
    /// </summary>
    private ulong? _cumulativeCoinsBet;
    [ProtoMember(3, IsRequired = false, Name=@"cumulativeCoinsBet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong cumulativeCoinsBet
    {
      get { return _cumulativeCoinsBet ?? default(ulong); }
      set { _cumulativeCoinsBet = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cumulativeCoinsBetSpecified
    {
      get { return _cumulativeCoinsBet != null; }
      // Setting true when unset materialises 0; setting false drops the value so tag 3 is not
      // serialized.
      set { if (value == (_cumulativeCoinsBet == null)) _cumulativeCoinsBet = value ? cumulativeCoinsBet : (ulong?)null; }
    }
    private bool ShouldSerializecumulativeCoinsBet() { return cumulativeCoinsBetSpecified; }
    private void ResetcumulativeCoinsBet() { cumulativeCoinsBetSpecified = false; }

    /// <summary>
    /// Holds fields read from the wire whose tags match no member here; it is created lazily only
    /// when GetExtensionObject is asked to create it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One prize row: an optional Award plus minRank and maxRank bounds, with no check that minRank
  /// is at most maxRank.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"Prize")]
  public class Prize : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Message-typed member with no Specified flag: null alone marks it absent, and
    /// DefaultValue(null) marks null as the value that is not written.
    /// </summary>
    private Award _award = null;
    [ProtoMember(1, IsRequired = false, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public Award award
    {
      get { return _award; }
      set { _award = value; }
    }

    private uint? _minRank;
    [ProtoMember(2, IsRequired = false, Name=@"minRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint minRank
    {
      // Returns 0 when unset, so an unset bound reads the same as an explicit rank 0.
      get { return _minRank ?? default(uint); }
      set { _minRank = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool minRankSpecified
    {
      get { return _minRank != null; }
      // Setting true on an unset minRank stores 0; setting false removes it from the serialized
      // output.
      set { if (value == (_minRank == null)) _minRank = value ? minRank : (uint?)null; }
    }
    private bool ShouldSerializeminRank() { return minRankSpecified; }
    private void ResetminRank() { minRankSpecified = false; }

    private uint? _maxRank;
    [ProtoMember(3, IsRequired = false, Name=@"maxRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint maxRank
    {
      // Same as minRank: yields 0 when absent, and maxRankSpecified tells the two cases apart.
      get { return _maxRank ?? default(uint); }
      set { _maxRank = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool maxRankSpecified
    {
      get { return _maxRank != null; }
      set { if (value == (_maxRank == null)) _maxRank = value ? maxRank : (uint?)null; }
    }
    private bool ShouldSerializemaxRank() { return maxRankSpecified; }
    private void ResetmaxRank() { maxRankSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One score change for a user in a tournament: four optional string identifiers, then numeric
  /// score, coin, level and timestamp fields, all at tags 1 to 8.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"TournamentScoreDelta")]
  public class TournamentScoreDelta : IExtensible {
    public TournamentScoreDelta() {}
    
    private string _userId;
    [ProtoMember(1, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      // Returns an empty string when unset, so "" and absent read the same; userIdSpecified
      // distinguishes them.
      get { return _userId ?? ""; }
      set { _userId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool userIdSpecified
    {
      get { return _userId != null; }
      // Setting true on an unset string stores "" and makes it present; setting false nulls it so
      // tag 1 is skipped.
      set { if (value == (_userId == null)) _userId = value ? userId : (string)null; }
    }
    private bool ShouldSerializeuserId() { return userIdSpecified; }
    private void ResetuserId() { userIdSpecified = false; }

    private string _fbId;
    [ProtoMember(2, IsRequired = false, Name=@"fbId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string fbId
    {
      // Same empty-string fallback as userId; the presence flag is fbIdSpecified.
      get { return _fbId ?? ""; }
      set { _fbId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fbIdSpecified
    {
      get { return _fbId != null; }
      set { if (value == (_fbId == null)) _fbId = value ? fbId : (string)null; }
    }
    private bool ShouldSerializefbId() { return fbIdSpecified; }
    private void ResetfbId() { fbIdSpecified = false; }

    private string _slotMachineId;
    [ProtoMember(3, IsRequired = false, Name=@"slotMachineId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string slotMachineId
    {
      // Returns "" when unset; slotMachineIdSpecified reports whether tag 3 was actually set.
      get { return _slotMachineId ?? ""; }
      set { _slotMachineId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool slotMachineIdSpecified
    {
      get { return _slotMachineId != null; }
      set { if (value == (_slotMachineId == null)) _slotMachineId = value ? slotMachineId : (string)null; }
    }
    private bool ShouldSerializeslotMachineId() { return slotMachineIdSpecified; }
    private void ResetslotMachineId() { slotMachineIdSpecified = false; }

    private string _tournamentId;
    [ProtoMember(4, IsRequired = false, Name=@"tournamentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string tournamentId
    {
      // Returns "" when unset; tournamentIdSpecified reports presence of tag 4.
      get { return _tournamentId ?? ""; }
      set { _tournamentId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tournamentIdSpecified
    {
      get { return _tournamentId != null; }
      set { if (value == (_tournamentId == null)) _tournamentId = value ? tournamentId : (string)null; }
    }
    private bool ShouldSerializetournamentId() { return tournamentIdSpecified; }
    private void ResettournamentId() { tournamentIdSpecified = false; }

    /// <summary>
    /// Unsigned, so a delta cannot carry a negative value; TwosComplement encodes it as a plain
    /// varint rather than a zigzag one.
    /// </summary>
    private ulong? _scoreDelta;
    [ProtoMember(5, IsRequired = false, Name=@"scoreDelta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong scoreDelta
    {
      get { return _scoreDelta ?? default(ulong); }
      set { _scoreDelta = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool scoreDeltaSpecified
    {
      get { return _scoreDelta != null; }
      set { if (value == (_scoreDelta == null)) _scoreDelta = value ? scoreDelta : (ulong?)null; }
    }
    private bool ShouldSerializescoreDelta() { return scoreDeltaSpecified; }
    private void ResetscoreDelta() { scoreDeltaSpecified = false; }

    private ulong? _coinsRisked;
    [ProtoMember(6, IsRequired = false, Name=@"coinsRisked", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong coinsRisked
    {
      // Returns 0 when unset; coinsRiskedSpecified separates an explicit 0 from absence.
      get { return _coinsRisked ?? default(ulong); }
      set { _coinsRisked = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool coinsRiskedSpecified
    {
      get { return _coinsRisked != null; }
      set { if (value == (_coinsRisked == null)) _coinsRisked = value ? coinsRisked : (ulong?)null; }
    }
    private bool ShouldSerializecoinsRisked() { return coinsRiskedSpecified; }
    private void ResetcoinsRisked() { coinsRiskedSpecified = false; }

    private uint? _userLevel;
    [ProtoMember(7, IsRequired = false, Name=@"userLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint userLevel
    {
      // Returns 0 when unset; userLevelSpecified reports whether tag 7 was provided.
      get { return _userLevel ?? default(uint); }
      set { _userLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool userLevelSpecified
    {
      get { return _userLevel != null; }
      set { if (value == (_userLevel == null)) _userLevel = value ? userLevel : (uint?)null; }
    }
    private bool ShouldSerializeuserLevel() { return userLevelSpecified; }
    private void ResetuserLevel() { userLevelSpecified = false; }

    private ulong? _timestamp;
    [ProtoMember(8, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong timestamp
    {
      // Returns 0 when unset; the code gives the value no unit, and timestampSpecified tells 0
      // from absent.
      get { return _timestamp ?? default(ulong); }
      set { _timestamp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timestampSpecified
    {
      get { return _timestamp != null; }
      set { if (value == (_timestamp == null)) _timestamp = value ? timestamp : (ulong?)null; }
    }
    private bool ShouldSerializetimestamp() { return timestampSpecified; }
    private void Resettimestamp() { timestampSpecified = false; }
  
    /// <summary>
    /// Keeps fields with tags other than 1 to 8 found while deserializing a delta.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wrapper message so that a batch of deltas can be serialized as one repeated field at tag 1.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"TournamentScoreDeltas")]
  public class TournamentScoreDeltas : IExtensible{
    /// <summary>
    /// Readonly list that deserialization fills by appending; replace its contents with Clear and
    /// Add.
    /// </summary>
    private readonly List<TournamentScoreDelta> _deltas = new List<TournamentScoreDelta>();
    [ProtoMember(1, Name=@"deltas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<TournamentScoreDelta> deltas {
			get { return _deltas; }
		}
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Record of a tournament that has ended: optional id, name and end time, the caller's
  /// PlayerEntry, an Award, and a claimed flag.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"FinishedTournament")]
  public class FinishedTournament : IExtensible {
    public FinishedTournament() {}

    private string _id;
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      // Returns "" when unset; idSpecified reports whether tag 1 was present.
      get { return _id ?? ""; }
      set { _id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idSpecified
    {
      get { return _id != null; }
      set { if (value == (_id == null)) _id = value ? id : (string)null; }
    }
    private bool ShouldSerializeid() { return idSpecified; }
    private void Resetid() { idSpecified = false; }

    private string _name;
    [ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      // Returns "" when unset; nameSpecified reports presence of tag 2.
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      set { if (value == (_name == null)) _name = value ? name : (string)null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    private ulong? _endTime;
    [ProtoMember(3, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong endTime
    {
      // Returns 0 when unset; endTimeSpecified tells an explicit 0 from absence.
      get { return _endTime ?? default(ulong); }
      set { _endTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool endTimeSpecified
    {
      get { return _endTime != null; }
      set { if (value == (_endTime == null)) _endTime = value ? endTime : (ulong?)null; }
    }
    private bool ShouldSerializeendTime() { return endTimeSpecified; }
    private void ResetendTime() { endTimeSpecified = false; }

    /// <summary>
    /// Null means tag 4 is absent; there is no separate Specified flag for message-typed members.
    /// </summary>
    private PlayerEntry _playerEntry = null;
    [ProtoMember(4, IsRequired = false, Name=@"playerEntry", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public PlayerEntry playerEntry
    {
      get { return _playerEntry; }
      set { _playerEntry = value; }
    }

    /// <summary>
    /// Null means no award was sent at tag 5; it is presence-tracked the same way as playerEntry.
    /// </summary>
    private Award _award = null;
    [ProtoMember(5, IsRequired = false, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public Award award
    {
      get { return _award; }
      set { _award = value; }
    }

    /// <summary>
    /// Nullable so that three states exist: unset, false and true.
    /// </summary>
    private bool? _claimed;
    [ProtoMember(6, IsRequired = false, Name=@"claimed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool claimed
    {
      // Returns false when unset, which hides absence; use claimedSpecified when an explicit false
      // must be told apart from missing.
      get { return _claimed ?? default(bool); }
      set { _claimed = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool claimedSpecified
    {
      get { return _claimed != null; }
      // Setting true on an unset flag stores false and makes it present; setting false clears it
      // so tag 6 is omitted.
      set { if (value == (_claimed == null)) _claimed = value ? claimed : (bool?)null; }
    }
    private bool ShouldSerializeclaimed() { return claimedSpecified; }
    private void Resetclaimed() { claimedSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wrapper holding a repeated list of FinishedTournament records at tag 1.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"TournamentWins")]
  public class TournamentWins : IExtensible {
    /// <summary>
    /// Read-only reference that deserialization appends to, so a reused instance keeps earlier
    /// entries unless it is cleared first.
    /// </summary>
    private readonly List<FinishedTournament> _completedTournaments = new List<FinishedTournament>();
    [ProtoMember(1, Name=@"completedTournaments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<FinishedTournament> completedTournaments {
			get {return _completedTournaments;}
		}
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Configuration bundle: a repeated TournamentConfig list at tag 1 and one optional PrizeConfig
  /// at tag 2.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"TournamentConfigs")]
  public class TournamentConfigs : IExtensible {
    /// <summary>
    /// Same in-place list rule as the other repeated fields: mutate it, never reassign it.
    /// </summary>
    private readonly List<TournamentConfig> _tournamentConfig = new List<TournamentConfig>();
    [ProtoMember(1, Name=@"tournamentConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<TournamentConfig> tournamentConfig {
			get { return _tournamentConfig; }
		}

		/// <summary>
		/// Null means no prize configuration was sent, and DefaultValue(null) keeps null from being
		/// written.
		/// </summary>
		private PrizeConfig _prize = null;
    [ProtoMember(2, IsRequired = false, Name=@"prize", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public PrizeConfig prize
    {
      get { return _prize; }
      set { _prize = value; }
    }
  
    /// <summary>
    /// Stores any unmapped tags so they are kept when this message is read and written again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
