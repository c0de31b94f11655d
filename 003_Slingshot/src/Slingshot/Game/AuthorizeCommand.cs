/*
 * Sends the authorize request and reacts to its status code. populate serializes the "authRequest"
 * entry of the event data into "Payload_Proto", then adds the device region, cached identity
 * values, device and advertising ids, the current language and the protobuf accept header.
 * processResponse passes OK and Accepted to authService.onAuthorizedHandler before the base
 * handling and reports BadRequest to authService.onFailure. For any other code it marks auth as
 * failed and retries, either at once or through the throttling timer. onSuccess dispatches
 * AUTHORIZE_SUCCESS carrying the tntId saved in session during populate.
 */
#define SBLOG_ERROR

using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.api;
using Slingshot.Rest;

namespace Slingshot.Game
{
    public class AuthorizeCommand : AuthFlowCommand
    {
        public const string AUTHORIZE = "Authorize";

        public AuthorizeCommand() : base()
        {
        }


        [Inject]
        public SynergyIdentity synergyIdentity { get; set; }

        [Inject]
        public DeviceIdService _deviceIDService { get; set; }
        
        [Inject]
        public AndroidAdvertisingId _androidAdvertisingId { get; set; }

        [Inject]
        public Slingshot.Save.SaveService _saveService { get; set; }

        protected override void populate()
        {
            base.populate();
            // The tntId is kept in session so onSuccess can attach it to the AUTHORIZE_SUCCESS
            // event.
            session["tntId"] = authService.tntId;
            if (!_requestData.ContainsKey("Payload_Proto"))
            {
                RestServiceCommandEvent commandEvent = evt as RestServiceCommandEvent;
                // The event data must be a dictionary of AuthRequest values holding an
                // "authRequest" key; only that entry is serialized.
                System.Collections.Generic.Dictionary<string, calvetra.velvet.auth.AuthRequest> thisRequestData = commandEvent.data as System.Collections.Generic.Dictionary<string, calvetra.velvet.auth.AuthRequest>;
                byte[] requestData;
                MSlotsProtoSerializer serializer = new MSlotsProtoSerializer();
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    _loadingWatchDog.appendLog("AuthRequest serialized for sending");
                    serializer.Serialize(ms, thisRequestData["authRequest"]);
                    requestData = ms.ToArray();
                }

                _requestData["Payload_Proto"] = requestData;
            }

            _requestData["device_region"] = buildConfig.devicePlatformRegion;

            // The identity keys are added only when the identity is cached; otherwise the request
            // carries none of them. isFreshInstall is sent as the text of the bool, "True" or
            // "False".
            if (synergyIdentity.isCached)
            {
                _requestData["synergyId"] = synergyIdentity.cachedSynergyUserId;
                _requestData["eaDeviceId"] = synergyIdentity.cachedEaDeviceId;
                _requestData["anon_synergyId"] = synergyIdentity.cachedSynergyAnonId;
                _requestData["isFreshInstall"] = System.Convert.ToString(synergyIdentity.freshInstallFlag);
            }

            populateDeviceHeaderVars();

            populateLocaleHeaderVars();

            populateRequestDataWithProtobufAcceptHeader();
        }

        private void populateDeviceHeaderVars()
        {
            // All three keys are set to empty first, so they exist even when no id is found;
            // vendorId is not filled in below.
            _requestData["androidId"] = string.Empty;
            _requestData["advertiserID"] = string.Empty;
            _requestData["vendorId"] = string.Empty;

            // Kindle builds skip the advertising id lookup, so _androidAdvertisingId keeps
            // whatever id it already held.
            if (!Slingshot.Core.BuildGlobalProperties.isKindle)
            {
                try
                {
                    System.Collections.Generic.Dictionary<string, object> adIdInfo = GooglePlayGames.Native.AndroidPlatformDetails.GetAdvertisingIdInfo();
                    // Null entries fall back to an empty id and to limited ad tracking being off.
                    _androidAdvertisingId.id = adIdInfo["adId"] != null ? (string)adIdInfo["adId"] : string.Empty;
                    _androidAdvertisingId.isLimitedAdTrackingEnabled = adIdInfo["isLimitAdTrackingEnabled"] != null ? (bool)adIdInfo["isLimitAdTrackingEnabled"] : false;
                }
                catch (System.Exception)
                {
                    // Any failure of the lookup clears the id but leaves the limited tracking flag
                    // as it was.
                    _androidAdvertisingId.id = string.Empty;
                }
            }

            _requestData["androidId"] = _deviceIDService.deviceId != null ? _deviceIDService.deviceId : string.Empty;
            _requestData["advertiserID"] = _androidAdvertisingId.id;
        }

        private void populateLocaleHeaderVars()
        {
            _requestData["language"] = Slingshot.Core.TextLocalizer.current.getCurrentLanguage();
        }

        protected override void processResponse(IEvent result)
        {
            switch (httpResponseCode(result))
            {
                case Lanmefen.Web.StatusCodes.OK:
                case Lanmefen.Web.StatusCodes.Accepted:
                    authService.onAuthorizedHandler(result);
                    base.processResponse(result);
                    break;
                case Lanmefen.Web.StatusCodes.BadRequest:
                    _loadingWatchDog.appendLog("AuthorizeCommand::processResponse Response code: " + httpResponseCode(result));
                    authService.onFailure(result);
                    break;
                default:
                    _loadingWatchDog.appendLog("AuthorizeCommand::processResponse Response code: " + httpResponseCode(result));
                    authService.setFailedAuthState();
                    // The count is read after setFailedAuthState. With the limit of 2, a count of
                    // 0 or 1 retries at once, and from 2 on the retry waits on
                    // reauthenticateTimer: for example, a count of 3 waits 6000.
                    if (authService.authAttemptsSinceLastAuth >= AuthFlowCommand.MAX_REAUTH_ATTEMPTS_BEFORE_THROTTLING)
                    {
                        Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Gameplay, "{0} auth unsuccessful auth attempts made, throttling... response was a {1} with type {2} from AuthorizeCommand.",
                        authService.authAttemptsSinceLastAuth, httpResponseCode(result), evt.type);
                        reauthenticateTimer();
                    }
                    else
                    {
                        reauthenticate();
                    }
                    break;
            }
        }

        protected override void onSuccess(IEvent results)
        {
            System.Collections.Generic.Dictionary<string, object> props = new System.Collections.Generic.Dictionary<string, object> { { "tntId", session["tntId"] } };
            dispatcher.Dispatch(RestEvents.AUTHORIZE_SUCCESS, new Slingshot.Core.DataEvent(RestEvents.AUTHORIZE_SUCCESS, false, props));
            base.onSuccess(results);
        }
    }
}
