/*
 * Supplies an AssetManager built from a DLC index. Execute reuses the cached flat-buffer index
 * when the version and branch saved in PlayerPrefs match BootstrapComponent; otherwise it requests
 * the index, and onSuccess caches it. Both paths then load the device category XML, build the
 * AssetManager, drop the index and check free space. When there is enough space, the manager is
 * bound in the injection binder and the one-shot InitAssetManagerCommand_init is dispatched. When
 * space is short, an error is shown whose callback repeats the check.
 */
using Lanmefen.Logging;
using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Game;
using Slingshot.Rest;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using System.IO;
using System.Xml;
using UnityEngine;
using Logger = Lanmefen.Logging.Logger;

namespace Slingshot.Game
{
    /// <summary>
    /// Class that handles getting dlc index from server.
    /// </summary>
    public class GetDlcIndexCommand : RestServiceCommand
    {
        public const string DLC_INDEX = "DlcIndex";
        protected const string DEVICE_CONFIG_FILE_PATH = "config/devices-categories";
        protected CascadeConfigModel _cascadeConfigModel = null;
        protected AssetManager _assetManager = null;
        protected DlcIndex _dlcIndex = null;
        protected DeviceCategoryBuilder _deviceCategoryBuilder = null;
        protected CascadeFilePaths _filePaths = null;
        protected BuildConfigModel _buildConfigModel = null;
        private ErrorHandlingService _errorHandlingService = null;

        public GetDlcIndexCommand(CascadeConfigModel cascadeConfigModel, BuildConfigModel buildConfigModel, CascadeFilePaths filePaths, ErrorHandlingService errorHandlingService)
        {
            _cascadeConfigModel = cascadeConfigModel;
            _buildConfigModel = buildConfigModel;
            _filePaths = filePaths;
            _errorHandlingService = errorHandlingService;
        }

        protected override void populate()
        {
            base.populate();
            // let the server know what platform we are asking for
            if (_requestData == null)
                _requestData = new System.Collections.Generic.Dictionary<string, object>();

            _requestData["device_platform"] = _buildConfigModel.detectDlcPlatform();
        }

        public override void Execute()
        {
            string dlcIndexPath = flatBufferDlcIndexPath();
            // The cache is used only when needToDownloadDlc is false and the index file exists. If
            // either condition fails, the request goes through base.Execute.
            if (!needToDownloadDlc() && File.Exists(dlcIndexPath))
            {
                _dlcIndex = DlcIndex.readCachedDlcIndex(dlcIndexPath);
                deviceConfigLoaded(loadDevicesConfigXml());
            }
            else
            {
                base.Execute();
            }
        }

        protected override void onSuccess(IEvent result)
        {
            base.onSuccess(result);

            RequestData responseData = result.data as RequestData;
            _dlcIndex = DlcIndex.fromJSON(responseData.parsedResponse as string);
            DlcIndex.cacheDlcIndexToFile(_dlcIndex, flatBufferDlcIndexPath());
            // The version and branch are saved only once their index is on disk, so a failed
            // request leaves an older index file unmatched and the next run asks again.
            PlayerPrefs.SetString("dlc_index", BootstrapComponent.dlcVersion.ToString());
            PlayerPrefs.SetString("dlc_branch", BootstrapComponent.dlcBranch);
            deviceConfigLoaded(loadDevicesConfigXml());
        }

        private string flatBufferDlcIndexPath()
        {
            return Path.Combine(_filePaths.assetsDlcDirectory, "dlc_index.fb");
        }

        /// <summary>
        /// A download is needed when no version or branch is stored, when the stored version is 0,
        /// or when either one differs from BootstrapComponent. For example, a stored version "5"
        /// against a BootstrapComponent.dlcVersion of 6 returns true even if the branch matches.
        /// </summary>
        private bool needToDownloadDlc()
        {
            uint cachedVersion = PlayerPrefs.HasKey("dlc_index") ? uint.Parse(PlayerPrefs.GetString("dlc_index")) : 0;
            string cachedBranch = PlayerPrefs.HasKey("dlc_branch") ? PlayerPrefs.GetString("dlc_branch") : null;
            if (cachedVersion == 0 || string.IsNullOrEmpty(cachedBranch))
                return true;
            if (cachedVersion != BootstrapComponent.dlcVersion || !cachedBranch.Equals(BootstrapComponent.dlcBranch))
                return true;
            return false;
        }

