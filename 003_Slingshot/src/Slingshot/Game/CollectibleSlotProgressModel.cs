/*
 * Holds one slot's collectible progress (its id, unopened pack count and times collected), copied
 * from a status message at construction and then changed through the count setters.
 */
using calvetra.cascade.proto;

using strange.extensions.signal.impl;

namespace Slingshot.Game
{
	public class CollectibleSlotProgressModel : BaseModel
	{
		private string _slotId;
		private uint _unopenedPacks;
		private uint _timesCollected;
		
		public CollectibleSlotProgressModel(CollectiblesSlotStatus slotStatus)
		{
			_slotId = slotStatus.slotId;
			_unopenedPacks = slotStatus.unopenedPacks;
			_timesCollected = slotStatus.timesCollected;
		}
		
		/// <summary>
		/// The slot id has no setter, so it stays as the constructor set it.
		/// </summary>
		public string slotId
		{
			get { return _slotId; }
		}
		
		public uint timesCollected
		{
			get { return _timesCollected; }
			set { _timesCollected = value; }
		}

		public uint unopenedPacks
		{
			get { return _unopenedPacks; }
			set { _unopenedPacks = value; }
		}	
	}
}
