/*
 * Per-endpoint login state: the endpoint type and event adapter are fixed at construction, and
 * clear() resets the new-user and incentivized flags to false. initialize stores the incentivized
 * connect config and marks the model initialized through its base class. Mediators and commands
 * read the adapter to learn which event types signal this endpoint's login and logout.
 */
using calvetra.cascade.proto;

namespace Slingshot.Game
{
    public class LoginEndpointModel : BaseModel
    {
        private bool                        _isNewUser;
        private LoginEndpointType           _endpointType;
        private ILoginEndpointEventAdapter  _loginEndpointEventAdapter;
        private IncentivizedConnectConfig   _incentivizedConnectConfig;
        private bool                        _isIncentivized;

        public LoginEndpointModel(LoginEndpointType serviceType, ILoginEndpointEventAdapter eventProvider)
        {
            _endpointType = serviceType;
            _loginEndpointEventAdapter = eventProvider;
        }

        public void clear()
        {
            isNewUser = false;
            isIncentivized = false;
        }

        public void initialize(IncentivizedConnectConfig incentivizedConnectConfig)
        {
            _incentivizedConnectConfig = incentivizedConnectConfig;
            setInitialized();
        }

        public bool isNewUser
        {
            get { return _isNewUser; }
            set { _isNewUser = value; }
        }

        public LoginEndpointType endpointType
        {
            get { return _endpointType; }
        }

        public ILoginEndpointEventAdapter loginEndpointEventAdapter
        {
            // This is the source of the success and failure event type names for logging in and
            // out that listeners register on.
            get { return _loginEndpointEventAdapter; }
        }

        public bool isIncentivized
        {
            get { return _isIncentivized; }
            set { _isIncentivized = value; }
        }

        public IncentivizedConnectConfig incentivizedConnectConfig
        {
            get { return _incentivizedConnectConfig; }
        }
    }
}
