/*
 * Protobuf-net contracts for a batch of saved changes: Changes wraps an ordered list, and each
 * Change carries a required ChangeType, an optional timestamp and a set of optional payload
 * messages, one property per payload class under its own field tag. Payload fields start as null
 * and are written only when set, so a serialized Change holds just the payloads that were
 * assigned. This class does not check that type and the non-null payloads agree. Unknown wire
 * fields, such as payloads from a newer schema, are kept through IExtensible and written back out.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace calvetra.cascade.save.change
{
	[global::System.Serializable, ProtoContract(Name=@"Changes")]
	public class Changes : IExtensible
	{
		/// <summary>
		/// Repeated entries are written in list order and appended in read order, so order survives
		/// a round trip. With no setter, a merge into an existing Changes appends after the entries
		/// already present.
		/// </summary>
		private readonly List<Change> _changes = new List<Change>();
		[ProtoMember(1, Name=@"changes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Change> changes
		{
			get { return _changes; }
		}

		#region IExtensible Members
		/// <summary>
		/// Lazily holds fields read from the wire that match no tag declared on Changes, so they
		/// round-trip unchanged.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	[global::System.Serializable, ProtoContract(Name=@"Change")]
	public class Change : IExtensible
	{		
		/// <summary>
		/// The enum is written as a varint of its underlying value. Because it is required, it is
		/// written even when it holds the enum's zero value, so tag 1 appears in every serialized
		/// Change.
		/// </summary>
		private ChangeType _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ChangeType type
		{
			get { return _type; }
			set { _type = value; }
		}
		
		/// <summary>
		/// Nullable so an unset timestamp is left off the wire instead of being written as 0; the
		/// getter hides the difference by returning 0.
		/// </summary>
		private ulong? _timestamp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong timestamp
		{
			get { return _timestamp ?? default(ulong); }
			set { _timestamp = value; }
		}
		/// <summary>
		/// Hidden from XML serialization and property grids; it reports only whether the backing
		/// field is non-null.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool timestampSpecified
		{
			get { return _timestamp != null; }
			set 
			{ 
				// Setting true on an unset timestamp stores 0, so tag 2 is then written with value
				// 0. Setting false on 42 clears it, and a request that matches the current state
				// is ignored.
				if(value == (_timestamp==null)) 
					_timestamp = value ? this.timestamp : (ulong?)null; 
				} 
		}
		/// <summary>
		/// Both are looked up by name by protobuf-net and System.ComponentModel: ShouldSerialize
		/// gates writing tag 2, and Reset returns the value to unset.
		/// </summary>
		private bool ShouldSerializetimestamp() { return timestampSpecified; }
		private void Resettimestamp() { timestampSpecified = false; }
		
		
		/// <summary>
		/// Each payload below has the same shape: a reference field that defaults to null, a tag
		/// from 100 upward, and DefaultValue(null) so a null payload is skipped when writing. Tags
		/// are the binary wire identity, so renaming a property or its Name string leaves saved
		/// binary data readable, while changing or reusing a tag number does not.
		/// </summary>
		private SpinChange _spin_change = null;
		/// <summary>
		/// Tags from 16 up need a two-byte key. Here 100 shifted left three bits with wire type 2
		/// gives 802, which encodes as the bytes 0xA2 0x06.
		/// </summary>
		[global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"spin_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public SpinChange spin_change
		{
			get { return _spin_change; }
			set { _spin_change = value; }
		}
		/// <summary>
		/// Setting this payload does not clear spin_change or any other payload, so a Change
		/// carries several at once if a caller assigns them; the reader fills whichever tags appear
		/// in the data.
		/// </summary>
		private SlotUnlockChange _slot_unlock_change = null;
		[global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"slot_unlock_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public SlotUnlockChange slot_unlock_change
		{
			get { return _slot_unlock_change; }
			set { _slot_unlock_change = value; }
		}
		private PlayBoardBonusChange _play_board_bonus_change = null;
		[global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"play_board_bonus_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PlayBoardBonusChange play_board_bonus_change
		{
			get { return _play_board_bonus_change; }
			set { _play_board_bonus_change = value; }
		}
		private LevelUpChange _level_up_change = null;
		[global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"level_up_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public LevelUpChange level_up_change
		{
			get { return _level_up_change; }
			set { _level_up_change = value; }
		}
		private EnterBonusModeChange _enter_bonus_mode_change = null;
		[global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"enter_bonus_mode_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public EnterBonusModeChange enter_bonus_mode_change
		{
			get { return _enter_bonus_mode_change; }
			set { _enter_bonus_mode_change = value; }
		}
		private PickerBonusPickChange _picker_bonus_pick_change = null;
		[global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"picker_bonus_pick_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PickerBonusPickChange picker_bonus_pick_change
		{
			get { return _picker_bonus_pick_change; }
			set { _picker_bonus_pick_change = value; }
		}
		private FreeSpinBonusChange _free_spin_bonus_change = null;
		[global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"free_spin_bonus_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public FreeSpinBonusChange free_spin_bonus_change
		{
			get { return _free_spin_bonus_change; }
			set { _free_spin_bonus_change = value; }
		}
		private ExitBonusModeChange _exit_bonus_mode_change = null;
		[global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"exit_bonus_mode_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ExitBonusModeChange exit_bonus_mode_change
		{
			get { return _exit_bonus_mode_change; }
			set { _exit_bonus_mode_change = value; }
		}
		/// <summary>
		/// The field, the property and Name all use the spelling picker_conus, so code that sets
		/// this payload must use that exact property name.
		/// </summary>
		private PickerBonusRetryChange _picker_conus_retry_change = null;
		[global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"picker_conus_retry_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PickerBonusRetryChange picker_conus_retry_change
		{
			get { return _picker_conus_retry_change; }
			set { _picker_conus_retry_change = value; }
		}
		/// <summary>
		/// An unset ride_status_change reads back as null, like every payload here, so readers need
		/// a null check on each payload before use rather than relying on type alone.
		/// </summary>
		private RideStatusChange _ride_status_change = null;
		[global::ProtoBuf.ProtoMember(109, IsRequired = false, Name=@"ride_status_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RideStatusChange ride_status_change
		{
			get { return _ride_status_change; }
			set { _ride_status_change = value; }
		}
		private CollectBonusChange _collect_bonus_change = null;
		[global::ProtoBuf.ProtoMember(110, IsRequired = false, Name=@"collect_bonus_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CollectBonusChange collect_bonus_change
		{
			get { return _collect_bonus_change; }
			set { _collect_bonus_change = value; }
		}
		private GambleBonusChange _gamble_bonus_change = null;
		[global::ProtoBuf.ProtoMember(111, IsRequired = false, Name=@"gamble_bonus_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GambleBonusChange gamble_bonus_change
		{
			get { return _gamble_bonus_change; }
			set { _gamble_bonus_change = value; }
		}
		/// <summary>
		/// DefaultValue(null) also tells System.ComponentModel tooling that the default is null, so
		/// resetting the property through a property descriptor sets it back to null.
		/// </summary>
		private AgeCheckChange _age_check_change = null;
		[global::ProtoBuf.ProtoMember(112, IsRequired = false, Name=@"age_check_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public AgeCheckChange age_check_change
		{
			get { return _age_check_change; }
			set { _age_check_change = value; }
		}
		private UserRatingChange _user_rating_change = null;
		[global::ProtoBuf.ProtoMember(113, IsRequired = false, Name=@"user_rating_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public UserRatingChange user_rating_change
		{
			get { return _user_rating_change; }
			set { _user_rating_change = value; }
		}
		private FirsttimeSeenChange _firsttime_seen_change = null;
		[global::ProtoBuf.ProtoMember(114, IsRequired = false, Name=@"firsttime_seen_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public FirsttimeSeenChange firsttime_seen_change
		{
			get { return _firsttime_seen_change; }
			set { _firsttime_seen_change = value; }
		}
		private BurstlyRewardClaimChange _burstly_reward_claim_change = null;
		[global::ProtoBuf.ProtoMember(115, IsRequired = false, Name=@"burstly_reward_claim_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public BurstlyRewardClaimChange burstly_reward_claim_change
		{
			get { return _burstly_reward_claim_change; }
			set { _burstly_reward_claim_change = value; }
		}
		private AwardUserChange _award_user_change = null;
		[global::ProtoBuf.ProtoMember(116, IsRequired = false, Name=@"award_user_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public AwardUserChange award_user_change
		{
			get { return _award_user_change; }
			set { _award_user_change = value; }
		}
		/// <summary>
		/// Setters store the reference they are given, so a payload object shared between two
		/// Changes is serialized into both, and edits to it show in each.
		/// </summary>
		private SuiteUnlockChange _suite_unlock_change = null;
		[global::ProtoBuf.ProtoMember(117, IsRequired = false, Name=@"suite_unlock_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public SuiteUnlockChange suite_unlock_change
		{
			get { return _suite_unlock_change; }
			set { _suite_unlock_change = value; }
		}
		private CollectiblesChange _collectibles_change = null;
		[global::ProtoBuf.ProtoMember(118, IsRequired = false, Name=@"collectibles_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CollectiblesChange collectibles_change
		{
			get { return _collectibles_change; }
			set { _collectibles_change = value; }
		}
		private DailyBonusChange _daily_bonus_change = null;
		[global::ProtoBuf.ProtoMember(119, IsRequired = false, Name=@"daily_bonus_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DailyBonusChange daily_bonus_change
		{
			get { return _daily_bonus_change; }
			set { _daily_bonus_change = value; }
		}
		/// <summary>
		/// On the wire each set payload costs its two-byte key, a length prefix and the nested
		/// message. A non-null but empty payload still takes three bytes: the key plus a zero
		/// length.
		/// </summary>
		private FreeSpinDiceRollChange _free_spin_dice_roll_change = null;
		[global::ProtoBuf.ProtoMember(120, IsRequired = false, Name=@"free_spin_dice_roll_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public FreeSpinDiceRollChange free_spin_dice_roll_change
		{
			get { return _free_spin_dice_roll_change; }
			set { _free_spin_dice_roll_change = value; }
		}
		private TournamentWinAwardChange _tournament_win_award_change = null;
		[global::ProtoBuf.ProtoMember(121, IsRequired = false, Name=@"tournament_win_award_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public TournamentWinAwardChange tournament_win_award_change
		{
			get { return _tournament_win_award_change; }
			set { _tournament_win_award_change = value; }
		}
		private PlayhavenRewardClaimChange _playhaven_reward_claim_change = null;
		[global::ProtoBuf.ProtoMember(122, IsRequired = false, Name=@"playhaven_reward_claim_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PlayhavenRewardClaimChange playhaven_reward_claim_change
		{
			get { return _playhaven_reward_claim_change; }
			set { _playhaven_reward_claim_change = value; }
		}
		private QuestAwardChange _quest_award_change = null;
		[global::ProtoBuf.ProtoMember(123, IsRequired = false, Name=@"quest_award_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public QuestAwardChange quest_award_change
		{
			get { return _quest_award_change; }
			set { _quest_award_change = value; }
		}
		private QuestStatusUpdateChange _quest_status_change = null;
		[global::ProtoBuf.ProtoMember(124, IsRequired = false, Name=@"quest_status_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public QuestStatusUpdateChange quest_status_change
		{
			get { return _quest_status_change; }
			set { _quest_status_change = value; }
		}
		private DailyFreeSpinChange _daily_free_spin_change = null;
		[global::ProtoBuf.ProtoMember(125, IsRequired = false, Name=@"daily_free_spin_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DailyFreeSpinChange daily_free_spin_change
		{
			get { return _daily_free_spin_change; }
			set { _daily_free_spin_change = value; }
		}
		private BoosterDeployChange _booster_deploy_change = null;
		[global::ProtoBuf.ProtoMember(126, IsRequired = false, Name=@"booster_deploy_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public BoosterDeployChange booster_deploy_change
		{
			get { return _booster_deploy_change; }
			set { _booster_deploy_change = value; }
		}
		private JackpotAcknowledgementChange _jackpot_acknowledgement_change = null;
		[global::ProtoBuf.ProtoMember(127, IsRequired = false, Name=@"jackpot_acknowledgement_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public JackpotAcknowledgementChange jackpot_acknowledgement_change
		{
			get { return _jackpot_acknowledgement_change; }
			set { _jackpot_acknowledgement_change = value; }
		}
		private LobbyViewInteractionChange _lobby_view_interaction_change = null;
		[global::ProtoBuf.ProtoMember(128, IsRequired = false, Name=@"lobby_view_interaction_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public LobbyViewInteractionChange lobby_view_interaction_change
		{
			get { return _lobby_view_interaction_change; }
			set { _lobby_view_interaction_change = value; }
		}
		private LobbyViewRewardChange _lobby_view_reward_change = null;
		[global::ProtoBuf.ProtoMember(129, IsRequired = false, Name=@"lobby_view_reward_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public LobbyViewRewardChange lobby_view_reward_change
		{
			get { return _lobby_view_reward_change; }
			set { _lobby_view_reward_change = value; }
		}
		/// <summary>
		/// Tag 130 ends the contiguous 100–130 run; tags 131 through 998 are unused in this class,
		/// so a new payload can take the next free number without a clash.
		/// </summary>
		private ClaimCreditChange _claim_credit_change = null;
		[global::ProtoBuf.ProtoMember(130, IsRequired = false, Name=@"claim_credit_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ClaimCreditChange claim_credit_change
		{
			get { return _claim_credit_change; }
			set { _claim_credit_change = value; }
		}
		
		/// <summary>
		/// Tag 999 stands apart from the 100–130 run. Its key is 999 × 8 + 2 = 7994, still two
		/// bytes because it is below 16384.
		/// </summary>
		private AnalyticsChange _analytics_change = null;
		[global::ProtoBuf.ProtoMember(999, IsRequired = false, Name=@"analytics_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public AnalyticsChange analytics_change
		{
			get { return _analytics_change; }
			set { _analytics_change = value; }
		}
		
		/// <summary>
		/// The 1001–1003 fields form a separate block but serialize exactly like the others, so
		/// when set they are saved in a Changes list along with every other payload.
		/// </summary>
		private DebugGiveCoinsChange _debug_give_coins_change = null;
		[global::ProtoBuf.ProtoMember(1001, IsRequired = false, Name=@"debug_give_coins_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DebugGiveCoinsChange debug_give_coins_change
		{
			get { return _debug_give_coins_change; }
			set { _debug_give_coins_change = value; }
		}
		private DebugGiveXpChange _debug_give_xp_change = null;
		[global::ProtoBuf.ProtoMember(1002, IsRequired = false, Name=@"debug_give_xp_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DebugGiveXpChange debug_give_xp_change
		{
			get { return _debug_give_xp_change; }
			set { _debug_give_xp_change = value; }
		}
		/// <summary>
		/// 1003 is the highest tag in the message; 1003 × 8 + 2 = 8026 still fits a two-byte key,
		/// so these fields cost no more per key than tag 100.
		/// </summary>
		private DebugGivePremiumCurrencyChange _debug_give_premium_currency_change = null;
		[global::ProtoBuf.ProtoMember(1003, IsRequired = false, Name=@"debug_give_premium_currency_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DebugGivePremiumCurrencyChange debug_give_premium_currency_change
		{
			get { return _debug_give_premium_currency_change; }
			set { _debug_give_premium_currency_change = value; }
		}

		#region IExtensible Members
		/// <summary>
		/// Null until protobuf-net meets a field tag that Change does not declare.
		/// Extensible.GetExtensionObject then creates the object when createIfMissing is true and
		/// stores the raw field, so it is written back on the next serialization.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
