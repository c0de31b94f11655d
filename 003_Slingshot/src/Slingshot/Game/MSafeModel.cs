/*
 * Holds the safe configuration read from a server message: unlock level, fill rate, coins, pack id
 * and an optional table of caps. readFromMessage fills every field and then marks the model
 * initialized. contributionBySafeAmount looks up the fixed fill amount for a given safe amount in
 * the cap table.
 */
using System.Collections.Generic;
using Slingshot.Core;

namespace Slingshot.Game
{
	public class MSafeModel: BaseModel
	{
		private uint _unlockAtLevel;
		private double _fillRate;
		private ulong _coins;
		private string _mtxPackID;

		/// <summary>
		/// Key is the cap threshold (multiplier times seed) and Value is the fixed fill amount. The
		/// table stays null until a message with at least one cap arrives.
		/// </summary>
		private KeyValuePair<ulong, ulong>[] _contributionAmountsByLevel;

		public MSafeModel()
		{
			_unlockAtLevel = 1;
			_fillRate = 0;
			_coins = 0;
			_mtxPackID = string.Empty;
		}
		
		public uint unlockAtLevel{ get { return _unlockAtLevel; } }
		/// <summary>
		/// minSafeCap and contributionBySafeAmount both index this table, so check this first.
		/// </summary>
		public bool hasSafeCap{get { return (_contributionAmountsByLevel != null); } }
		public ulong minSafeCap{get { return _contributionAmountsByLevel[0].Key; } }

		public double fillRate
		{ 
			get { return _fillRate; }  
			set
			{
				_fillRate = value;

				// In development builds the value is mirrored to the cheat manager.
				if (BuildGlobalProperties.isDevelopment)
				{
					CheatManager.Instance.CurrentMSafeFillRateValue = _fillRate;
				}
			}
		}
		public double coins{ get { return _coins; } }
		public string mtxPackID {get{ return _mtxPackID; } }

		public void readFromMessage (calvetra.cascade.msafe.MSafe safeModel)
		{
			fillRate = safeModel.fillRate;
			_unlockAtLevel = safeModel.enabledAtLevel;
			_mtxPackID = safeModel.itemId;
			_coins = safeModel.coins;

			// An empty safeCap list leaves any existing table untouched.
			if (safeModel.safeCap.Count > 0)
			{
				_contributionAmountsByLevel = new KeyValuePair<ulong, ulong>[safeModel.safeCap.Count];

				for (int i=0; i<safeModel.safeCap.Count; i++) 
				{
					// Example: seed 50 with multipliers 2, 10 and 20 gives keys 100, 500 and 1000.
					ulong key = safeModel.safeCap[i].capMultiplier * safeModel.seed;
					ulong value = safeModel.safeCap[i].fixedFillAmount;

					_contributionAmountsByLevel[i] = new KeyValuePair<ulong, ulong>(key, value);
				}
			}

			setInitialized();
		}

		/// <summary>
		/// Returns the Value of the entry just before the first key above amount, so keys must be
		/// ascending. With keys 100, 500 and 1000 and an amount of 600, the loop stops at index 2
		/// and returns index 1. With 2000 it runs to 3 and returns the last entry. It needs the
		/// table and an amount of at least the first key.
		/// </summary>
		public ulong contributionBySafeAmount(ulong amount)
		{
			int limitIndex = 0;

			for (limitIndex=0; limitIndex< _contributionAmountsByLevel.Length; limitIndex++) 
			{
				if (_contributionAmountsByLevel[limitIndex].Key > amount)
				{
					break;
				}
			}

			// we want the cap that is lower than the next cap.
			return _contributionAmountsByLevel[limitIndex-1].Value;
		}
	}
}
