/*
 * Base for login dialog mediators that resolves, caches and exposes the dialog's endpoint type,
 * its endpoint model and its event adapter, and sends LoginEvents tagged with that type.
 * Subclasses supply the view by overriding loginDialogView.
 */
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
    public class LoginDialogMediatorBase : EventMediator
    {
        private LoginEndpointModel _loginEndpointModel;
        private LoginEndpointType _loginEndpointType;

        [Inject]
        public LoginModel loginModel { get; set; }

        public virtual LoginDialogViewBase loginDialogView { get; set; }

        protected LoginEndpointModel loginEndpointModel
        {
            get {
                // The model is cached only once the lookup returns one. While no endpoint of this
                // type is registered, the lookup repeats on each access and returns null, so
                // loginEndpointEventAdapter would throw.
                if (_loginEndpointModel == null)
                {
                    _loginEndpointModel = loginModel.getEndpointModelByType(loginEndpointType);
                }
                return _loginEndpointModel;
            }
        }

        protected ILoginEndpointEventAdapter loginEndpointEventAdapter
        {
            get { return loginEndpointModel.loginEndpointEventAdapter; }
        }

        public LoginEndpointType loginEndpointType
        {
            get
            {
                if (_loginEndpointType == null)
                {
                    _loginEndpointType = loginDialogView.loginEndpointType;
                }

                return _loginEndpointType;
            }    
        }

        public void dispatchLoginEvent(string type, object param = null)
        {
            // Wraps the type and optional payload in a LoginEvent carrying this dialog's endpoint
            // type, and dispatches it under the same type name.
            dispatcher.Dispatch(type, new LoginEvent(type, loginEndpointType, param));
        }
    }
}
