/*
 * Builds lookup tables from a CollectiblesConfig and draws random card packs from them.
 * initWithConfig must run first. It indexes cards by cardId and wraps each slot config in a
 * CollectibleSlotData that keeps a reference to the same card dictionary. getRandomPack then picks
 * one weighted pack for a slot. For each card type the pack lists, it picks one weighted card that
 * the given level has unlocked.
 */
using System;
using System.Collections.Generic;
using Slingshot.Display;
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	public class CollectiblesConfigModel
	{
		private CollectiblesConfig _config;
		private Dictionary<string, CollectibleSlotData> _collectibleSlotDataBySlotId;
		private Dictionary<string, CollectiblesCardConfig> _cardConfigs;
		private List<CollectibleSlotData> _allCollectibleSlotData;

		public CollectiblesConfigModel()
		{
			_collectibleSlotDataBySlotId = new Dictionary<string, CollectibleSlotData>();
			_cardConfigs = new Dictionary<string, CollectiblesCardConfig>();
			_allCollectibleSlotData = new List<CollectibleSlotData>();
		}
		
		public void initWithConfig(CollectiblesConfig collectiblesConfig)
		{
			_config = collectiblesConfig;

			for(int i = 0; i < _config.cardConfigs.Count; i++)
			{
				// A later card with the same cardId replaces an earlier one. This dictionary is
				// not cleared, so entries from a previous call stay unless they are overwritten.
				_cardConfigs[_config.cardConfigs[i].cardId] = _config.cardConfigs[i];
			}

			_allCollectibleSlotData.Clear();
			
			for(int k = 0; k < _config.slotConfigs.Count; k++)
			{
				CollectibleSlotData slotData = new CollectibleSlotData(_config.slotConfigs[k], _cardConfigs);
				_allCollectibleSlotData.Add(slotData);
				_collectibleSlotDataBySlotId[_config.slotConfigs[k].slotId] = slotData;
			}
		}
		
		public List<CollectiblesCardConfig> getRandomPack(string slotId, uint level)
		{
			List<CollectiblesCardConfig> retval = new List<CollectiblesCardConfig>();
			// The indexer throws KeyNotFoundException for a slotId that initWithConfig did not
			// load.
			CollectibleSlotData slotData = _collectibleSlotDataBySlotId[slotId];

			// Get random pack from config
			int index = RandomNumberGeneratorUtil.getRandomIndexWithWeightedObject<CollectiblePackConfigData>(slotData.packConfigs);
			CollectiblePackConfigData packData = slotData.packConfigs[index];

			// A pack that lists the same card type twice draws twice, so the result can hold
			// duplicate cards and has at most one card per listed type entry.
			for (int i = 0; i < packData.cardTypes.Count; ++i)
			{
				List<CollectibleAward> awards = getEligibleAwards(slotData, level, packData.cardTypes[i]);
				// If no card of that type is unlocked at this level, awards is empty and that
				// type is skipped.
				if (awards.Count == 0)
				{
					continue;
				}
				int awardIndex = RandomNumberGeneratorUtil.getRandomIndexWithWeightedObject<CollectibleAward>(awards);
				CollectibleAward award = awards[awardIndex];
				retval.Add(_cardConfigs[award.cardID]);
			}

			return retval;
		}

		private List<CollectibleAward> getEligibleAwards(CollectibleSlotData slotData, uint level, CollectiblesCardType awardType)
		{
			List<CollectibleAward> retval = new List<CollectibleAward>();

			List<CollectibleAwardData> validAwards = slotData.getAwardsOfCardType(awardType);
			for (int i = 0; i < validAwards.Count; ++i)
			{
				CollectibleAwardData awardData = validAwards[i];

				Dictionary<uint, uint> levelToWeightMap = awardData.levelToWeight;
				// Sorting the keys descending makes the first key not above level the highest
				// unlocked threshold, and its weight is used. Example: weights {1:10, 5:30} give
				// weight 10 at level 3, weight 30 at level 7, and no entry at level 0.
				List<uint> levels = new List<uint>(levelToWeightMap.Keys); 
				levels.Sort();
				levels.Reverse();
				
				// Check if award is available by level
				for (int j = 0; j < levels.Count; ++j)
				{
					uint awardLevel = levels[j];
					if (level >= awardLevel)
					{
						CollectibleAward obj = new CollectibleAward(awardData.cardId, levelToWeightMap[awardLevel]);
						retval.Add(obj);
						break;
					}
				}
			}

			return retval;
		}

		public CollectiblesConfig config
		{
			get
			{
				return _config;
			}
			set
			{
				// Replaces only the stored config; the lookup tables built by initWithConfig stay
				// as they were.
				_config = value;
			}
		}

		public Dictionary<string, CollectibleSlotData> collectibleSlotDataBySlotId
		{
			get
			{
				return _collectibleSlotDataBySlotId;
			}
		}

		public Dictionary<string, CollectiblesCardConfig> cardConfigs
		{
			get 
			{
				return _cardConfigs;
			}
		}

		public List<CollectibleSlotData> allCollectibleSlotData
		{
			get
			{
				return _allCollectibleSlotData;
			}
		}

	}
}
