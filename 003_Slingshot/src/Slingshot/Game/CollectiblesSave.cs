/*
 * Holds the runtime forms of a collectibles slot config, which CollectiblesConfigModel draws packs
 * from. CollectibleSlotData wraps one slot and builds a CollectiblePackConfigData for each pack
 * config, a CollectiblesSetConfigModel for each set config and a CollectibleAwardData for each
 * card award. It shares the card dictionary it is given. CollectibleAward and
 * CollectiblePackConfigData implement WeightedObject, which lets them be passed to
 * RandomNumberGeneratorUtil's weighted index picker.
 */
using System.Collections.Generic;
using calvetra.cascade.proto;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	public class CollectibleAward : WeightedObject
	{
		private string _cardId;
		private uint _weight;
		
		public CollectibleAward(string cardID, uint weight)
		{
			_cardId = cardID;
			_weight = weight;
		}
		
		public uint weight
		{
			get
			{
				return _weight;
			}
		}

		public string cardID
		{
			get
			{
				return _cardId;
			}
		}
	}
	
	public class CollectibleAwardData
	{
		private string _cardId;
		/// <summary>
		/// Maps an unlock level to the draw weight that applies from that level up.
		/// getEligibleAwards picks the highest level not above the player's.
		/// </summary>
		private Dictionary<uint, uint> _levelToWeight;
		
		public CollectibleAwardData(CollectiblesCardAwardConfig awardConfig)
		{
			_levelToWeight = new Dictionary<uint, uint>();
			_cardId = awardConfig.cardId;
			
			initCardWeights(awardConfig);
		}
		
		private void initCardWeights(CollectiblesCardAwardConfig awardConfig)
		{
			// If one level appears twice, the later weight replaces the earlier one.
			for (int i = 0; i < awardConfig.weights.Count; i++)
			{
				_levelToWeight[awardConfig.weights[i].level] = awardConfig.weights[i].weight;
			}
		}
		
		public string cardId
		{
			get
			{
				return _cardId;
			}
		}
		
		public Dictionary<uint, uint> levelToWeight
		{
			get
			{
				return _levelToWeight;
			}
		}
	}

	public class CollectiblePackConfigData : WeightedObject
	{
		private uint _weight;
		private List<CollectiblesCardType> _cardTypes;

		public CollectiblePackConfigData(CollectiblesPackConfig packConfig)
		{
			_weight = packConfig.weight;
			_cardTypes = new List<CollectiblesCardType>();

			for (int i = 0; i < packConfig.cardType.Count; ++i)
			{
				_cardTypes.Add(packConfig.cardType[i]);
			}
		}

		public uint weight
		{
			get { return _weight; }
		}

		public List<CollectiblesCardType> cardTypes
		{
			get { return _cardTypes; }
		}
	}
	
	public class CollectibleSlotData
	{
		private Dictionary<string, CollectiblesCardConfig> _cardConfigs;
		private string _slotId;
		private List<CollectiblePackConfigData> _packConfigs;
		private List<CollectiblesSetConfig> _setConfig;
		private List<CollectiblesSetConfigModel> _collectiblesSetConfigModels;
		private List<CollectibleAwardData> _awards;
		
		public CollectibleSlotData(CollectiblesSlotConfig slotConfig, Dictionary<string, CollectiblesCardConfig> cardConfigs)
		{
			// Kept by reference, so cards added to the model's dictionary later are visible here.
			_cardConfigs = cardConfigs;
			_packConfigs = new List<CollectiblePackConfigData>();
			_awards = new List<CollectibleAwardData>();
			
			_slotId = slotConfig.slotId;

			initPackConfigData(slotConfig);
			
			// _setConfig must be assigned before initSetConfigModel, which reads it.
			_setConfig = slotConfig.setConfig;
			initSetConfigModel();

			initAwardData(slotConfig);
		}

		private void initSetConfigModel()
		{
			_collectiblesSetConfigModels = new List<CollectiblesSetConfigModel>();
			for (int i = 0; i < _setConfig.Count; ++i)
			{
				_collectiblesSetConfigModels.Add(new CollectiblesSetConfigModel(_setConfig[i]));
			}
		}
		
		private void initPackConfigData(CollectiblesSlotConfig slotConfig)
		{
			for (int i = 0; i < slotConfig.packConfigs.Count; ++i)
			{
				CollectiblePackConfigData packData = new CollectiblePackConfigData(slotConfig.packConfigs[i]);
				_packConfigs.Add(packData);
			}
		}
		
		private void initAwardData(CollectiblesSlotConfig slotConfig)
		{
			for(int i = 0; i < slotConfig.awards.Count; i++)
			{
				CollectibleAwardData awardData = new CollectibleAwardData(slotConfig.awards[i]);
				_awards.Add(awardData);
			}
		}

		public List<CollectibleAwardData> getAwardsOfCardType(CollectiblesCardType cardType)
		{
			if (cardType == CollectiblesCardType.RANDOM)
			{
				// Returns the internal list itself, not a copy, so any change a caller makes to it
				// alters the slot's award list.
				return _awards;
			}

			List<CollectibleAwardData> retval = new List<CollectibleAwardData>();

			for (int i = 0; i < _awards.Count; ++i)
			{
				CollectibleAwardData award = _awards[i];
				// Throws KeyNotFoundException if an award names a cardId that is missing from the
				// card dictionary.
				CollectiblesCardConfig cardConfig = _cardConfigs[award.cardId];
				if (cardConfig.cardType == cardType)
				{
					retval.Add(award);
				}
			}

			return retval;
		}

		public string slotId
		{
			get
			{
				return _slotId;
			}
		}

		public List<CollectiblePackConfigData> packConfigs
		{
			get
			{
				return _packConfigs;
			}
		}
		
		public List<CollectiblesSetConfig> setConfig
		{
			get
			{
				return _setConfig;
			}
		}

		public List<CollectibleAwardData> awards
		{
			get
			{
				return _awards;
			}
		}
		
		/// <summary>
		/// Relies on the models being in ascending level order. It returns the last model whose
		/// level is not above the given one and stops at the first higher one. Example: levels 0,
		/// 2, 4 with level 3 return the level 2 model, and a first model above level, or no models
		/// at all, gives null.
		/// </summary>
		public CollectiblesSetConfigModel getCollectiblesSetConfigModelByLevel(uint level)
		{
			CollectiblesSetConfigModel retModel = null;
			
			foreach(CollectiblesSetConfigModel model in _collectiblesSetConfigModels)
			{
				if(model.level > level)
				{
					break;
				}
				
				retModel = model;
			}
			
			return retModel;
		}
		
		public List<CollectiblesSetConfigModel> collectiblesSetConfigModels
		{
			get
			{
				return _collectiblesSetConfigModels;
			}
		}
	}
}
