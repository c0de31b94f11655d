/*
 * Keeps the player's collectible item counts and per-slot chance pack progress, loaded from a
 * progress message by readFromMessage and then updated locally. Items and slot entries are created
 * with zero counts the first time they are asked for, so their lookups never return null. A
 * running total of unopened chance packs is kept beside the per-slot counts and broadcast through
 * totalChancePacksUpdated after each change. The set helpers compare item counts with a set's
 * requirements to price, fill up, consume or check completion of that set.
 */
using System.Collections.Generic;

using calvetra.cascade.award;
using calvetra.cascade.proto;

using strange.extensions.injector;
using strange.extensions.signal.impl;

namespace Slingshot.Game
{
	public class CollectiblesProgressModel : BaseModel
	{
		public CollectiblesProgressModel()
		{		
			_collectibleItems = new Dictionary<string, CollectiblesItem>();
			_slotStatus = new Dictionary<string, CollectibleSlotProgressModel>();
			totalChancePacksUpdated = new Signal<uint>();
		}
		
		/// <summary>
		/// Replaces all local state with the message's contents. Dictionary.Add throws if the
		/// message repeats an item id or a slot id.
		/// </summary>
		public void readFromMessage(CollectiblesProgress progress)
		{
			_collectiblesProgress = progress;
			_collectibleItems.Clear();
			_slotStatus.Clear();

			foreach (CollectiblesItem item in progress.items)
			{
				_collectibleItems.Add(item.itemId, item);
			}

			foreach (CollectiblesSlotStatus status in progress.slotStatus) {
				_slotStatus.Add(status.slotId, new CollectibleSlotProgressModel(status));
			}
			
			calculateUnopenedChancePacks();
		}
		
		/// <summary>
		/// Rebuilds the total from zero by summing every slot's unopened packs, then dispatches it,
		/// so the total matches the slot models even after they were edited directly.
		/// </summary>
		public void calculateUnopenedChancePacks()
		{
			_totalUnopenedChancePacks = 0;
			foreach (KeyValuePair<string, CollectibleSlotProgressModel> slotModel in _slotStatus)
			{
				_totalUnopenedChancePacks += slotModel.Value.unopenedPacks;
			}
			totalChancePacksUpdated.Dispatch(_totalUnopenedChancePacks);
		}
		
		/// <summary>
		/// A missing item is created with count 0 and stored, so callers get the stored object and
		/// later changes to its count persist.
		/// </summary>
		public CollectiblesItem getCollectibleItem(string itemId)
		{
			if (_collectibleItems.ContainsKey(itemId))
			{
				return _collectibleItems[itemId];
			}

			CollectiblesItem newItem = new CollectiblesItem();
			newItem.itemId = itemId;
			newItem.count = 0;
			_collectibleItems[itemId] = newItem;

			return _collectibleItems[itemId];
		}
		
		public CollectiblesItem updateCollectibleItem(string itemId, uint delta)
		{
			CollectiblesItem collectibleItem = getCollectibleItem(itemId);
			collectibleItem.count += delta;
			return collectibleItem;
		}

		/// <summary>
		/// When the dictionary is null, it is created and control falls through to add a new
		/// zero-count entry for slotId.
		/// </summary>
		public CollectibleSlotProgressModel getCollectibleSlotProgress(string slotId)
		{
			if (_slotStatus == null)
			{
				_slotStatus = new Dictionary<string, CollectibleSlotProgressModel>();
			}
			else if (_slotStatus.ContainsKey(slotId))
			{
				return _slotStatus[slotId];
			}

			CollectiblesSlotStatus slotStatus = new CollectiblesSlotStatus();
			slotStatus.slotId = slotId;
			slotStatus.unopenedPacks = 0;
			slotStatus.timesCollected = 0;
			CollectibleSlotProgressModel model = new CollectibleSlotProgressModel(slotStatus);
			_slotStatus.Add(slotId, model);
			return _slotStatus[slotId];
		}
		
		public List<CollectibleSlotProgressModel> getNextChancePackSlots()
		{
			List<CollectibleSlotProgressModel> slots = new List<CollectibleSlotProgressModel>();
			if (_slotStatus==null)
			{
				return slots;
			}
			foreach (KeyValuePair<string, CollectibleSlotProgressModel> slotModel in _slotStatus)
			{
				if (slotModel.Value.unopenedPacks > 0)
				{
					slots.Add(slotModel.Value);
				}
			}
			
			return slots;
		}
		
