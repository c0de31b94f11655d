/*
 * Holds a named, reference-counted set of assets and loads them one at a time. A subclass fills
 * _assets through addAsset, then calls onAssetPackParsed, which keeps only the assets that match
 * the current or fallback language and builds the name lookup. loadPackage must come after that,
 * because it queues every kept name and resolves each one through getAsset. Each asset is
 * retained, and its ready signal starts the next one until the loaded count equals the queued
 * count; then the success signal fires. The final release returns the pack to AVAILABLE.
 */
using System;
using System.Collections.Generic;
using Lanmefen.Logging;
using Slingshot.Core;

namespace Slingshot.Assets
{
	public class AssetPack : RetainableObject
	{
		/// <summary>
		/// Rebuilt by filterLocalizedAssets. Until that runs it is empty, so name lookups fail.
		/// </summary>
		private Dictionary<string, IAsset> _assetsByName;
		private List<IAsset> _assets;

		protected string _name;
		/// <summary>
		/// Together with _assetsLoadedNumber this decides completion: the pack counts as loaded
		/// only when both are equal and above zero (see hasLoaded).
		/// </summary>
		protected uint _assetsNumber;
		/// <summary>
		/// Names whose ready signal was already handled in the current load, so a repeated ready
		/// signal for the same asset counts only once.
		/// </summary>
		protected Dictionary<string, Boolean> _loadedAssets;

		protected strange.extensions.signal.impl.Signal<IAssetPack> _signalSuccess;
		protected strange.extensions.signal.impl.Signal<IAssetPack> _signalFail;
		protected strange.extensions.signal.impl.Signal<IAssetPack> _signalDownloadProgress;
		protected strange.extensions.signal.impl.Signal<IAssetPack> _signalDownloadComplete;
		protected strange.extensions.signal.impl.Signal<IAssetPack> _signalAvailable;

		protected uint _assetsLoadedNumber;
		/// <summary>
		/// Names still waiting to load; processNextAsset takes one per ready signal.
		/// </summary>
		protected BetterList<string> _assetQueue;
		protected AssetPackStatus _status;


		/******************
		 * CONSTRUCT      *
		 ******************/

		public AssetPack()
		{
			_assetQueue = new BetterList<string>();
			_assets = new List<IAsset>();
			_assetsByName = new Dictionary<string, IAsset>();
			_assetsNumber = 0;

			_signalFail = new strange.extensions.signal.impl.Signal<IAssetPack>();
			_signalSuccess = new strange.extensions.signal.impl.Signal<IAssetPack>();
			_signalAvailable = new strange.extensions.signal.impl.Signal<IAssetPack>();
			_signalDownloadProgress = new strange.extensions.signal.impl.Signal<IAssetPack>();
			_signalDownloadComplete = new strange.extensions.signal.impl.Signal<IAssetPack>();
		}


		/****************
		 * FILE UTILS   *
		 ****************/

		protected static string getAssetName(string filename)
		{
			// Returns the part before the last dot: "icon.png" gives "icon". A name with no dot
			// makes Substring throw, because LastIndexOf returns -1.
			return filename.Substring(0, filename.LastIndexOf("."));
		}

		protected static string getAssetType(string filename)
		{
			// Returns the part after the last dot: "icon.png" gives "png". With no dot, the whole
			// name comes back.
			return filename.Substring(filename.LastIndexOf(".") + 1);
		}


		/****************
		 *  PUBLIC API  *
		 ****************/

		public string getName() { return _name; }

		public override string ToString()
		{
			if (BuildGlobalProperties.isDebug)
			{
				string packString = "Package Name : " + _name + "\n Assets : [";
				foreach(KeyValuePair<string,IAsset> asset in _assetsByName) {
					// Keys follow the word "asset" with no separator, for example "assetlogo,".
					packString += "asset" + asset.Key + ",";
				}
				packString += "]";
				return packString;
			}
			else {
				return getName();
			}

		}


		/*****************
		 * LOADING UTILS *
		 *****************/

