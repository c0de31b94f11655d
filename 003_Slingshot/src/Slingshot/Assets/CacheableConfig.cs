/*
 * Fetches an XML config by URL and falls back to the copy last saved under the given name in the
 * platform's local store. With no URL, or on failure or timeout, the callback receives the saved
 * value. On success the new XML is saved and flushed, passed to the callback, and the asset
 * released.
 */
using Slingshot.Core;

namespace Slingshot.Assets
{
	/**
	 * This is a cheap cache solution, a single key/value store and only maintained by the local storage mechanism of the platform!
	 */
	public class CacheableConfig
    {
        public delegate void CacheableConfigDataDelegate(object data);

        private const string CACHED_CONFIG = "CachedXmlConfig";

        private CacheableConfigDataDelegate _callback;
        private string _name;
        private SharedObject _savedConfigs;

        public CacheableConfig(string name, string url, CacheableConfigDataDelegate callback)
        {
            _callback = callback;
            _name = name;
            _savedConfigs = SharedObject.getLocal(CACHED_CONFIG);

            // With no URL the callback runs inside the constructor, before it returns.
            if (url == null)
            {
                _callback(_savedConfigs.data[_name]);
            }
            else
            {
                IAsset xml = AssetFactory.createAsset(name, "xml", null);
                URLResourceLoader resourceLoader = new URLResourceLoader(url, 0, 1000);
                xml.setResourceLoader(resourceLoader);
                // Listeners are added before retain, because retain starts the load and, for an
                // asset already ready or failed, dispatches at once.
                xml.getLoadingFailureSignal().AddOnce(onFailure);
                xml.getLoadingTimedOutSignal().AddOnce(onFailure);
                xml.getAssetReadySignal().AddOnce(onAssetReady);
                xml.retain();
            }
        }

        private void onFailure(IAsset asset)
        {
            _callback(_savedConfigs.data[_name]);
        }

        private void onAssetReady(IAsset asset)
        {
            XMLAsset xmlAsset = asset as XMLAsset;
            _savedConfigs.data[_name] = xmlAsset.getXml();
            _savedConfigs.flush();

            _callback(xmlAsset.getXml());

            asset.release();
        }       
	}
} // namespace Slingshot.Assets
