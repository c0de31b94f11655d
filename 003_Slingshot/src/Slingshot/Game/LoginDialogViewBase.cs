/*
 * Dialog view base that records which login endpoint a dialog is about; the getter returns null
 * until setup has stored a type.
 */
namespace Slingshot.Game
{
    using Display;

    public class LoginDialogViewBase : UIDialogView
    {
        private LoginEndpointType _loginEndpointType;

        public void setup(LoginEndpointType loginEndpointType, string name)
        {
            _loginEndpointType = loginEndpointType;
            setup(name);
        }

        public LoginEndpointType loginEndpointType
        {
            get { return _loginEndpointType; }
        }
    } 
}