		public virtual void loadPackage()
		{
			// A pack whose counters already match reports success at once instead of loading
			// again.
			if (hasLoaded())
			{
				_signalSuccess.Dispatch((IAssetPack)this);
				return;
			}


			// Any other status makes the call do nothing, so a second call during a load does not
			// queue the assets twice.
			if (_status == AssetPackStatus.AVAILABLE)
			{
				_status = AssetPackStatus.LOADING;

				if (BuildGlobalProperties.isDebug)
				{
					MemoryManager.instance.packEvent(_name, MemoryManager.LOAD_START);
				}

				_loadedAssets = new Dictionary<string, Boolean>();
				_assetsLoadedNumber = 0;
				// The counters are rebuilt from _assets on each load. With an empty _assets
				// nothing is queued, processNextAsset does nothing and no signal fires.
				_assetsNumber = 0;

				for (int i = 0; i < _assets.Count; i++)
				{
					string assetName = _assets[i].getName();

					_assetQueue.Add(assetName);
					_assetsNumber++;

				}
				// Starts only the first asset; handleAssetReady starts the rest, one per ready
				// signal.
				processNextAsset();
			}
		}


		/// <summary>
		/// Splits _assets by name into four groups: names containing "-" plus the current language,
		/// names containing "-" plus a different fallback language, names with no dash at all, and
		/// any other dashed name. The last group is released and dropped. With current "en" and
		/// fallback "fr", "title-en", "title-fr" and "logo" are kept and "title-de" is released.
		/// The match is a substring test, so "-en" anywhere in the name counts.
		/// </summary>
		private void filterLocalizedAssets()
		{
			string currentLanguage = string.Empty;
			string fallbackLanguage = string.Empty;
			if (TextLocalizer.current != null)
			{
				currentLanguage = TextLocalizer.current.getCurrentLanguage();
				currentLanguage = "-" + currentLanguage;
				fallbackLanguage = TextLocalizer.current.getFallbackLanguage();
				fallbackLanguage = "-" + fallbackLanguage;
			}

			List<IAsset> assetsCurrentLocale = null;
			List<IAsset> assetsFallbackLocale = null;
			List<IAsset> assetQueuedToKeep = new List<IAsset>();
			List<IAsset> assetsWithNoLocale = null;
			// The lookup and the count are rebuilt here, so every later name lookup sees only the
			// kept assets.
			_assetsByName = new Dictionary<string, IAsset>();
			_assetsNumber = 0;

			int iC, nC;
			iC = 0;
			string assetName;
			IAsset currentAsset;
			for (; iC < _assets.Count; iC++)
			{
				currentAsset = _assets[iC];
				assetName = currentAsset.getName();
				if (currentLanguage != null && assetName.LastIndexOf(currentLanguage) > -1)
				{
					if (assetsCurrentLocale == null)
					{
						assetsCurrentLocale = new List<IAsset>();
					}
					assetsCurrentLocale.Add(currentAsset);
					continue;
				}

				// Skipped when both languages are the same, because those names were already taken
				// by the branch above.
				if (fallbackLanguage != null && currentLanguage != null && currentLanguage != fallbackLanguage &&
						assetName.LastIndexOf(fallbackLanguage) > -1)
				{

					if (assetsFallbackLocale == null)
					{
						assetsFallbackLocale = new List<IAsset>();
					}
					assetsFallbackLocale.Add(currentAsset);
					continue;
				}

				if (assetName.LastIndexOf("-") == -1)
				{
					assetQueuedToKeep.Add(currentAsset);
					_assetsByName[currentAsset.getName()] = currentAsset;
				}
				else
				{
					if (assetsWithNoLocale == null)
					{
						assetsWithNoLocale = new List<IAsset>();
					}
					assetsWithNoLocale.Add(currentAsset);
				}
			}


			// The kept list ends up ordered as undashed assets, then fallback-language assets,
			// then current-language assets.
			if (assetsFallbackLocale != null)
			{
				iC = 0;
				nC = assetsFallbackLocale.Count;
				for (; iC < nC; iC++)
				{
					currentAsset = assetsFallbackLocale[iC];
					assetQueuedToKeep.Add(currentAsset);
					_assetsByName[currentAsset.getName()] = currentAsset;
				}
				assetsFallbackLocale = null;
			}

			if (assetsCurrentLocale != null)
			{
				iC = 0;
				nC = assetsCurrentLocale.Count;
				for (; iC < nC; iC++)
				{
					currentAsset = assetsCurrentLocale[iC];
					assetQueuedToKeep.Add(currentAsset);
					_assetsByName[currentAsset.getName()] = currentAsset;
				}
				assetsCurrentLocale = null;
			}

			if (assetsWithNoLocale != null)
			{
				iC = 0;
				nC = assetsWithNoLocale.Count;
				for (; iC < nC; iC++)
				{
					// Dropped assets are released here because they are no longer in
					// _assetsByName, which is what release walks.
					assetsWithNoLocale[iC].release();
				}
				assetsWithNoLocale.Clear();
				assetsWithNoLocale = null;
			}

			_assets = assetQueuedToKeep;
			assetQueuedToKeep = null;
		}

