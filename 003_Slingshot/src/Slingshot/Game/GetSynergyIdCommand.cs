/*
 * Requests a Synergy id. populate adds the device region and platform-specific device identifiers
 * to the request. The handlers always dispatch SYNERGY_ID_LOADED: with the "uid" string from the
 * JSON reply on success, or with null on failure or on an unreadable reply.
 */
using Newtonsoft.Json;
using Lanmefen.Logging;
using Slingshot.Core;
using Slingshot.Rest;
using strange.extensions.dispatcher.eventdispatcher.api;
using System;
using System.Collections.Generic;

namespace Slingshot.Game
{
    /// <summary>
    /// Class that handles getting a synergy id from the server.
    /// </summary>
    public class GetSynergyIdCommand : RestServiceCommand
    {
        public const string GET_SYNERGY_ID = "GetSynergyId_Command";
        public const string SYNERGY_ID_LOADED = "SynergyIdLoaded";
        private const string ANDROID_ID = "androidId";
        private const string MAC_HASH = "macHash";
        private const string IDFV = "idfv";
        private const string EA_DEVICE_ID = "eaDeviceId";
        private const string SYNERGY_UID = "uid";

        private BuildConfigModel _buildConfigModel = null;
        private DeviceIdService _deviceIDService = null;

        public GetSynergyIdCommand(BuildConfigModel buildConfigModel, DeviceIdService deviceIDService)
        {
            _buildConfigModel = buildConfigModel;
            _deviceIDService = deviceIDService;
        }

        protected override void populate()
        {
            base.populate();
            _requestData["device_region"] = _buildConfigModel.devicePlatformRegion;
            string deviceId = _deviceIDService.deviceId;
            string macHash = _deviceIDService.macHash;

            // On iOS only one identifier is sent: macHash for versions older than 7, otherwise
            // deviceId under "idfv". Android sends deviceId under "androidId" and adds macHash
            // only when it is non-empty. Other platforms send just the region.
            if (BuildGlobalProperties.isIOS)
            {
                // per Synergy, if the iOS version is less than 7.0, we want to pass in the mac address
                if (_deviceIDService.isVersionOlderThanIOS7())
                {
                    _requestData[MAC_HASH] = macHash;
                }
                else
                {
                    _requestData[IDFV] = deviceId;
                }
            }
            else if (BuildGlobalProperties.isAndroid)
            {
                _requestData[ANDROID_ID] = deviceId;
                if (!string.IsNullOrEmpty(macHash))
                {
                    _requestData[MAC_HASH] = macHash;
                }
            }
        }

        /// <summary>
        /// Dispatching null lets listeners carry on without an id; this override does not call the
        /// base failure handler.
        /// </summary>
        protected override void onFailureHandler(IEvent error)
        {
            dispatcher.Dispatch(SYNERGY_ID_LOADED, null);
        }

        protected override void onSuccessHandler(IEvent result_)
        {
            try
            {
                RequestData reqData = result_.data as RequestData;

                // Example: a reply of {"uid":"abc"} dispatches "abc". A reply that is not a flat
                // string map, or one without "uid", throws and lands in the catch block, which
                // logs, dispatches null and hands the event to processNetworkError.
                Dictionary<string, string> jsonObject = JsonConvert.DeserializeObject<Dictionary<string, string>>(Convert.ToString(reqData.parsedResponse));
                dispatcher.Dispatch(SYNERGY_ID_LOADED, jsonObject[SYNERGY_UID]);
            }
            catch (Exception e)
            {
                Logger.LogError(LogGroups.Gameplay, "GetSynergyIdCommand invalid JSON " + (result_.data as RequestData).parsedResponse);
                Logger.LogError(LogGroups.Gameplay, e.Message);
                dispatcher.Dispatch(SYNERGY_ID_LOADED, null);
                processNetworkError(result_);
            }
        }
    }
}
