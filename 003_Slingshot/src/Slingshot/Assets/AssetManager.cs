/*
 * Holds the application's asset packs by name and resolves assets, textures and meta sprites
 * inside them. The constructor builds the pack dictionary through AssetsPacksBuilder and chooses a
 * device category, falling back to a default built from inline XML when none is given. It then
 * publishes itself and that category through static properties. Texture and meta-sprite lookups
 * first pass through checkPack, which rejects unknown packs, records requests in development
 * builds, and on a pack's first lookup builds its name-to-asset map. getTextureFromMap or
 * getMetaSpriteFromMap then read that map. Pack loading is handed to a LoadingQueue, whose signal
 * is exposed to callers.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using Lanmefen.Logging;
using Slingshot.Core;
using strange.extensions.signal.impl;

namespace Slingshot.Assets
{
    public class AssetManager : IAssetManager
    {
        const uint GC_COOL_DOWN_DURATION = 5 * 1000; // 5 seconds

        /// <summary>
        /// Pack name to pack; every lookup in this class starts here.
        /// </summary>
        Dictionary<string, IAssetPack> _packages;
        List<string> _bundledAssetPacks;
        /// <summary>
        /// Both statics are overwritten by every constructor call, so the most recently constructed
        /// manager and its category are the ones exposed.
        /// </summary>
        static DeviceCategory _devicesCategory;
        static AssetManager _currentInstance;
        /// <summary>
        /// Per pack, texture or bitmap name to owning asset; a pack gets an entry only on its first
        /// texture or meta-sprite lookup.
        /// </summary>
        Dictionary<string, Dictionary<string, Asset>> _textureNameToAssetMap;
        LoadingQueue _packsLoadingQueue;
        /// <summary>
        /// Exists only in development builds and stays null otherwise; maps pack to the names
        /// requested from it, and the bool is always true, so it works as a set.
        /// </summary>
        Dictionary<string, Dictionary<string, bool>> _assetTextureRefCount;
        string _dlcBaseUrl;

        //memory reporting metrics
        uint _loadedTexturesCount;
        uint _restoredTexturesCount;
        uint _remoteAssetPackBytes;

        public AssetManager(string applicationPacksDirectory, string dlcPacksDirectory, DlcIndex dlcIndex, string dlcBaseUrl, DeviceCategory devicesCategory = null)
        {
            _dlcBaseUrl = dlcBaseUrl;

            _textureNameToAssetMap = new Dictionary<string, Dictionary<string, Asset>>();
            _packsLoadingQueue = new LoadingQueue(true);

            if (BuildGlobalProperties.isDevelopment)
            {
                _assetTextureRefCount = new Dictionary<string, Dictionary<string, bool>>();
            }

            if (devicesCategory == null)
            {
                XmlDocument parser = new XmlDocument();
                // Default category used when the caller passes none.
                parser.LoadXml("<definition name='xdpi' scalefactor='2'><dpi min='0' max='160' /></definition>");
                _devicesCategory = new DeviceCategory(parser.DocumentElement);
            }
            else
            {
                _devicesCategory = devicesCategory;
            }

            _currentInstance = this;
            _packages = new Dictionary<string, IAssetPack>();
            _remoteAssetPackBytes = 0;
			_bundledAssetPacks = new List<string> ();

            AssetsPacksBuilder packsBuilder = new AssetsPacksBuilder(applicationPacksDirectory, dlcPacksDirectory, dlcIndex, _dlcBaseUrl);
            // Replaces the empty dictionary created above with a copy of the builder's packs, so
            // later changes to the builder's dictionary do not reach this one.
            _packages = new Dictionary<string, IAssetPack>(packsBuilder.getAssetsPacks());
            _remoteAssetPackBytes = packsBuilder.remoteAssetPackBytes;

        }

        public UnityEngine.Texture2D getTexture(string requestedName, string packName, string id = null, Rect frame = new Rect())
        {
            // Must run first, because getTextureFromMap indexes _textureNameToAssetMap[packName]
            // directly and would throw KeyNotFoundException if the map had not been built.
            checkPack(requestedName, packName);

            return getTextureFromMap(requestedName, packName, id, frame);
        }

        void checkPack(string requestedName, string packName)
        {
            // An unknown pack throws AssetError before anything is recorded or mapped.
            if (!_packages.ContainsKey(packName))
            {
                throw new AssetError("Package " + packName + " is not present");
            }

            // The same flag decides whether _assetTextureRefCount was created, so it is never
            // touched while null.
            if (BuildGlobalProperties.isDevelopment)
            {
                if (!_assetTextureRefCount.ContainsKey(packName))
                {
                    _assetTextureRefCount.Add(packName, new Dictionary<string, bool>());
                }

                if (!_assetTextureRefCount[packName].ContainsKey(requestedName))
                {
                    _assetTextureRefCount[packName].Add(requestedName, true);
                }

            }

            // A pack is mapped only once; later lookups reuse the existing map unchanged.
            if (!_textureNameToAssetMap.ContainsKey(packName))
                mapAssetsWithTexturesInPack(packName);
        }


        UnityEngine.Texture2D getTextureFromMap(string textureName, string packName, string id = null, Rect frame = new Rect())
        {
            // An unknown name returns null without logging, unlike getMetaSpriteFromMap.
            if (!_textureNameToAssetMap[packName].ContainsKey(textureName))
            {
                return null;
            }

            Asset asset = _textureNameToAssetMap[packName][textureName];
            if (asset is BitmapAsset)
            {
                // A bitmap is looked up by its own name and returns its texture directly.
                return (asset as BitmapAsset).getTexture();
            }
            else
            {
                TextureAsset textureAsset = asset as TextureAsset;
                if (textureAsset == null)
                {
                    Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Assets, "No texture asset for " + textureName + " of pack :" + packName);
                    return null;
                }

                // For an atlas entry, this returns the texture that holds the named sprite, not a
                // copy cropped to it.
                return getMetaSpriteFromTextureAsset(textureAsset, textureName, packName, id)._sprite.texture;
            }
        }

        public MetaSprite getMetaSprite(string requestedName, string packName, string id = null)
        {
            checkPack(requestedName, packName);

            return getMetaSpriteFromMap(requestedName, packName, id);
        }

        MetaSprite getMetaSpriteFromTextureAsset(TextureAsset textureAsset, string textureName, string packName, string id = null)
        {
            return textureAsset.getMetaSprite(textureName, id);
        }

        MetaSprite getMetaSpriteFromMap(string textureName, string packName, string id = null)
        {
            if (!_textureNameToAssetMap[packName].ContainsKey(textureName))
            {
                // A missing name is logged and gives null rather than throwing.
                Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Assets, textureName + " Not found in asset map : " + _textureNameToAssetMap[packName].Keys);
                return null;
            }

            Asset asset = _textureNameToAssetMap[packName][textureName];
            if (asset is TextureAsset)
            {
                TextureAsset textureAsset = asset as TextureAsset;
                if (textureAsset == null)
                {
                    Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Assets, "No texture asset for " + textureName + " of pack :" + packName);
                    return null;
                }

                return getMetaSpriteFromTextureAsset(textureAsset, textureName, packName, id);
            }
            else
            {
                // A bitmap asset found under this name is logged and yields null, since meta
                // sprites come only from a TextureAsset.
                Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Assets, textureName + " asset found in asset map, but is not a texture. : " + asset);
                return null;
            }
        }

        /// <summary>
        /// The map is built in two passes. The first pass registers names, and the second creates
        /// blend materials only after every name in the pack has been mapped.
        /// </summary>
        void mapAssetsWithTexturesInPack(string packName)
        {
            // A fresh map replaces any previous one for this pack.
            _textureNameToAssetMap[packName] = new Dictionary<string, Asset>();
            IAssetPack pack = _packages[packName];
            BetterList<string> textureNames;
            for (int i = 0; i < pack.getAssets().Count; i++)
            {
                IAsset asset = pack.getAssets()[i];
                if (asset is TextureAsset)
                {
                    TextureAsset TA = asset as TextureAsset;
                    textureNames = TA.getTextureNames();
                    // add ALL meta sprite references to name to asset map
                    for (int tn = 0; tn < textureNames.size; tn++)
                    {
                        // Assignment through the indexer means a duplicate name overwrites
                        // silently. For example, if two atlases both list "btn", the entry points
                        // to whichever comes later in getAssets().
                        _textureNameToAssetMap[packName][textureNames[tn]] = (Asset)TA;
                    }
                }

                if (asset is BitmapAsset)
                {
                    // A bitmap is keyed by its own asset name and can likewise overwrite a texture
                    // name registered earlier.
                    _textureNameToAssetMap[packName][asset.getName()] = (Asset)asset;
                    continue;
                }
            }

            for (int i = 0; i < pack.getAssets().Count; i++)
            {
                IAsset asset = pack.getAssets()[i];
                // Runs once for each TextureAsset each time the pack is mapped.
                if (asset is TextureAsset)
                    (asset as TextureAsset).createBlendMaterials();
            }
        }

        public Dictionary<string, IAssetPack> getAssetPacks()
        {
            return _packages;
        }

        /** retrieve asset by its name and type */
        public IAsset getAsset(string assetName, string packName = null)
        {
            IAsset asset;
            // With a pack name, a missing pack and a missing asset both throw. Without one, every
            // pack is searched.
            if (packName != null)
            {
                if (_packages.ContainsKey(packName))
                {
                    asset = getAssetFromPack(assetName, packName);
                    if (asset == null)
                    {
                        throw new AssetError("Asset " + assetName + " is not available in package :" + packName + ". Please check that the package is up to date or downloaded");
                    }
                    return asset;
                }
                throw new AssetError("Package " + packName + " is not present");
            }
            else
            {
                // Packs are searched in dictionary enumeration order, which is not guaranteed, so
                // a name present in several packs resolves to whichever pack is yielded first.
                foreach (string pack in _packages.Keys)
                {
                    asset = getAssetFromPack(assetName, pack);
                    if (asset != null)
                        return asset;
                }
            }

            // Reached only when no pack name was given and no pack held the asset.
            throw new AssetError("Asset " + assetName + " is not present");
        }

        IAsset getAssetFromPack(string assetName, string packName)
        {
            IAssetPack pack = _packages[packName];
            IAsset asset = pack.getAsset(assetName); // should return null if asset isn't found

            return asset;
        }

        public IAssetPack getAssetPack(string packageName)
        {
            // A missing pack throws AssetError instead of returning null.
            IAssetPack pack = _packages.ContainsKey(packageName) ? _packages[packageName] : null;
            if (pack == null)
            {
                string msg = "Package " + packageName + " not found! Please double check it is present in the resource folder.";
                throw new AssetError(msg);
            }

            return pack;
        }

        public void printReport() {
            MemoryManager.instance.logReport();
        }



        /**
        * Returns the current instance of this class.
        *
        * @return The current instance of AssetManager.
        */
        public static AssetManager current
        {
            // Null until the first manager is constructed.
            get { return _currentInstance; }
        }

        public static DeviceCategory currentDeviceCategory
        {
            get { return _devicesCategory; }
        }


        public void enqueuePack(IAssetPack pack)
        {
            _packsLoadingQueue.enqueuePack(pack);
        }

        public string getPackUsage()
        {
            // For example, a loaded and mapped pack "ui" with one atlas "buttons" adds "ui\n
            // buttons\n".
            string retVal = string.Empty;
            foreach (string packName in _packages.Keys)
            {
                // Cannot throw here, because the names come from _packages itself.
                IAssetPack assetPack = getAssetPack(packName);
                // Lists only packs that are LOADED and have already been mapped by a texture or
                // meta-sprite lookup.
                if (assetPack.getStatus() == AssetPackStatus.LOADED && _textureNameToAssetMap.ContainsKey(packName))
                {
                    retVal += packName + "\n";
                    List<IAsset> packAsset = assetPack.getAssets();
                    foreach (IAsset asset in packAsset)
                    {
                        if (asset is TextureAsset)
                        {
                            retVal += "  " + asset.getName() + "\n";
                        }
                    }

                }
            }


            return retVal;
        }

        public void nudgeGC()
        {
            ProfilerGC.nudgeGC();

        }

        public Dictionary<string, Dictionary<string, bool>> assetTextureRefCount
        {
            get
            {
                // Outside development builds, every call returns a new empty dictionary, so
                // anything a caller adds to it is lost.
                if (BuildGlobalProperties.isDevelopment)
                {
                    return _assetTextureRefCount;
                }
                else
                {
                    return new Dictionary<string, Dictionary<string, bool>>();
                }
            }
        }

        public Signal<Dictionary<string, string>, IAssetPack> getAssetSignal()
        {
            // The signal belongs to the loading queue; subscribers hear about packs that were
            // queued through enqueuePack.
            return _packsLoadingQueue.assetSignal;
        }

        /// <summary>
        /// Neither this counter nor restoredTexturesCount is changed anywhere in this class; both
        /// hold whatever callers set.
        /// </summary>
        public uint loadedTexturesCount
        {
            get
            {
                return _loadedTexturesCount;
            }
            set
            {
                _loadedTexturesCount = value;
            }
        }

        public uint restoredTexturesCount
        {
            get
            {
                return _restoredTexturesCount;
            }
            set
            {
                _restoredTexturesCount = value;
            }
        }

        public uint remoteAssetPackBytes
        {
            get
            {
                // Fixed at construction from the builder's total.
                return _remoteAssetPackBytes;
            }
        }

        public bool isAssetLoaded(IAssetPack pack)
        {
            // True only for LOADED; every other status counts as not loaded.
            return pack.getStatus() == AssetPackStatus.LOADED;
        }

		/// <summary>
		/// Starts empty and returns the live list, so additions by one caller are seen by all.
		/// </summary>
		public List<string> bundledAssetPacks {
			get {
				return _bundledAssetPacks;
			}

		}
    }
}
