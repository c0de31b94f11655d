/*
 * Routes one boxed value to the protobuf-net write code for its concrete type, choosing by an
 * integer key. protobuf-net's TypeModel base calls the Serialize override with the key it resolved
 * for the value's type and the ProtoWriter that receives the bytes. The switch casts the value to
 * the type tied to that key and passes both to the matching Write overload. Keys run without gaps
 * from 0 to 318, one type each, so the key-to-type pairing is the contract between key lookup and
 * this dispatch. Nothing here holds state: each call depends only on its three arguments.
 */
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class MSlotsProtoSerializer: TypeModel
{
 /// <summary>
 /// Overrides the TypeModel hook and returns nothing itself; its only effect is what the chosen
 /// Write adds to dest. Worked case: key 5 casts value to calvetra.velvet.maps.Map and runs the Map
 /// overload. A key with no case, such as -1 or 319, matches no branch, and with no default branch
 /// the method returns having written nothing and thrown nothing.
 /// </summary>
 protected override void Serialize(int key, object value, ProtoWriter dest)
    {
         // The cast in each case is what binds key to type. If value's runtime type doesn't fit
         // the type named for that key, the cast throws InvalidCastException before Write runs, so
         // nothing reaches dest for this value. A null value passes a cast to a class type and
         // reaches Write as null, while a cast to a value type throws on null instead.
         switch (key) {
            // Keys 0 to 42 hold the calvetra.velvet types, starting here with analytics. Keys 43
            // to 302 hold calvetra.cascade types, and 303 to 318 hold types nested inside types
            // from both roots. The grouping is only by namespace; the dispatch depends on nothing
            // but each single key-type pair.
            case 0: Write((calvetra.velvet.analytics.AnalyticsEventDto) value, dest); break;
            // AnalyticsEventDtos at key 1 and AnalyticsEventDto at key 0 differ by one letter. If
            // a rename or reorder put key 1 on the singular type, a single event would be cast to
            // the plural type and throw, so each key must stay on its exact type.
            case 1: Write((calvetra.velvet.analytics.AnalyticsEventDtos) value, dest); break;
            // Request and response are separate keys, 2 and 3, and each has its own Write overload
            // chosen by the cast, so one cannot be written with the other's key.
            case 2: Write((calvetra.velvet.auth.AuthRequest) value, dest); break;
            case 3: Write((calvetra.velvet.auth.AuthResponse) value, dest); break;
            case 4: Write((calvetra.velvet.link.CreateLinkRequest) value, dest); break;
            case 5: Write((calvetra.velvet.maps.Map) value, dest); break;
            // This Wallet is calvetra.velvet.player.Wallet at key 6. A second Wallet under
            // calvetra.cascade.proto.wallet sits at key 301. Only the fully qualified cast tells
            // them apart, so an instance of either passed with the other's key fails the cast.
            case 6: Write((calvetra.velvet.player.Wallet) value, dest); break;
            case 7: Write((calvetra.velvet.player.GuestPlayer) value, dest); break;
            case 8: Write((calvetra.velvet.player.FacebookPlayer) value, dest); break;
            case 9: Write((calvetra.velvet.player.Energy) value, dest); break;
            // BasePlayer is at key 10, after GuestPlayer at 7 and FacebookPlayer at 8. The switch
            // does no type tests of its own: which Write runs depends only on the key, as long as
            // the cast to the named type succeeds, not on any more specific runtime type value may
            // have.
            case 10: Write((calvetra.velvet.player.BasePlayer) value, dest); break;
            case 11: Write((calvetra.velvet.player.FacebookProfileUrl) value, dest); break;
            // Key 22 is calvetra.velvet.store.Cost. calvetra.cascade.proto.Cost is a different
            // type at key 171, so each key reaches a different Write overload even though the
            // short names match.
            case 12: Write((calvetra.velvet.player.FacebookProfileUrls) value, dest); break;
            case 13: Write((calvetra.velvet.push.LocalizableString) value, dest); break;
            case 14: Write((calvetra.velvet.push.PushTemplate) value, dest); break;
            case 15: Write((calvetra.velvet.push.IOSPushTemplate) value, dest); break;
            case 16: Write((calvetra.velvet.push.AndroidPushTemplate) value, dest); break;
            case 17: Write((calvetra.velvet.push.PushTemplates) value, dest); break;
            // The velvet save-change types take only keys 18 and 19. The much larger cascade
            // save-change set starts at key 229 with Changes, so code writing saves must use the
            // key that belongs to the namespace of the object it holds.
            case 18: Write((calvetra.velvet.save.change.ChangeList) value, dest); break;
            case 19: Write((calvetra.velvet.save.change.SaveDeltaSerializable) value, dest); break;
            // The velvet store types run from key 20 to 34. Types nested in them are keyed far
            // away: PlatformProductId is 30, but its nested Platform and Region are 303 and 304,
            // and VerifyReceiptRequest's nested PurchaseType is 305.
            case 20: Write((calvetra.velvet.store.StoreCatalog) value, dest); break;
            case 21: Write((calvetra.velvet.store.Upgrade) value, dest); break;
            case 22: Write((calvetra.velvet.store.Cost) value, dest); break;
            case 23: Write((calvetra.velvet.store.EnergyReward) value, dest); break;
            case 24: Write((calvetra.velvet.store.WalletReward) value, dest); break;
            case 25: Write((calvetra.velvet.store.ChanceOutcome) value, dest); break;
            case 26: Write((calvetra.velvet.store.ChanceReward) value, dest); break;
            case 27: Write((calvetra.velvet.store.CollectibleReward) value, dest); break;
            case 28: Write((calvetra.velvet.store.RewardList) value, dest); break;
            case 29: Write((calvetra.velvet.store.Reward) value, dest); break;
            // PlatformProductId and its nested Platform and Region have separate keys, 30, 303 and
            // 304. Each is dispatched on its own call with its own key; the case for 30 casts only
            // to the outer type.
            case 30: Write((calvetra.velvet.store.PlatformProductId) value, dest); break;
            case 31: Write((calvetra.velvet.store.Product) value, dest); break;
            case 32: Write((calvetra.velvet.store.UserInventory) value, dest); break;
            case 33: Write((calvetra.velvet.store.InventoryItem) value, dest); break;
            case 34: Write((calvetra.velvet.store.VerifyReceiptRequest) value, dest); break;
            // Telemetry types take keys 35 to 42, the last velvet block. Key 42,
            // ParameterPosition, is the highest key whose type sits directly under
            // calvetra.velvet.
            case 35: Write((calvetra.velvet.telemetry.TelemetryConfig) value, dest); break;
            case 36: Write((calvetra.velvet.telemetry.TelemetryEventConfig) value, dest); break;
            case 37: Write((calvetra.velvet.telemetry.Parameter) value, dest); break;
            case 38: Write((calvetra.velvet.telemetry.KontagentEventConfig) value, dest); break;
            case 39: Write((calvetra.velvet.telemetry.SynergyEventConfig) value, dest); break;
            case 40: Write((calvetra.velvet.telemetry.SynergyParameter) value, dest); break;
            case 41: Write((calvetra.velvet.telemetry.ParameterType) value, dest); break;
            case 42: Write((calvetra.velvet.telemetry.ParameterPosition) value, dest); break;
            // Key 43 starts the calvetra.cascade types. Every case from here through key 302 casts
            // to a type under that root.
            case 43: Write((calvetra.cascade.proto.AchievementConfig) value, dest); break;
            case 44: Write((calvetra.cascade.proto.Achievement) value, dest); break;
            case 45: Write((calvetra.cascade.proto.AgeCheckConfig) value, dest); break;
            // Two types named Award share this area. Key 46 is calvetra.cascade.award.Award and
            // key 48 is calvetra.cascade.config.award.Award, with AwardDescription between them at
            // 47 and its nested AwardType at 306. Swapping 46 and 48 would make every Award cast
            // fail.
            case 46: Write((calvetra.cascade.award.Award) value, dest); break;
            case 47: Write((calvetra.cascade.config.award.AwardDescription) value, dest); break;
            case 48: Write((calvetra.cascade.config.award.Award) value, dest); break;
            // The bonus-state types take keys 49 to 54 and are listed like every other group: one
            // type per key and a direct cast.
            case 49: Write((calvetra.cascade.bonus.BonusModeState) value, dest); break;
            case 50: Write((calvetra.cascade.bonus.SlotMachineState) value, dest); break;
            case 51: Write((calvetra.cascade.bonus.ReelPositions) value, dest); break;
            case 52: Write((calvetra.cascade.bonus.PickerState) value, dest); break;
            case 53: Write((calvetra.cascade.bonus.FreeSpinState) value, dest); break;
            case 54: Write((calvetra.cascade.bonus.BonusModeType) value, dest); break;
            case 55: Write((calvetra.cascade.proto.BoostersConfig) value, dest); break;
            case 56: Write((calvetra.cascade.proto.Booster) value, dest); break;
            case 57: Write((calvetra.cascade.proto.BoosterPack) value, dest); break;
            case 58: Write((calvetra.cascade.proto.BoosterContent) value, dest); break;
            case 59: Write((calvetra.cascade.proto.ContentPart) value, dest); break;
            case 60: Write((calvetra.cascade.proto.DropSource) value, dest); break;
            case 61: Write((calvetra.cascade.proto.BoosterType) value, dest); break;
            case 62: Write((calvetra.cascade.proto.GameProperties) value, dest); break;
            case 63: Write((calvetra.cascade.proto.SaveIntervalConfig) value, dest); break;
            case 64: Write((calvetra.cascade.proto.AssetConfig) value, dest); break;
            case 65: Write((calvetra.cascade.proto.ConfigSettings) value, dest); break;
            case 66: Write((calvetra.cascade.proto.KillSwitchConfig) value, dest); break;
            case 67: Write((calvetra.cascade.proto.BurstlyBootConfig) value, dest); break;
            case 68: Write((calvetra.cascade.proto.TournamentsBootConfig) value, dest); break;
            case 69: Write((calvetra.cascade.proto.BoosterSeedConfig) value, dest); break;
            case 70: Write((calvetra.cascade.proto.BootStrapConfig) value, dest); break;
            // The burstly config types take keys 71 to 75. Region at 74 is
            // calvetra.cascade.config.burstly.Region. It is not the viral Region at 298 or
            // PlatformProductId.Region at 304, though all three have the same short name.
            case 71: Write((calvetra.cascade.config.burstly.BurstlyConfigs) value, dest); break;
            case 72: Write((calvetra.cascade.config.burstly.BurstlyConfig) value, dest); break;
            case 73: Write((calvetra.cascade.config.burstly.ZoneMap) value, dest); break;
            case 74: Write((calvetra.cascade.config.burstly.Region) value, dest); break;
            case 75: Write((calvetra.cascade.config.burstly.AppPlatform) value, dest); break;
            case 76: Write((calvetra.cascade.proto.CascadeConfig) value, dest); break;
            case 77: Write((calvetra.cascade.proto.Resource) value, dest); break;
            case 78: Write((calvetra.cascade.proto.MoverConfig) value, dest); break;
            case 79: Write((calvetra.cascade.proto.XPLevelConfig) value, dest); break;
            case 80: Write((calvetra.cascade.proto.SuiteConfig) value, dest); break;
            case 81: Write((calvetra.cascade.proto.SlotConfig) value, dest); break;
            case 82: Write((calvetra.cascade.proto.ComingSoonConfig) value, dest); break;
            case 83: Write((calvetra.cascade.proto.RainingMoneyConfig) value, dest); break;
            case 84: Write((calvetra.cascade.proto.ATWPickerConfig) value, dest); break;
            case 85: Write((calvetra.cascade.proto.CollectionsConfig) value, dest); break;
            case 86: Write((calvetra.cascade.proto.MinorCollectConfig) value, dest); break;
            case 87: Write((calvetra.cascade.proto.CollectLevelConfig) value, dest); break;
            case 88: Write((calvetra.cascade.proto.MajorCollectConfig) value, dest); break;
            case 89: Write((calvetra.cascade.proto.JackpotCollectConfig) value, dest); break;
            case 90: Write((calvetra.cascade.proto.DeedConfig) value, dest); break;
            case 91: Write((calvetra.cascade.proto.DeedUpgradeConfig) value, dest); break;
            case 92: Write((calvetra.cascade.proto.IncentivizedConnectConfig) value, dest); break;
            case 93: Write((calvetra.cascade.proto.ATWPickerModes) value, dest); break;
            case 94: Write((calvetra.cascade.proto.DeedColor) value, dest); break;
            case 95: Write((calvetra.cascade.proto.SlotType) value, dest); break;
            case 96: Write((calvetra.cascade.proto.CollectiblesConfig) value, dest); break;
            case 97: Write((calvetra.cascade.proto.CollectiblesSlotConfig) value, dest); break;
            case 98: Write((calvetra.cascade.proto.CollectiblesSetConfig) value, dest); break;
            case 99: Write((calvetra.cascade.proto.CollectiblesItemReq) value, dest); break;
            case 100: Write((calvetra.cascade.proto.CollectiblesCardAwardConfig) value, dest); break;
            case 101: Write((calvetra.cascade.proto.CollectiblesCardConfig) value, dest); break;
            case 102: Write((calvetra.cascade.proto.CardWeight) value, dest); break;
            case 103: Write((calvetra.cascade.proto.CollectiblesPackConfig) value, dest); break;
            case 104: Write((calvetra.cascade.proto.CollectiblesUIConfig) value, dest); break;
            case 105: Write((calvetra.cascade.proto.CollectiblesCardFront) value, dest); break;
            case 106: Write((calvetra.cascade.proto.CollectiblesSlotUIConfig) value, dest); break;
            case 107: Write((calvetra.cascade.proto.CollectiblesCardBack) value, dest); break;
            case 108: Write((calvetra.cascade.proto.PrestigeLevelUIConfig) value, dest); break;
            case 109: Write((calvetra.cascade.proto.CollectiblesItemUIConfig) value, dest); break;
            case 110: Write((calvetra.cascade.proto.CollectiblesCardType) value, dest); break;
            // KeyValue at key 111 is a distinct type from lobbyv2.KeyValues at 139 and from
            // LobbyViewRewardChange.KeyValues at 315. The casts name the full paths, so each key
            // must be given a value of exactly its own type.
            case 111: Write((calvetra.cascade.proto.KeyValue) value, dest); break;
            case 112: Write((calvetra.cascade.customersupport.CustomerServiceLocalisedText) value, dest); break;
            case 113: Write((calvetra.cascade.customersupport.LocalisedText) value, dest); break;
            case 114: Write((calvetra.cascade.debug.DebugConfig) value, dest); break;
            case 115: Write((calvetra.cascade.proto.FirstTimeConfig) value, dest); break;
            case 116: Write((calvetra.cascade.proto.FirstTimeResult) value, dest); break;
            case 117: Write((calvetra.cascade.proto.FirstTimeEventItem) value, dest); break;
            case 118: Write((calvetra.cascade.proto.FirstTimeEventMapping) value, dest); break;
            case 119: Write((calvetra.cascade.proto.GambleConfig) value, dest); break;
            case 120: Write((calvetra.cascade.proto.BucketConfig) value, dest); break;
            case 121: Write((calvetra.cascade.proto.RoundConfig) value, dest); break;
            case 122: Write((calvetra.cascade.proto.GambleResult) value, dest); break;
            case 123: Write((calvetra.cascade.proto.GamblePick) value, dest); break;
            case 124: Write((calvetra.cascade.proto.GambleType) value, dest); break;
            case 125: Write((calvetra.cascade.jackpot.CommunityAward) value, dest); break;
            // The jackpot types take keys 125 to 128. Their nested types are keyed later and not
            // in nesting order: JackpotConfig 307, Jackpot 308, TriggerDistribution 316,
            // JackpotWinner 317, TriggerPeriod 318.
            case 126: Write((calvetra.cascade.jackpot.JackpotConfigs) value, dest); break;
            case 127: Write((calvetra.cascade.jackpot.MultipleJackpotConfigs) value, dest); break;
            case 128: Write((calvetra.cascade.jackpot.Jackpots) value, dest); break;
            case 129: Write((calvetra.cascade.proto.AccountLinkDefinition) value, dest); break;
            case 130: Write((calvetra.cascade.proto.AccountLinkDefinitions) value, dest); break;
            case 131: Write((calvetra.cascade.proto.MachineLobbyConfig) value, dest); break;
            // The lobbyv2 types take keys 132 to 146. Config at 132 is the only case casting to a
            // type whose short name is just Config, and its full path is what selects it.
            case 132: Write((calvetra.cascade.proto.lobbyv2.Config) value, dest); break;
            case 133: Write((calvetra.cascade.proto.lobbyv2.ContainerConfig) value, dest); break;
            case 134: Write((calvetra.cascade.proto.lobbyv2.ViewConfig) value, dest); break;
            case 135: Write((calvetra.cascade.proto.lobbyv2.ComponentConfig) value, dest); break;
            case 136: Write((calvetra.cascade.proto.lobbyv2.ScrollableMessageContainerConfig) value, dest); break;
            case 137: Write((calvetra.cascade.proto.lobbyv2.ScrollableMessage) value, dest); break;
            case 138: Write((calvetra.cascade.proto.lobbyv2.SlotContainerConfig) value, dest); break;
            case 139: Write((calvetra.cascade.proto.lobbyv2.KeyValues) value, dest); break;
            case 140: Write((calvetra.cascade.proto.lobbyv2.LobbyViewInteraction) value, dest); break;
            case 141: Write((calvetra.cascade.proto.lobbyv2.LobbyViewInteractionList) value, dest); break;
            case 142: Write((calvetra.cascade.proto.lobbyv2.IncentivisedPNConfigs) value, dest); break;
            case 143: Write((calvetra.cascade.proto.lobbyv2.IncentivisedPNConfig) value, dest); break;
            case 144: Write((calvetra.cascade.proto.lobbyv2.IncentivisedPn) value, dest); break;
            case 145: Write((calvetra.cascade.proto.lobbyv2.ViewType) value, dest); break;
            case 146: Write((calvetra.cascade.proto.lobbyv2.ComponentType) value, dest); break;
            case 147: Write((calvetra.cascade.proto.MachineModeDescription) value, dest); break;
            case 148: Write((calvetra.cascade.proto.FreeSpinModeDescription) value, dest); break;
            case 149: Write((calvetra.cascade.proto.FreeSpinUpsellDescription) value, dest); break;
            case 150: Write((calvetra.cascade.proto.BetDescription) value, dest); break;
            case 151: Write((calvetra.cascade.proto.MultiplierTableDescription) value, dest); break;
            case 152: Write((calvetra.cascade.proto.MultiplierDescription) value, dest); break;
            case 153: Write((calvetra.cascade.proto.SymbolDescription) value, dest); break;
            case 154: Write((calvetra.cascade.proto.ReelDescription) value, dest); break;
            case 155: Write((calvetra.cascade.proto.ReelPositionDescription) value, dest); break;
            case 156: Write((calvetra.cascade.proto.PatternDescription) value, dest); break;
            case 157: Write((calvetra.cascade.proto.SymbolCombinationDescription) value, dest); break;
            // EvaluationStrategy at key 158 has its nested Direction at 312. ReelDescription at
            // 154 has its nested PopulationStrategy at 311. An outer type and its nested type
            // always travel under different keys.
            case 158: Write((calvetra.cascade.proto.EvaluationStrategy) value, dest); break;
            // The msafe types take keys 159 to 161. The nested MSafeConfig.Safe is keyed
            // separately at 313.
            case 159: Write((calvetra.cascade.msafe.MSafeConfig) value, dest); break;
            case 160: Write((calvetra.cascade.msafe.SafeCap) value, dest); break;
            case 161: Write((calvetra.cascade.msafe.MSafe) value, dest); break;
            case 162: Write((calvetra.cascade.proto.NavigationContextConfig) value, dest); break;
            case 163: Write((calvetra.cascade.proto.NavigationTemplateKeys) value, dest); break;
            case 164: Write((calvetra.cascade.proto.NavigationConnection) value, dest); break;
            case 165: Write((calvetra.cascade.proto.OptionsConfig) value, dest); break;
            case 166: Write((calvetra.cascade.proto.PayTableConfig) value, dest); break;
            case 167: Write((calvetra.cascade.proto.PayTableSpecialPageConfig) value, dest); break;
            case 168: Write((calvetra.cascade.proto.PayTablePaysPageConfig) value, dest); break;
            case 169: Write((calvetra.cascade.proto.PayTableSpecialItemConfig) value, dest); break;
            case 170: Write((calvetra.cascade.proto.PickerConfig) value, dest); break;
            // This is calvetra.cascade.proto.Cost, key 171, distinct from the velvet store Cost at
            // 22. Passing a velvet Cost with 171 throws at the cast.
            case 171: Write((calvetra.cascade.proto.Cost) value, dest); break;
            case 172: Write((calvetra.cascade.proto.PickerLevelDescription) value, dest); break;
            case 173: Write((calvetra.cascade.proto.PickerSelectionDescription) value, dest); break;
            case 174: Write((calvetra.cascade.proto.PickerUIConfig) value, dest); break;
            case 175: Write((calvetra.cascade.proto.PickerModeUIConfig) value, dest); break;
            case 176: Write((calvetra.cascade.proto.Threshold) value, dest); break;
            case 177: Write((calvetra.cascade.proto.ThresholdAwardAction) value, dest); break;
            case 178: Write((calvetra.cascade.proto.PlayerStats) value, dest); break;
            case 179: Write((calvetra.cascade.proto.UnclaimedCredits) value, dest); break;
            case 180: Write((calvetra.cascade.proto.UnclaimedCredit) value, dest); break;
            case 181: Write((calvetra.cascade.proto.XP) value, dest); break;
            case 182: Write((calvetra.cascade.proto.SlotMachine) value, dest); break;
            case 183: Write((calvetra.cascade.proto.SuiteProgress) value, dest); break;
            case 184: Write((calvetra.cascade.proto.BoardProgress) value, dest); break;
            case 185: Write((calvetra.cascade.proto.PropertyStatus) value, dest); break;
            case 186: Write((calvetra.cascade.proto.RideStatus) value, dest); break;
            case 187: Write((calvetra.cascade.proto.AgeCheck) value, dest); break;
            case 188: Write((calvetra.cascade.proto.UserRating) value, dest); break;
            case 189: Write((calvetra.cascade.proto.FirstTimeFlag) value, dest); break;
            case 190: Write((calvetra.cascade.proto.CollectiblesProgress) value, dest); break;
            case 191: Write((calvetra.cascade.proto.CollectiblesItem) value, dest); break;
            case 192: Write((calvetra.cascade.proto.CollectiblesSlotStatus) value, dest); break;
            case 193: Write((calvetra.cascade.proto.QuestStatus) value, dest); break;
            case 194: Write((calvetra.cascade.proto.BoosterState) value, dest); break;
            case 195: Write((calvetra.cascade.proto.UnclaimedBoosterPack) value, dest); break;
            // PlayerInfo is key 196, and its nested SpendInfo is key 314. A caller holding a
            // SpendInfo must use 314; 196 would cast it to PlayerInfo and throw.
            case 196: Write((calvetra.cascade.proto.PlayerInfo) value, dest); break;
            case 197: Write((calvetra.cascade.proto.BoosterCreditHistory) value, dest); break;
            case 198: Write((calvetra.cascade.proto.ApplyOn) value, dest); break;
            case 199: Write((calvetra.cascade.proto.LimitedSlotConfig) value, dest); break;
            case 200: Write((calvetra.cascade.proto.Schedule) value, dest); break;
            case 201: Write((calvetra.cascade.proto.XpPromotionConfig) value, dest); break;
            case 202: Write((calvetra.cascade.proto.XpPromotionSlotsConfig) value, dest); break;
            case 203: Write((calvetra.cascade.proto.BonusCollectPromotionConfig) value, dest); break;
            case 204: Write((calvetra.cascade.proto.DfsPromotionConfig) value, dest); break;
            case 205: Write((calvetra.cascade.proto.PromotionsConfig) value, dest); break;
            case 206: Write((calvetra.cascade.proto.RainingMoneyBonusViewConfig) value, dest); break;
            case 207: Write((calvetra.cascade.proto.RainMoneyMrDalvatiaConfig) value, dest); break;
            case 208: Write((calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig) value, dest); break;
            case 209: Write((calvetra.cascade.proto.RainMoneyMysteryBoxCategory) value, dest); break;
            case 210: Write((calvetra.cascade.proto.ReelConfigs) value, dest); break;
            case 211: Write((calvetra.cascade.proto.ReelConfig) value, dest); break;
            case 212: Write((calvetra.cascade.proto.PatternConfig) value, dest); break;
            case 213: Write((calvetra.cascade.proto.ResultActions) value, dest); break;
            case 214: Write((calvetra.cascade.proto.TriggerActions) value, dest); break;
            case 215: Write((calvetra.cascade.proto.CategorizedResultActions) value, dest); break;
            case 216: Write((calvetra.cascade.proto.CategoryRequirement) value, dest); break;
            case 217: Write((calvetra.cascade.proto.ResultAction) value, dest); break;
            case 218: Write((calvetra.cascade.proto.ResultActionPropertyValue) value, dest); break;
            case 219: Write((calvetra.cascade.proto.RideConfigBundle) value, dest); break;
            case 220: Write((calvetra.cascade.proto.RideConfig) value, dest); break;
            case 221: Write((calvetra.cascade.proto.PhaseConfig) value, dest); break;
            case 222: Write((calvetra.cascade.proto.GuardRail) value, dest); break;
            case 223: Write((calvetra.cascade.proto.OverrideConfig) value, dest); break;
            case 224: Write((calvetra.cascade.proto.OutcomeMapping) value, dest); break;
            case 225: Write((calvetra.cascade.proto.OutcomeConfig) value, dest); break;
            case 226: Write((calvetra.cascade.proto.Gaffe) value, dest); break;
            case 227: Write((calvetra.cascade.proto.OutcomeEventMappings) value, dest); break;
            case 228: Write((calvetra.cascade.proto.OutcomeEventMapping) value, dest); break;
            // The cascade save-change types run from key 229, Changes, through 270,
            // AwardContextType. This is the largest contiguous group, so inserting a type here and
            // renumbering would shift the key of every later type up to 318.
            case 229: Write((calvetra.cascade.save.change.Changes) value, dest); break;
            case 230: Write((calvetra.cascade.save.change.Change) value, dest); break;
            case 231: Write((calvetra.cascade.save.change.SpinChange) value, dest); break;
            case 232: Write((calvetra.cascade.save.change.SlotUnlockChange) value, dest); break;
            case 233: Write((calvetra.cascade.save.change.PlayBoardBonusChange) value, dest); break;
            case 234: Write((calvetra.cascade.save.change.LevelUpChange) value, dest); break;
            case 235: Write((calvetra.cascade.save.change.AnalyticsChanges) value, dest); break;
            case 236: Write((calvetra.cascade.save.change.AnalyticsChange) value, dest); break;
            case 237: Write((calvetra.cascade.save.change.DebugGiveCoinsChange) value, dest); break;
            case 238: Write((calvetra.cascade.save.change.DebugGiveXpChange) value, dest); break;
            case 239: Write((calvetra.cascade.save.change.DebugGivePremiumCurrencyChange) value, dest); break;
            case 240: Write((calvetra.cascade.save.change.EnterBonusModeChange) value, dest); break;
            case 241: Write((calvetra.cascade.save.change.PickerBonusPickChange) value, dest); break;
            case 242: Write((calvetra.cascade.save.change.FreeSpinBonusChange) value, dest); break;
            case 243: Write((calvetra.cascade.save.change.ExitBonusModeChange) value, dest); break;
            case 244: Write((calvetra.cascade.save.change.PickerBonusRetryChange) value, dest); break;
            case 245: Write((calvetra.cascade.save.change.RideStatusChange) value, dest); break;
            case 246: Write((calvetra.cascade.save.change.CollectBonusChange) value, dest); break;
            case 247: Write((calvetra.cascade.save.change.GambleBonusChange) value, dest); break;
            case 248: Write((calvetra.cascade.save.change.AgeCheckChange) value, dest); break;
            case 249: Write((calvetra.cascade.save.change.UserRatingChange) value, dest); break;
            case 250: Write((calvetra.cascade.save.change.FirsttimeSeenChange) value, dest); break;
            case 251: Write((calvetra.cascade.save.change.BurstlyRewardClaimChange) value, dest); break;
            case 252: Write((calvetra.cascade.save.change.PlayhavenRewardClaimChange) value, dest); break;
            case 253: Write((calvetra.cascade.save.change.HurryBonusChange) value, dest); break;
            case 254: Write((calvetra.cascade.save.change.AwardUserChange) value, dest); break;
            case 255: Write((calvetra.cascade.save.change.QuestAwardChange) value, dest); break;
            case 256: Write((calvetra.cascade.save.change.QuestStatusUpdateChange) value, dest); break;
            case 257: Write((calvetra.cascade.save.change.SuiteUnlockChange) value, dest); break;
            case 258: Write((calvetra.cascade.save.change.CollectiblesChange) value, dest); break;
            case 259: Write((calvetra.cascade.save.change.TelemetryData) value, dest); break;
            case 260: Write((calvetra.cascade.save.change.DailyBonusChange) value, dest); break;
            case 261: Write((calvetra.cascade.save.change.FreeSpinDiceRollChange) value, dest); break;
            case 262: Write((calvetra.cascade.save.change.TournamentWinAwardChange) value, dest); break;
            case 263: Write((calvetra.cascade.save.change.DailyFreeSpinChange) value, dest); break;
            case 264: Write((calvetra.cascade.save.change.BoosterDeployChange) value, dest); break;
            case 265: Write((calvetra.cascade.save.change.JackpotAcknowledgementChange) value, dest); break;
            case 266: Write((calvetra.cascade.save.change.LobbyViewInteractionChange) value, dest); break;
            // LobbyViewRewardChange at 267 has its nested KeyValues at 315. This is the third
            // distinct type whose short name is KeyValue or KeyValues.
            case 267: Write((calvetra.cascade.save.change.LobbyViewRewardChange) value, dest); break;
            case 268: Write((calvetra.cascade.save.change.ClaimCreditChange) value, dest); break;
            // ChangeType at 269 and AwardContextType at 270 close the save-change group. Key 271
            // moves on to store tabs under calvetra.cascade.proto.
            case 269: Write((calvetra.cascade.save.change.ChangeType) value, dest); break;
            case 270: Write((calvetra.cascade.save.change.AwardContextType) value, dest); break;
            case 271: Write((calvetra.cascade.proto.StoreTabs) value, dest); break;
            case 272: Write((calvetra.cascade.proto.StoreTab) value, dest); break;
            case 273: Write((calvetra.cascade.proto.SupportConfig) value, dest); break;
            // The tournament entity types take keys 274 to 290, from Tournaments through
            // Activation. All of them share one namespace, so the key alone separates, for
            // example, Tournament at 275 from TournamentConfig at 285.
            case 274: Write((calvetra.cascade.tournaments.entity.Tournaments) value, dest); break;
            case 275: Write((calvetra.cascade.tournaments.entity.Tournament) value, dest); break;
            case 276: Write((calvetra.cascade.tournaments.entity.Leaderboard) value, dest); break;
            case 277: Write((calvetra.cascade.tournaments.entity.PlayerEntry) value, dest); break;
            case 278: Write((calvetra.cascade.tournaments.entity.PrizeTable) value, dest); break;
            case 279: Write((calvetra.cascade.tournaments.entity.Prize) value, dest); break;
            case 280: Write((calvetra.cascade.tournaments.entity.TournamentScoreDelta) value, dest); break;
            case 281: Write((calvetra.cascade.tournaments.entity.TournamentScoreDeltas) value, dest); break;
            case 282: Write((calvetra.cascade.tournaments.entity.FinishedTournament) value, dest); break;
            case 283: Write((calvetra.cascade.tournaments.entity.TournamentWins) value, dest); break;
            case 284: Write((calvetra.cascade.tournaments.entity.TournamentConfigs) value, dest); break;
            case 285: Write((calvetra.cascade.tournaments.entity.TournamentConfig) value, dest); break;
            case 286: Write((calvetra.cascade.tournaments.entity.LevelConfig) value, dest); break;
            case 287: Write((calvetra.cascade.tournaments.entity.PrizeConfig) value, dest); break;
            case 288: Write((calvetra.cascade.tournaments.entity.PrizeCategory) value, dest); break;
            case 289: Write((calvetra.cascade.tournaments.entity.PrizeRank) value, dest); break;
            case 290: Write((calvetra.cascade.tournaments.entity.Activation) value, dest); break;
            case 291: Write((calvetra.cascade.config.viral.ViralSettings) value, dest); break;
            case 292: Write((calvetra.cascade.config.viral.AppStoreSettings) value, dest); break;
            case 293: Write((calvetra.cascade.config.viral.FanPageSettings) value, dest); break;
            // The viral config types take keys 291 to 299. Network at 297 differs from
            // AccountLinkDefinition.Network at 309, and Region at 298 differs from the burstly
            // Region at 74.
            case 294: Write((calvetra.cascade.config.viral.ViralConfig) value, dest); break;
            case 295: Write((calvetra.cascade.config.viral.FanPageConfig) value, dest); break;
            case 296: Write((calvetra.cascade.config.viral.AppStoreConfig) value, dest); break;
            case 297: Write((calvetra.cascade.config.viral.Network) value, dest); break;
            case 298: Write((calvetra.cascade.config.viral.Region) value, dest); break;
            case 299: Write((calvetra.cascade.config.viral.AppStoreType) value, dest); break;
            // The wallet types under calvetra.cascade.proto.wallet take keys 300 to 302. Key 302,
            // WalletCreditSource, is the last top-level type before the nested ones begin.
            case 300: Write((calvetra.cascade.proto.wallet.Currency) value, dest); break;
            case 301: Write((calvetra.cascade.proto.wallet.Wallet) value, dest); break;
            case 302: Write((calvetra.cascade.proto.wallet.WalletCreditSource) value, dest); break;
            // From key 303 onward every case casts to a type nested in another type, written with
            // the outer type in the path. PlatformProductId.Platform opens that range.
            case 303: Write((calvetra.velvet.store.PlatformProductId.Platform) value, dest); break;
            case 304: Write((calvetra.velvet.store.PlatformProductId.Region) value, dest); break;
            case 305: Write((calvetra.velvet.store.VerifyReceiptRequest.PurchaseType) value, dest); break;
            case 306: Write((calvetra.cascade.config.award.AwardDescription.AwardType) value, dest); break;
            case 307: Write((calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig) value, dest); break;
            case 308: Write((calvetra.cascade.jackpot.Jackpots.Jackpot) value, dest); break;
            // AccountLinkDefinition.Network at 309 is nested in the type at key 129. It is not the
            // viral Network at 297, so each needs its own key.
            case 309: Write((calvetra.cascade.proto.AccountLinkDefinition.Network) value, dest); break;
            case 310: Write((calvetra.cascade.proto.lobbyv2.IncentivisedPn.Reward) value, dest); break;
            case 311: Write((calvetra.cascade.proto.ReelDescription.PopulationStrategy) value, dest); break;
            case 312: Write((calvetra.cascade.proto.EvaluationStrategy.Direction) value, dest); break;
            case 313: Write((calvetra.cascade.msafe.MSafeConfig.Safe) value, dest); break;
            case 314: Write((calvetra.cascade.proto.PlayerInfo.SpendInfo) value, dest); break;
            case 315: Write((calvetra.cascade.save.change.LobbyViewRewardChange.KeyValues) value, dest); break;
            // TriggerDistribution at 316 and TriggerPeriod at 318 are both nested in
            // JackpotConfig, which itself is nested in JackpotConfigs. The cast path has three
            // levels, and key 317 between them belongs to Jackpots.JackpotWinner instead.
            case 316: Write((calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerDistribution) value, dest); break;
            case 317: Write((calvetra.cascade.jackpot.Jackpots.JackpotWinner) value, dest); break;
            // Key 318 is the highest handled. A key beyond it falls out of the switch with no
            // output, so any type the model keys as 319 or above needs a new case here. Appending
            // a new number leaves every existing key where it is; inserting mid-list and
            // renumbering would move all later keys.
            case 318: Write((calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerPeriod) value, dest); break;

        }
    }
}
