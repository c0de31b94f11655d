/*
 * Builds the table of asset packs, keyed by name, from local .pak files and a remote index. The
 * constructor scans the application directory, then the DLC directory (creating it if missing),
 * then the index, so a later entry with the same pack name replaces an earlier one. Local files
 * are filtered by device tier and parsed at once. Each remote entry becomes a pack that points
 * into the DLC directory and its download URL. Its length is added to remoteAssetPackBytes unless
 * a current local copy already exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Lanmefen.Logging;
using Lanmefen.Util;
using Lanmefen.Web;
using Slingshot.Core;
using Slingshot.Game;

namespace Slingshot.Assets
{
	public class AssetsPacksBuilder
	{
		private static String PACKAGE_EXTENSION = ".pak";
		/// <summary>
		/// Tier name that matches every device.
		/// </summary>
		private static String[] DEFAULT_TIER = { "all" };

		private string _dlcPacksDirectory;
		private string _applicationPacksDirectory;
		private string _dlcBaseUrl;
		private Dictionary<string, IAssetPack> _parsedAssetPacks;
		private string _currentTier;
		private uint _remoteAssetPackBytes;

		/******************
		 *    CONSTRUCT   *
		 ******************/

		public AssetsPacksBuilder(string applicationPacksDirectory, string dlcPacksDirectory, DlcIndex dlcIndex, string dlcBaseUrl)
		{
			_parsedAssetPacks = new Dictionary<string, IAssetPack>();
			_dlcBaseUrl = dlcBaseUrl;
			_currentTier = AssetManager.currentDeviceCategory.name;
			_remoteAssetPackBytes = 0;

			_dlcPacksDirectory = dlcPacksDirectory;
			if (!Directory.Exists(_dlcPacksDirectory.ToString()))
			{
				Directory.CreateDirectory(_dlcPacksDirectory.ToString());
			}

			_applicationPacksDirectory = applicationPacksDirectory;

			listLocalPackages(_applicationPacksDirectory, FileAssetPack.APP_FILE_TYPE);
			listLocalPackages(_dlcPacksDirectory, FileAssetPack.DOCUMENT_FILE_TYPE);
			parseRemotePackages(dlcIndex);
		}

		/********************
		 *    PUBLIC API    *
		 ********************/

		public Dictionary<string, IAssetPack> getAssetsPacks()
		{
			return _parsedAssetPacks;
		}

		public void listLocalPackages(string packBaseDirectory, uint type)
		{

			if (!Directory.Exists(packBaseDirectory))
			{
				Logger.LogError(LogGroups.Assets, "Directory is missing", packBaseDirectory);
				return;
			}

			string[] files = Directory.GetFileSystemEntries(packBaseDirectory.ToString());
			for (uint i = 0; i < files.Length; i++)
			{

				string filename = files[i];
				if (Directory.Exists(filename))
				{
					continue;
				}

				if (Path.GetExtension(filename) != PACKAGE_EXTENSION)
				{
					continue;
				}

				string tier = getTierFromFilename(Path.GetFileName(filename));

				// A file is kept when its tier equals the device tier, when either tier contains
				// the other, or when it is "all". For a device tier "hd", files tagged "hd", "xhd"
				// and "all" are kept.
				if (tier != _currentTier && tier.IndexOf(_currentTier) == -1 && _currentTier.IndexOf(tier) == -1
					&& Array.IndexOf(DEFAULT_TIER, tier) == -1)
				{
					continue;
				}

				FileAssetPack assetPak = new FileAssetPack(filename);
				assetPak.setType(type);
				assetPak.parsePackage();
				// Keyed by the pack name, which is the file name up to its first dash, so a later
				// pack with the same name overwrites this one.
				_parsedAssetPacks[assetPak.getName()] = assetPak;
			}
		}

		public void parseRemotePackages(DlcIndex dlcIndex)
		{
			foreach (AssetPackGroupIndex assetPackGroup in dlcIndex.assetPackGroups)
			{

				if (assetPackGroup.assetPacks.Count == 0)
				{
					continue;
				}

				// Get the AssetPackIndex that matches the category of the current device.
				AssetPackIndex assetPackIndex = assetPackGroup.getAssetPackIndexByTier(_currentTier);

				// Lookup for an AssetPackIndex with the category 'all'
				if (assetPackIndex == null)
				{
					assetPackIndex = assetPackGroup.getAssetPackIndexByTierList(DEFAULT_TIER);
				}

				if (assetPackIndex == null)
				{
					continue;
				}

				IAssetPack newAssetPack = getAssetPack(assetPackIndex);

				// Only packs that are not already present count towards the remote bytes
				if (!checkPackValidity(newAssetPack))
				{
					_remoteAssetPackBytes += assetPackIndex.length;
				}
			}
		}

		/// <summary>
		/// Returns true only when a local pack with the same name exists and is not outdated. In
		/// every other case the remote pack is put into the table, replacing any local one.
		/// </summary>
		private bool checkPackValidity(IAssetPack newAssetPack)
		{
			if (_parsedAssetPacks.ContainsKey(newAssetPack.getName()))
			{

				IAssetPack localPack = _parsedAssetPacks[newAssetPack.getName()];

				if (isAssetOutdated(localPack, newAssetPack))
				{
					// If a file exist we delete it before downloading a new one.
					localPack.deletePackage();
					// Release handlers on loaded assets
					if (localPack.isLoaded())
					{
						localPack.release();
					}
					addAssetPackToRepository(newAssetPack);
				}
				else
				{
					return true;
				}

			}
			else
			{
				addAssetPackToRepository(newAssetPack);
			}

			return false;
		}

		private Boolean isAssetOutdated(IAssetPack localPack, IAssetPack newAssetPack)
		{
			// A local version of 0, or -1 from a file name without exactly three dash-separated
			// parts, means the local copy is never treated as outdated.
			if (localPack.getVersion() <= 0)
			{
				return false;
			}

			// Any version difference counts, whether older or newer.
			return (localPack is FileAssetPack) && !newAssetPack.isSameVersionAs(localPack);
		}

		private void addAssetPackToRepository(IAssetPack newAssetPack)
		{
			_parsedAssetPacks[newAssetPack.getName()] = newAssetPack;
		}

		private IAssetPack getAssetPack(AssetPackIndex assetPackIndex)
		{
			return new FileAssetPack(resolvePath(_dlcPacksDirectory, assetPackIndex.getFilename()),
				StringUtilsPlus.joinPath(_dlcBaseUrl, assetPackIndex.src),
				assetPackIndex.crc, assetPackIndex.length);
		}

		private String resolvePath(String basePath, String relativePath)
		{
			String fullPath = Path.Combine(basePath, relativePath);
			// Path.Combine ignores basePath when the index filename is itself rooted. GetFullPath
			// then resolves segments such as ".." into an absolute path.
			fullPath = Path.GetFullPath(fullPath);
			return fullPath;
		}



		/// <summary>
		/// Takes the second dash-separated part when the name has up to three parts, and the third
		/// part otherwise. "ui-hd-r12.pak" gives "hd", and "ui-extra-hd-r12.pak" also gives "hd". A
		/// name without a dash has only one part, so indexing [1] throws.
		/// </summary>
		private string getTierFromFilename(string filename)
		{
			int index = filename.LastIndexOf(".");
			string filenameNoExtension = filename.Substring(0, index);
			string[] splitFilename = filenameNoExtension.Split(new string[] { "-" }, StringSplitOptions.None);

			if (splitFilename.Length <= 3)
			{
				return splitFilename[1];
			}

			return splitFilename[2];
		}

		public uint remoteAssetPackBytes
		{
			get { return _remoteAssetPackBytes; }
		}
	}
}
