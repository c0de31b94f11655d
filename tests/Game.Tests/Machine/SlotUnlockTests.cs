// Rule on the program's own classes: a slot stays locked below its unlock level; the level-up that reaches
// it unlocks it once and saves a SlotUnlockChange.
using System.Collections.Generic;
using System.Linq;
using calvetra.cascade.proto;
using calvetra.cascade.save.change;
using Game.Tests.Rules;
using Slingshot.Game;
using Xunit;

namespace Game.Tests.Machine
{
	/// <summary>
	/// Level 2 is below slot2's unlockLevel of 3, so the first check must leave slot2 locked and
	/// unsaved.
	/// </summary>
	public class SlotUnlockTests
	{
		[Fact]
		public void A_slot_stays_locked_below_its_level_and_unlocks_once_with_a_saved_change()
		{
			var context = new RulesContext();
			context.injectionBinder.Bind<KillSwitchService>().ToSingleton();
			context.commandBinder.Bind("SlotEvents_CheckForUnlocks").To<CheckForSlotUnlocksCommand>();
			context.commandBinder.Bind("SlotEvents_SlotUnlock").To<SlotUnlockCommand>();
			var suite = new SuiteConfig { id = "s1" };
			suite.slots.Add(new SlotConfig { id = "slot1", unlockLevel = 1 });
			suite.slots.Add(new SlotConfig { id = "slot2", unlockLevel = 3 });
			var config = new CascadeConfig();
			config.suites.Add(suite);
			context.Get<CascadeConfigModel>().bootstrapConfig = new BootStrapConfig();
			context.Get<CascadeConfigModel>().config = config;
			PlayerStatsModel stats = context.Get<PlayerStatsModel>();
			stats.prepareModelsFromConfig();
			stats.getSlot("slot1").persisted = true;   // the server's progress names slot1 only
			stats.xp.level = 2;
			stats.updateModelsBasedOffXP();

			context.dispatcher.Dispatch("SlotEvents_CheckForUnlocks");
			Assert.False(stats.getSlot("slot2").isUnlocked);
			Assert.False(stats.getSlot("slot2").persisted);

			// Level 3 equals slot2's unlockLevel, so the unlock happens at that level and not only
			// above it.
			stats.xp.level = 3;
			context.dispatcher.Dispatch("SlotEvents_CheckForUnlocks");
			// A second check at the same level must find slot2 already unlocked and save no second
			// change. The Single assert below relies on this.
			context.dispatcher.Dispatch("SlotEvents_CheckForUnlocks");
			// Flushed before the saved changes are read back.
			context.Get<Slingshot.Save.SaveDeltaHelper>().flush();
			Assert.True(stats.getSlot("slot2").isUnlocked);
			List<Change> unlocks = context.received().Where(c => c.slot_unlock_change != null).ToList();
			Assert.Single(unlocks);
			Assert.Equal("slot2", unlocks[0].slot_unlock_change.machine_id);
		}
	}
}
