// Rules the jobs rest on (spin evaluation, level-ups, save changes, bonuses, store rewards), run on the program's own classes.
using System.Collections.Generic;
using calvetra.cascade.proto;
using calvetra.cascade.save.change;
using Slingshot.Game;
using Slingshot.Save;
using Xunit;

namespace Game.Tests.Rules
{
	public class ProgressionAndSaveTests
	{
		/// <summary>Levels 1..4 cost 100, 120, 150 xp; reaching level 2, 3, 4 awards 1000, 2000, 3000 coins.</summary>
		static RulesContext WithLevels()
		{
			var context = new RulesContext();
			var config = new CascadeConfig();
			// Level 4 is the last and has no next cost. Level i + 1 awards 1000 x i coins.
			uint[] cost = { 100, 120, 150, 0 };
			for (int i = 0; i < 4; i++)
			{
				var level = new XPLevelConfig { xpToNextLevel = cost[i] };
				// Level 1 is the starting level, so reaching it awards nothing.
				if (i > 0)
				{
					level.coinsToAward = (uint)(1000 * i);
				}
				config.xpLevels.Add(level);
			}
			context.Get<CascadeConfigModel>().bootstrapConfig = new BootStrapConfig();
			context.Get<CascadeConfigModel>().config = config;
			context.Get<PlayerStatsModel>().xp.level = 1;
			return context;
		}

		static void earn(RulesContext context, ulong points)
		{
			context.dispatcher.Dispatch(ProgressionEvent.XP_EARNED, new Dictionary<string, object> { { "points", points } });
		}

		[Fact]
		public void Xp_earned_levels_up_once_per_level_paid_and_saves_each_level_up()
		{
			var context = WithLevels();
			uint leveledTo = 0;
			context.dispatcher.AddListener(ProgressionEvent.LEVELED_UP, e => leveledTo = (uint)((Dictionary<string, object>)e.data)["level"]);

			// 250 pays 100 to reach level 2 with 150 left, then 120 to reach level 3 with 30 left.
			// 30 is short of 150, so it stops, having earned 1000 + 2000 coins.
			earn(context, 250);

			XPModel xp = context.Get<PlayerStatsModel>().xp;
			Assert.Equal(3u, xp.level);
			Assert.Equal(30ul, xp.points);
			Assert.Equal(3u, leveledTo);
			Assert.Equal(3000, context.Get<BasePlayerModel>().coins);
			List<Change> changes = context.received();
			Assert.Equal(2, changes.Count);
			Assert.Equal(2u, changes[0].level_up_change.xp.level);
			// Each level-up change records the points left after that level was paid.
			Assert.Equal(150ul, changes[0].level_up_change.xp.points);
			Assert.Equal(1000, changes[0].level_up_change.coinsToAward);
			Assert.Equal(3u, changes[1].level_up_change.xp.level);
			Assert.Equal(2000, changes[1].level_up_change.coinsToAward);
		}

		[Fact]
		public void Xp_below_the_next_level_only_adds_points()
		{
			var context = WithLevels();

			// 99 is one short of the 100 needed.
			earn(context, 99);

			Assert.Equal(1u, context.Get<PlayerStatsModel>().xp.level);
			Assert.Equal(99ul, context.Get<PlayerStatsModel>().xp.points);
			Assert.Empty(context.sent);
		}

		[Fact]
		public void The_last_configured_level_is_never_passed()
		{
			var context = WithLevels();

			// 10000 pays all three costs and then stays at level 4, giving three level-up changes.
			earn(context, 10000);

			Assert.Equal(4u, context.Get<PlayerStatsModel>().xp.level);
			Assert.Equal(3, context.received().Count);
		}

		[Fact]
		public void A_spin_change_carries_the_bet_and_the_summed_awards()
		{
			var context = new RulesContext();
			var save = context.Get<SaveDeltaHelper>();

			save.beginSpinChange("s1g1m1", "s1", null, 500);
			save.applyBetAward("coins", -500);
			save.applySpinAward("coins", 200);
			save.applySpinAward("coins", 100);
			save.applySpinAward("xp", 6);
			// Queues the change, and flush sends it without waiting for a full batch.
			save.batchChange();
			save.flush();

			Change change = Assert.Single(context.received());
			Assert.Equal(ChangeType.SPIN, change.type);
			Assert.Equal("s1g1m1", change.spin_change.machine_id);
			Assert.Equal(500, change.spin_change.betAmount);
			Assert.Null(change.spin_change.rideStatus);
			// The bet goes as its own award; spin awards under one key are summed.
			List<string> awards = new List<string>();
			foreach (var award in change.spin_change.awards)
			{
				awards.Add(award.name + "=" + award.value);
			}
			Assert.Equal(new[] { "coins=-500", "coins=300", "xp=6" }, awards);
		}

		[Fact]
		public void Changes_wait_for_a_full_batch_before_they_are_sent()
		{
			var context = new RulesContext();
			var save = context.Get<SaveDeltaHelper>();

			// Eight queued changes stay held.
			for (int i = 0; i < 8; i++)
			{
				save.beginSuiteUnlockChange("s" + i);
				save.batchChange();
			}
			Assert.Empty(context.sent);
			// The ninth completes the batch and all nine go out together.
			save.beginSuiteUnlockChange("s8");
			save.batchChange();

			Assert.Equal(9, context.received().Count);
		}
	}
}
