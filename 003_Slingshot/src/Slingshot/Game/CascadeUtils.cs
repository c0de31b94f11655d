/*
 * Static helpers for slot progression, app backgrounding and screen sleep. backgroundedByApp sets
 * two flags. resumeFromBackgroundedByApp clears only the current one, and wasAppBackgrounded reads
 * and clears the other, so it reports each backgrounding once. Progress helpers walk a suite's
 * slot id list from the config or the slot list in a SuiteProgressModel. The highest-unlocked
 * helpers scan suites from last to first. The keep-awake methods write Unity's Screen.sleepTimeout
 * only when the cached flag differs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Slingshot.Game
{
    public class CascadeUtils
    {
		private static bool _wasAppBackgrounded = false;
		private static bool _isScreenAwake = false;

		public CascadeUtils() {}

        private static bool _backgroundedByApp = false;

        public static void backgroundedByApp()
        {
            _backgroundedByApp = true;
			_wasAppBackgrounded = true;
        }

        public static void resumeFromBackgroundedByApp()
        {
            _backgroundedByApp = false;
        }

        public static bool isBackgroundedByApp()
        {
            return _backgroundedByApp;
        }

		public static bool wasAppBackgrounded()
		{
			bool wasBackgrounded = _wasAppBackgrounded;
			if( _wasAppBackgrounded ){ _wasAppBackgrounded=false; }

			return wasBackgrounded;
		}

		/// <summary>
		/// Counts how many star steps of xpLevelValue / totalStarProgress (integer division,
		/// divisor must be nonzero) fit into the player's level above fromLevel. It returns full
		/// progress once the target level is reached and 0 below fromLevel, and treats a fromLevel
		/// of 0 or 1 as 0. Example: step 100/10 = 10, level 25, fromLevel 5 gives balance 20. The
		/// loop passes progress 0, 1 and 2, stops at 3 since 20 &lt; 30, and returns 2.
		/// </summary>
		public static uint getProgressToLevelFromLevel(CascadeConfigModel config, uint level, uint fromLevel, uint xpLevelValue, uint totalStarProgress, XPModel xp)
		{
			if (xp.level >= level)
			{
				return totalStarProgress;
			}
			if (fromLevel > xp.level)
			{
				return 0;
			}
			uint progress = 0;
			uint xpBalance = xp.level - (fromLevel <= 1 ? 0 : fromLevel);
			while ((xpBalance >= ((xpLevelValue / totalStarProgress) * progress)))
			{
				progress++;
			}
			return --progress;
		}

		/// <summary>
		/// Measures from the previous slot's unlock level in the same suite; the first slot, or one
		/// missing from the list, starts from its own unlock level.
		/// </summary>
		public static uint getProgressToSlotFromPrevious(CascadeConfigModel config, SlotModel slotModel, XPModel xp)
		{
			List<string> slotIds = config.getSuiteSlotIds(slotModel.suiteId);
			if (slotIds == null)
			{
				return 0;
			}

			int slotNum = slotIds.IndexOf(slotModel.id);
			uint previousSlotLevel = slotModel.unlockAtLevel;
			if (slotNum > 0)
			{
				previousSlotLevel = config.getSlotConfigById(slotIds[slotNum - 1]).unlockLevel;
			}
			// The last two arguments are passed as slotLevelValue then totalProgress, which bind
			// to xpLevelValue then totalStarProgress.
			return CascadeUtils.getProgressToLevelFromLevel(config, slotModel.unlockAtLevel, previousSlotLevel, slotModel.slotLevelValue, slotModel.totalProgress, xp);
		}

		/// <summary>
		/// First slot in list order that is not unlocked, or null when all are.
		/// </summary>
		public static string getNextSlotIdToBeUnlocked(SuiteProgressModel progress)
		{
			for (int i = 0; i < progress.slots.size; i++)
			{
				if (!progress.slots[i].isUnlocked)
				{
					return progress.slots[i].id;
				}
			}
			return null;
		}

		public static string getPreviousSlot(CascadeConfigModel config, SlotModel slotModel)
		{
			string suiteId = slotModel.suiteId;
			string currentSlotId = slotModel.id;
			List<string> slotIds = config.getSuiteSlotIds(suiteId);
			if (slotIds == null)
			{
				return null;
			}
			// IndexOf gives -1 for an unknown id, so an unknown id and the first slot both yield a
			// negative index and null.
			int previousSlotIndex = slotIds.IndexOf(currentSlotId) - 1;
			if (previousSlotIndex < 0)
			{
				return null;
			}
			return slotIds[previousSlotIndex];
		}

		/// <summary>
		/// Scans from the end, so the last slot with completed star progress wins.
		/// </summary>
		public static string getRecentProgressUnlockedSlotId(SuiteProgressModel progress)
		{
			for (int i = progress.slots.size - 1; i >= 0; i--)
			{
				if (progress.slots[i].isStarsProgressComplete)
				{
					return progress.slots[i].id;
				}
			}
			return null;
		}

		/// <summary>
		/// When nothing is unlocked the loop runs out at -1, which callers treat as not found.
		/// </summary>
		public static int getRecentProgressUnlockedSlotNum(SuiteProgressModel progress)
		{
			int i;
			for (i = progress.slots.size - 1; i >= 0; i--)
			{
				if (progress.slots[i].isUnlocked)
				{
					break;
				}
			}
			return i;
		}

		public static SlotModel getSlotModelByID(SuiteProgressModel suiteModel, string slotID)
		{
			for (int i = 0; i < suiteModel.slots.size; i++)
			{
				if (suiteModel.slots[i].id == slotID)
				{
					return suiteModel.slots[i];
				}
			}
			return null;
		}

		/// <summary>
		/// This function adds up the ascii values of each char in a string and returns it.
		/// </summary>
		/// 
		/// <param name="string_">the string which we need to generate the hash for</param>
		/// 
		/// <returns>the ascii value sum of each character in the string</returns>
		public static uint hashString(string string_)
		{
			// Example: "ab" gives 97 + 98 = 195, and anagrams share a hash.
			int stringLength = string_.Length;
			uint hash= 0;
			for (int idx = 0; idx < stringLength; idx++)
			{
				hash += string_[idx];
			}
			return hash;
		}

		public static void turnOffScreenKeepAwake()
		{
			// The cached flag skips redundant writes and reflects only calls made through these
			// two methods.
			if( _isScreenAwake == false) { return; }

			Screen.sleepTimeout = SleepTimeout.SystemSetting;
			_isScreenAwake = false;
		}

		public static void turnOnScreenKeepAwake()
		{
			if( _isScreenAwake ) { return; }

			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			_isScreenAwake = true;
		} 

		public static int roundNumberByFactor( float number, int factor )
		{
			// Rounds the product, casts to int, then integer-divides, so the result is truncated:
			// 2.7 with factor 10 gives 27 / 10 = 2.
			return (int)(System.Math.Round(number*factor))/factor;
		} 

		/// <summary>
		/// Returns the suiteId of the last star-complete slot in the last suite that has one, or
		/// "s1" when no suite does.
		/// </summary>
		public static string getSuiteForHighestUnlockedSlot(PlayerStatsModel playerStatsModel)
		{
			string slotID = null;
			string suite = null;
			int iSCount = playerStatsModel.suiteProgress.Count;
			int iSIdx = iSCount;

			while( iSIdx > 0)
			{
				slotID = getRecentProgressUnlockedSlotId(playerStatsModel.suiteProgress[iSIdx -1]);
				if( slotID == null )
				{
					--iSIdx;
					continue;
				}
				break;
			}
			if( slotID == null )
			{
				suite = "s1";
			}
			else
			{
				suite = playerStatsModel.getSlot(slotID).suiteId;
			}

			return suite;

		}

		/// <summary>
		/// Formats the last unlocked slot index one-based after the suite id: suite "s2" with index
		/// 2 gives "s2m3"; with none unlocked it returns "s1m1".
		/// </summary>
		public static string getHighestUnlockedSlotFormatted( PlayerStatsModel playerStatsModel )
		{
			int slotNum = -1;
			int iSCount = playerStatsModel.suiteProgress.Count;
			int iSIdx = iSCount;

			while( iSIdx > 0)
			{
				slotNum = getRecentProgressUnlockedSlotNum(playerStatsModel.suiteProgress[iSIdx -1]);
				if( slotNum == -1 )
				{
					--iSIdx;
					continue;
				}
				break;
			}
			if( slotNum == -1 )
			{
				return "s1m1";
			}
			else
			{
				slotNum++;
			}
			return playerStatsModel.suiteProgress[iSIdx -1].id + "m" + slotNum.ToString();
		}
    }
}
