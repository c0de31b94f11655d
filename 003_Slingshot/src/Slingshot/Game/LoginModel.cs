/*
 * Registry of login endpoints and their models, kept in two dictionaries keyed by the same
 * endpoint type. Lookups return null for unregistered types, and the logged-in check treats an
 * unregistered endpoint as logged out.
 */
namespace Slingshot.Game
{
    using System.Collections.Generic;
    using FacebookService = Slingshot.Social.FacebookService;

    public class LoginModel
    {
        private Dictionary<LoginEndpointType, LoginEndpointModel> _endpointModelByType;
        private Dictionary<LoginEndpointType, ILoginEndpoint>     _endpointByType;

        public LoginModel()
        {
            _endpointModelByType = new Dictionary<LoginEndpointType, LoginEndpointModel>();
            _endpointByType = new Dictionary<LoginEndpointType, ILoginEndpoint>();
        }

        public void registerEndpoint(ILoginEndpoint endpoint, LoginEndpointModel endpointModel)
        {
            // Both maps use endpointModel.endpointType as the key. Registering a type twice throws
            // on this first Add, before the second map changes, so the two maps stay matched.
            _endpointModelByType.Add(endpointModel.endpointType, endpointModel);
            _endpointByType.Add(endpointModel.endpointType, endpoint);
        }

        public LoginEndpointModel getEndpointModelByType(LoginEndpointType loginEndpointType)
        {
            return (_endpointModelByType.ContainsKey(loginEndpointType))
                ? _endpointModelByType[loginEndpointType]
                : null;
        }

        public ILoginEndpoint getEndpointByType(LoginEndpointType loginEndpointType)
        {
            return (_endpointByType.ContainsKey(loginEndpointType))
                ? _endpointByType[loginEndpointType]
                : null;
        }

        public bool hasEndpoint(LoginEndpointType endpointType)
        {
            return _endpointByType.ContainsKey(endpointType);
        }

        public bool isEndpointLoggedIn(LoginEndpointType loginEndpointType)
        {
            var endpoint = getEndpointByType(loginEndpointType);
            return endpoint != null && endpoint.isLoggedIn;
        }

        public BetterList<ILoginEndpoint> getRegisteredEndpoints()
        {
            // Builds a fresh list in dictionary enumeration order, which Dictionary does not
            // promise. Callers that take the first match, such as the alternate-endpoint search
            // after a link lookup, depend on that order when several endpoints are logged in.
            var endpoints = new BetterList<ILoginEndpoint>();
            foreach (var item in _endpointByType)
            {
                endpoints.Add(item.Value);
            }
            return endpoints;
        }
    }
}
