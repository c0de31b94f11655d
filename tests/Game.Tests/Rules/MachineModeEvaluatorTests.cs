// Rules the jobs rest on (spin evaluation, level-ups, save changes, bonuses, store rewards), run on the program's own classes.
using System.Collections.Generic;
using calvetra.cascade.config.award;
using calvetra.cascade.proto;
using Slingshot.Game;
using Xunit;

namespace Game.Tests.Rules
{
	public class MachineModeEvaluatorTests
	{
		/// <summary>
		/// Three reels of one window over the strip A, B, W (W is a wild standing for A and
		/// multiplying coins by 3); one line; the combo "3A" pays 10 coins and 1 xp.
		/// </summary>
		internal static MachineModeDescription Machine(uint weightA = 1, uint weightB = 1, uint weightW = 1)
		{
			var m = new MachineModeDescription { id = "s1g1m1" };
			m.symbolSet.Add(new SymbolDescription { id = "A" });
			m.symbolSet.Add(new SymbolDescription { id = "B" });
			var wild = new SymbolDescription { id = "W" };
			wild.substitutions.Add("A");
			wild.mysteryWildMultipliers.Add(3);
			wild.mysteryWildAwards.Add("coins");
			m.symbolSet.Add(wild);
			var line = new PatternDescription { id = "line1" };
			for (int r = 1; r <= 3; r++)
			{
				var reel = new ReelDescription { id = "R" + r };
				reel.windowIds.Add("W" + r);
				reel.strip.Add(new ReelPositionDescription { symbolId = "A", weight = weightA });
				reel.strip.Add(new ReelPositionDescription { symbolId = "B", weight = weightB });
				reel.strip.Add(new ReelPositionDescription { symbolId = "W", weight = weightW });
				m.reels.Add(reel);
				line.windowIds.Add("W" + r);
			}
			m.patterns.Add(line);
			var combo = new SymbolCombinationDescription { id = "3A", priority = 1 };
			combo.symbols.AddRange(new[] { "A", "A", "A" });
			var evaluation = new EvaluationStrategy { dir = EvaluationStrategy.Direction.LEFT_TO_RIGHT };
			evaluation.patterns.Add("line1");
			combo.evaluation.Add(evaluation);
			combo.award.Add(new AwardDescription { awardId = "coins", delta = 10 });
			combo.award.Add(new AwardDescription { awardId = "xp", delta = 1 });
			m.symbolCombos.Add(combo);
			m.costToCover = new AwardDescription { awardId = "coins", delta = 100 };
			m.betMultipliers.Add(new BetDescription { bet = 1, level = 1, baseXpFromSymbols = 2 });
			m.betMultipliers.Add(new BetDescription { bet = 5, level = 3, baseXpFromSymbols = 2 });
			m.betMultiplierAwards.Add(Table("coins", 1, 1, 5, 2));
			m.betMultiplierAwards.Add(Table("xp", 1, 1, 5, 3));
			return m;
		}

		static MultiplierTableDescription Table(string type, uint level1, uint mult1, uint level2, uint mult2)
		{
			var t = new MultiplierTableDescription { type = type };
			t.multipliers.Add(new MultiplierDescription { level = level1, multiplier = mult1 });
			t.multipliers.Add(new MultiplierDescription { level = level2, multiplier = mult2 });
			return t;
		}

		internal static MachineModeEvaluator Evaluator(RulesContext context, MachineModeDescription machine, uint xpLevel = 1, int betLevel = 0)
		{
			var evaluator = (MachineModeEvaluator)context.Get<IMachineModeEvaluator>();
			evaluator.rules = new BaseMachineModeRules();
			evaluator.model = machine;
			evaluator.xpLevel = xpLevel;
			evaluator.betLevel = betLevel;
			return evaluator;
		}

