/*
 * Builds a fixed lookup table for a protobuf-net TypeModel subclass, giving each of 319 message
 * and value types its own integer key from 0 to 318. The table is a private static dictionary that
 * the static constructor fills once. The runtime runs that constructor before the first instance
 * is created or the first static member is used, so every instance sees the same complete table,
 * and the empty public constructor adds nothing of its own. Keys are written as literals in one
 * unbroken run, grouped by namespace, with nested types at the end. A lookup by Type returns the
 * key; for example, AuthRequest gives 2.
 */
using System;
using System.Collections.Generic;

using global::System.ComponentModel;
using global::ProtoBuf;
using global::ProtoBuf.Meta;

public sealed partial class MSlotsProtoSerializer : TypeModel {
	/// <summary>
	/// Maps each listed Type to its integer key. Matching is by exact Type, so a type not in the
	/// list finds no entry, even if it derives from or is nested in a listed type: TryGetValue
	/// returns false and the indexer throws KeyNotFoundException. Because the field is static and
	/// readonly, the reference is set once in the static constructor and shared by all instances.
	/// Readonly does not freeze the dictionary's contents.
	/// </summary>
	private static readonly Dictionary<Type, int> knownTypes;
	
	/// <summary>
	/// Holds no state of its own. Everything a lookup needs lives in the static table, which is
	/// already filled when this body runs because the static constructor runs first.
	/// </summary>
	public MSlotsProtoSerializer() {
	}

