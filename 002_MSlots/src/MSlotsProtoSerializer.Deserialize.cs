/*
 * Reads one protobuf message by turning an integer type key into a typed read call. The
 * protobuf-net runtime calls the overridden Deserialize with a key, the object passed in value and
 * a ProtoReader positioned on the message. Each case casts value to the type tied to that key, so
 * overload resolution picks the matching Read, and the result is returned as object. Some keys go
 * instead to numbered helpers that receive value without a cast. Keys run without gaps from 0 to
 * 318, and any other key gives null.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using calvetra.velvet.analytics;
using calvetra.velvet.auth;
using calvetra.velvet.link;
using calvetra.velvet.maps;
using calvetra.velvet.player;
using calvetra.velvet.push;
using calvetra.velvet.save.change;
using calvetra.velvet.store;
using calvetra.velvet.telemetry;
using calvetra.cascade.proto;
using calvetra.cascade.award;
using calvetra.cascade.config.award;
using calvetra.cascade.bonus;
using calvetra.cascade.config.burstly;
using calvetra.cascade.customersupport;
using calvetra.cascade.debug;
using calvetra.cascade.jackpot;
using calvetra.cascade.proto.lobbyv2;
using calvetra.cascade.msafe;
using calvetra.cascade.save.change;
using calvetra.cascade.tournaments.entity;
using calvetra.cascade.config.viral;
using calvetra.cascade.proto.wallet;

public sealed partial class MSlotsProtoSerializer : TypeModel {
	/// <summary>
	/// Returns whatever the chosen Read overload or numbered helper produces, boxed as object. The
	/// key and the runtime type of value must agree: if value is non-null and not an instance of
	/// the type cast to in its case, the cast throws InvalidCastException. That happens before
	/// source is passed anywhere, so nothing is read from the stream in that failure.
	/// </summary>
	protected override object Deserialize(int key, object value, ProtoReader source) {
		// Keys are dense from 0 through 318, so each key maps to exactly one case. Case labels
		// must be unique in C#, so two types can never share a key here. Adding a type means
		// adding a new case, and renumbering an existing case changes which reader a stored key
		// reaches.
		switch(key) {
			// The static type named in the cast is what selects the Read overload, so the cast
			// decides which reader runs. For example, key 0 casts to AnalyticsEventDto and calls
			// the overload for that type, and key 1 calls the overload for the plural
			// AnalyticsEventDtos.
			case 0: return Read((AnalyticsEventDto) value, source);
			case 1: return Read((AnalyticsEventDtos) value, source);
			case 2: return Read((AuthRequest) value, source);
			case 3: return Read((AuthResponse) value, source);
			case 4: return Read((CreateLinkRequest) value, source);
			case 5: return Read((Map) value, source);
			// Two Wallet types are in scope through the imported namespaces, so an unqualified
			// Wallet would not compile as an ambiguous reference. Key 6 reads
			// calvetra.velvet.player.Wallet and key 301 reads
			// calvetra.cascade.proto.wallet.Wallet. Swapping the qualifiers would pair each key
			// with the other wallet's reader.
			case 6: return Read((calvetra.velvet.player.Wallet) value, source);
			case 7: return Read((GuestPlayer) value, source);
			case 8: return Read((FacebookPlayer) value, source);
			case 9: return Read((Energy) value, source);
			case 10: return Read((BasePlayer) value, source);
			case 11: return Read((FacebookProfileUrl) value, source);
			case 12: return Read((FacebookProfileUrls) value, source);
			case 13: return Read((LocalizableString) value, source);
			case 14: return Read((PushTemplate) value, source);
			// Award exists in both calvetra.cascade.award and calvetra.cascade.config.award, and
			// both namespaces are imported. Key 46 is tied to the first and key 48 to the second,
			// and the full names keep the two overloads apart.
			case 15: return Read((IOSPushTemplate) value, source);
			case 16: return Read((AndroidPushTemplate) value, source);
			case 17: return Read((PushTemplates) value, source);
			case 18: return Read((ChangeList) value, source);
			case 19: return Read((SaveDeltaSerializable) value, source);
			case 20: return Read((StoreCatalog) value, source);
			case 21: return Read((Upgrade) value, source);
			// Key 22 names calvetra.velvet.store.Cost in full because calvetra.cascade.proto,
			// which is also imported, holds another Cost read under key 171.
			case 22: return Read((calvetra.velvet.store.Cost) value, source);
			case 23: return Read((EnergyReward) value, source);
			case 24: return Read((WalletReward) value, source);
			case 25: return Read((ChanceOutcome) value, source);
			case 26: return Read((ChanceReward) value, source);
			case 27: return Read((CollectibleReward) value, source);
			case 28: return Read((RewardList) value, source);
			// Key 29 reads the Reward visible through the imports, a different type from
			// IncentivisedPn.Reward under key 310, even though both show the simple name Reward.
			case 29: return Read((Reward) value, source);
			case 30: return Read((PlatformProductId) value, source);
			case 31: return Read((Product) value, source);
			case 32: return Read((UserInventory) value, source);
			case 33: return Read((InventoryItem) value, source);
			case 34: return Read((VerifyReceiptRequest) value, source);
			case 35: return Read((TelemetryConfig) value, source);
			case 36: return Read((TelemetryEventConfig) value, source);
			case 37: return Read((Parameter) value, source);
			case 38: return Read((KontagentEventConfig) value, source);
			case 39: return Read((SynergyEventConfig) value, source);
			case 40: return Read((SynergyParameter) value, source);
			// From here, some keys skip the cast and pass value on as a plain object to a helper
			// named after the key, so no type check is made at this point for them. The keys
			// handled this way are 41, 42, 54, 61, 74, 75, 93, 94, 95, 110, 124, 145, 146, 209,
			// 269, 270, 297, 298, 299, 302 to 306, 309, 311 and 312.
			case 41: return _41(value, source);
			case 42: return _42(value, source);
			case 43: return Read((AchievementConfig) value, source);
			case 44: return Read((Achievement) value, source);
			case 45: return Read((AgeCheckConfig) value, source);
			case 46: return Read((calvetra.cascade.award.Award) value, source);
			case 47: return Read((AwardDescription) value, source);
			case 48: return Read((calvetra.cascade.config.award.Award) value, source);
			case 49: return Read((BonusModeState) value, source);
			case 50: return Read((SlotMachineState) value, source);
			case 51: return Read((ReelPositions) value, source);
			case 52: return Read((PickerState) value, source);
			case 53: return Read((FreeSpinState) value, source);
			// Key 54 goes through its helper like key 41. It sits between FreeSpinState at 53 and
			// BoostersConfig at 55, which shows that helper keys are mixed in with cast keys
			// rather than grouped at one end.
			case 54: return _54(value, source);
			case 55: return Read((BoostersConfig) value, source);
			case 56: return Read((Booster) value, source);
			case 57: return Read((BoosterPack) value, source);
			case 58: return Read((BoosterContent) value, source);
			case 59: return Read((ContentPart) value, source);
			case 60: return Read((DropSource) value, source);
			case 61: return _61(value, source);
			case 62: return Read((GameProperties) value, source);
			case 63: return Read((SaveIntervalConfig) value, source);
			case 64: return Read((AssetConfig) value, source);
			case 65: return Read((ConfigSettings) value, source);
			case 66: return Read((KillSwitchConfig) value, source);
			case 67: return Read((BurstlyBootConfig) value, source);
			case 68: return Read((TournamentsBootConfig) value, source);
			case 69: return Read((BoosterSeedConfig) value, source);
			case 70: return Read((BootStrapConfig) value, source);
			case 71: return Read((BurstlyConfigs) value, source);
			case 72: return Read((BurstlyConfig) value, source);
			case 73: return Read((ZoneMap) value, source);
			case 74: return _74(value, source);
			case 75: return _75(value, source);
			case 76: return Read((CascadeConfig) value, source);
			case 77: return Read((Resource) value, source);
			case 78: return Read((MoverConfig) value, source);
			case 79: return Read((XPLevelConfig) value, source);
			case 80: return Read((SuiteConfig) value, source);
			case 81: return Read((SlotConfig) value, source);
			case 82: return Read((ComingSoonConfig) value, source);
			case 83: return Read((RainingMoneyConfig) value, source);
			case 84: return Read((ATWPickerConfig) value, source);
			case 85: return Read((CollectionsConfig) value, source);
			case 86: return Read((MinorCollectConfig) value, source);
			case 87: return Read((CollectLevelConfig) value, source);
			case 88: return Read((MajorCollectConfig) value, source);
			case 89: return Read((JackpotCollectConfig) value, source);
			case 90: return Read((DeedConfig) value, source);
			case 91: return Read((DeedUpgradeConfig) value, source);
			case 92: return Read((IncentivizedConnectConfig) value, source);
			case 93: return _93(value, source);
			case 94: return _94(value, source);
			case 95: return _95(value, source);
			case 96: return Read((CollectiblesConfig) value, source);
			case 97: return Read((CollectiblesSlotConfig) value, source);
			case 98: return Read((CollectiblesSetConfig) value, source);
			case 99: return Read((CollectiblesItemReq) value, source);
			case 100: return Read((CollectiblesCardAwardConfig) value, source);
			case 101: return Read((CollectiblesCardConfig) value, source);
			case 102: return Read((CardWeight) value, source);
			case 103: return Read((CollectiblesPackConfig) value, source);
			case 104: return Read((CollectiblesUIConfig) value, source);
			case 105: return Read((CollectiblesCardFront) value, source);
			case 106: return Read((CollectiblesSlotUIConfig) value, source);
			case 107: return Read((CollectiblesCardBack) value, source);
			case 108: return Read((PrestigeLevelUIConfig) value, source);
			case 109: return Read((CollectiblesItemUIConfig) value, source);
			case 110: return _110(value, source);
			case 111: return Read((KeyValue) value, source);
			case 112: return Read((CustomerServiceLocalisedText) value, source);
			case 113: return Read((LocalisedText) value, source);
			case 114: return Read((DebugConfig) value, source);
			case 115: return Read((FirstTimeConfig) value, source);
			case 116: return Read((FirstTimeResult) value, source);
			case 117: return Read((FirstTimeEventItem) value, source);
			case 118: return Read((FirstTimeEventMapping) value, source);
			case 119: return Read((GambleConfig) value, source);
			case 120: return Read((BucketConfig) value, source);
			case 121: return Read((RoundConfig) value, source);
			case 122: return Read((GambleResult) value, source);
			case 123: return Read((GamblePick) value, source);
			case 124: return _124(value, source);
			case 125: return Read((CommunityAward) value, source);
			case 126: return Read((JackpotConfigs) value, source);
			case 127: return Read((MultipleJackpotConfigs) value, source);
			case 128: return Read((Jackpots) value, source);
			case 129: return Read((AccountLinkDefinition) value, source);
			case 130: return Read((AccountLinkDefinitions) value, source);
			case 131: return Read((MachineLobbyConfig) value, source);
			// calvetra.cascade.proto.lobbyv2.Config is written with its full namespace. That keeps
			// key 132 bound to the lobbyv2 Config whatever other Config names the imports bring
			// in.
			case 132: return Read((calvetra.cascade.proto.lobbyv2.Config) value, source);
			case 133: return Read((ContainerConfig) value, source);
			case 134: return Read((ViewConfig) value, source);
			case 135: return Read((ComponentConfig) value, source);
			case 136: return Read((ScrollableMessageContainerConfig) value, source);
			case 137: return Read((ScrollableMessage) value, source);
			case 138: return Read((SlotContainerConfig) value, source);
			// Key 139 reads the lobbyv2 KeyValues. Key 315 reads the KeyValues nested inside
			// LobbyViewRewardChange, which is a separate type with its own overload.
			case 139: return Read((calvetra.cascade.proto.lobbyv2.KeyValues) value, source);
			case 140: return Read((LobbyViewInteraction) value, source);
			case 141: return Read((LobbyViewInteractionList) value, source);
			case 142: return Read((IncentivisedPNConfigs) value, source);
			case 143: return Read((IncentivisedPNConfig) value, source);
			case 144: return Read((IncentivisedPn) value, source);
			case 145: return _145(value, source);
			case 146: return _146(value, source);
			case 147: return Read((MachineModeDescription) value, source);
			case 148: return Read((FreeSpinModeDescription) value, source);
			case 149: return Read((FreeSpinUpsellDescription) value, source);
			case 150: return Read((BetDescription) value, source);
			case 151: return Read((MultiplierTableDescription) value, source);
			case 152: return Read((MultiplierDescription) value, source);
			case 153: return Read((SymbolDescription) value, source);
			case 154: return Read((ReelDescription) value, source);
			case 155: return Read((ReelPositionDescription) value, source);
			case 156: return Read((PatternDescription) value, source);
			case 157: return Read((SymbolCombinationDescription) value, source);
			case 158: return Read((EvaluationStrategy) value, source);
			case 159: return Read((MSafeConfig) value, source);
			case 160: return Read((SafeCap) value, source);
			case 161: return Read((MSafe) value, source);
			case 162: return Read((NavigationContextConfig) value, source);
			case 163: return Read((NavigationTemplateKeys) value, source);
			case 164: return Read((NavigationConnection) value, source);
			case 165: return Read((OptionsConfig) value, source);
			case 166: return Read((PayTableConfig) value, source);
			case 167: return Read((PayTableSpecialPageConfig) value, source);
			case 168: return Read((PayTablePaysPageConfig) value, source);
			case 169: return Read((PayTableSpecialItemConfig) value, source);
			case 170: return Read((PickerConfig) value, source);
			// Key 171 reads the Cost from calvetra.cascade.proto, the counterpart to the velvet
			// store Cost under key 22. Both need their full names.
			case 171: return Read((calvetra.cascade.proto.Cost) value, source);
			case 172: return Read((PickerLevelDescription) value, source);
			case 173: return Read((PickerSelectionDescription) value, source);
			case 174: return Read((PickerUIConfig) value, source);
			case 175: return Read((PickerModeUIConfig) value, source);
			case 176: return Read((Threshold) value, source);
			case 177: return Read((ThresholdAwardAction) value, source);
			case 178: return Read((PlayerStats) value, source);
			case 179: return Read((UnclaimedCredits) value, source);
			case 180: return Read((UnclaimedCredit) value, source);
			case 181: return Read((XP) value, source);
			case 182: return Read((SlotMachine) value, source);
			case 183: return Read((SuiteProgress) value, source);
			case 184: return Read((BoardProgress) value, source);
			case 185: return Read((PropertyStatus) value, source);
			case 186: return Read((RideStatus) value, source);
			case 187: return Read((AgeCheck) value, source);
			case 188: return Read((UserRating) value, source);
			case 189: return Read((FirstTimeFlag) value, source);
			case 190: return Read((CollectiblesProgress) value, source);
			case 191: return Read((CollectiblesItem) value, source);
			case 192: return Read((CollectiblesSlotStatus) value, source);
			case 193: return Read((QuestStatus) value, source);
			case 194: return Read((BoosterState) value, source);
			case 195: return Read((UnclaimedBoosterPack) value, source);
			case 196: return Read((PlayerInfo) value, source);
			case 197: return Read((BoosterCreditHistory) value, source);
			case 198: return Read((ApplyOn) value, source);
			case 199: return Read((LimitedSlotConfig) value, source);
			case 200: return Read((Schedule) value, source);
			case 201: return Read((XpPromotionConfig) value, source);
			case 202: return Read((XpPromotionSlotsConfig) value, source);
			case 203: return Read((BonusCollectPromotionConfig) value, source);
			case 204: return Read((DfsPromotionConfig) value, source);
			case 205: return Read((PromotionsConfig) value, source);
			case 206: return Read((RainingMoneyBonusViewConfig) value, source);
			case 207: return Read((RainMoneyMrDalvatiaConfig) value, source);
			case 208: return Read((RainMoneyMysteryBoxRevealConfig) value, source);
			case 209: return _209(value, source);
			case 210: return Read((ReelConfigs) value, source);
			case 211: return Read((ReelConfig) value, source);
			case 212: return Read((PatternConfig) value, source);
			case 213: return Read((ResultActions) value, source);
			case 214: return Read((TriggerActions) value, source);
			case 215: return Read((CategorizedResultActions) value, source);
			case 216: return Read((CategoryRequirement) value, source);
			case 217: return Read((ResultAction) value, source);
			case 218: return Read((ResultActionPropertyValue) value, source);
			case 219: return Read((RideConfigBundle) value, source);
			case 220: return Read((RideConfig) value, source);
			case 221: return Read((PhaseConfig) value, source);
			case 222: return Read((GuardRail) value, source);
			case 223: return Read((OverrideConfig) value, source);
			case 224: return Read((OutcomeMapping) value, source);
			case 225: return Read((OutcomeConfig) value, source);
			case 226: return Read((Gaffe) value, source);
			case 227: return Read((OutcomeEventMappings) value, source);
			case 228: return Read((OutcomeEventMapping) value, source);
			// Changes and Change are named through calvetra.cascade.save.change because
			// calvetra.velvet.save.change is imported as well. The qualifier pins keys 229 and 230
			// to the cascade types.
			case 229: return Read((calvetra.cascade.save.change.Changes) value, source);
			case 230: return Read((calvetra.cascade.save.change.Change) value, source);
			// Keys 231 through 268 form one long run of single-type change reads, each cast and
			// passed to its overload like the cases above. Inside that run, key 259 reads
			// TelemetryData.
			case 231: return Read((SpinChange) value, source);
			case 232: return Read((SlotUnlockChange) value, source);
			case 233: return Read((PlayBoardBonusChange) value, source);
			case 234: return Read((LevelUpChange) value, source);
			case 235: return Read((AnalyticsChanges) value, source);
			case 236: return Read((AnalyticsChange) value, source);
			case 237: return Read((DebugGiveCoinsChange) value, source);
			case 238: return Read((DebugGiveXpChange) value, source);
			case 239: return Read((DebugGivePremiumCurrencyChange) value, source);
			case 240: return Read((EnterBonusModeChange) value, source);
			case 241: return Read((PickerBonusPickChange) value, source);
			case 242: return Read((FreeSpinBonusChange) value, source);
			case 243: return Read((ExitBonusModeChange) value, source);
			case 244: return Read((PickerBonusRetryChange) value, source);
			case 245: return Read((RideStatusChange) value, source);
			case 246: return Read((CollectBonusChange) value, source);
			case 247: return Read((GambleBonusChange) value, source);
			case 248: return Read((AgeCheckChange) value, source);
			case 249: return Read((UserRatingChange) value, source);
			case 250: return Read((FirsttimeSeenChange) value, source);
			case 251: return Read((BurstlyRewardClaimChange) value, source);
			case 252: return Read((PlayhavenRewardClaimChange) value, source);
			case 253: return Read((HurryBonusChange) value, source);
			case 254: return Read((AwardUserChange) value, source);
			case 255: return Read((QuestAwardChange) value, source);
			case 256: return Read((QuestStatusUpdateChange) value, source);
			case 257: return Read((SuiteUnlockChange) value, source);
			case 258: return Read((CollectiblesChange) value, source);
			case 259: return Read((TelemetryData) value, source);
			case 260: return Read((DailyBonusChange) value, source);
			case 261: return Read((FreeSpinDiceRollChange) value, source);
			case 262: return Read((TournamentWinAwardChange) value, source);
			case 263: return Read((DailyFreeSpinChange) value, source);
			case 264: return Read((BoosterDeployChange) value, source);
			case 265: return Read((JackpotAcknowledgementChange) value, source);
			case 266: return Read((LobbyViewInteractionChange) value, source);
			case 267: return Read((LobbyViewRewardChange) value, source);
			case 268: return Read((ClaimCreditChange) value, source);
			// Keys 269 and 270 hand value uncast to their helpers, then the cast style resumes at
			// 271 with StoreTabs.
			case 269: return _269(value, source);
			case 270: return _270(value, source);
			case 271: return Read((StoreTabs) value, source);
			case 272: return Read((StoreTab) value, source);
			case 273: return Read((SupportConfig) value, source);
			case 274: return Read((Tournaments) value, source);
			case 275: return Read((Tournament) value, source);
			case 276: return Read((Leaderboard) value, source);
			case 277: return Read((PlayerEntry) value, source);
			case 278: return Read((PrizeTable) value, source);
			case 279: return Read((Prize) value, source);
			case 280: return Read((TournamentScoreDelta) value, source);
			case 281: return Read((TournamentScoreDeltas) value, source);
			case 282: return Read((FinishedTournament) value, source);
			case 283: return Read((TournamentWins) value, source);
			case 284: return Read((TournamentConfigs) value, source);
			case 285: return Read((TournamentConfig) value, source);
			case 286: return Read((LevelConfig) value, source);
			case 287: return Read((PrizeConfig) value, source);
			case 288: return Read((PrizeCategory) value, source);
			case 289: return Read((PrizeRank) value, source);
			case 290: return Read((Activation) value, source);
			case 291: return Read((ViralSettings) value, source);
			case 292: return Read((AppStoreSettings) value, source);
			case 293: return Read((FanPageSettings) value, source);
			case 294: return Read((ViralConfig) value, source);
			case 295: return Read((FanPageConfig) value, source);
			case 296: return Read((AppStoreConfig) value, source);
			case 297: return _297(value, source);
			case 298: return _298(value, source);
			case 299: return _299(value, source);
			// Key 300 reads Currency, and key 301 right after it reads the cascade wallet type.
			// This is the second of the two Wallet keys.
			case 300: return Read((Currency) value, source);
			case 301: return Read((calvetra.cascade.proto.wallet.Wallet) value, source);
			case 302: return _302(value, source);
			case 303: return _303(value, source);
			case 304: return _304(value, source);
			case 305: return _305(value, source);
			case 306: return _306(value, source);
			// Keys 307 to 318 are nested types, named through their containing type so that each
			// resolves to its own Read overload. Keys 316 and 318 sit two levels deep inside
			// JackpotConfigs.JackpotConfig.
			case 307: return Read((JackpotConfigs.JackpotConfig) value, source);
			case 308: return Read((Jackpots.Jackpot) value, source);
			case 309: return _309(value, source);
			// Key 310 reads the Reward nested in IncentivisedPn, not the top-level Reward read
			// under key 29.
			case 310: return Read((IncentivisedPn.Reward) value, source);
			case 311: return _311(value, source);
			case 312: return _312(value, source);
			case 313: return Read((MSafeConfig.Safe) value, source);
			// Key 314 reads SpendInfo nested in PlayerInfo. The outer PlayerInfo has its own key,
			// 196.
			case 314: return Read((PlayerInfo.SpendInfo) value, source);
			case 315: return Read((LobbyViewRewardChange.KeyValues) value, source);
			// Keys follow no grouping by containing type here: 316 and 318 both belong to
			// JackpotConfigs.JackpotConfig, while 317 in between is Jackpots.JackpotWinner.
			case 316: return Read((JackpotConfigs.JackpotConfig.TriggerDistribution) value, source);
			case 317: return Read((Jackpots.JackpotWinner) value, source);
			case 318: return Read((JackpotConfigs.JackpotConfig.TriggerPeriod) value, source);
			// Any key outside 0 to 318, including a negative one, returns null without touching
			// source or value. The caller gets null rather than an exception, and the reader
			// position stays unchanged.
			default: return null;
		}
	}
}
