/*
 * Loads a pack stored as a zip archive, taken from a local file, from a copy compiled into
 * Resources, or from a download. Parsing turns every zip entry into an asset and then runs the
 * base language filter. Loading then uses the base one-asset-at-a-time path, and each asset reads
 * its bytes through a zip loader. When the data is not present yet, loadPackage sets a flag and
 * fetches it by downloading to a temp file and moving it into place, or by taking the Resources
 * bytes. It then parses the data and calls loadPackage again. Failed downloads are retried after a
 * growing delay.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Lanmefen.Logging;
using Lanmefen.Util;
using Lanmefen.Web;
using Lanmefen.Web.HttpWeb;
using Slingshot.Core;
using Slingshot.Game;
using UnityEngine;
using Logger = Lanmefen.Logging.Logger;

namespace Slingshot.Assets
{
	public class FileAssetPack : AssetPack, IAssetPack
	{
		private const string REVISION_PREFIX = "r";

		public const uint APP_FILE_TYPE = 1;
		public const uint DOCUMENT_FILE_TYPE = 2;

		/// <summary>
		/// Leading zeros are not octal in C#, so these values are 500, 500 and 3000. Each failure
		/// waits the current delay, then grows the next wait by 500 up to 3000, giving 500, 1000,
		/// 1500, 2000, 2500, 3000, 3000.
		/// </summary>
		private const int THROTTLE_INTERVAL_START_LEN = 0500;
		private const int THROTTLE_INTERVAL_INCREMENT = 0500;
		private const int THROTTLE_INTERVAL_MAX = 3000;

		/// <summary>
		/// Carries the stream to the async read and write callbacks through AsyncState.
		/// </summary>
		private class State
		{
			private Stream _stream;

			public State(Stream stream) { _stream = stream; }
			public Stream Stream { get { return _stream; } }
		}



		private uint _size;
		private uint _CRC;
		private string _packFile;
		/// <summary>
		/// Downloaded bytes, held only until they are written to the temp file.
		/// </summary>
		private byte[] _rawData;
		/// <summary>
		/// Zip bytes from Resources. When set, parsing and asset loaders use them instead of the
		/// file.
		/// </summary>
		private byte[] _zipData;
		private uint _type = APP_FILE_TYPE;
		private IWebRequest _packLoadRequest;
		/// <summary>
		/// Set when loadPackage had to fetch data first, so that onPackReadyToBeParsed resumes the
		/// load.
		/// </summary>
		private Boolean _flaggedForLoading;
		private int _throttleInterval = THROTTLE_INTERVAL_START_LEN;
		private long _version;
		private String _tempFile;
		private String _packUrl;


		/******************
		 * CONSTRUCT      *
		 ******************/

		public FileAssetPack(string packFile, string packUrl = null, uint packCRC = 0, uint length = 0)
		{
			_packFile = packFile;
			// A file named "ui-hd-r12.pak" gives the name "ui" and the version 12.
			_name = getAssetPackName(Path.GetFileNameWithoutExtension(packFile));
			_version = extractPackVersion(Path.GetFileNameWithoutExtension(packFile));

			if (packUrl == null)
			{
				_status = AssetPackStatus.AVAILABLE;
			}
			else
			{

				//take the last part of the pack file path, for example Application.pak
				string[] packBits = _packFile.Split(Path.DirectorySeparatorChar);
				string packFileName = packBits[packBits.Length - 1];

				// The Resources path is "Packs/" plus the file name with every ".pak" removed.
				string bundleAssetsName = "Packs/" + packFileName;

				//we do not want to call the strip function on the file package name because many App Packages
				//had .pak in their name.
				bundleAssetsName = bundleAssetsName.Replace(".pak", String.Empty);

				TextAsset bundleAsset = (TextAsset)Resources.Load(bundleAssetsName);


				if (null != bundleAsset)
				{
					_status = AssetPackStatus.BUNDLED;
					// Each pack name is added to the shared bundled list at most once. loadPackage
					// uses that list to recognise this pack as bundled even when its file is
					// missing.
					if(!isAssetSetForBundled()) {
						AssetManager.current.bundledAssetPacks.Add(_name);						
					}
				}
				else
				{
					_status = AssetPackStatus.REMOTE;
				}
				_packUrl = packUrl;
				_CRC = packCRC;
				_size = length;
				_tempFile = CascadeFilePaths.GetTempFileName();
			}
		}

		private long extractPackVersion(string name)
		{
			string[] bits = name.Split(new string[] { "-" }, StringSplitOptions.None);
			long result = -1;

			// Only names with exactly three dash-separated parts carry a version: the text after
			// the first "r" in the third part is parsed, otherwise the result stays -1. If there
			// is no "r", the whole part is parsed, and non-digits throw FormatException.
			if (bits.Length == 3)
			{
				string version = bits[2];

				result = long.Parse(version.Substring(version.IndexOf(REVISION_PREFIX) + 1));
			}

			return result;
		}

		private string getAssetPackName(string name)
		{
			string[] bits = name.Split(new string[] { "-" }, StringSplitOptions.None);
			// Returns everything before the first dash; a name without a dash comes back whole.
			return bits[0];
		}

		private Boolean isAssetSetForBundled()
		{
			for (int i = 0; i < AssetManager.current.bundledAssetPacks.Count; i++)
			{
				if (_name.Equals(AssetManager.current.bundledAssetPacks[i]))
				{
					return true;
				}
			}
			return false;
		}

		/*****************
		 * LOADING UTILS *
		 *****************/

		public override void loadPackage()
		{

			// A pack whose file is gone and that has no in-memory zip switches to REMOTE with a
			// fresh temp file, or to BUNDLED when its name is in the shared bundled list.
			if ((!File.Exists(_packFile)) &&
					(_status != AssetPackStatus.REMOTE) &&
					(_zipData == null) &&
					(_status != AssetPackStatus.BUNDLED))
			{
				_status = AssetPackStatus.REMOTE;
				_tempFile = CascadeFilePaths.GetTempFileName();

				if (isAssetSetForBundled())
				{
					_status = AssetPackStatus.BUNDLED;
				}

			}

			if (_status == AssetPackStatus.REMOTE)
			{
				// The flag makes onPackReadyToBeParsed call loadPackage again once the data is in
				// place.
				_flaggedForLoading = true;
				downloadPackage();
			}
			else if (_status == AssetPackStatus.BUNDLED)
			{
				_flaggedForLoading = true;
				loadBundledPackage();
			}
			else
			{
				base.loadPackage();
			}
		}

		private void fileStreamLoaded(IAsyncResult result)
		{
			FileStream stream = (result.AsyncState as State).Stream as FileStream;
			stream.EndRead(result);
			stream.Close();

			base.loadPackage();
		}

		public void parsePackage()
		{

			if (BuildGlobalProperties.isDebug)
			{
				MemoryManager.instance.packEvent(_name, MemoryManager.PARSE_START);
			}

			parseZipEntries();
			// Available fires before onAssetPackParsed filters by language, so at that moment
			// _assets still holds every entry.
			_signalAvailable.Dispatch(this);

			if (BuildGlobalProperties.isDebug)
			{
				MemoryManager.instance.packEvent(_name, MemoryManager.PARSE_END);
			}
			onAssetPackParsed();
		}

		private void parseZipEntries()
		{

			Stream zipAsStream = null;
			if (_zipData == null)
			{
				// Reads from the file unless bundled bytes were put into _zipData.
				zipAsStream = new FileStream(_packFile, FileMode.Open, FileAccess.Read);
			}
			else
			{
				zipAsStream = new MemoryStream(_zipData);
			}

			try
			{
				ZipFile zipFile = new ZipFile(zipAsStream);
				int entriesNumber = (int)zipFile.Count;

				for (int i = 0; i < entriesNumber; i++)
				{
					ZipEntry entry = zipFile[i];
					string assetExtension = AssetPack.getAssetType(entry.Name);
					// The asset type is the text after the last dot in the entry name.
					IAsset asset = AssetFactory.createAsset(entry.Name, assetExtension, _name);
					asset.setPackName(_name);
					addAsset(asset);
				}

				zipAsStream.Close();
			}
			catch (Exception e)
			{
				// Any read or parse error deletes the local file and starts a download; the error
				// is logged after the retry is queued.
				zipAsStream.Close();
				if (File.Exists(_packFile))
				{
					File.Delete(_packFile);
				}
				retryPackDownload();
				Logger.LogError(LogGroups.Assets, e.Message);
			}
		}

		public override IAsset getAsset(string assetName)
		{
			IAsset asset = base.getAsset(assetName);

			if (asset != null)
			{
				// Every lookup attaches a new zip loader for the asset's entry, passing _zipData,
				// which is set only when the pack came from Resources.
				ZipResourceLoader zrl = new ZipResourceLoader(_packFile, asset.getEntryName(), _zipData, 10000);
				asset.setResourceLoader(zrl);
			}

			return asset;
		}

		public override void onPackLoaded()
		{
			// Having a 'alsoDispose' argument to the ZipResourceLoader could remove the double instantiation of byte arrays
			_rawData = null;
			// Runs once every asset is ready, before the status becomes LOADED. Loaders created
			// after this receive null for the zip data.
			_zipData = null;
		}

		public void downloadPackage()
		{
			// The download starts from a callback queued through Loom.QueueOnMainThread.
			Loom.QueueOnMainThread(downloadOnMainThread, true);
		}

		private void downloadOnMainThread()
		{
			_status = AssetPackStatus.DOWNLOADING;

			_signalDownloadProgress.Dispatch(this);

			downloadPackageFromWeb();
		}

		/**
		 * Loads a pack compiled in the application
		 * Should be removed as soon we do not need this anymore
		 ***************************************************/
		private void loadBundledPackage()
		{
			Loom.QueueOnMainThread(loadBundledPackageOnMainThread, true);
		}

		private void loadBundledPackageOnMainThread()
		{
			//take the last part of the pack file path, for example Application.pak
			string[] packBits = _packFile.Split(Path.DirectorySeparatorChar);
			string packFileName = packBits[packBits.Length - 1];

			string bundleAssetsName = "Packs/" + packFileName;

			//we do not want to call the strip function on the file package name because many App Packages
			//had .pak in their name.
			bundleAssetsName = bundleAssetsName.Replace(".pak", String.Empty);

			TextAsset bundleAsset = (TextAsset)Resources.Load(bundleAssetsName);

			// Without the Resources copy, the load stops here with only a logged error and no
			// signal.
			if (bundleAsset == null)
			{
				Logger.LogError(LogGroups.Assets, "trying to load a bundled pack, when it is not present {0}", Path.GetFileNameWithoutExtension(_packFile));
				return;
			}
			_zipData = bundleAsset.bytes;

			onPackReadyToBeParsed();
		}

		private void downloadPackageFromWeb()
		{
			_packLoadRequest = WebRequestManager.CreateRequest(RequestMethods.Get, _packUrl);
			WebRequestManager.PerformRequestAsync(_packLoadRequest, responseHandler);
		}

		public void responseHandler(IWebResponse response)
		{
			if (response.Failed || response.StatusCode == StatusCodes.Exception)
			{
				packDownloadFailure(response);
				return;
			}
			packDownloadSuccess(response);
		}

		private void packDownloadFailure(IWebResponse response)
		{
			// The retry is scheduled with the current delay, then the delay grows for the next
			// failure.
			TimerPlus.startAlarm(_throttleInterval, retryPackDownload);
			_throttleInterval += THROTTLE_INTERVAL_INCREMENT;
			if (_throttleInterval > THROTTLE_INTERVAL_MAX)
			{
				_throttleInterval = THROTTLE_INTERVAL_MAX;
			}
		}


		private void retryPackDownload()
		{
			downloadPackage();
		}

		private void packDownloadSuccess(IWebResponse response)
		{
			//Issue: We got a ContentLength of -1 representing an unknown length
			//Through observation I thought it was it was due to a memory limitation so I tested this fix:
			if (response.ContentLength < 0)
			{
				Stream responseStream = (response as Response).getResponseStream();
				// The buffer is sized from the stream's Length and filled by one asynchronous
				// read; packDataReadFromWeb continues once that read completes.
				_rawData = new byte[responseStream.Length];

				responseStream.BeginRead(_rawData, 0, (int)responseStream.Length, packDataReadFromWeb, new State(responseStream));
			}
			else
			{
				_rawData = response.BodyBytes;

				//This happens and yields a 403 error
				if (_rawData == null)
				{
					packDownloadFailure(response);
					return;
				}

				writePackToFile();
			}
		}

		private void packDataReadFromWeb(IAsyncResult result)
		{
			Stream stream = (result.AsyncState as State).Stream;
			stream.EndRead(result);
			stream.Close();

			writePackToFile();
		}

		private void writePackToFile()
		{
			try
			{
				FileStream stream = new FileStream(_tempFile, FileMode.Create, FileAccess.Write, FileShare.None, 4096, true);
				stream.BeginWrite(_rawData, 0, _rawData.Length, packSavedToFile, new State(stream));
				// Clearing the field does not stop the pending write, which holds its own
				// reference to the array.
				_rawData = null;
			}
			catch (IOException e)
			{
				_rawData = null;
				// A write error returns the pack to REMOTE and dispatches the failure signal
				// without retrying.
				_status = AssetPackStatus.REMOTE;
				Logger.LogError(LogGroups.Assets, e.Message);
				getLoadingFailureSignal().Dispatch(this);
			}
		}

		private void packSavedToFile(IAsyncResult result)
		{
			FileStream stream = (result.AsyncState as State).Stream as FileStream;
			stream.EndWrite(result);
			stream.Close();

			packStreamClosed();
		}

		private void packStreamClosed()
		{
			try
			{
				//should be a move, not an overwrite
				File.Move(_tempFile, _packFile);
			}
			catch (Exception)
			{
			}

			// Any exception from the move, for example when the target file already exists, is
			// swallowed above, and the steps below still run.
			_signalDownloadComplete.Dispatch(this);
			onPackReadyToBeParsed();

		}

		private void onPackReadyToBeParsed()
		{
			// Parses only while no assets are counted. The language filter resets the count to
			// zero, and it stays zero until base loadPackage queues the assets.
			if (_assetsNumber == 0)
			{
				parsePackage();
			}

			// Setting AVAILABLE before re-entering makes loadPackage take the base path, because
			// the file now exists, or _zipData is set for a bundled pack.
			_status = AssetPackStatus.AVAILABLE;

			if (_flaggedForLoading)
			{
				loadPackage();
			}
		}

		public float getProgress()
		{
			// Only two values are possible: 1 when loaded and 0 otherwise.
			return (_status == AssetPackStatus.LOADED) ? 1f : 0f;
		}

		public uint getCRC()
		{
			return _CRC;
		}

		public float getVersion()
		{
			return _version;
		}

		public Boolean isSameVersionAs(IAssetPack assetPack)
		{
			return (getVersion() == assetPack.getVersion());
		}

		public string getFullName()
		{
			return Path.GetFileName(_packFile);
		}

		public override float getSize()
		{
			return _size;
		}

		/************
		 *   UTILS  *
		 **********/
		public void deletePackage()
		{
			if (_packFile != null && File.Exists(_packFile))
			{
				// Delete errors are swallowed. Packs of any other type keep their file.
				if (_type == DOCUMENT_FILE_TYPE)
				{
					// Do not remove aap packs from here! If for some reason they are badly formatted users would be stuck.
					try
					{
						File.Delete(_packFile);
					}
					catch (Exception)
					{

					}
				}
			}
		}

		public uint getType()
		{
			return _type;
		}

		public void setType(uint type)
		{
			_type = type;
		}


		/// <summary>
		/// The explicit IAssetPack members below forward to the AssetPack versions.
		/// </summary>
		string IAssetPack.getName()
		{
			return base.getName();
		}

		strange.extensions.signal.impl.Signal<IAssetPack> IAssetPack.getDownloadingProgressSignal()
		{
			return base.getDownloadingProgressSignal();
		}

		strange.extensions.signal.impl.Signal<IAssetPack> IAssetPack.getSignalAvailable()
		{
			return base.getSignalAvailable();
		}
		strange.extensions.signal.impl.Signal<IAssetPack> IAssetPack.getLoadingSuccessSignal()
		{
			return base.getLoadingSuccessSignal();
		}

		strange.extensions.signal.impl.Signal<IAssetPack> IAssetPack.getLoadingFailureSignal()
		{
			return base.getLoadingFailureSignal();
		}

		strange.extensions.signal.impl.Signal<IAssetPack> IAssetPack.getDownloadCompleteSignal()
		{
			return base.getDownloadCompleteSignal();
		}

		bool IAssetPack.isLoaded()
		{
			return base.isLoaded();
		}

		List<IAsset> IAssetPack.getAssets()
		{
			return base.getAssets();
		}

		AssetPackStatus IAssetPack.getStatus()
		{
			return base.getStatus();
		}


	}
}
