/*
 * Indexes the collectibles UI config for lookup and holds the current reveal mode. initFromConfig
 * rebuilds three maps: card fronts by card type, slots by id (plus a list kept in config order),
 * and item ids to asset packs. Before that call, the front, item and slot getters return null. The
 * two mode setters pair each reveal mode with a speed factor, which card views read when
 * revealing.
 */
namespace Slingshot.Game
{
    using calvetra.cascade.proto;
    using System.Collections.Generic;

    public class CollectiblesUIConfigModel
    {
        /// <summary>
        /// These values match what setRevealAllMode and setRevealOneMode store in _revealMode.
        /// </summary>
        public const int REVEAL_ALL = 0;
        public const int REVEAL_ONE = 1;
        private Dictionary<CollectiblesCardType, string> _fronts;
        private Dictionary<string, CollectiblesSlotUIConfig> _slots;
        private List<CollectiblesSlotUIConfig> _orderedSlots;
        private Dictionary<string, string> _items;
        private int _revealMode;
        private float _speedFactor = 1f;
        public const float FAST_FORWARD_SPEED = 0.5f;
        public const float NORMAL_SPEED = 1f;

        public CollectiblesUIConfigModel()
        {
        }

        public string getCardFrontAsset(CollectiblesCardType type)
        {
            if (this._fronts != null)
            {
                // Once initialized, asking for a card type that is not in the config makes the
                // dictionary indexer throw KeyNotFoundException rather than return null.
                return this._fronts[type];
            }
            return null;
        }

        public string getItemAssetLibrary(string itemId)
        {
            if (this._items != null)
            {
                return this._items[itemId];
            }
            return null;
        }

        /// <summary>
        /// Walks the slot's prestige levels in order and keeps the backer of each one whose
        /// timesCollected is at most level, stopping at the first that exceeds it. With thresholds
        /// 0, 3 and 5 and a level of 4, the result is the backer for 3. Returns null if the first
        /// threshold is already above level.
        /// </summary>
        public string getPrestigeBackerAssetForLevel(string slotId, uint level)
        {
            string backerAsset = null;
            foreach (PrestigeLevelUIConfig config in this.getSlotConfig(slotId).prestigeLevels)
            {
                if (config.timesCollected > level)
                {
                    break;
                }
                backerAsset = config.backerAsset;
            }
            return backerAsset;
        }

        public CollectiblesSlotUIConfig getSlotConfig(string slotId)
        {
            // A null map, an empty id or an unknown id all give null rather than an exception.
            if (((this._slots != null) && !string.IsNullOrEmpty(slotId)) && this._slots.ContainsKey(slotId))
            {
                return this._slots[slotId];
            }
            return null;
        }

        public void initFromConfig(CollectiblesUIConfig config)
        {
            this._fronts = new Dictionary<CollectiblesCardType, string>();
            this._slots = new Dictionary<string, CollectiblesSlotUIConfig>();
            this._orderedSlots = new List<CollectiblesSlotUIConfig>();
            this._items = new Dictionary<string, string>();
            if (config.slots != null)
            {
                for (int i = 0; i < config.slots.Count; i++)
                {
                    CollectiblesSlotUIConfig cfg = config.slots[i];
                    // A repeated slot id overwrites the earlier entry in the map, but both entries
                    // stay in orderedSlots.
                    this._slots[cfg.slotId] = cfg;
                    this._orderedSlots.Add(cfg);
                }
            }
            if (config.fronts != null)
            {
                foreach (CollectiblesCardFront front in config.fronts)
                {
                    // A later front for the same card type replaces the earlier one. Items below
                    // behave the same way by item id.
                    this._fronts[front.cardType] = front.asset;
                }
            }
            if (config.items != null)
            {
                foreach (CollectiblesItemUIConfig config3 in config.items)
                {
                    this._items[config3.itemId] = config3.assetPack;
                }
            }
        }

        public void setRevealAllMode()
        {
            // Reveal-all pairs mode 0 with the 0.5 fast-forward factor, while reveal-one pairs
            // mode 1 with the normal factor of 1.
            this._revealMode = 0;
            this._speedFactor = 0.5f;
        }

        public void setRevealOneMode()
        {
            this._revealMode = 1;
            this._speedFactor = 1f;
        }

        public List<CollectiblesSlotUIConfig> orderedSlots =>
            this._orderedSlots;

        /// <summary>
        /// This setter, like the speedFactor setter below, changes only one value. setRevealAllMode
        /// and setRevealOneMode change mode and speed together.
        /// </summary>
        public int revealMode
        {
            get
            {
                return this._revealMode;
            }
            set
            {
                this._revealMode = value;
            }
        }

        public float speedFactor
        {
            get
            {
                return this._speedFactor;
            }
            set
            {
                this._speedFactor = value;
            }
        }
    }
}