		protected void onAssetPackParsed()
		{
			filterLocalizedAssets();
		}

		protected void addAsset(IAsset asset)
		{
			_assets.Add(asset);
		}

		private void processNextAsset()
		{

			if (_assetQueue.size > 0)
			{
				// Takes one name off the queue. getAsset throws if that name is not in
				// _assetsByName.
				string assetName = _assetQueue.Pop();
				IAsset asset = getAsset(assetName);

				// The listeners are attached before retain, so they are already in place whenever
				// the asset signals.
				asset.getAssetReadySignal().AddListener(handleAssetReady);
				asset.getLoadingFailureSignal().AddListener(handleAssetFailure);

				asset.retain();
			}
		}

		public virtual IAsset getAsset(string assetName)
		{
			// Throws KeyNotFoundException for an unknown name; getAssetSafe returns null instead.
			return _assetsByName[assetName];
		}

		public virtual IAsset getAssetSafe(string assetName)
		{
			if (_assetsByName.ContainsKey(assetName))
			{
				IAsset result = _assetsByName[assetName];
				return result;
			}

			return null;
		}


		/***********
		 * SIGNALS *
		 ***********/

		public strange.extensions.signal.impl.Signal<IAssetPack> getLoadingSuccessSignal()
		{
			return _signalSuccess;
		}

		public strange.extensions.signal.impl.Signal<IAssetPack> getLoadingFailureSignal()
		{
			return _signalFail;
		}

		private void handleAssetReady(IAsset asset)
		{

			// Only the first ready signal for a name counts, and that same run detaches the
			// listeners.
			if (!_loadedAssets.ContainsKey(asset.getName()))
			{
				_loadedAssets[asset.getName()] = true;
				_assetsLoadedNumber++;

				removeEventListener(asset);
			}

			if (hasLoaded())
			{
				// onPackLoaded runs before the status becomes LOADED and before the success
				// signal, so a subclass can drop its buffers first.
				onPackLoaded();

				_status = AssetPackStatus.LOADED;
				_signalSuccess.Dispatch((IAssetPack)this);

			}
			else
			{
				processNextAsset();
			}

		}

		private void handleAssetFailure(IAsset asset)
		{

			// On failure the queue does not advance: the remaining assets are not started and the
			// status stays LOADING.
			Logger.LogError(LogGroups.Assets,"Failed to load Asset {0} in Pack {1}!", asset.getName(), _name);
			_signalFail.Dispatch((IAssetPack)this);
			removeEventListener(asset);

		}

		private void removeEventListener(IAsset asset)
		{
			asset.getAssetReadySignal().RemoveListener(handleAssetReady);
			asset.getLoadingFailureSignal().RemoveListener(handleAssetFailure);
		}


		/*******
		 * API *
		 *******/

		public Boolean isLoaded()
		{
			return _status == AssetPackStatus.LOADED;
		}

		private Boolean hasLoaded()
		{
			// Requires a nonzero count, so a pack with no queued assets never counts as loaded.
			return _assetsNumber > 0 && _assetsLoadedNumber == _assetsNumber;
		}

		public List<IAsset> getAssets()
		{
			return _assets;
		}


		/*********
		 * Unity *
		 *********/

		public override void release()
		{
			// Only the release that drops the last reference releases every asset and resets the
			// pack to AVAILABLE, so loadPackage can run again.
			if (retainCount == 1)
			{

				foreach (KeyValuePair<string, IAsset> kvp in _assetsByName)
				{
					IAsset asset = getAsset(kvp.Key);
					asset.release();
				}

				_assetsLoadedNumber = 0;
				_loadedAssets = new Dictionary<string, Boolean>();
				_status = AssetPackStatus.AVAILABLE;
			}
			base.release();
		}

		public strange.extensions.signal.impl.Signal<IAssetPack> getDownloadingProgressSignal()
		{
			return _signalDownloadProgress;
		}

		public strange.extensions.signal.impl.Signal<IAssetPack> getSignalAvailable()
		{
			return _signalAvailable;
		}

		public strange.extensions.signal.impl.Signal<IAssetPack> getDownloadCompleteSignal()
		{
			return _signalDownloadComplete;
		}

		public AssetPackStatus getStatus()
		{
			return _status;
		}

		/**
		 * 	To override if needed
		 */
		public virtual void onPackLoaded()
		{

		}

		/**
		 * Returns size in bytes
		 */
		public virtual float getSize()
		{
			return 0f;
		}
	}
}
