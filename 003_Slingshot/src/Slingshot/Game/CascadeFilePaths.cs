/*
 * Works out and creates the directories the game stores data in: a persistent application
 * directory, a cache-based save directory, an app-data directory, a config directory and two asset
 * directories. The constructor settles the save directory first, because the downloaded-assets
 * path is built from it, while the app-data and config paths are resolved lazily by their getters.
 * Most getters create their directory on a read when it is missing, so reading a path can touch
 * the file system. The minimum space figure combines a platform base with the size of the config
 * directory's files.
 */
using UnityEngine;
using System.IO;
using Slingshot.Core;

namespace Slingshot.Game
{
    public class CascadeFilePaths {
        public const string APP_DATA_DIRECTORY = "app-data";
        public const string CONFIG_DIRECTORY = "config";

        /// <summary>
        /// 157,286,400 bytes is 150 × 1024 × 1024, the floor CalculateMinSpace applies.
        /// </summary>
        private const uint MIN_REQUIRED_SPACE_BYTES = 157286400;

        // internal directory variables
        protected string _appDirectory;
        protected string _appDataDirectory;
        protected string _saveDirectory;
        protected string _assetsDlcDirectory;
        protected string _assetsApplicationDirectory;
        private long _minSpaceRequired;

        public CascadeFilePaths()
        {
            _appDirectory = Application.persistentDataPath;
            // The save directory starts as the cache path; initStorageDirectory may change it, and
            // the assets-storage path is built only afterwards so it picks up that change.
            _saveDirectory = Application.temporaryCachePath;

            //save directory to be used by device assets
            initStorageDirectory();

            //placeholder assets folder
            _assetsApplicationDirectory = _appDirectory + "/assets";

            //low res downloaded assets
            _assetsDlcDirectory = _saveDirectory + "/assets-storage";
        }

        private void initStorageDirectory()
        {
            string prefix = string.Empty;

            CalculateMinSpace();


            if (BuildGlobalProperties.isAndroid && !BuildGlobalProperties.isRunningOnEmulator)
            {
                // Outside production, Android device storage gets the environment name as a
                // subfolder: with current environment int, the save directory becomes
                // <cache>/int/. The environment must therefore be set before this class is
                // constructed.
                if( !ServerEnvironment.isRunningOnProduction() )
                {
                    prefix += ServerEnvironment.currentEnvironment.name + "/";
                }
            }
            else if (BuildGlobalProperties.isIOS && !BuildGlobalProperties.isRunningOnEmulator)
            {
                _saveDirectory = getIOSCacheDirectory();
            }
            if( prefix != string.Empty )
            {
                _saveDirectory = _saveDirectory + "/" + prefix;
            }
            if( !Directory.Exists( _saveDirectory ) )
            {
                Directory.CreateDirectory( _saveDirectory );
            }
        }

        private void CalculateMinSpace()
        {
            if( BuildGlobalProperties.isIOS )
            {
                // on iOS, require 1/100 of the available storage, but never less than 150MB
                float maxIDP = MemoryStatsFetcher.GetSystemAvailableMemKiloBytes() * 1024 / 100.0f;
                // With 20,000,000 KB available, 20,000,000 × 1024 / 100 gives 204,800,000 bytes,
                // above the floor, so that becomes the requirement; below 15,360,000 KB the floor
                // wins.
                _minSpaceRequired = (uint)maxIDP > MIN_REQUIRED_SPACE_BYTES ? (uint)maxIDP : MIN_REQUIRED_SPACE_BYTES;
            }
            else
            {
                _minSpaceRequired = 157286400;
            }
        }

        private static string getIOSCacheDirectory()
        {
            //always returns cacheDirec on IOS
            return UnityEngine.Application.temporaryCachePath;
        }

        protected void initAppDataDirectory()
        {
            string cacheRoot;
            // On an emulator app data lives under the save directory, which may carry the
            // environment prefix; on a device it sits directly under the cache path without that
            // prefix.
            if( BuildGlobalProperties.isRunningOnEmulator )
            {
                cacheRoot = _saveDirectory;
            }
            else
            {
                cacheRoot = UnityEngine.Application.temporaryCachePath;
            }

            _appDataDirectory = cacheRoot + "/" + APP_DATA_DIRECTORY;
            if( !Directory.Exists( _appDataDirectory ) )
            {
                Directory.CreateDirectory( _appDataDirectory );
            }
        }

        public string appDataDirectory
        {
            get
            {
                // The path is rebuilt not only when unset but also when the directory has been
                // deleted since, so a removed directory is recreated on the next read.
                if (string.IsNullOrEmpty(_appDataDirectory) || !Directory.Exists(_appDataDirectory))
                {
                    initAppDataDirectory();
                }
                return _appDataDirectory;
            }
        }

        private string getApplicationFilePath(string dirName, string fileName)
        {
            // Builds the path under persistentDataPath without checking for or creating it.
            return _appDirectory + "/" + dirName + "/" + fileName;
        }

        public string getApplicationConfigPath(string fileName)
        {
            return getApplicationFilePath(CONFIG_DIRECTORY, fileName);
        }

        public string configAppDataDirectory {
            get
            {
                // Emulators and Android put config under appDataDirectory; other platforms put it
                // under the save directory.
                string cacheRoot = BuildGlobalProperties.isRunningOnEmulator || BuildGlobalProperties.isAndroid ? appDataDirectory : _saveDirectory;

                if( !Directory.Exists( cacheRoot + "/" + CONFIG_DIRECTORY ) )
                {
                    Directory.CreateDirectory( cacheRoot + "/" + CONFIG_DIRECTORY );
                }
                return cacheRoot + "/" + CONFIG_DIRECTORY;
            }
        }

        public string assetsApplicationDirectory {
            get
            {
                if( !Directory.Exists( _assetsApplicationDirectory ) )
                {
                    Directory.CreateDirectory( _assetsApplicationDirectory );
                }
                return _assetsApplicationDirectory;
            }
        }

        public string assetsDlcDirectory {
            get
            {
                if( !Directory.Exists( _assetsDlcDirectory ) )
                {
                    Directory.CreateDirectory( _assetsDlcDirectory );
                }
                return _assetsDlcDirectory;
            }
        }

        public uint minSpaceRequiredBytes {
            get
            {
                if( Directory.Exists( configAppDataDirectory ) )
                {
                    // Space already taken by config files counts toward the requirement, with 1024
                    // as the lower bound: 157,286,400 required and 10,000,000 bytes of config
                    // leaves 147,286,400, while config larger than the requirement gives 1024.
                    // Reading configAppDataDirectory here creates that directory if missing.
                    return (uint)MathUtils.max(1024f, _minSpaceRequired - getDirectorySize(configAppDataDirectory));
                }
                return (uint)_minSpaceRequired;
            }
        }

        static long getDirectorySize(string directoryName)
        {
            // Only files directly inside the directory are summed; subdirectories are not
            // searched.
            string[] files = Directory.GetFiles(directoryName, "*.*");
            long dirSize = 0;
            foreach(string filename in files)
            {
                FileInfo info = new FileInfo(filename);
                dirSize += info.Length;
            }

            return dirSize;
        }

        public static string GetTempFileName()
        {
            string tempFileName = string.Empty;
            // Path.GetRandomFileName only makes up a name; no file is created here.
            tempFileName = Path.Combine(UnityEngine.Application.persistentDataPath, Path.GetRandomFileName() );
            return tempFileName;
        }

        public static string GetStreamingAssetsPath()
        {
            return UnityEngine.Application.streamingAssetsPath;
        }
    }
}
