/*
 * Fetches the config index and, on success, parses it from JSON and hands it, with a base URL and
 * the local config app-data directory, to ConfigService before dispatching CONFIG_INDEX_LOADED.
 * Its dependencies arrive through the constructor, and the request itself is run by the
 * RestServiceCommand base from Execute. A 404 reply is logged rather than handed to the base
 * response handling.
 */
using Lanmefen.Logging;
using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Rest;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using Logger = Lanmefen.Logging.Logger;

namespace Slingshot.Game
{
    /// <summary>
    /// Class that handles getting config index from server.
    /// </summary>
    public class GetConfigIndexCommand : RestServiceCommand
    {
        public const string CONFIG_INDEX = "GetConfigIndexCommand";
        public const string CONFIG_INDEX_LOADED = "GetConfigIndexCommand_Loaded";
        CascadeConfigModel _cascadeConfigModel = null;
        CascadeFilePaths _cascadeFilePaths = null;
        BuildConfigModel _buildConfigModel = null;
        ConfigService _configService = null;

        public GetConfigIndexCommand(CascadeConfigModel cascadeConfigModel, ConfigService configService, CascadeFilePaths cascadeFilePaths, BuildConfigModel buildConfiguration)
        {
            _cascadeConfigModel = cascadeConfigModel;
            _cascadeFilePaths = cascadeFilePaths;
            _buildConfigModel = buildConfiguration;
            _configService = configService;
        }

        protected override void populate()
        {
            base.populate();
        }

        public override void Execute()
        {
            base.Execute();
        }

        protected override void onSuccess(IEvent results)
        {
            base.onSuccess(results);

            RequestData responseData = results.data as RequestData;
            // parsedResponse is read as a JSON string; the `as` cast yields null for any other
            // type.
            var cfgIndex = ConfigIndex.fromJSON(responseData.parsedResponse as string);

            _configService.initialize(getConfigBaseUrl(), cfgIndex, _cascadeFilePaths.configAppDataDirectory);
            // The event carries no data, so listeners learn only that ConfigService has been
            // initialized.
            dispatcher.Dispatch(CONFIG_INDEX_LOADED, new DataEvent(CONFIG_INDEX_LOADED, false, null));
        }

        protected string getConfigBaseUrl()
        {
            string result = _cascadeConfigModel.bootstrapConfig.config_settings.config_base_url;

            if (BuildGlobalProperties.isDevelopment)
            {
                string assetBucketName = PlayerPrefs.GetString(ServerEnvironment.CHEAT_CONFIG_BUCKET_KEY);
                if (!string.IsNullOrEmpty(assetBucketName))
                {
                    result = "https://" + assetBucketName + ".s3.amazonaws.com/v1-0/client/config/";
                }
            }

            return result;
        }

        protected override void processResponse(IEvent result)
        {
            RequestData reqData = result.data as RequestData;
            Lanmefen.Web.IWebResponse response = reqData.response;
            // A 404 writes the endpoint key and status to the loading watchdog and logs the client
            // version platform. Only other status codes go on to base.processResponse.
            if (response.StatusCodeValue == 404)
            {
                _loadingWatchDog.appendLog(string.Format("Process Response Endpoint: {0}, Response: {1}", _endpointDescriptionKey, response.StatusCodeValue));
                Logger.LogError(LogGroups.Assets, "(Response 404) Server was unable to find content version for client " + getClientVersionPlatform());
            }
            else
                base.processResponse(result);
        }

    }
}
