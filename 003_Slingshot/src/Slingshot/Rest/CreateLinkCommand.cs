/*
 * Links the current account to an external login. populate records the tntId and account type in
 * session, wraps the account token in a CreateLinkRequest serialized to "Payload_Proto", and
 * rewrites the endpoint URL to include the account type and tntId. processResponse is overridden
 * with an empty body, so the base processResponse is not called for this command.
 */
#define SBLOG_ERROR


namespace Slingshot.Rest 
{
    public class CreateLinkCommand : Game.RestServiceCommand
    {
        private global::Slingshot.Social.IFacebookService _facebookService;
        string _baseUrl = null;
        public CreateLinkCommand(global::Slingshot.Social.IFacebookService facebookService)
        {
            _facebookService = facebookService;
        }

        protected override void populate()
        {
            base.populate();
            session["tntId"] = authService.tntId;
            // The type test is exact, so only a LoginEndpointType itself contributes its name; any
            // other value is converted to a string.
            session["accountType"] = _requestData["accountType"].GetType() == typeof(Game.LoginEndpointType) ? (_requestData["accountType"] as Game.LoginEndpointType).name : System.Convert.ToString(_requestData["accountType"]);
            // "google" is sent as "googleplus"; other account types pass through unchanged.
            if (System.Convert.ToString(session["accountType"]) == "google") { session["accountType"] = session["accountType"] + "plus"; } 
            calvetra.velvet.link.CreateLinkRequest request = new calvetra.velvet.link.CreateLinkRequest();

            request.accountToken = System.Convert.ToString(_requestData["accountToken"]);
            
            if (!_requestData.ContainsKey("Payload_Proto"))
            {
                byte[] requestBytes;
                MSlotsProtoSerializer serializer = new MSlotsProtoSerializer();
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    serializer.Serialize(ms, request);
                    requestBytes = ms.ToArray();
                }

                _requestData["Payload_Proto"] = requestBytes;
            }
            if (_restService.serviceModel.restEndpointMap.ContainsKey(_endpointDescriptionKey))
            {
                // The base URL is read once per command instance and reused. For example, base
                // "B/", type googleplus and tntId 7 give "B/googleplus/7".
                if(_baseUrl == null)
                {
                    _baseUrl = _restService.serviceModel.restEndpointMap[_endpointDescriptionKey].baseUrl;
                }
                _restService.serviceModel.restEndpointMap[_endpointDescriptionKey].url = _baseUrl + session["accountType"] + "/" + authService.tntId;
            }
        }

        protected override void processResponse(strange.extensions.dispatcher.eventdispatcher.api.IEvent result)
        {
        }
    }
}
