// Stands in for the game server's part in the machine jobs: which slots and suites a player has unlocked (those open at
// level 1, then each SlotUnlockChange and SuiteUnlockChange), the collect-bonus time of each suite (CollectBonusChange) and the daily
// free spins left with their wins (DailyFreeSpinChange); all kept in the player's state and sent back in the player's stats.
using System.Collections.Generic;
using System.IO;
using calvetra.cascade.proto;
using calvetra.cascade.save.change;

namespace GameServer
{
    public partial class PlayerState
    {
        /// <summary>The slots the player has unlocked; null until the first stats are made.</summary>
        public HashSet<string> unlockedSlots;
        /// <summary>The suites the player has unlocked (only these are sent in the stats); made with unlockedSlots.</summary>
        public HashSet<string> unlockedSuites;
        /// <summary>Suite id → time of its last minor collect bonus (epoch ms).</summary>
        public readonly Dictionary<string, ulong> collectTimes = new Dictionary<string, ulong>();
        public uint dailyFreeSpinsRemaining;
        public ulong lastDailyFreeSpinClaimEpoch;
    }

    public partial class Server
    {
        /// <summary>Whether the player has this slot; a new player has the slots that open at level 1.</summary>
        bool SlotUnlocked(PlayerState player, string slotId)
        {
            StartingUnlocks(player);
            return player.unlockedSlots.Contains(slotId);
        }

        /// <summary>Whether the player has this suite; a new player has the suites of the slots that open at level 1.</summary>
        bool SuiteUnlocked(PlayerState player, string suiteId)
        {
            StartingUnlocks(player);
            return player.unlockedSuites.Contains(suiteId);
        }

        /// <summary>Makes a new player's sets of unlocked slots and suites: those that open at level 1.</summary>
        void StartingUnlocks(PlayerState player)
        {
            if (player.unlockedSlots == null)
            {
                player.unlockedSlots = new HashSet<string>();
                player.unlockedSuites = new HashSet<string>();
                CascadeConfig config = (CascadeConfig)new MSlotsProtoSerializer().Deserialize(new MemoryStream(_content.GetConfigBytes("cascade_config.pb")), null, typeof(CascadeConfig));
                foreach (SuiteConfig suite in config.suites)
                    foreach (SlotConfig slot in suite.slots)
                        if (slot.unlockLevel <= 1)
                        {
                            player.unlockedSlots.Add(slot.id);
                            player.unlockedSuites.Add(suite.id);
                        }
            }
        }

        /// <summary>What the machine jobs add to a suite's progress and to the stats.</summary>
        void MachineStats(PlayerState player, SuiteProgress progress, PlayerStats stats)
        {
            ulong time;
            if (player.collectTimes.TryGetValue(progress.id, out time))
                progress.minorlHarvestTimeStamp = time;
            stats.numDailyFreeSpinsRemaining = player.dailyFreeSpinsRemaining;
            stats.lastDailyFreeSpinClaimEpoch = player.lastDailyFreeSpinClaimEpoch;
        }

        /// <summary>Applies a saved slot unlock, suite unlock, collect bonus time and daily free spin count and wins.</summary>
        void ApplyMachine(PlayerState player, Change change)
        {
            if (change.slot_unlock_change != null && SlotUnlocked(player, change.slot_unlock_change.machine_id) == false)
                player.unlockedSlots.Add(change.slot_unlock_change.machine_id);
            if (change.suite_unlock_change != null && SuiteUnlocked(player, change.suite_unlock_change.SuiteProgressId) == false)
                player.unlockedSuites.Add(change.suite_unlock_change.SuiteProgressId);
            if (change.collect_bonus_change != null)
                player.collectTimes[change.collect_bonus_change.suite_id] = change.collect_bonus_change.timestamp;
            if (change.daily_free_spin_change != null)
            {
                player.dailyFreeSpinsRemaining = change.daily_free_spin_change.numRemainingDailyFreeSpins;
                player.lastDailyFreeSpinClaimEpoch = change.daily_free_spin_change.dailyFreeSpinClaimTimeEpoch;
                ApplyAwards(player, change.daily_free_spin_change.dailyFreeSpinAwards);
            }
        }
    }
}
