/*
 * Login event that carries the endpoint it concerns plus an optional payload, together with the
 * catalogue of event type names used across the login flow. The payload is the base event's data,
 * exposed read-only as params_data.
 */
using Slingshot.Core;

namespace Slingshot.Game
{
    public class LoginEvent : DataEvent
    {
        public const string INIT                    = "LoginEvent_INIT";
        public const string SHOW_ERROR_DIALOG       = "LoginEvent_SHOW_ERROR_DIALOG";
        public const string SHOW_REPLACE_DATA_DIALOG = "LoginEvent_SHOW_REPLACE_DATA_DIALOG";
        public const string SHOW_SUCCESS_REWARD_DIALOG = "LoginEvent_SHOW_SUCCESS_REWARD_DIALOG";
        public const string SHOW_SUCCESS_DIALOG     = "LoginEvent_SHOW_SUCCESS_DIALOG";
        public const string SHOW_START_DIALOG       = "LoginEvent_SHOW_START_DIALOG";
        public const string APPLY_INCENTIVIZED_REWARD = "LoginEvent_APPLY_INCENTIVIZED_REWARD";

        public const string START_LOGIN_FLOW    = "LoginEvent_StartLoginFlow";
        public const string START_LOGOUT_FLOW   = "LoginEvent_StartLogoutFlow";

        public const string LOGIN_SUCCEEDED     = "LoginEvent_LoginSuccess";
        public const string LOGIN_FAILED        = "LoginEvent_LoginFailure";
        public const string REAUTHORIZE         = "LoginEvent_REAUTHORIZE";

        private LoginEndpointType _loginEndpointType;

        public LoginEvent(string type, LoginEndpointType loginEndpointType, object params_data = null) : base(type, false, params_data)
        {
            _loginEndpointType = loginEndpointType;
        }

        public LoginEndpointType loginEndpointType
        {
            get { return _loginEndpointType; }
        }

        public object params_data {
            get { return data; }
        }

        public override DataEvent clone()
        {
            // Reads the type through reflection on the public "type" property, then builds a new
            // event with that type, the same endpoint and the same payload object.
            return new LoginEvent((string)GetType().GetProperty("type").GetValue(this, null), loginEndpointType, params_data);
        }
    }
}
