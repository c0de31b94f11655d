/*
 * Keeps the booster config from a BoostersConfig message and precomputes two things per pack: the
 * total booster quantity and the highest multiplier, as a label such as "3X". readFromMessage
 * stores the config, rebuilds the maps and marks the model initialized. The lookups below all scan
 * or index that config, so none of them works before readFromMessage has run.
 */
using System.Collections.Generic;

using UnityEngine;

using calvetra.cascade.proto;

using Slingshot.Core;

namespace Slingshot.Game
{
    public class BoostersModel : BaseModel
    {
        BoostersConfig _config;
        Dictionary<string, uint> _mapMaxBoostersInPack;
        Dictionary<string, string> _mapGuaranteedBoosterTypeInPack;
        Dictionary<string, string> _mapMaxValueBoosterTypeInPack;
        
        public BoostersModel()
        {
			_mapMaxBoostersInPack = new Dictionary<string, uint>();
			_mapGuaranteedBoosterTypeInPack = new Dictionary<string, string>();
			_mapMaxValueBoosterTypeInPack = new Dictionary<string, string>();
        }

        public BoostersConfig config
        {
            get { return _config; }
        }

        public void readFromMessage(BoostersConfig boosters)
        {
            _config = boosters;
            // The per-pack maps are rebuilt before listeners run, so getters called from an
            // initialized callback find the new config's packs.
            initializeBoosterCountInPack();
            setInitialized();
        }

        /// <summary>
        /// Fresh maps are made on every call, so a repeated message does not hit duplicate keys
        /// left from the previous config. A duplicate pack id within one config still makes Add
        /// throw.
        /// </summary>
        private void initializeBoosterCountInPack() 
        {
			_mapMaxBoostersInPack = new Dictionary<string, uint>();
			_mapGuaranteedBoosterTypeInPack = new Dictionary<string, string>();
			_mapMaxValueBoosterTypeInPack = new Dictionary<string, string>();

			//here loop through packs and accumulate booster counts in _mapMaxBoostersInPack and other Maps
			foreach (BoosterPack pack in _config.packs)
            {
                // count and maxMultiplier run across both guaranteed and variable parts. For
                // example, guaranteed parts of quantity 2 and 1 with multipliers 2 and 3, then a
                // variable part of 4 with multiplier 5, give count 7, guaranteed label "3X" and
                // max label "5X".
                uint count = 0;
                uint maxMultiplier = 0;

                if (pack.content != null) 
                {
                    // loop through guaranteed ContentParts and collect data
                    if (pack.content.guaranteed != null) 
                    {
                        foreach (ContentPart part in pack.content.guaranteed)
                        {
                            count += part.quantity;

                            // loop through content part sources for the booster IDs
                            foreach (DropSource source in part.sources) 
                            {
                                // Every source booster id must exist in config.boosters; an
                                // unknown id returns null, and reading multiplier from it then
                                // throws.
                                uint multiplier = getBoosterById(source.boosterId).multiplier;

                                if (maxMultiplier < multiplier) 
                                {
                                    maxMultiplier = multiplier;
                                }
                            }
                        }
                    }

                    // Recorded before the variable parts are scanned, so this label covers
                    // guaranteed parts only. A pack whose content is null gets no entry in this
                    // map at all.
                    _mapGuaranteedBoosterTypeInPack.Add(pack.id, maxMultiplier + "X");

                    // loop through variable ContentParts and collect data
                    if (pack.content.variable != null) 
                    {
                        foreach (ContentPart part in pack.content.variable)
                        {
                            count += part.quantity;

                            // loop through content part sources for the booster IDs
                            foreach (DropSource source in part.sources) 
                            {
                                uint multiplier = getBoosterById(source.boosterId).multiplier;
                                
                                if (maxMultiplier < multiplier) 
                                {
                                    maxMultiplier = multiplier;
                                }
                            }
                        }
                    }
        		}

				// Packs with null content still get a count of 0 and a "0X" label in these two
				// maps.
				_mapMaxBoostersInPack.Add(pack.id, count);
				_mapMaxValueBoosterTypeInPack.Add(pack.id, maxMultiplier + "X");
            }
        }

        /// <summary>
        /// Indexing throws KeyNotFoundException for an unknown id or for a pack that had no
        /// content.
        /// </summary>
        public string getGaurnteedBoosterInPack(string id)
        {
            return _mapGuaranteedBoosterTypeInPack[id];
        }

        public string getMaxValueBoosterInPack(string id)
        {
            return _mapMaxValueBoosterTypeInPack[id];
        }

        public uint getBoosterCountInPack(string id)
        {
			return _mapMaxBoostersInPack[id];
        }

        /// <summary>
        /// A linear scan that returns the first match, or null when none matches.
        /// </summary>
        public Booster getBoosterById(string id)
        {
            foreach (Booster booster in _config.boosters)
            {
                if (booster.id == id)
                {
                    return booster;
                }
            }

            return null;
        }

        public BoosterPack getPackById(string id)
        {
            foreach (BoosterPack pack in _config.packs)
            {
                if (pack.id == id)
                {
                    return pack;
                }
            }

            return null;
        }
    }
}
