// Rules the jobs rest on (spin evaluation, level-ups, save changes, bonuses, store rewards), run on the program's own classes.
using System.Collections.Generic;
using calvetra.cascade.config.award;
using calvetra.cascade.proto;
using calvetra.velvet.store;
using Slingshot.Game;
using Slingshot.Rest;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using Xunit;
using Cost = calvetra.cascade.proto.Cost;
using Reward = calvetra.velvet.store.Reward;

namespace Game.Tests.Rules
{
	public class BonusAndStoreTests
	{
		[Fact]
		public void Gamble_doubles_or_quadruples_the_win_and_a_loss_takes_it_all_back()
		{
			var context = new RulesContext();
			context.injectionBinder.Bind<GambleModel>().ToSingleton();
			var gamble = context.Get<GambleModel>();
			var config = new GambleConfig();
			var bucket = new BucketConfig { name = "low", min = 0, max = 10 };
			bucket.rounds.Add(new RoundConfig { pick2 = 100, pick4 = 0 });   // pick 2 always wins
			bucket.rounds.Add(new RoundConfig { pick2 = 100, pick4 = 0 });   // pick 4 always loses
			config.buckets.Add(bucket);
			config.buckets.Add(new BucketConfig { name = "high", min = 10, max = 100 });
			gamble.config = config;
			gamble.initMode(50);
			gamble.selectBucket(1000);                                       // 50 of 1000 is 5 %
			var controller = new GambleController(gamble);

			Assert.Equal("low", gamble.selectedBucket.name);
			Assert.True(controller.evaluateResult(GambleType.PICK_2));
			Assert.Equal(100, gamble.visualCoinsWin);
			Assert.Equal(50, gamble.actualCoinsBalance);
			Assert.False(controller.evaluateResult(GambleType.PICK_4));
			Assert.Equal(0, gamble.visualCoinsWin);
			Assert.Equal(-100, gamble.actualCoinsBalance);
			Assert.Equal(-50, gamble.accumulatedCoinsBalance);
			Assert.False(controller.hasNextRound());
			Assert.False(controller.evaluateResult(GambleType.PICK_2));     // past the last round
			GambleResult sent = gamble.getServerData();
			Assert.Equal(2, sent.picks.Count);
			Assert.Equal("-100", sent.award.value);
		}

		[Fact]
		public void Free_spins_count_down_and_retriggers_stop_at_the_maximum()
		{
			var context = new RulesContext();
			context.injectionBinder.Bind<MachineModeModel>().ToSingleton();
			var model = context.Get<MachineModeModel>();
			var freeSpinMachine = MachineModeEvaluatorTests.Machine();
			freeSpinMachine.freeSpin = new FreeSpinModeDescription { maxRetriggers = 1 };
			model.descriptionFreeSpin = freeSpinMachine;
			var state = new FreeSpinModeTypeData();
			state.remainingSpins = 10;
			var logic = new FreeSpinStateLogic(state, model);

			logic.onSpin();
			logic.onSpin();
			Assert.Equal(8u, logic.remainingSpins);
			Assert.False(logic.hitMaxRetriggers);

			logic.onEarnedFreeSpins(5);
			logic.onSpin();

			Assert.Equal(12u, logic.remainingSpins);
			Assert.Equal(15u, logic.freeSpinsAwarded);
			Assert.True(logic.hitMaxRetriggers);
			Assert.Equal(0u, logic.retriggersRemaining);
			Assert.False(logic.isZeroDFSRide);                              // only daily free spins inject
		}

		static PickerConfig Picker(params string[] awards)
		{
			var config = new PickerConfig { id = "picker1" };
			config.whammyIds.Add("whammy");
			config.advanceIds.Add("advance");
			config.betMultipliers.AddRange(new float[] { 1, 2 });
			config.betMultiplierAwards.Add("coins");
			config.retryCost = new Cost { costType = "diamonds", delta = 5 };
			var level = new PickerLevelDescription { numChoices = 3 };
			var row = new PickerSelectionDescription { weight = 1 };
			foreach (string award in awards)
			{
				row.awards.Add(new AwardDescription { awardId = award, delta = 100 });
			}
			level.pickers.Add(row);
			config.pickerLevels.Add(level);
			return config;
		}

		[Fact]
		public void A_picker_level_marks_whammies_and_a_whammy_ends_the_picker()
		{
			var generator = new PickerGenerator();
			generator.config = Picker("coins", "whammy", "xp");
			PickerModel picker = generator.generatePickerModel(1);
			bool completed = false;
			picker.pickerComplete.AddListener(m => completed = true);

			Assert.Equal(2.0, picker.betMultiplier);
			Assert.Equal(5u, picker.retryCost);
			// The level's choices come shuffled; each keeps its award and kind.
			var choices = new Dictionary<string, PickerResult>();
			var spot = new Dictionary<string, int>();
			for (int i = 0; i < picker.pickerForLevel.awards.Count; i++)
			{
				choices[picker.pickerForLevel.awards[i].name] = picker.pickerForLevel.awards[i];
				spot[picker.pickerForLevel.awards[i].name] = i;
			}
			Assert.Equal(PickerResultType.STAY, choices["coins"].type);
			Assert.True(choices["coins"].applyMultiplier);
			Assert.Equal(PickerResultType.WHAMMY, choices["whammy"].type);
			Assert.False(choices["xp"].applyMultiplier);

			picker.pick(spot["coins"]);
			Assert.False(picker.isPickerOver);
			picker.pick(spot["whammy"]);
			Assert.True(picker.isPickerOver);
			Assert.True(completed);
		}

