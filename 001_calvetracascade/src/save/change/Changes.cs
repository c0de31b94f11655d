/*
 * Declares protobuf-net message contracts for a wallet credit claim change, a list of store tabs,
 * support link settings, and tournaments whose leaderboards hold player entries. Each optional
 * scalar lives in a nullable or null-able backing field. Its public property reads through to a
 * zero, UNKNOWN or empty-string default, and a companion Specified flag reports whether a value
 * was actually set. The ShouldSerialize methods consult that flag so unset fields are left off the
 * wire. Required fields have plain backing fields and no flag, repeated fields are getter-only
 * lists the serializer fills in place, and every class keeps a lazily created extension object for
 * fields it has no member for.
 */
using System;
using System.Collections.Generic;
using calvetra.cascade.proto;
using ProtoBuf;
using System.ComponentModel;

namespace calvetra.cascade.save.change
{
    /// <summary>
    /// Change record for a credit claim: one required transaction id plus optional source, trigger
    /// path and reward amount, each of which can be told apart from its default through its
    /// Specified flag.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ClaimCreditChange")]
    public class ClaimCreditChange : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The public parameterless constructor lets the serializer create an empty instance before
        /// it assigns fields from the stream.
        /// </summary>
        public ClaimCreditChange() { }

        private string _txn_id;
        /// <summary>
        /// Required, with no Specified flag, so the getter returns the raw field and an instance
        /// that was never assigned reads null here, unlike the optional strings in this class,
        /// which read as "".
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"txn_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string txn_id
        {
          get { return _txn_id; }
          set { _txn_id = value; }
        }
        /// <summary>
        /// Nullable so that "never set" (null) is distinct from an explicit UNKNOWN; the flag and
        /// ShouldSerialize method below depend on that difference.
        /// </summary>
        private global::calvetra.cascade.proto.wallet.WalletCreditSource? _source;
        /// <summary>
        /// TwosComplement on an enum writes its numeric value as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public calvetra.cascade.proto.wallet.WalletCreditSource source
        {
          // Reads UNKNOWN both when unset and when UNKNOWN was assigned, so callers that must tell
          // these apart check sourceSpecified instead.
          get { return _source ?? calvetra.cascade.proto.wallet.WalletCreditSource.UNKNOWN; }
          set { _source = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sourceSpecified
        {
          get { return _source != null; }
          // Acts only when the request changes state: setting true on an unset field stores the
          // current default (UNKNOWN), so it becomes present on the wire; setting false on a set
          // field clears it to null; setting true when already set, or false when already unset,
          // does nothing.
          set { if (value == (_source == null)) _source = value ? this.source : (calvetra.cascade.proto.wallet.WalletCreditSource?)null; }
        }
        /// <summary>
        /// protobuf-net calls the ShouldSerialize method for a member, so source is written only
        /// while the backing field is non-null; Resetsource clears it back to unset.
        /// </summary>
        private bool ShouldSerializesource() { return sourceSpecified; }
        private void Resetsource() { sourceSpecified = false; }

        private string _triggerPath;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"triggerPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string triggerPath
        {
          // Falls back to "" so readers never get null, while the backing field still records
          // whether a path was ever given.
          get { return _triggerPath ?? ""; }
          set { _triggerPath = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool triggerPathSpecified
        {
          get { return _triggerPath != null; }
          // Setting true on an unset path stores "" via the getter, which makes an empty string
          // present and serialized rather than omitted.
          set { if (value == (_triggerPath == null)) _triggerPath = value ? this.triggerPath : null; }
        }
        private bool ShouldSerializetriggerPath() { return triggerPathSpecified; }
        private void ResettriggerPath() { triggerPathSpecified = false; }

        private ulong? _rewardAmount;
        /// <summary>
        /// TwosComplement on an unsigned integer writes a plain varint, with no zigzag step.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"rewardAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong rewardAmount
        {
          // Unset reads as 0, the same as an explicit zero reward; rewardAmountSpecified is the
          // only way to tell them apart.
          get { return _rewardAmount ?? default(ulong); }
          set { _rewardAmount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rewardAmountSpecified
        {
          get { return _rewardAmount != null; }
          // Example: with no amount set, rewardAmountSpecified = true stores 0, so a zero amount
          // is then written; setting it false afterward drops the field again.
          set { if (value == (_rewardAmount == null)) _rewardAmount = value ? this.rewardAmount : (ulong?)null; }
        }
        private bool ShouldSerializerewardAmount() { return rewardAmountSpecified; }
        private void ResetrewardAmount() { rewardAmountSpecified = false; }
        /// <summary>
        /// Stays null until the serializer or a caller asks for it with createIfMissing set; it
        /// holds fields read from the stream that match no member, so they survive
        /// re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Passes the field by reference so the helper can create and store the extension on first
        /// need; with createIfMissing false it can hand back the still-empty field.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

namespace calvetra.cascade.proto
{
    /// <summary>
    /// Wrapper message whose only content is the repeated list of store tabs.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"StoreTabs")]
    public class StoreTabs : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Parameterless constructor for the serializer; the list is already created by its field
        /// initializer.
        /// </summary>
        public StoreTabs() { }

      /// <summary>
      /// Created once and read-only, so the property is never null; deserializing appends to this
      /// same list, and an empty list writes nothing.
      /// </summary>
      private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.StoreTab> _storeTabs = new global::System.Collections.Generic.List<calvetra.cascade.proto.StoreTab>();
      [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"storeTabs", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<calvetra.cascade.proto.StoreTab> storeTabs
      {
        get { return _storeTabs; }
      }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Store tab with two required strings and no optional fields, so neither has a Specified flag
    /// or a "" fallback.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"StoreTab")]
    public class StoreTab : global::ProtoBuf.IExtensible
    {
        public StoreTab() { }

        private string _tabId;
        /// <summary>
        /// Getter returns the raw field, which is null until assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"tabId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string tabId
        {
          get { return _tabId; }
          set { _tabId = value; }
        }

        private string _tabName;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"tabName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string tabName
        {
          get { return _tabName; }
          set { _tabName = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Support settings: three required link strings and one optional flag that defaults to false.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"SupportConfig")]
    public class SupportConfig : global::ProtoBuf.IExtensible
    {
    public SupportConfig() {}

        private string _faqUrl;
        /// <summary>
        /// Required like the other two link fields; each reads null until assigned, since none of
        /// them falls back to "".
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"faqUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string faqUrl
        {
          get { return _faqUrl; }
          set { _faqUrl = value; }
        }

        private string _forumUrl;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"forumUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string forumUrl
        {
          get { return _forumUrl; }
          set { _forumUrl = value; }
        }

        private string _contactUrl;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"contactUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string contactUrl
        {
          get { return _contactUrl; }
          set { _contactUrl = value; }
        }

        /// <summary>
        /// Nullable so an absent flag can be told apart from an explicit false.
        /// </summary>
        private bool? _hideContactUs;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"hideContactUs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool hideContactUs
        {
          // Unset reads as false, so code that only reads hideContactUs treats a missing value as
          // "show".
          get { return _hideContactUs ?? default(bool); }
          set { _hideContactUs = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hideContactUsSpecified
        {
          get { return _hideContactUs != null; }
          // Setting true on an unset flag stores false explicitly, so a false value is then
          // written instead of being omitted.
          set { if (value == (_hideContactUs == null)) _hideContactUs = value ? this.hideContactUs : (bool?)null; }
        }
        private bool ShouldSerializehideContactUs() { return hideContactUsSpecified; }
        private void ResethideContactUs() { hideContactUsSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}


namespace calvetra.cascade.tournaments.entity
{
  /// <summary>
  /// Root message holding the repeated tournament list.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"Tournaments")]
  public class Tournaments : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Read-only and created with the object, so it is never null; the serializer adds entries to
    /// it in stream order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Tournament> _tournaments = new global::System.Collections.Generic.List<Tournament>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"tournaments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Tournament> tournaments
    {
      get { return _tournaments; }
    }
              
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Single tournament: identity, time window, participants, nested leaderboard, prize table and
  /// level config, plus weighting and scoring settings, with every scalar optional.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"Tournament")]
  public class Tournament : global::ProtoBuf.IExtensible
  {
    private string _id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      // Missing id reads as "", so an empty string cannot by itself show whether an id was ever
      // sent; idSpecified does.
      get { return _id ?? ""; }
      set { _id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idSpecified
    {
      get { return _id != null; }
      set { if (value == (_id == null)) _id = value ? this.id : null; }
    }
    private bool ShouldSerializeid() { return idSpecified; }
    private void Resetid() { idSpecified = false; }

    private string _name;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    private ulong? _startTime;
    /// <summary>
    /// Stored as an unsigned varint; unset reads as 0, the same as an explicit zero start.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong startTime
    {
      get { return _startTime ?? default(ulong); }
      set { _startTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool startTimeSpecified
    {
      get { return _startTime != null; }
      set { if (value == (_startTime == null)) _startTime = value ? this.startTime : (ulong?)null; }
    }
    private bool ShouldSerializestartTime() { return startTimeSpecified; }
    private void ResetstartTime() { startTimeSpecified = false; }

    private ulong? _endTime;
    /// <summary>
    /// Like startTime, unset reads as 0; nothing in this class checks that it comes after
    /// startTime.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong endTime
    {
      get { return _endTime ?? default(ulong); }
      set { _endTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool endTimeSpecified
    {
      get { return _endTime != null; }
      set { if (value == (_endTime == null)) _endTime = value ? this.endTime : (ulong?)null; }
    }
    private bool ShouldSerializeendTime() { return endTimeSpecified; }
    private void ResetendTime() { endTimeSpecified = false; }

    private uint? _noOfParticipants;
    /// <summary>
    /// Kept separately from participatingSlots; nothing in this class keeps the count and the list
    /// in step.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"noOfParticipants", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint noOfParticipants
    {
      get { return _noOfParticipants ?? default(uint); }
      set { _noOfParticipants = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool noOfParticipantsSpecified
    {
      get { return _noOfParticipants != null; }
      set { if (value == (_noOfParticipants == null)) _noOfParticipants = value ? this.noOfParticipants : (uint?)null; }
    }
    private bool ShouldSerializenoOfParticipants() { return noOfParticipantsSpecified; }
    private void ResetnoOfParticipants() { noOfParticipantsSpecified = false; }

    /// <summary>
    /// Repeated string field backed by a read-only list that is never null and is filled in place
    /// during deserialization.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _participatingSlots = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"participatingSlots", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> participatingSlots
    {
      get { return _participatingSlots; }
    }

    /// <summary>
    /// Nested message with no Specified flag: null alone marks it absent, so callers must check for
    /// null before reading entries.
    /// </summary>
    private Leaderboard _leaderboard = null;
    /// <summary>
    /// DefaultValue(null) marks null as the default, so an absent leaderboard is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"leaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Leaderboard leaderboard
    {
      get { return _leaderboard; }
      set { _leaderboard = value; }
    }

    /// <summary>
    /// Nested message handled like leaderboard: null means absent and is not written.
    /// </summary>
    private PrizeTable _prizeTable = null;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"prizeTable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PrizeTable prizeTable
    {
      get { return _prizeTable; }
      set { _prizeTable = value; }
    }

    /// <summary>
    /// Same rule as the other nested messages: a null reference means the config is absent from the
    /// message.
    /// </summary>
    private LevelConfig _levelConfig = null;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"levelConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LevelConfig levelConfig
    {
      get { return _levelConfig; }
      set { _levelConfig = value; }
    }

    private uint? _weight;
    /// <summary>
    /// Unset reads as 0, which cannot be told from an explicit zero weight without weightSpecified.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint weight
    {
      get { return _weight ?? default(uint); }
      set { _weight = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool weightSpecified
    {
      get { return _weight != null; }
      set { if (value == (_weight == null)) _weight = value ? this.weight : (uint?)null; }
    }
    private bool ShouldSerializeweight() { return weightSpecified; }
    private void Resetweight() { weightSpecified = false; }

    private ulong? _minimumScoreToWin;
    /// <summary>
    /// Unset reads as 0, so a missing threshold and an explicit zero threshold read the same unless
    /// minimumScoreToWinSpecified is checked.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"minimumScoreToWin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong minimumScoreToWin
    {
      get { return _minimumScoreToWin ?? default(ulong); }
      set { _minimumScoreToWin = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool minimumScoreToWinSpecified
    {
      get { return _minimumScoreToWin != null; }
      set { if (value == (_minimumScoreToWin == null)) _minimumScoreToWin = value ? this.minimumScoreToWin : (ulong?)null; }
    }
    private bool ShouldSerializeminimumScoreToWin() { return minimumScoreToWinSpecified; }
    private void ResetminimumScoreToWin() { minimumScoreToWinSpecified = false; }

    private uint? _scoreDivisor;
    /// <summary>
    /// Unset reads as 0, so any code dividing by this value has to check scoreDivisorSpecified or
    /// test for zero first.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"scoreDivisor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint scoreDivisor
    {
      get { return _scoreDivisor ?? default(uint); }
      set { _scoreDivisor = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool scoreDivisorSpecified
    {
      get { return _scoreDivisor != null; }
      set { if (value == (_scoreDivisor == null)) _scoreDivisor = value ? this.scoreDivisor : (uint?)null; }
    }
    private bool ShouldSerializescoreDivisor() { return scoreDivisorSpecified; }
    private void ResetscoreDivisor() { scoreDivisorSpecified = false; }

    /// <summary>
    /// Repeated strings in a read-only list; an empty list writes no entries at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _applicableVersions = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(13, Name=@"applicableVersions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> applicableVersions
    {
      get { return _applicableVersions; }
    }

    /// <summary>
    /// Lazily created store for unknown fields, so tags this class has no member for are kept
    /// through a read and write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// Leaderboard message: a single repeated list of player entries.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"Leaderboard")]
  public class Leaderboard : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Entries keep the order they were added or read in; nothing here sorts them by score or rank.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlayerEntry> _playerEntries = new global::System.Collections.Generic.List<PlayerEntry>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"playerEntries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerEntry> playerEntries
    {
      get { return _playerEntries; }
    }
              
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One player's leaderboard row: internal and external ids, score, rank, coins risked and user
  /// level, each optional with its own Specified flag.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"PlayerEntry")]
  public class PlayerEntry : global::ProtoBuf.IExtensible
  {
    private string _id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      // Missing id reads as ""; idSpecified shows whether one was sent.
      get { return _id ?? ""; }
      set { _id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idSpecified
    {
      get { return _id != null; }
      set { if (value == (_id == null)) _id = value ? this.id : null; }
    }
    private bool ShouldSerializeid() { return idSpecified; }
    private void Resetid() { idSpecified = false; }

    private ulong? _score;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong score
    {
      // Unset reads as 0, the same as an explicit zero score.
      get { return _score ?? default(ulong); }
      set { _score = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool scoreSpecified
    {
      get { return _score != null; }
      set { if (value == (_score == null)) _score = value ? this.score : (ulong?)null; }
    }
    private bool ShouldSerializescore() { return scoreSpecified; }
    private void Resetscore() { scoreSpecified = false; }

    private string _externalId;
    /// <summary>
    /// Separate from id and kept as its own field; either, both or neither may be present.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"externalId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string externalId
    {
      get { return _externalId ?? ""; }
      set { _externalId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool externalIdSpecified
    {
      get { return _externalId != null; }
      set { if (value == (_externalId == null)) _externalId = value ? this.externalId : null; }
    }
    private bool ShouldSerializeexternalId() { return externalIdSpecified; }
    private void ResetexternalId() { externalIdSpecified = false; }

    private uint? _rank;
    /// <summary>
    /// Rank is stored as given and not derived from score here; an unset rank reads as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint rank
    {
      get { return _rank ?? default(uint); }
      set { _rank = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rankSpecified
    {
      get { return _rank != null; }
      set { if (value == (_rank == null)) _rank = value ? this.rank : (uint?)null; }
    }
    private bool ShouldSerializerank() { return rankSpecified; }
    private void Resetrank() { rankSpecified = false; }

    private ulong? _coinsRisked;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"coinsRisked", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong coinsRisked
    {
      // Unset reads as 0; coinsRiskedSpecified tells a missing value from an explicit zero.
      get { return _coinsRisked ?? default(ulong); }
      set { _coinsRisked = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool coinsRiskedSpecified
    {
      get { return _coinsRisked != null; }
      set { if (value == (_coinsRisked == null)) _coinsRisked = value ? this.coinsRisked : (ulong?)null; }
    }
    private bool ShouldSerializecoinsRisked() { return coinsRiskedSpecified; }
    private void ResetcoinsRisked() { coinsRiskedSpecified = false; }

    private uint? _userLevel;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"userLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint userLevel
    {
      // Unset reads as 0, the same as an explicit level 0.
      get { return _userLevel ?? default(uint); }
      set { _userLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool userLevelSpecified
    {
      get { return _userLevel != null; }
      set { if (value == (_userLevel == null)) _userLevel = value ? this.userLevel : (uint?)null; }
    }
    private bool ShouldSerializeuserLevel() { return userLevelSpecified; }
    private void ResetuserLevel() { userLevelSpecified = false; }
    /// <summary>
    /// Stays null until requested; it holds unknown fields read for this entry so they are written
    /// back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