	/// <summary>
	/// Runs at most once per application domain, and the runtime makes concurrent first uses wait
	/// for it, so no caller sees a half-filled table. If any Add throws, for instance because a
	/// type is listed twice, the error surfaces as a TypeInitializationException on first use, and
	/// the class stays unusable for the rest of the run.
	/// </summary>
	static MSlotsProtoSerializer() {
		
		// The capacity 319 equals the number of Add calls below (keys 0 through 318), so the
		// dictionary is sized once and never has to grow while it is filled. To add a type, take
		// the next number, 319, and raise this capacity to 320 to keep that property; a smaller
		// capacity still works but causes a resize.
		knownTypes = new Dictionary<Type, int>(319);
		
		// Keys start at 0 and rise by one on each line. Nothing computes them, so the literal on
		// each line is the only source of a type's number. Dictionary.Add rejects a repeated Type
		// with ArgumentException, but it does not check that the numbers are unique, so two lines
		// given the same number would both be accepted.
		knownTypes.Add(typeof(calvetra.velvet.analytics.AnalyticsEventDto), 	0);
		knownTypes.Add(typeof(calvetra.velvet.analytics.AnalyticsEventDtos), 	1);
		// AuthRequest and AuthResponse take the adjacent keys 2 and 3, so a lookup of
		// typeof(calvetra.velvet.auth.AuthRequest) returns 2.
		knownTypes.Add(typeof(calvetra.velvet.auth.AuthRequest), 	2);
		knownTypes.Add(typeof(calvetra.velvet.auth.AuthResponse), 	3);
		knownTypes.Add(typeof(calvetra.velvet.link.CreateLinkRequest), 	4);
		knownTypes.Add(typeof(calvetra.velvet.maps.Map), 	5);
		// calvetra.velvet.player.Wallet gets key 6, while calvetra.cascade.proto.wallet.Wallet
		// further down gets 301. They are different Type objects, so sharing a simple name causes
		// no clash in the dictionary.
		knownTypes.Add(typeof(calvetra.velvet.player.Wallet), 	6);
		knownTypes.Add(typeof(calvetra.velvet.player.GuestPlayer), 	7);
		knownTypes.Add(typeof(calvetra.velvet.player.FacebookPlayer), 	8);
		knownTypes.Add(typeof(calvetra.velvet.player.Energy), 	9);
		// Key order within a group follows no type hierarchy. BasePlayer is 10 while the player
		// types before it have 7 and 8, and a lookup for one never falls back to another.
		knownTypes.Add(typeof(calvetra.velvet.player.BasePlayer), 	10);
		knownTypes.Add(typeof(calvetra.velvet.player.FacebookProfileUrl), 	11);
		knownTypes.Add(typeof(calvetra.velvet.player.FacebookProfileUrls), 	12);
		knownTypes.Add(typeof(calvetra.velvet.push.LocalizableString), 	13);
		knownTypes.Add(typeof(calvetra.velvet.push.PushTemplate), 	14);
		knownTypes.Add(typeof(calvetra.velvet.push.IOSPushTemplate), 	15);
		knownTypes.Add(typeof(calvetra.velvet.push.AndroidPushTemplate), 	16);
		knownTypes.Add(typeof(calvetra.velvet.push.PushTemplates), 	17);
		knownTypes.Add(typeof(calvetra.velvet.save.change.ChangeList), 	18);
		knownTypes.Add(typeof(calvetra.velvet.save.change.SaveDeltaSerializable), 	19);
		knownTypes.Add(typeof(calvetra.velvet.store.StoreCatalog), 	20);
		knownTypes.Add(typeof(calvetra.velvet.store.Upgrade), 	21);
		// calvetra.velvet.store.Cost takes 22 and calvetra.cascade.proto.Cost takes 171. The full
		// namespace in each typeof keeps them apart; importing both namespaces and writing only
		// the short name would make the reference ambiguous and stop the file compiling.
		knownTypes.Add(typeof(calvetra.velvet.store.Cost), 	22);
		knownTypes.Add(typeof(calvetra.velvet.store.EnergyReward), 	23);
		knownTypes.Add(typeof(calvetra.velvet.store.WalletReward), 	24);
		knownTypes.Add(typeof(calvetra.velvet.store.ChanceOutcome), 	25);
		knownTypes.Add(typeof(calvetra.velvet.store.ChanceReward), 	26);
		knownTypes.Add(typeof(calvetra.velvet.store.CollectibleReward), 	27);
		knownTypes.Add(typeof(calvetra.velvet.store.RewardList), 	28);
		knownTypes.Add(typeof(calvetra.velvet.store.Reward), 	29);
		// PlatformProductId is registered here at 30, and its nested Platform and Region types get
		// their own keys, 303 and 304, near the end. Listing the outer type does not list what it
		// contains.
		knownTypes.Add(typeof(calvetra.velvet.store.PlatformProductId), 	30);
		knownTypes.Add(typeof(calvetra.velvet.store.Product), 	31);
		knownTypes.Add(typeof(calvetra.velvet.store.UserInventory), 	32);
		knownTypes.Add(typeof(calvetra.velvet.store.InventoryItem), 	33);
		knownTypes.Add(typeof(calvetra.velvet.store.VerifyReceiptRequest), 	34);
		// The telemetry group runs from 35 to 42 and ends the calvetra.velvet entries; from 43 on,
		// every type comes from calvetra.cascade.
		knownTypes.Add(typeof(calvetra.velvet.telemetry.TelemetryConfig), 	35);
		knownTypes.Add(typeof(calvetra.velvet.telemetry.TelemetryEventConfig), 	36);
		knownTypes.Add(typeof(calvetra.velvet.telemetry.Parameter), 	37);
		knownTypes.Add(typeof(calvetra.velvet.telemetry.KontagentEventConfig), 	38);
		knownTypes.Add(typeof(calvetra.velvet.telemetry.SynergyEventConfig), 	39);
		knownTypes.Add(typeof(calvetra.velvet.telemetry.SynergyParameter), 	40);
		knownTypes.Add(typeof(calvetra.velvet.telemetry.ParameterType), 	41);
		knownTypes.Add(typeof(calvetra.velvet.telemetry.ParameterPosition), 	42);
		// Namespaces do not stay contiguous. calvetra.cascade.proto entries start at 43 but are
		// broken up by award, bonus, burstly and other namespaces, so a key range carries no
		// namespace meaning.
		knownTypes.Add(typeof(calvetra.cascade.proto.AchievementConfig), 	43);
		knownTypes.Add(typeof(calvetra.cascade.proto.Achievement), 	44);
		knownTypes.Add(typeof(calvetra.cascade.proto.AgeCheckConfig), 	45);
		// Two Award types sit close together: calvetra.cascade.award.Award at 46 and
		// calvetra.cascade.config.award.Award at 48, with AwardDescription between them at 47.
		knownTypes.Add(typeof(calvetra.cascade.award.Award), 	46);
		knownTypes.Add(typeof(calvetra.cascade.config.award.AwardDescription), 	47);
		knownTypes.Add(typeof(calvetra.cascade.config.award.Award), 	48);
		knownTypes.Add(typeof(calvetra.cascade.bonus.BonusModeState), 	49);
		knownTypes.Add(typeof(calvetra.cascade.bonus.SlotMachineState), 	50);
		knownTypes.Add(typeof(calvetra.cascade.bonus.ReelPositions), 	51);
		knownTypes.Add(typeof(calvetra.cascade.bonus.PickerState), 	52);
		knownTypes.Add(typeof(calvetra.cascade.bonus.FreeSpinState), 	53);
		knownTypes.Add(typeof(calvetra.cascade.bonus.BonusModeType), 	54);
		knownTypes.Add(typeof(calvetra.cascade.proto.BoostersConfig), 	55);
		knownTypes.Add(typeof(calvetra.cascade.proto.Booster), 	56);
		knownTypes.Add(typeof(calvetra.cascade.proto.BoosterPack), 	57);
		knownTypes.Add(typeof(calvetra.cascade.proto.BoosterContent), 	58);
		knownTypes.Add(typeof(calvetra.cascade.proto.ContentPart), 	59);
		knownTypes.Add(typeof(calvetra.cascade.proto.DropSource), 	60);
		knownTypes.Add(typeof(calvetra.cascade.proto.BoosterType), 	61);
		knownTypes.Add(typeof(calvetra.cascade.proto.GameProperties), 	62);
		knownTypes.Add(typeof(calvetra.cascade.proto.SaveIntervalConfig), 	63);
		knownTypes.Add(typeof(calvetra.cascade.proto.AssetConfig), 	64);
		knownTypes.Add(typeof(calvetra.cascade.proto.ConfigSettings), 	65);
		knownTypes.Add(typeof(calvetra.cascade.proto.KillSwitchConfig), 	66);
		knownTypes.Add(typeof(calvetra.cascade.proto.BurstlyBootConfig), 	67);
		knownTypes.Add(typeof(calvetra.cascade.proto.TournamentsBootConfig), 	68);
		knownTypes.Add(typeof(calvetra.cascade.proto.BoosterSeedConfig), 	69);
		knownTypes.Add(typeof(calvetra.cascade.proto.BootStrapConfig), 	70);
		knownTypes.Add(typeof(calvetra.cascade.config.burstly.BurstlyConfigs), 	71);
		knownTypes.Add(typeof(calvetra.cascade.config.burstly.BurstlyConfig), 	72);
		knownTypes.Add(typeof(calvetra.cascade.config.burstly.ZoneMap), 	73);
		// This Region (74) is a separate type from calvetra.cascade.config.viral.Region (298) and
		// from calvetra.velvet.store.PlatformProductId.Region (304), so the three have distinct
		// keys.
		knownTypes.Add(typeof(calvetra.cascade.config.burstly.Region), 	74);
		knownTypes.Add(typeof(calvetra.cascade.config.burstly.AppPlatform), 	75);
		knownTypes.Add(typeof(calvetra.cascade.proto.CascadeConfig), 	76);
		knownTypes.Add(typeof(calvetra.cascade.proto.Resource), 	77);
		knownTypes.Add(typeof(calvetra.cascade.proto.MoverConfig), 	78);
		knownTypes.Add(typeof(calvetra.cascade.proto.XPLevelConfig), 	79);
		knownTypes.Add(typeof(calvetra.cascade.proto.SuiteConfig), 	80);
		knownTypes.Add(typeof(calvetra.cascade.proto.SlotConfig), 	81);
		knownTypes.Add(typeof(calvetra.cascade.proto.ComingSoonConfig), 	82);
		knownTypes.Add(typeof(calvetra.cascade.proto.RainingMoneyConfig), 	83);
		knownTypes.Add(typeof(calvetra.cascade.proto.ATWPickerConfig), 	84);
		knownTypes.Add(typeof(calvetra.cascade.proto.CollectionsConfig), 	85);
		knownTypes.Add(typeof(calvetra.cascade.proto.MinorCollectConfig), 	86);
		knownTypes.Add(typeof(calvetra.cascade.proto.CollectLevelConfig), 	87);
		knownTypes.Add(typeof(calvetra.cascade.proto.MajorCollectConfig), 	88);
		knownTypes.Add(typeof(calvetra.cascade.proto.JackpotCollectConfig), 	89);
		knownTypes.Add(typeof(calvetra.cascade.proto.DeedConfig), 	90);
		knownTypes.Add(typeof(calvetra.cascade.proto.DeedUpgradeConfig), 	91);
		knownTypes.Add(typeof(calvetra.cascade.proto.IncentivizedConnectConfig), 	92);
		knownTypes.Add(typeof(calvetra.cascade.proto.ATWPickerModes), 	93);
		knownTypes.Add(typeof(calvetra.cascade.proto.DeedColor), 	94);
		knownTypes.Add(typeof(calvetra.cascade.proto.SlotType), 	95);
		knownTypes.Add(typeof(calvetra.cascade.proto.CollectiblesConfig), 	96);
		knownTypes.Add(typeof(calvetra.cascade.proto.CollectiblesSlotConfig), 	97);
		knownTypes.Add(typeof(calvetra.cascade.proto.CollectiblesSetConfig), 	98);
		knownTypes.Add(typeof(calvetra.cascade.proto.CollectiblesItemReq), 	99);
		knownTypes.Add(typeof(calvetra.cascade.proto.CollectiblesCardAwardConfig), 	100);
		knownTypes.Add(typeof(calvetra.cascade.proto.CollectiblesCardConfig), 	101);
		knownTypes.Add(typeof(calvetra.cascade.proto.CardWeight), 	102);
		knownTypes.Add(typeof(calvetra.cascade.proto.CollectiblesPackConfig), 	103);
		knownTypes.Add(typeof(calvetra.cascade.proto.CollectiblesUIConfig), 	104);
		knownTypes.Add(typeof(calvetra.cascade.proto.CollectiblesCardFront), 	105);
		knownTypes.Add(typeof(calvetra.cascade.proto.CollectiblesSlotUIConfig), 	106);
		knownTypes.Add(typeof(calvetra.cascade.proto.CollectiblesCardBack), 	107);
		knownTypes.Add(typeof(calvetra.cascade.proto.PrestigeLevelUIConfig), 	108);
		knownTypes.Add(typeof(calvetra.cascade.proto.CollectiblesItemUIConfig), 	109);
		knownTypes.Add(typeof(calvetra.cascade.proto.CollectiblesCardType), 	110);
		knownTypes.Add(typeof(calvetra.cascade.proto.KeyValue), 	111);
		knownTypes.Add(typeof(calvetra.cascade.customersupport.CustomerServiceLocalisedText), 	112);
		knownTypes.Add(typeof(calvetra.cascade.customersupport.LocalisedText), 	113);
		knownTypes.Add(typeof(calvetra.cascade.debug.DebugConfig), 	114);
		knownTypes.Add(typeof(calvetra.cascade.proto.FirstTimeConfig), 	115);
		knownTypes.Add(typeof(calvetra.cascade.proto.FirstTimeResult), 	116);
		knownTypes.Add(typeof(calvetra.cascade.proto.FirstTimeEventItem), 	117);
		knownTypes.Add(typeof(calvetra.cascade.proto.FirstTimeEventMapping), 	118);
		knownTypes.Add(typeof(calvetra.cascade.proto.GambleConfig), 	119);
		knownTypes.Add(typeof(calvetra.cascade.proto.BucketConfig), 	120);
		knownTypes.Add(typeof(calvetra.cascade.proto.RoundConfig), 	121);
		knownTypes.Add(typeof(calvetra.cascade.proto.GambleResult), 	122);
		knownTypes.Add(typeof(calvetra.cascade.proto.GamblePick), 	123);
		knownTypes.Add(typeof(calvetra.cascade.proto.GambleType), 	124);
		knownTypes.Add(typeof(calvetra.cascade.jackpot.CommunityAward), 	125);
		knownTypes.Add(typeof(calvetra.cascade.jackpot.JackpotConfigs), 	126);
		knownTypes.Add(typeof(calvetra.cascade.jackpot.MultipleJackpotConfigs), 	127);
		knownTypes.Add(typeof(calvetra.cascade.jackpot.Jackpots), 	128);
		knownTypes.Add(typeof(calvetra.cascade.proto.AccountLinkDefinition), 	129);
		knownTypes.Add(typeof(calvetra.cascade.proto.AccountLinkDefinitions), 	130);
		knownTypes.Add(typeof(calvetra.cascade.proto.MachineLobbyConfig), 	131);
		// The lobbyv2 namespace takes keys 132 to 146. Its KeyValues at 139 is a different type
		// from calvetra.cascade.proto.KeyValue at 111 and from the nested
		// LobbyViewRewardChange.KeyValues at 315.
		knownTypes.Add(typeof(calvetra.cascade.proto.lobbyv2.Config), 	132);
		knownTypes.Add(typeof(calvetra.cascade.proto.lobbyv2.ContainerConfig), 	133);
		knownTypes.Add(typeof(calvetra.cascade.proto.lobbyv2.ViewConfig), 	134);
		knownTypes.Add(typeof(calvetra.cascade.proto.lobbyv2.ComponentConfig), 	135);
		knownTypes.Add(typeof(calvetra.cascade.proto.lobbyv2.ScrollableMessageContainerConfig), 	136);
		knownTypes.Add(typeof(calvetra.cascade.proto.lobbyv2.ScrollableMessage), 	137);
		knownTypes.Add(typeof(calvetra.cascade.proto.lobbyv2.SlotContainerConfig), 	138);
		knownTypes.Add(typeof(calvetra.cascade.proto.lobbyv2.KeyValues), 	139);
		knownTypes.Add(typeof(calvetra.cascade.proto.lobbyv2.LobbyViewInteraction), 	140);
		knownTypes.Add(typeof(calvetra.cascade.proto.lobbyv2.LobbyViewInteractionList), 	141);
		knownTypes.Add(typeof(calvetra.cascade.proto.lobbyv2.IncentivisedPNConfigs), 	142);
		knownTypes.Add(typeof(calvetra.cascade.proto.lobbyv2.IncentivisedPNConfig), 	143);
		knownTypes.Add(typeof(calvetra.cascade.proto.lobbyv2.IncentivisedPn), 	144);
		knownTypes.Add(typeof(calvetra.cascade.proto.lobbyv2.ViewType), 	145);
		knownTypes.Add(typeof(calvetra.cascade.proto.lobbyv2.ComponentType), 	146);
		knownTypes.Add(typeof(calvetra.cascade.proto.MachineModeDescription), 	147);
		knownTypes.Add(typeof(calvetra.cascade.proto.FreeSpinModeDescription), 	148);
		knownTypes.Add(typeof(calvetra.cascade.proto.FreeSpinUpsellDescription), 	149);
		knownTypes.Add(typeof(calvetra.cascade.proto.BetDescription), 	150);
		knownTypes.Add(typeof(calvetra.cascade.proto.MultiplierTableDescription), 	151);
		knownTypes.Add(typeof(calvetra.cascade.proto.MultiplierDescription), 	152);
		knownTypes.Add(typeof(calvetra.cascade.proto.SymbolDescription), 	153);
		knownTypes.Add(typeof(calvetra.cascade.proto.ReelDescription), 	154);
		knownTypes.Add(typeof(calvetra.cascade.proto.ReelPositionDescription), 	155);
		knownTypes.Add(typeof(calvetra.cascade.proto.PatternDescription), 	156);
		knownTypes.Add(typeof(calvetra.cascade.proto.SymbolCombinationDescription), 	157);
		knownTypes.Add(typeof(calvetra.cascade.proto.EvaluationStrategy), 	158);
		// MSafeConfig takes 159 here, and the Safe type nested in it is listed much later at 313.
		// Its key therefore cannot be found by counting from its outer type.
		knownTypes.Add(typeof(calvetra.cascade.msafe.MSafeConfig), 	159);
		knownTypes.Add(typeof(calvetra.cascade.msafe.SafeCap), 	160);
		knownTypes.Add(typeof(calvetra.cascade.msafe.MSafe), 	161);
		knownTypes.Add(typeof(calvetra.cascade.proto.NavigationContextConfig), 	162);
		knownTypes.Add(typeof(calvetra.cascade.proto.NavigationTemplateKeys), 	163);
		knownTypes.Add(typeof(calvetra.cascade.proto.NavigationConnection), 	164);
		knownTypes.Add(typeof(calvetra.cascade.proto.OptionsConfig), 	165);
		knownTypes.Add(typeof(calvetra.cascade.proto.PayTableConfig), 	166);
		knownTypes.Add(typeof(calvetra.cascade.proto.PayTableSpecialPageConfig), 	167);
		knownTypes.Add(typeof(calvetra.cascade.proto.PayTablePaysPageConfig), 	168);
		knownTypes.Add(typeof(calvetra.cascade.proto.PayTableSpecialItemConfig), 	169);
		knownTypes.Add(typeof(calvetra.cascade.proto.PickerConfig), 	170);
		knownTypes.Add(typeof(calvetra.cascade.proto.Cost), 	171);
		knownTypes.Add(typeof(calvetra.cascade.proto.PickerLevelDescription), 	172);
		knownTypes.Add(typeof(calvetra.cascade.proto.PickerSelectionDescription), 	173);
		knownTypes.Add(typeof(calvetra.cascade.proto.PickerUIConfig), 	174);
		knownTypes.Add(typeof(calvetra.cascade.proto.PickerModeUIConfig), 	175);
		knownTypes.Add(typeof(calvetra.cascade.proto.Threshold), 	176);
		knownTypes.Add(typeof(calvetra.cascade.proto.ThresholdAwardAction), 	177);
		knownTypes.Add(typeof(calvetra.cascade.proto.PlayerStats), 	178);
		knownTypes.Add(typeof(calvetra.cascade.proto.UnclaimedCredits), 	179);
		knownTypes.Add(typeof(calvetra.cascade.proto.UnclaimedCredit), 	180);
		// XP at 181 starts a run of types from 178 to 198 placed between the threshold and
		// limited-slot entries. The grouping is by listing order only and sets no link between the
		// types.
		knownTypes.Add(typeof(calvetra.cascade.proto.XP), 	181);
		knownTypes.Add(typeof(calvetra.cascade.proto.SlotMachine), 	182);
		knownTypes.Add(typeof(calvetra.cascade.proto.SuiteProgress), 	183);
		knownTypes.Add(typeof(calvetra.cascade.proto.BoardProgress), 	184);
		knownTypes.Add(typeof(calvetra.cascade.proto.PropertyStatus), 	185);
		knownTypes.Add(typeof(calvetra.cascade.proto.RideStatus), 	186);
		knownTypes.Add(typeof(calvetra.cascade.proto.AgeCheck), 	187);
		knownTypes.Add(typeof(calvetra.cascade.proto.UserRating), 	188);
		knownTypes.Add(typeof(calvetra.cascade.proto.FirstTimeFlag), 	189);
		knownTypes.Add(typeof(calvetra.cascade.proto.CollectiblesProgress), 	190);
		knownTypes.Add(typeof(calvetra.cascade.proto.CollectiblesItem), 	191);
		knownTypes.Add(typeof(calvetra.cascade.proto.CollectiblesSlotStatus), 	192);
		knownTypes.Add(typeof(calvetra.cascade.proto.QuestStatus), 	193);
		knownTypes.Add(typeof(calvetra.cascade.proto.BoosterState), 	194);
		knownTypes.Add(typeof(calvetra.cascade.proto.UnclaimedBoosterPack), 	195);
		knownTypes.Add(typeof(calvetra.cascade.proto.PlayerInfo), 	196);
		knownTypes.Add(typeof(calvetra.cascade.proto.BoosterCreditHistory), 	197);
		knownTypes.Add(typeof(calvetra.cascade.proto.ApplyOn), 	198);
		knownTypes.Add(typeof(calvetra.cascade.proto.LimitedSlotConfig), 	199);
		knownTypes.Add(typeof(calvetra.cascade.proto.Schedule), 	200);
		knownTypes.Add(typeof(calvetra.cascade.proto.XpPromotionConfig), 	201);
		knownTypes.Add(typeof(calvetra.cascade.proto.XpPromotionSlotsConfig), 	202);
		knownTypes.Add(typeof(calvetra.cascade.proto.BonusCollectPromotionConfig), 	203);
		knownTypes.Add(typeof(calvetra.cascade.proto.DfsPromotionConfig), 	204);
		knownTypes.Add(typeof(calvetra.cascade.proto.PromotionsConfig), 	205);
		knownTypes.Add(typeof(calvetra.cascade.proto.RainingMoneyBonusViewConfig), 	206);
		knownTypes.Add(typeof(calvetra.cascade.proto.RainMoneyMrDalvatiaConfig), 	207);
		knownTypes.Add(typeof(calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig), 	208);
		knownTypes.Add(typeof(calvetra.cascade.proto.RainMoneyMysteryBoxCategory), 	209);
		// The save.change block, from 229 to 270, is the longest single namespace run. Changes and
		// Change come first at 229 and 230, and the individual change types follow.
		knownTypes.Add(typeof(calvetra.cascade.proto.ReelConfigs), 	210);
		knownTypes.Add(typeof(calvetra.cascade.proto.ReelConfig), 	211);
		knownTypes.Add(typeof(calvetra.cascade.proto.PatternConfig), 	212);
		knownTypes.Add(typeof(calvetra.cascade.proto.ResultActions), 	213);
		knownTypes.Add(typeof(calvetra.cascade.proto.TriggerActions), 	214);
		knownTypes.Add(typeof(calvetra.cascade.proto.CategorizedResultActions), 	215);
		knownTypes.Add(typeof(calvetra.cascade.proto.CategoryRequirement), 	216);
		knownTypes.Add(typeof(calvetra.cascade.proto.ResultAction), 	217);
		knownTypes.Add(typeof(calvetra.cascade.proto.ResultActionPropertyValue), 	218);
		knownTypes.Add(typeof(calvetra.cascade.proto.RideConfigBundle), 	219);
		knownTypes.Add(typeof(calvetra.cascade.proto.RideConfig), 	220);
		knownTypes.Add(typeof(calvetra.cascade.proto.PhaseConfig), 	221);
		knownTypes.Add(typeof(calvetra.cascade.proto.GuardRail), 	222);
		knownTypes.Add(typeof(calvetra.cascade.proto.OverrideConfig), 	223);
		knownTypes.Add(typeof(calvetra.cascade.proto.OutcomeMapping), 	224);
		knownTypes.Add(typeof(calvetra.cascade.proto.OutcomeConfig), 	225);
		knownTypes.Add(typeof(calvetra.cascade.proto.Gaffe), 	226);
		knownTypes.Add(typeof(calvetra.cascade.proto.OutcomeEventMappings), 	227);
		knownTypes.Add(typeof(calvetra.cascade.proto.OutcomeEventMapping), 	228);
		knownTypes.Add(typeof(calvetra.cascade.save.change.Changes), 	229);
		knownTypes.Add(typeof(calvetra.cascade.save.change.Change), 	230);
		knownTypes.Add(typeof(calvetra.cascade.save.change.SpinChange), 	231);
		knownTypes.Add(typeof(calvetra.cascade.save.change.SlotUnlockChange), 	232);
		knownTypes.Add(typeof(calvetra.cascade.save.change.PlayBoardBonusChange), 	233);
		knownTypes.Add(typeof(calvetra.cascade.save.change.LevelUpChange), 	234);
		knownTypes.Add(typeof(calvetra.cascade.save.change.AnalyticsChanges), 	235);
		knownTypes.Add(typeof(calvetra.cascade.save.change.AnalyticsChange), 	236);
		knownTypes.Add(typeof(calvetra.cascade.save.change.DebugGiveCoinsChange), 	237);
		knownTypes.Add(typeof(calvetra.cascade.save.change.DebugGiveXpChange), 	238);
		knownTypes.Add(typeof(calvetra.cascade.save.change.DebugGivePremiumCurrencyChange), 	239);
		knownTypes.Add(typeof(calvetra.cascade.save.change.EnterBonusModeChange), 	240);
		knownTypes.Add(typeof(calvetra.cascade.save.change.PickerBonusPickChange), 	241);
		knownTypes.Add(typeof(calvetra.cascade.save.change.FreeSpinBonusChange), 	242);
		knownTypes.Add(typeof(calvetra.cascade.save.change.ExitBonusModeChange), 	243);
		knownTypes.Add(typeof(calvetra.cascade.save.change.PickerBonusRetryChange), 	244);
		knownTypes.Add(typeof(calvetra.cascade.save.change.RideStatusChange), 	245);
		knownTypes.Add(typeof(calvetra.cascade.save.change.CollectBonusChange), 	246);
		knownTypes.Add(typeof(calvetra.cascade.save.change.GambleBonusChange), 	247);
		knownTypes.Add(typeof(calvetra.cascade.save.change.AgeCheckChange), 	248);
		knownTypes.Add(typeof(calvetra.cascade.save.change.UserRatingChange), 	249);
		knownTypes.Add(typeof(calvetra.cascade.save.change.FirsttimeSeenChange), 	250);
		knownTypes.Add(typeof(calvetra.cascade.save.change.BurstlyRewardClaimChange), 	251);
		knownTypes.Add(typeof(calvetra.cascade.save.change.PlayhavenRewardClaimChange), 	252);
		knownTypes.Add(typeof(calvetra.cascade.save.change.HurryBonusChange), 	253);
		knownTypes.Add(typeof(calvetra.cascade.save.change.AwardUserChange), 	254);
		knownTypes.Add(typeof(calvetra.cascade.save.change.QuestAwardChange), 	255);
		knownTypes.Add(typeof(calvetra.cascade.save.change.QuestStatusUpdateChange), 	256);
		knownTypes.Add(typeof(calvetra.cascade.save.change.SuiteUnlockChange), 	257);
		knownTypes.Add(typeof(calvetra.cascade.save.change.CollectiblesChange), 	258);
		knownTypes.Add(typeof(calvetra.cascade.save.change.TelemetryData), 	259);
		knownTypes.Add(typeof(calvetra.cascade.save.change.DailyBonusChange), 	260);
		knownTypes.Add(typeof(calvetra.cascade.save.change.FreeSpinDiceRollChange), 	261);
		knownTypes.Add(typeof(calvetra.cascade.save.change.TournamentWinAwardChange), 	262);
		knownTypes.Add(typeof(calvetra.cascade.save.change.DailyFreeSpinChange), 	263);
		knownTypes.Add(typeof(calvetra.cascade.save.change.BoosterDeployChange), 	264);
		knownTypes.Add(typeof(calvetra.cascade.save.change.JackpotAcknowledgementChange), 	265);
		knownTypes.Add(typeof(calvetra.cascade.save.change.LobbyViewInteractionChange), 	266);
		knownTypes.Add(typeof(calvetra.cascade.save.change.LobbyViewRewardChange), 	267);
		knownTypes.Add(typeof(calvetra.cascade.save.change.ClaimCreditChange), 	268);
		// ChangeType and AwardContextType close the save.change block at 269 and 270, after every
		// change type, so a new change type added after 270 would sit outside this run unless the
		// later keys were renumbered.
		knownTypes.Add(typeof(calvetra.cascade.save.change.ChangeType), 	269);
		knownTypes.Add(typeof(calvetra.cascade.save.change.AwardContextType), 	270);
		knownTypes.Add(typeof(calvetra.cascade.proto.StoreTabs), 	271);
		knownTypes.Add(typeof(calvetra.cascade.proto.StoreTab), 	272);
		knownTypes.Add(typeof(calvetra.cascade.proto.SupportConfig), 	273);
		// The tournaments.entity group covers 274 to 290 and is uninterrupted, with Tournaments
		// before Tournament just as Changes comes before Change above.
		knownTypes.Add(typeof(calvetra.cascade.tournaments.entity.Tournaments), 	274);
		knownTypes.Add(typeof(calvetra.cascade.tournaments.entity.Tournament), 	275);
		knownTypes.Add(typeof(calvetra.cascade.tournaments.entity.Leaderboard), 	276);
		knownTypes.Add(typeof(calvetra.cascade.tournaments.entity.PlayerEntry), 	277);
		knownTypes.Add(typeof(calvetra.cascade.tournaments.entity.PrizeTable), 	278);
		knownTypes.Add(typeof(calvetra.cascade.tournaments.entity.Prize), 	279);
		knownTypes.Add(typeof(calvetra.cascade.tournaments.entity.TournamentScoreDelta), 	280);
		knownTypes.Add(typeof(calvetra.cascade.tournaments.entity.TournamentScoreDeltas), 	281);
		knownTypes.Add(typeof(calvetra.cascade.tournaments.entity.FinishedTournament), 	282);
		knownTypes.Add(typeof(calvetra.cascade.tournaments.entity.TournamentWins), 	283);
		knownTypes.Add(typeof(calvetra.cascade.tournaments.entity.TournamentConfigs), 	284);
		knownTypes.Add(typeof(calvetra.cascade.tournaments.entity.TournamentConfig), 	285);
		knownTypes.Add(typeof(calvetra.cascade.tournaments.entity.LevelConfig), 	286);
		knownTypes.Add(typeof(calvetra.cascade.tournaments.entity.PrizeConfig), 	287);
		knownTypes.Add(typeof(calvetra.cascade.tournaments.entity.PrizeCategory), 	288);
		knownTypes.Add(typeof(calvetra.cascade.tournaments.entity.PrizeRank), 	289);
		knownTypes.Add(typeof(calvetra.cascade.tournaments.entity.Activation), 	290);
		knownTypes.Add(typeof(calvetra.cascade.config.viral.ViralSettings), 	291);
		knownTypes.Add(typeof(calvetra.cascade.config.viral.AppStoreSettings), 	292);
		knownTypes.Add(typeof(calvetra.cascade.config.viral.FanPageSettings), 	293);
		// The viral group spans 291 to 299. Its Network at 297 is a different type from
		// AccountLinkDefinition.Network at 309, so both are listed.
		knownTypes.Add(typeof(calvetra.cascade.config.viral.ViralConfig), 	294);
		knownTypes.Add(typeof(calvetra.cascade.config.viral.FanPageConfig), 	295);
		knownTypes.Add(typeof(calvetra.cascade.config.viral.AppStoreConfig), 	296);
		knownTypes.Add(typeof(calvetra.cascade.config.viral.Network), 	297);
		knownTypes.Add(typeof(calvetra.cascade.config.viral.Region), 	298);
		knownTypes.Add(typeof(calvetra.cascade.config.viral.AppStoreType), 	299);
		// The wallet group, 300 to 302, holds the last top-level types. Every key after 302
		// belongs to a nested type.
		knownTypes.Add(typeof(calvetra.cascade.proto.wallet.Currency), 	300);
		knownTypes.Add(typeof(calvetra.cascade.proto.wallet.Wallet), 	301);
		knownTypes.Add(typeof(calvetra.cascade.proto.wallet.WalletCreditSource), 	302);
		// From 303 to 318, every entry is a nested type, written with a dot after its outer type's
		// name. Nesting plays no part in the key, which is still just the literal on the line.
		knownTypes.Add(typeof(calvetra.velvet.store.PlatformProductId.Platform), 	303);
		knownTypes.Add(typeof(calvetra.velvet.store.PlatformProductId.Region), 	304);
		knownTypes.Add(typeof(calvetra.velvet.store.VerifyReceiptRequest.PurchaseType), 	305);
		knownTypes.Add(typeof(calvetra.cascade.config.award.AwardDescription.AwardType), 	306);
		// JackpotConfigs.JackpotConfig at 307 is itself nested, and two more types nested in it
		// follow at 316 and 318. A type can therefore be both a nested entry and an outer type for
		// others.
		knownTypes.Add(typeof(calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig), 	307);
		knownTypes.Add(typeof(calvetra.cascade.jackpot.Jackpots.Jackpot), 	308);
		knownTypes.Add(typeof(calvetra.cascade.proto.AccountLinkDefinition.Network), 	309);
		knownTypes.Add(typeof(calvetra.cascade.proto.lobbyv2.IncentivisedPn.Reward), 	310);
		knownTypes.Add(typeof(calvetra.cascade.proto.ReelDescription.PopulationStrategy), 	311);
		knownTypes.Add(typeof(calvetra.cascade.proto.EvaluationStrategy.Direction), 	312);
		knownTypes.Add(typeof(calvetra.cascade.msafe.MSafeConfig.Safe), 	313);
		knownTypes.Add(typeof(calvetra.cascade.proto.PlayerInfo.SpendInfo), 	314);
		knownTypes.Add(typeof(calvetra.cascade.save.change.LobbyViewRewardChange.KeyValues), 	315);
		// Doubly nested types appear here. TriggerDistribution takes 316 while its sibling
		// TriggerPeriod takes 318, with Jackpots.JackpotWinner at 317 between them, so sibling
		// types need not have adjacent keys.
		knownTypes.Add(typeof(calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerDistribution), 	316);
		knownTypes.Add(typeof(calvetra.cascade.jackpot.Jackpots.JackpotWinner), 	317);
		// 318 is the highest key and belongs to the 319th Add, which matches the capacity given
		// when the dictionary was created.
		knownTypes.Add(typeof(calvetra.cascade.jackpot.JackpotConfigs.JackpotConfig.TriggerPeriod), 	318);
	}
}
