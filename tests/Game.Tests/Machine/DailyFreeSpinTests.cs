// Rule on the program's own classes: the daily free spins are the server's count while the last claim is under a
// day old, the config's daily number (a new claim) when older or never claimed; each daily free spin played takes one.
using calvetra.cascade.proto;
using Game.Tests.Rules;
using Slingshot.Game;
using Xunit;

namespace Game.Tests.Machine
{
	public class DailyFreeSpinTests
	{
		[Fact]
		public void The_count_comes_from_the_stats_within_a_day_and_refills_from_the_config_after()
		{
			var context = new RulesContext();
			var suite = new SuiteConfig { id = "s1" };
			suite.slots.Add(new SlotConfig { id = "slot1", unlockLevel = 1 });
			var config = new CascadeConfig { numDailyFreeSpins = 3 };
			config.suites.Add(suite);
			context.Get<CascadeConfigModel>().bootstrapConfig = new BootStrapConfig();
			context.Get<CascadeConfigModel>().config = config;
			PlayerStatsModel stats = context.Get<PlayerStatsModel>();
			stats.prepareModelsFromConfig();
			ulong now = (ulong)Slingshot.Rest.ServerTime.Instance.GetServerEpochTime();

			stats.readFromMessage(new PlayerStats { id = "1", numDailyFreeSpinsRemaining = 1, lastDailyFreeSpinClaimEpoch = now - 3600000UL });
			Assert.Equal(1u, stats.numDailyFreeSpins);
			stats.onDoneWithOneDailyFreeSpin();
			stats.onDoneWithOneDailyFreeSpin();
			Assert.Equal(0u, stats.numDailyFreeSpins);

			stats.readFromMessage(new PlayerStats { id = "1", numDailyFreeSpinsRemaining = 0, lastDailyFreeSpinClaimEpoch = now - 90000000UL });
			Assert.Equal(3u, stats.numDailyFreeSpins);
			Assert.True(stats.lastDailyFreeSpinClaimEpoch >= now);

			stats.readFromMessage(new PlayerStats { id = "2" });
			Assert.Equal(3u, stats.numDailyFreeSpins);
		}
	}
}
