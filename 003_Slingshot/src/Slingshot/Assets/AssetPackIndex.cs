/*
 * Describes downloadable asset packs. Each AssetPackIndex records one pack's checksum, length,
 * source path, tier, language and version. AssetPackGroupIndex holds a named list of them and
 * picks one by tier. Tier matching is by substring, and the first pack in list order that matches
 * is returned.
 */
using System;
using System.Collections.Generic;

namespace Slingshot.Assets {
    
    public class AssetPackGroupIndex : IDisposable {

        string _name;
        List<AssetPackIndex> _assetPacks;

        public AssetPackGroupIndex(string name, List<AssetPackIndex> assetPacks) {
            _name = name;
            _assetPacks = assetPacks;
        }

        /// <summary>
        /// The list is the one passed to the constructor, not a copy, so Clear also empties the
        /// caller's list.
        /// </summary>
        public void Dispose() {
            _assetPacks.Clear();
            _assetPacks = null;
        }

        public string name { 
            get { return _name; }
        }

        public List<AssetPackIndex> assetPacks {
            get { return _assetPacks; }
        }

        /// <summary>
        /// Matches when the pack's tier occurs anywhere in the given string; e.g. tier "hd_ipad"
        /// matches a pack whose tier is "hd", and the first such pack in list order is returned.
        /// </summary>
        public AssetPackIndex getAssetPackIndexByTier(string tier) {
            foreach(AssetPackIndex packIndex in assetPacks) {
                if(tier.IndexOf(packIndex.tier) != -1)
                    return packIndex;
            }
            return null;
        }

        /// <summary>
        /// Pack order outranks tier order: with packs [sd, hd] and tiers ["hd", "sd"], the sd pack
        /// is returned, because the outer loop walks the packs.
        /// </summary>
        public AssetPackIndex getAssetPackIndexByTierList(string[] tiers) {
            foreach(AssetPackIndex packIndex in assetPacks) {
                foreach(string tier in tiers) {
                    if(tier.IndexOf(packIndex.tier) != -1)
                        return packIndex;
                }
            }
            return null;
        }
    }

    public class AssetPackIndex {
        uint _crc;
        uint _length;
        string _src;
        string _tier;
        string _lang;
        string _version;

        public AssetPackIndex(uint crc, uint length, string src, string tier, string lang, string version) {
            _crc = crc;
            _length = length;
            _src = src;
            _tier = tier;
            _lang = lang;
            _version = version;
        }

        public uint crc { 
            get { return _crc; }
        }

        public uint length { 
            get { return _length; }
        }

        public string src { 
            get { return _src; }
		}

        public string tier { 
            get { return _tier; }
        }

        public string lang { 
            get { return _lang; }
        }

        public string version { 
            get { return _version; }
        }
 
        /// <summary>
        /// Returns the last segment of the '/'-separated path, e.g. "packs/ship.zip" gives
        /// "ship.zip"; a path with no slash is returned whole.
        /// </summary>
        public string getFilename()
        {
            string[] filePathElements = src.Split('/');
            return(filePathElements[filePathElements.Length-1]);
        }
    }
}