		/// <summary>
		/// The total and the slot's count move by the same amount, so they stay in step with what
		/// calculateUnopenedChancePacks would compute.
		/// </summary>
		public void addChancePacks(string slotId, uint count)
		{
			_totalUnopenedChancePacks += count;
			getCollectibleSlotProgress(slotId).unopenedPacks += count;
			totalChancePacksUpdated.Dispatch(_totalUnopenedChancePacks);
		}
		
		/// <summary>
		/// Counts are unsigned, so count must not exceed what the slot holds.
		/// </summary>
		public void removeChancePacks(string slotId, uint count)
		{
			_totalUnopenedChancePacks -= count;
			getCollectibleSlotProgress(slotId).unopenedPacks -= count;
			totalChancePacksUpdated.Dispatch(_totalUnopenedChancePacks);
		}
		
		/// <summary>
		/// Reduces the set's cost by the weighted share of requirements already met, with each
		/// item's count capped at its requirement. Example: cost 1000; item A weight 2 needs 3, has
		/// 5 (capped to 3); item B weight 1 needs 4, has 1. reqWeights = 6 + 4 = 10, achieved = 6 +
		/// 1 = 7, floor(1000 × 0.7) = 700, so 300 is returned. Items not yet known are created with
		/// count 0 along the way.
		/// </summary>
		public uint calculateProratedCostToComplete(CollectiblesSetConfigModel collectibleSetModel)
		{
			uint finalCost = collectibleSetModel.costToComplete;
			
			float reqWeights = 0f;
			
			float achievedWeights = 0f;
			
			foreach (CollectiblesItemReq req in collectibleSetModel.reqs)
			{
				CollectiblesItem collectibleItem = getCollectibleItem(req.collectibleId);
				uint effectiveReqCount = collectibleItem.count > req.count ? req.count : collectibleItem.count;
				
				reqWeights += req.weight * req.count;
				achievedWeights += req.weight * effectiveReqCount;
			}
			
			finalCost -= (uint) System.Math.Floor(finalCost * (achievedWeights/reqWeights));
			
			return finalCost;
		}
		
		/// <summary>
		/// Raises each short item to exactly its required count and returns one Award per raised
		/// item, named by the item id, with the amount added as a string. Items already at or above
		/// their requirement are left alone.
		/// </summary>
		public List<Award> maxOutCollectibles(CollectiblesSetConfigModel collectibleSetModel)
		{
			List<Award> maxedOutCollectibles = new List<Award>();
			
			foreach (CollectiblesItemReq req in collectibleSetModel.reqs)
			{
				CollectiblesItem collectibleItem = getCollectibleItem(req.collectibleId);
				if (collectibleItem.count < req.count)
				{
					Award award = new Award();
					award.name = collectibleItem.itemId;
					award.value =  (req.count - collectibleItem.count).ToString();
					maxedOutCollectibles.Add(award);
					collectibleItem.count = req.count;
				}
			}

			return maxedOutCollectibles;
		}
		
		/// <summary>
		/// Subtracts each requirement from its item's count. The counts are unsigned, so callers
		/// should first check isCollectiblesSetComplete.
		/// </summary>
		public void updateCollectiblesPostTrading(CollectiblesSetConfigModel collectibleSetModel)
		{
			foreach (CollectiblesItemReq req in collectibleSetModel.reqs)
			{
				CollectiblesItem collectibleItem = getCollectibleItem(req.collectibleId);
				collectibleItem.count -= req.count;
			}
		}
		
		/// <summary>
		/// Stops at the first requirement that is not met. A set with no requirements counts as
		/// complete.
		/// </summary>
		public bool isCollectiblesSetComplete(CollectiblesSetConfigModel collectibleSetModel)
		{
			bool isCollectiblesSetComplete = true;
			
			foreach (CollectiblesItemReq req in collectibleSetModel.reqs)
			{
				CollectiblesItem collectibleItem = getCollectibleItem(req.collectibleId);
				if (collectibleItem.count < req.count)
				{
					isCollectiblesSetComplete = false;
					break;
				}
			}
			return isCollectiblesSetComplete;
		}
		
		private CollectiblesProgress _collectiblesProgress;
		private Dictionary<string, CollectiblesItem> _collectibleItems;
		private Dictionary<string, CollectibleSlotProgressModel> _slotStatus;
		private uint _totalUnopenedChancePacks;
		
		/// <summary>
		/// Fires with the new total from calculateUnopenedChancePacks, addChancePacks and
		/// removeChancePacks.
		/// </summary>
		public Signal<uint> totalChancePacksUpdated;
		
		public uint totalUnopenedChancePacks
		{
			get { return _totalUnopenedChancePacks; }
		}
	}
}
