/*
 * Holds one player's saved state as a protobuf-net message: identity, progress, timers, boosters,
 * quests, tournaments and a wallet, each under a fixed field number. Optional scalars are kept in
 * nullable backing fields, so "never set" and "set to the default" stay distinct. Each scalar has
 * a Specified flag and ShouldSerialize/Reset methods, which protobuf-net finds by name and uses to
 * skip absent fields and clear them. Nested messages are absent when null. Repeated fields are
 * getter-only lists that are never null and are filled in place during deserialization. Fields the
 * contract does not know are kept in an extension object, so they survive a read-then-write round
 * trip.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using calvetra.cascade.tournaments.entity;
using calvetra.cascade.proto.wallet;

namespace calvetra.cascade.proto
{
    /// <summary>
    /// The contract name and the ProtoMember numbers decide the wire layout, so renumbering or
    /// reusing a number breaks data already stored under it.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"PlayerStats")]
    public class PlayerStats : IExtensible
    {
        /// <summary>
        /// A null backing field means the id is absent and will not be written; any assigned
        /// string, even an empty one, counts as present.
        /// </summary>
        private string _id;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            // Reading never yields null, so callers cannot tell an absent id from the fallback
            // value by the getter alone; idSpecified answers that.
            get { return _id ?? ""; }
            set { _id = value; }
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep this presence flag out of XML serialization and
        /// property grids, leaving it as a protobuf-net presence hook only.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idSpecified
        {
            get { return _id != null; }
            set
            {
                // The setter acts only when the requested state differs from the current one: true
                // on a null field stores the getter's fallback, which makes it present; false on a
                // set field nulls it; matching requests leave the value untouched.
                if(value == (_id == null))
                    _id = value ? this.id : (string)null;
            }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerialize{member} by name convention and skips field 1 when it
        /// returns false.
        /// </summary>
        private bool ShouldSerializeid() { return idSpecified; }
        /// <summary>
        /// protobuf-net calls Reset{member} by name to clear the member; here that drops the id
        /// back to absent.
        /// </summary>
        private void Resetid() { idSpecified = false; }

        /// <summary>
        /// Follows the same null-means-absent pattern as _id, with its own Specified flag and hooks
        /// for field 2.
        /// </summary>
        private string _currentSlotMachine;
        [ProtoMember(2, IsRequired = false, Name = @"currentSlotMachine", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string currentSlotMachine
        {
            get { return _currentSlotMachine ?? ""; }
            set { _currentSlotMachine = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool currentSlotMachineSpecified
        {
            get { return _currentSlotMachine != null; }
            set
            {
                if(value == (_currentSlotMachine == null))
                    _currentSlotMachine = value ? this.currentSlotMachine : (string)null;
            }
        }
        private bool ShouldSerializecurrentSlotMachine() { return currentSlotMachineSpecified; }
        private void ResetcurrentSlotMachine() { currentSlotMachineSpecified = false; }

        /// <summary>
        /// Nested messages need no Specified flag: null means the field is absent and nothing is
        /// written for field 3.
        /// </summary>
        private XP _xp = null;
        [ProtoMember(3, IsRequired = false, Name = @"xp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(XP))]
        public XP xp
        {
            get { return _xp; }
            set { _xp = value; }
        }
        /// <summary>
        /// Getter-only, so protobuf-net adds decoded items to this same instance; deserializing
        /// into an object that already holds entries appends to them instead of replacing them.
        /// </summary>
        private readonly List<SuiteProgress> _suiteProgress = new List<SuiteProgress>();
        /// <summary>
        /// Repeated fields carry no IsRequired flag: an empty list writes nothing and reads back as
        /// empty, never null.
        /// </summary>
        [ProtoMember(4, Name = @"suiteProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SuiteProgress> suiteProgress
        {
          get { return _suiteProgress; }
        }
    
        private RideStatus _rideStatus = null;
        [ProtoMember(5, IsRequired = false, Name = @"rideStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(RideStatus))]
        public RideStatus rideStatus
        {
            get { return _rideStatus; }
            set { _rideStatus = value; }
        }
        /// <summary>
        /// Unlike the string fields, an int has no natural "absent" value, so presence lives in the
        /// nullable wrapper.
        /// </summary>
        private int? _saveRevision;
        /// <summary>
        /// ZigZag encoding maps small negative numbers to short varints, so a revision of -1 costs
        /// one byte rather than ten.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"saveRevision", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int saveRevision
        {
            // An absent revision reads as 0, the same as an explicit 0; only saveRevisionSpecified
            // separates them.
            get { return _saveRevision ?? default(int); }
            set { _saveRevision = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool saveRevisionSpecified
        {
            get { return _saveRevision != null; }
            set
            {
                // Example: with the field null, setting the flag true stores 0 and 0 is then
                // written; with the field at 5, setting it true leaves 5 in place.
                if(value == (_saveRevision == null))
                    _saveRevision = value ? this.saveRevision : (int?)null;
            }
        }
        private bool ShouldSerializesaveRevision() { return saveRevisionSpecified; }
        private void ResetsaveRevision() { saveRevisionSpecified = false; }

        /// <summary>
        /// Absent when null, like xp; field 7.
        /// </summary>
        private AgeCheck _ageCheck = null;
        [ProtoMember(7, IsRequired = false, Name = @"ageCheck", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(AgeCheck))]
        public AgeCheck ageCheck
        {
            get { return _ageCheck; }
            set { _ageCheck = value; }
        }
    
        /// <summary>
        /// Absent when null; field 8.
        /// </summary>
        private UserRating _userRating = null;
        [ProtoMember(8, IsRequired = false, Name = @"userRating", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(UserRating))]
        public UserRating userRating
        {
            get { return _userRating; }
            set { _userRating = value; }
        }
        /// <summary>
        /// Never null and filled in place on deserialization, like suiteProgress; field 9.
        /// </summary>
        private readonly List<FirstTimeFlag> _firstTimeFlags = new List<FirstTimeFlag>();
        [ProtoMember(9, Name = @"firstTimeFlags", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<FirstTimeFlag> firstTimeFlags
        {
          get { return _firstTimeFlags; }
        }
    
        /// <summary>
        /// Absent when null; field 10.
        /// </summary>
        private CollectiblesProgress _collectiblesProgress = null;
        [ProtoMember(10, IsRequired = false, Name = @"collectiblesProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CollectiblesProgress))]
        public CollectiblesProgress collectiblesProgress
        {
            get { return _collectiblesProgress; }
            set { _collectiblesProgress = value; }
        }
        /// <summary>
        /// Repeated field 11, appended to in place on deserialization.
        /// </summary>
        private readonly List<FinishedTournament> _finishedTournaments = new List<FinishedTournament>();
        [ProtoMember(11, Name = @"finishedTournaments", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<FinishedTournament> finishedTournaments
        {
          get { return _finishedTournaments; }
        }
    
        /// <summary>
        /// Unsigned values use TwosComplement, the plain varint encoding, so they are written
        /// without zigzag mapping.
        /// </summary>
        private ulong? _lastBetAmount;
        [ProtoMember(12, IsRequired = false, Name = @"lastBetAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong lastBetAmount
        {
            // An absent bet amount reads as 0; lastBetAmountSpecified shows whether 0 was stored
            // explicitly.
            get { return _lastBetAmount ?? default(ulong); }
            set { _lastBetAmount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool lastBetAmountSpecified
        {
            get { return _lastBetAmount != null; }
            set
            {
                // Setting the flag true on an absent field stores 0; setting it false on a stored
                // value discards it.
                if(value == (_lastBetAmount == null))
                    _lastBetAmount = value ? this.lastBetAmount : (ulong?)null;
            }
        }
        private bool ShouldSerializelastBetAmount() { return lastBetAmountSpecified; }
        private void ResetlastBetAmount() { lastBetAmountSpecified = false; }

        /// <summary>
        /// Field 13, nullable ulong with the same presence flag and hooks as lastBetAmount.
        /// </summary>
        private ulong? _lastLoginTime;
        [ProtoMember(13, IsRequired = false, Name = @"lastLoginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong lastLoginTime
        {
            get { return _lastLoginTime ?? default(ulong); }
            set { _lastLoginTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool lastLoginTimeSpecified
        {
            get { return _lastLoginTime != null; }
            set
            {
                if(value == (_lastLoginTime == null))
                    _lastLoginTime = value ? this.lastLoginTime : (ulong?)null;
            }
        }
        private bool ShouldSerializelastLoginTime() { return lastLoginTimeSpecified; }
        private void ResetlastLoginTime() { lastLoginTimeSpecified = false; }

        /// <summary>
        /// Field 14, nullable ulong; absent and zero both read as 0 through the getter.
        /// </summary>
        private ulong? _bonusCollectionFrequency;
        [ProtoMember(14, IsRequired = false, Name = @"bonusCollectionFrequency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong bonusCollectionFrequency
        {
            get { return _bonusCollectionFrequency ?? default(ulong); }
            set { _bonusCollectionFrequency = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bonusCollectionFrequencySpecified
        {
            get { return _bonusCollectionFrequency != null; }
            set
            {
                if(value == (_bonusCollectionFrequency == null))
                    _bonusCollectionFrequency = value ? this.bonusCollectionFrequency : (ulong?)null;
            }
        }
        private bool ShouldSerializebonusCollectionFrequency() { return bonusCollectionFrequencySpecified; }
        private void ResetbonusCollectionFrequency() { bonusCollectionFrequencySpecified = false; }

        /// <summary>
        /// Field 15, nullable ulong following the same presence pattern.
        /// </summary>
        private ulong? _bonusCollectionEndTime;
        [ProtoMember(15, IsRequired = false, Name = @"bonusCollectionEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong bonusCollectionEndTime
        {
            get { return _bonusCollectionEndTime ?? default(ulong); }
            set { _bonusCollectionEndTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bonusCollectionEndTimeSpecified
        {
            get { return _bonusCollectionEndTime != null; }
            set
            {
                if(value == (_bonusCollectionEndTime == null))
                    _bonusCollectionEndTime = value ? this.bonusCollectionEndTime : (ulong?)null;
            }
        }
        private bool ShouldSerializebonusCollectionEndTime() { return bonusCollectionEndTimeSpecified; }
        private void ResetbonusCollectionEndTime() { bonusCollectionEndTimeSpecified = false; }

        /// <summary>
        /// Repeated field 16, filled in place on deserialization.
        /// </summary>
        private readonly List<QuestStatus> _questStatuses = new List<QuestStatus>();
        [ProtoMember(16, Name = @"questStatuses", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<QuestStatus> questStatuses
        {
          get { return _questStatuses; }
        }
    
        /// <summary>
        /// Repeated strings: each id is its own entry on the wire, and duplicates are kept as they
        /// arrive.
        /// </summary>
        private readonly List<string> _failedQuestIds = new List<string>();
        [ProtoMember(17, Name = @"failedQuestIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> failedQuestIds
        {
          get { return _failedQuestIds; }
        }
    
        /// <summary>
        /// Field 18, nullable ulong; only the Specified flag shows whether a claim value was ever
        /// stored.
        /// </summary>
        private ulong? _lastDailyFreeSpinClaimEpoch;
        [ProtoMember(18, IsRequired = false, Name = @"lastDailyFreeSpinClaimEpoch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong lastDailyFreeSpinClaimEpoch
        {
            get { return _lastDailyFreeSpinClaimEpoch ?? default(ulong); }
            set { _lastDailyFreeSpinClaimEpoch = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool lastDailyFreeSpinClaimEpochSpecified
        {
            get { return _lastDailyFreeSpinClaimEpoch != null; }
            set
            {
                if(value == (_lastDailyFreeSpinClaimEpoch == null))
                    _lastDailyFreeSpinClaimEpoch = value ? this.lastDailyFreeSpinClaimEpoch : (ulong?)null;
            }
        }
        private bool ShouldSerializelastDailyFreeSpinClaimEpoch() { return lastDailyFreeSpinClaimEpochSpecified; }
        private void ResetlastDailyFreeSpinClaimEpoch() { lastDailyFreeSpinClaimEpochSpecified = false; }

        /// <summary>
        /// Nullable uint, field 19; an absent count reads as 0, the same as a stored 0, so use the
        /// Specified flag to tell them apart.
        /// </summary>
        private uint? _numDailyFreeSpinsRemaining;
        [ProtoMember(19, IsRequired = false, Name = @"numDailyFreeSpinsRemaining", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint numDailyFreeSpinsRemaining
        {
            get { return _numDailyFreeSpinsRemaining ?? default(uint); }
            set { _numDailyFreeSpinsRemaining = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numDailyFreeSpinsRemainingSpecified
        {
            get { return _numDailyFreeSpinsRemaining != null; }
            set
            {
                if(value == (_numDailyFreeSpinsRemaining == null))
                    _numDailyFreeSpinsRemaining = value ? this.numDailyFreeSpinsRemaining : (uint?)null;
            }
        }
        private bool ShouldSerializenumDailyFreeSpinsRemaining() { return numDailyFreeSpinsRemainingSpecified; }
        private void ResetnumDailyFreeSpinsRemaining() { numDailyFreeSpinsRemainingSpecified = false; }

        /// <summary>
        /// Absent when null; field 20.
        /// </summary>
        private PlayerInfo _playerInfo = null;
        [ProtoMember(20, IsRequired = false, Name = @"playerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(PlayerInfo))]
        public PlayerInfo playerInfo
        {
            get { return _playerInfo; }
            set { _playerInfo = value; }
        }
        /// <summary>
        /// Absent when null; field 21.
        /// </summary>
        private BoosterState _boosterState = null;
        [ProtoMember(21, IsRequired = false, Name = @"boosterState", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(BoosterState))]
        public BoosterState boosterState
        {
            get { return _boosterState; }
            set { _boosterState = value; }
        }
        /// <summary>
        /// Repeated field 22, appended to in place on deserialization.
        /// </summary>
        private readonly List<UnclaimedBoosterPack> _unclaimedBoosterPacks = new List<UnclaimedBoosterPack>();
        [ProtoMember(22, Name = @"unclaimedBoosterPacks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<UnclaimedBoosterPack> unclaimedBoosterPacks
        {
          get { return _unclaimedBoosterPacks; }
        }
    
        /// <summary>
        /// Field 23, nullable ulong with a presence flag and hooks.
        /// </summary>
        private ulong? _lastLevelupEpoch;
        [ProtoMember(23, IsRequired = false, Name = @"lastLevelupEpoch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong lastLevelupEpoch
        {
            get { return _lastLevelupEpoch ?? default(ulong); }
            set { _lastLevelupEpoch = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool lastLevelupEpochSpecified
        {
            get { return _lastLevelupEpoch != null; }
            set
            {
                if(value == (_lastLevelupEpoch == null))
                    _lastLevelupEpoch = value ? this.lastLevelupEpoch : (ulong?)null;
            }
        }
        private bool ShouldSerializelastLevelupEpoch() { return lastLevelupEpochSpecified; }
        private void ResetlastLevelupEpoch() { lastLevelupEpochSpecified = false; }

        /// <summary>
        /// Field 24, nullable ulong with a presence flag and hooks.
        /// </summary>
        private ulong? _timePlayedSinceLastLevelup;
        [ProtoMember(24, IsRequired = false, Name = @"timePlayedSinceLastLevelup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong timePlayedSinceLastLevelup
        {
            get { return _timePlayedSinceLastLevelup ?? default(ulong); }
            set { _timePlayedSinceLastLevelup = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool timePlayedSinceLastLevelupSpecified
        {
            get { return _timePlayedSinceLastLevelup != null; }
            set
            {
                if(value == (_timePlayedSinceLastLevelup == null))
                    _timePlayedSinceLastLevelup = value ? this.timePlayedSinceLastLevelup : (ulong?)null;
            }
        }
        private bool ShouldSerializetimePlayedSinceLastLevelup() { return timePlayedSinceLastLevelupSpecified; }
        private void ResettimePlayedSinceLastLevelup() { timePlayedSinceLastLevelupSpecified = false; }

        /// <summary>
        /// Repeated field 25, never null and appended to in place.
        /// </summary>
        private readonly List<BoosterCreditHistory> _boosterCreditHistories = new List<BoosterCreditHistory>();
        [ProtoMember(25, Name = @"boosterCreditHistories", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<BoosterCreditHistory> boosterCreditHistories
        {
          get { return _boosterCreditHistories; }
        }

        /// <summary>
        /// Field 26 stores a double with the same nullable presence pattern; an absent value reads
        /// as 0.0.
        /// </summary>
        private double? _totalSpend;
        [ProtoMember(26, IsRequired = false, Name = @"totalSpend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double totalSpend
        {
            get { return _totalSpend ?? default(double); }
            set { _totalSpend = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool totalSpendSpecified
        {
            get { return _totalSpend != null; }
            set
            {
                if(value == (_totalSpend == null))
                    _totalSpend = value ? this.totalSpend : (double?)null;
            }
        }
        private bool ShouldSerializetotalSpend() { return totalSpendSpecified; }
        private void ResettotalSpend() { totalSpendSpecified = false; }

        /// <summary>
        /// Field 27, nullable ulong with a presence flag and hooks.
        /// </summary>
        private ulong? _secondLastLoginTime;
        [ProtoMember(27, IsRequired = false, Name = @"secondLastLoginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong secondLastLoginTime
        {
            get { return _secondLastLoginTime ?? default(ulong); }
            set { _secondLastLoginTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool secondLastLoginTimeSpecified
        {
            get { return _secondLastLoginTime != null; }
            set
            {
                if(value == (_secondLastLoginTime == null))
                    _secondLastLoginTime = value ? this.secondLastLoginTime : (ulong?)null;
            }
        }
        private bool ShouldSerializesecondLastLoginTime() { return secondLastLoginTimeSpecified; }
        private void ResetsecondLastLoginTime() { secondLastLoginTimeSpecified = false; }

        /// <summary>
        /// Field 28, nullable ulong with a presence flag and hooks.
        /// </summary>
        private ulong? _registrationTime;
        [ProtoMember(28, IsRequired = false, Name = @"registrationTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong registrationTime
        {
            get { return _registrationTime ?? default(ulong); }
            set { _registrationTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool registrationTimeSpecified
        {
            get { return _registrationTime != null; }
            set
            {
                if(value == (_registrationTime == null))
                    _registrationTime = value ? this.registrationTime : (ulong?)null;
            }
        }
        private bool ShouldSerializeregistrationTime() { return registrationTimeSpecified; }
        private void ResetregistrationTime() { registrationTimeSpecified = false; }

        /// <summary>
        /// A nullable bool gives three states: absent, explicitly false and true; only the last two
        /// are written.
        /// </summary>
        private bool? _newUserRegistration;
        [ProtoMember(29, IsRequired = false, Name = @"newUserRegistration", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool newUserRegistration
        {
            get { return _newUserRegistration ?? default(bool); }
            set { _newUserRegistration = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool newUserRegistrationSpecified
        {
            get { return _newUserRegistration != null; }
            set
            {
                // Setting the flag true on an absent value stores false, so an explicit false is
                // then serialized.
                if(value == (_newUserRegistration == null))
                    _newUserRegistration = value ? this.newUserRegistration : (bool?)null;
            }
        }
        private bool ShouldSerializenewUserRegistration() { return newUserRegistrationSpecified; }
        private void ResetnewUserRegistration() { newUserRegistrationSpecified = false; }

        /// <summary>
        /// Absent when null; the Wallet type comes from the wallet namespace imported above, field
        /// 30.
        /// </summary>
        private Wallet _wallet = null;
        [ProtoMember(30, IsRequired = false, Name = @"wallet", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Wallet))]
        public Wallet wallet
        {
            get { return _wallet; }
            set { _wallet = value; }
        }

        /// <summary>
        /// Holds fields read from the wire that match no ProtoMember here, so they can be written
        /// back out unchanged.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this when it meets unknown fields; with createIfMissing true the
        /// holder is created lazily, and otherwise the current one, possibly null, is returned.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