        private XmlDocument loadDevicesConfigXml()
        {
            // A missing resource is logged and null is returned; that null is passed on to
            // DeviceCategoryBuilder as is.
            TextAsset devicesDataAsset = Resources.Load(DEVICE_CONFIG_FILE_PATH) as TextAsset;
            if (devicesDataAsset == null)
            {
                Logger.LogError(LogGroups.Assets, "Failed to load " + DEVICE_CONFIG_FILE_PATH);
                return null;
            }
            XmlDocument devicesData = new XmlDocument();
            devicesData.LoadXml(devicesDataAsset.text);
            return devicesData;
        }

        protected void deviceConfigLoaded(XmlDocument devicesData)
        {
            // Both the cached path and the download path arrive here, so asset manager setup runs
            // the same way for either.
            _deviceCategoryBuilder = new DeviceCategoryBuilder(devicesData);
            initAssetManager();
        }

        /// <summary>
        /// The index is disposed only after it has been passed to the AssetManager constructor. The
        /// field is then cleared so neither path keeps a disposed index around.
        /// </summary>
        protected void initAssetManager()
        {
            _assetManager = new AssetManager(_filePaths.assetsApplicationDirectory, _filePaths.assetsDlcDirectory, _dlcIndex, getDlcBaseUrl(), _deviceCategoryBuilder.currentCategory);
            _dlcIndex.Dispose();
            _dlcIndex = null;
            checkForEnoughDiskSpace();
        }

        private void checkForEnoughDiskSpace()
        {
            // Example: a 100,000,000-byte remote pack plus a 50,000,000-byte minimum needs more
            // than 150,000,000 bytes. That total is compared with the kilobyte count from
            // MemoryStatsFetcher times 1024. When short, the error shows 1.5 times the total,
            // 225,000,000, and passes this method as the retry callback.
            uint expectedBytes = _assetManager.remoteAssetPackBytes + _filePaths.minSpaceRequiredBytes;
            if (MemoryStatsFetcher.GetSystemAvailableMemKiloBytes() * 1024L > expectedBytes)
            {
                onAssetManagerReady();
            }
            else
            {
                _errorHandlingService.displayNotEnoughSpaceError((uint)(expectedBytes * 1.5D), checkForEnoughDiskSpace);
            }
        }

        protected string getDlcBaseUrl()
        {
            // In development builds a non-empty PlayerPrefs value under CHEAT_ASSET_BUCKET_KEY
            // replaces client_asset_base_url with an S3 URL built from that bucket name and ending
            // in "/v1-0/client/".
            string result = _cascadeConfigModel.bootstrapConfig.asset_config.client_asset_base_url;

            if (BuildGlobalProperties.isDevelopment)
            {
                string assetBucketName = PlayerPrefs.GetString(ServerEnvironment.CHEAT_ASSET_BUCKET_KEY);
                if (!string.IsNullOrEmpty(assetBucketName))
                {
                    result = "https://" + assetBucketName + ".s3.amazonaws.com/v1-0/client/";
                }
            }

            return result;
        }

        protected void onAssetManagerReady()
        {
            // Unbinding first replaces any AssetManager already bound. Once binds
            // InitAssetManagerCommand to the event for a single dispatch, which follows
            // immediately.
            injectionBinder.Unbind<AssetManager>();
            injectionBinder.Bind<AssetManager>().ToValue(_assetManager);
            commandBinder.Bind("InitAssetManagerCommand_init").To<InitAssetManagerCommand>().Once();
            dispatcher.Dispatch("InitAssetManagerCommand_init");
        }
    }
}
