/*
 * Turns DlcIndex JSON into a DlcIndex by first letting Newtonsoft.Json fill private classes that
 * mirror the JSON shape, then copying them into AssetPackGroupIndex and AssetPackIndex lists. The
 * expected shape puts each entry in a one-key wrapper. A DlcIndex array holds objects with a
 * Package key, each with a name and an assetPacks array of objects whose assetPack key holds crc,
 * length, src, tier, lang and version.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Lanmefen.Logging;

namespace Slingshot.Assets
{
    public class JsonDlcIndexSerializer : IDlcIndexSerializer
    {
        [System.Serializable]
        private class AssetPackJson
        {
            public uint crc;
            public uint length;
            public string src;
            public string tier;
            public string lang;
            public string version;
        }

        /// <summary>
        /// Wrapper for one array element of the form { "assetPack": { ... } }, whose field name is
        /// the JSON key.
        /// </summary>
        [System.Serializable]
        private class AssetPackJsonOutter
        {
            public AssetPackJson assetPack;
        }


        [System.Serializable]
        private class PackageJson
        {
            public string name;
            public List<AssetPackJsonOutter> assetPacks;
        }

        [System.Serializable]
        private class PackageJsonOutter
        {
            public PackageJson Package;
        }


        [System.Serializable]
        private class DlcIndexJson
        {
            public List<PackageJsonOutter> DlcIndex;
        }

        public JsonDlcIndexSerializer() { }

        public DlcIndex deserialize(string json)
        {
            // Both checks only log and neither returns nor throws, so whatever JsonConvert
            // produced is passed on to createDlcIndex.
            if (string.IsNullOrEmpty(json))
            {
                Logger.LogError(LogGroups.Assets, "Null JSON object");
            }

            DlcIndexJson dlcIndexJson = JsonConvert.DeserializeObject<DlcIndexJson>(json);
            if (dlcIndexJson == null)
            {
                Logger.LogError(LogGroups.Assets, "Not a valid DlcIndex JSON object");
            }

            return createDlcIndex(dlcIndexJson);
        }

        private DlcIndex createDlcIndex(DlcIndexJson value)
        {
            DlcIndex dlcIndex = new DlcIndex();
            dlcIndex.assetPackGroups = createAssetPackGroups(value);

            return dlcIndex;
        }

        private List<AssetPackGroupIndex> createAssetPackGroups(DlcIndexJson value)
        {
            List<AssetPackGroupIndex> assetPackIndexes = new List<AssetPackGroupIndex>();

            // Groups keep the order of the JSON array, and a member missing from the JSON leaves
            // its field at the default: null for strings and lists, 0 for numbers.
            foreach (PackageJsonOutter packJsonOutter in value.DlcIndex)
            {
                assetPackIndexes.Add(createAssetPackGroupIndex(packJsonOutter.Package));
            }

            return assetPackIndexes;
        }

        private AssetPackGroupIndex createAssetPackGroupIndex(PackageJson packageJson)
        {
            return new AssetPackGroupIndex(packageJson.name, createAssetPacks(packageJson.assetPacks));            
        }

        private List<AssetPackIndex> createAssetPacks(List<AssetPackJsonOutter> assetPackOutterJsons)
        {
            List<AssetPackIndex> assetPacks = new List<AssetPackIndex>();

            foreach (AssetPackJsonOutter assetPackOutterJson in assetPackOutterJsons)
            {
                assetPacks.Add(createAssetPack(assetPackOutterJson.assetPack));
            }

            return assetPacks;
        }

        /// <summary>
        /// The argument order matches the AssetPackIndex constructor: crc, length, src, tier, lang,
        /// version.
        /// </summary>
        private AssetPackIndex createAssetPack(AssetPackJson value)
        {
            return new AssetPackIndex(value.crc, 
                                      value.length, 
                                      value.src, 
                                      value.tier, 
                                      value.lang, 
                                      value.version);
        }
    }
}