		[Fact]
		public void A_picker_row_with_the_wrong_number_of_awards_gives_no_picker()
		{
			var generator = new PickerGenerator();
			generator.config = Picker("coins", "xp");

			Assert.Null(generator.getRandomPicker(0));
		}

		[Fact]
		public void A_listener_on_the_boosters_config_reads_each_packs_count_and_labels()
		{
			var model = new BoostersModel();
			var boosters = new BoostersConfig();
			boosters.boosters.Add(new Booster { id = "coins2x", type = BoosterType.COINS, multiplier = 2 });
			boosters.boosters.Add(new Booster { id = "xp5x", type = BoosterType.XP, multiplier = 5 });
			var pack = new BoosterPack { id = "pack1", content = new BoosterContent() };
			pack.content.guaranteed.Add(new ContentPart { quantity = 2, sources = { new DropSource { boosterId = "coins2x" } } });
			pack.content.variable.Add(new ContentPart { quantity = 1, sources = { new DropSource { boosterId = "xp5x" } } });
			boosters.packs.Add(pack);
			string seen = null;
			model.callWhenInitialized(() => seen = model.getBoosterCountInPack("pack1") + " " + model.getGaurnteedBoosterInPack("pack1") + " " + model.getMaxValueBoosterInPack("pack1"));

			model.readFromMessage(boosters);

			Assert.Equal("3 2X 5X", seen);
		}

		/// <summary>The unpack command as the REST layer calls it back with the server's answer.</summary>
		class UnpackCommand : RequestBoostersPackResultCommand
		{
			public void answer(RewardList rewards)
			{
				var request = new RequestData(null, null, null, null, null);
				request.parsedResponse = rewards;
				onSuccessHandler(new TmEvent("RequestBoostersPackResultCommand", dispatcher, request));
			}
		}

		[Fact]
		public void Unpacked_boosters_from_a_reward_list_are_credited_and_the_opening_shown()
		{
			var context = new RulesContext();
			context.injectionBinder.Bind<Slingshot.Display.MainViewManager>().ToValue(new Slingshot.Display.MainViewManager());
			context.injectionBinder.Bind<GatchaPackUnpackManager>().ToSingleton();
			var boosters = new BoostersConfig();
			boosters.boosters.Add(new Booster { id = "coins2x", type = BoosterType.COINS, multiplier = 2 });
			boosters.boosters.Add(new Booster { id = "xp2x", type = BoosterType.XP, multiplier = 2 });
			context.Get<BoostersModel>().readFromMessage(boosters);
			var bootstrap = new BootStrapConfig { boosterSeedConfig = new BoosterSeedConfig { ftuePackName = "ftue_pack" } };
			context.Get<CascadeConfigModel>().bootstrapConfig = bootstrap;
			var rewards = new RewardList { itemId = "pack1", invoiceId = "inv1" };
			rewards.rewards.Add(new Reward { walletReward = new WalletReward { currencyType = "coins2x", amount = 3 } });
			rewards.rewards.Add(new Reward { walletReward = new WalletReward { currencyType = "xp2x", amount = 1 } });
			rewards.rewards.Add(new Reward { walletReward = new WalletReward { currencyType = "unknown", amount = 9 } });
			Dictionary<string, long> shown = null;
			context.dispatcher.AddListener("ShowBoosterPackOpeningCommand_show", (IEvent e) =>
				shown = (Dictionary<string, long>)((Dictionary<string, object>)e.data)["result"]);
			// The REST plumbing the command also gets injected is not needed to read an answer.
			var command = new UnpackCommand
			{
				playerStatsModel = context.Get<PlayerStatsModel>(), playerModel = context.Get<BasePlayerModel>(),
				saveHelper = context.Get<Slingshot.Save.SaveDeltaHelper>(), firstTimeConfigModel = context.Get<FirstTimeConfigModel>(),
				gatchaPackUnpackManager = context.Get<GatchaPackUnpackManager>(), dispatcher = context.dispatcher
			};
			command.evt = new TmEvent(RequestBoostersPackResultCommand.UNPACK, context.dispatcher, new Dictionary<string, object>());

			command.answer(rewards);

			BasePlayerModel player = context.Get<BasePlayerModel>();
			Assert.Equal(3u, player.getBoosterCount("coins2x"));
			Assert.Equal(1u, player.getBoosterCount("xp2x"));
			Assert.Equal(0u, player.getBoosterCount("unknown"));
			Assert.Equal(3, shown.Count);
		}
	}
}