		[Fact]
		public void Weighted_stops_fill_the_windows_and_pay_the_line_at_the_bet()
		{
			var evaluator = Evaluator(new RulesContext(), Machine(weightB: 0, weightW: 0));

			Assert.True(evaluator.compute());

			Assert.Equal(new uint[] { 0, 0, 0 }, evaluator.lastResult.reelPositions.ToArray());
			Assert.Equal("A", evaluator.lastResult.windows["W2"].symbol.id);
			Assert.Equal("3A", evaluator.lastResult.wins[0].symbolCombination.id);
			Assert.Equal(10, evaluator.getTotalAward("coins"));   // 10 x level table 1 x bet 1
			Assert.Equal(2, evaluator.getTotalAward("xp"));       // 1 x 1 x baseXpFromSymbols 2
			Assert.Equal(100, evaluator.bet);                    // bet 1 x costToCover 100
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]   // coins under a guard's threshold: its override picks the outcome instead of the sequence
		public void A_ride_gaffe_forces_the_stops_and_wilds_multiply_the_coins(bool guarded)
		{
			var context = new RulesContext();
			var stats = context.Get<PlayerStatsModel>();
			stats.rideStatus.rideId = "ride1";
			stats.rideStatus.phase = 0;
			stats.rideStatus.index = 0;
			stats.rideStatus.coinsAtStartOfPhase = 0;
			var rides = context.Get<RideModel>();
			var ride = new RideConfig { id = "ride1" };
			ride.phaseSequence.Add("p1");
			var phase = new PhaseConfig { id = "p1" };
			phase.outcomeSequences.Add(guarded ? "none" : "bigwin");
			if (guarded)
			{
				var guard = new GuardRail { threshold = uint.MaxValue };
				guard.overrides.Add(new OverrideConfig { outcome = "bigwin", weight = 1 });
				phase.guards.Add(guard);
			}
			ride.phases.Add(phase);
			rides.addRideConfig(ride);
			var outcome = new OutcomeConfig { type = "bigwin" };
			var gaffe = new Gaffe();
			gaffe.reelPositions.AddRange(new uint[] { 2, 2, 3 });
			outcome.outcomes.Add(gaffe);
			var mapping = new OutcomeMapping { id = "base" };
			mapping.outcomes.Add(outcome);
			rides.addMapping(mapping);
			rides.beginSpins("base");
			var evaluator = Evaluator(context, Machine());

			Assert.True(evaluator.compute());

			// Ride stops wrap onto the strip: 3 on a strip of 3 is stop 0.
			Assert.Equal(new uint[] { 2, 2, 0 }, evaluator.lastResult.reelPositions.ToArray());
			Assert.Equal(90, evaluator.getTotalAward("coins"));   // 10 x 3 x 3 from the two wilds
			Assert.Equal(1u, stats.rideStatus.index);
		}

		[Fact]
		public void The_xp_level_picks_the_award_multipliers_and_the_bet_level_the_bet()
		{
			var evaluator = Evaluator(new RulesContext(), Machine(weightB: 0, weightW: 0), xpLevel: 7, betLevel: 1);

			Assert.True(evaluator.compute());

			Assert.Equal(2u, evaluator.getBetMultiplierForAward("coins"));  // level 5 entry applies at 7
			Assert.Equal(500, evaluator.bet);
			Assert.Equal(100, evaluator.getTotalAward("coins"));  // 10 x 2 x bet 5
			Assert.Equal(6, evaluator.getTotalAward("xp"));       // 1 x 3 x 2
			evaluator.xpLevel = 4;
			Assert.Equal(1u, evaluator.getBetMultiplierForAward("coins"));
		}

		[Fact]
		public void A_losing_stop_pays_nothing()
		{
			var evaluator = Evaluator(new RulesContext(), Machine(weightA: 0, weightW: 0));

			Assert.True(evaluator.compute());

			Assert.Equal(0, evaluator.lastResult.wins.size);
			Assert.False(evaluator.hadCoinAward());
		}

		/// <summary>The slot mediator with its spin charge callable, as the spin button reaches it.</summary>
		class SlotMediator : BasicSlotModeMediator
		{
			public bool chargeSpin()
			{
				return applySpinCost(null);
			}
		}

		[Fact]
		public void A_spin_the_player_cannot_cover_is_refused_and_nothing_is_charged()
		{
			var context = new RulesContext();
			context.injectionBinder.Bind<MachineModeModel>().ToSingleton();
			var model = context.Get<MachineModeModel>();
			model.description = Machine();
			var player = context.Get<BasePlayerModel>();
			player.coins = 99;                                            // the bet is 100
			var mediator = new SlotMediator();
			mediator._model = model;
			mediator._playerModel = player;
			mediator.killswitchService = new KillSwitchService();

			Assert.False(mediator.chargeSpin());
			Assert.Equal(99, player.coins);
		}

		[Fact]
		public void A_config_without_bet_multipliers_does_not_spin()
		{
			var machine = Machine();
			machine.betMultipliers.Clear();
			var evaluator = Evaluator(new RulesContext(), machine);

			Assert.False(evaluator.compute());
			Assert.Null(evaluator.lastResult);
		}
	}
}
