/*
 * Login failure panel that swaps in the right login button for the failed endpoint. On
 * initialization it wires the close button. For Facebook it hides the Google container and builds
 * a disconnect-mode Facebook button in the other container. For Google it hides the Facebook
 * container, builds a LoginButtonView for the endpoint and sets the subtitle to a Google-specific
 * text key. Any other endpoint leaves both containers visible and adds no child button.
 */
using Slingshot.Social;
using Slingshot.Display;

namespace Slingshot.Game
{
    public class LoginErrorDialogView : LoginDialogViewBase, Slingshot.Display.IPauseableDialogView
    {
        private static string NAME  = "LoginErrorDialogView";
        public static string CLOSE_BUTTON_PRESSED = "LoginErrorDialogView_CloseButtonPressed";

        [Asset(parent="element", name="labelTitle")]
        public TextView titleText;

        [Asset(parent="element", name="labelSubtitle")]
        public TextView subtitleText;

        [Asset(parent="element", name="btnClose")]
        public UIButton closeButton;

        [Asset(parent="element", name="componentFacebook")]
        public IDisplayElement _facebookButtonContainer;

        [Asset(parent="element", name="componentGoogle")]
        public IDisplayElement googleButtonContainer;

        private View _loginButtonView;

        [Asset(library="login", pack="login", name="PanelFailed")]
        public override Slingshot.Display.DisplayElement element
        {
            get { return _element; }
            set { _element = value; }
        }

        public void setup(LoginEndpointType loginEndpointType)
        {
            // Passes this dialog's fixed name along with the endpoint type; the type has to be
            // stored before onInitialize runs, because onInitialize branches on it.
            setup(loginEndpointType, NAME);
        }

        protected override void onInitialize()
        {
            base.onInitialize();

            closeButton.setClickEvent(CLOSE_BUTTON_PRESSED);

            if (loginEndpointType == LoginEndpointType.FACEBOOK)
            {
                googleButtonContainer.visible = false;
                _loginButtonView = DisplayElementUtils.createViewFromElement<FacebookButtonView>(_facebookButtonContainer);
                ((FacebookButtonView)_loginButtonView).setup(FacebookButtonMode.DISCONNECT_MODE);

                addChildView(_loginButtonView);
            }
            else if (loginEndpointType == LoginEndpointType.GOOGLE)
            {
                _facebookButtonContainer.visible = false;
                _loginButtonView = DisplayElementUtils.createViewFromElement<LoginButtonView>(googleButtonContainer);
                ((LoginButtonView)_loginButtonView).setup(loginEndpointType);

                addChildView(_loginButtonView);

                subtitleText.text = GP_GOOGLE_LOGIN_FAILED_TEXT;
            }

            // This runs for every endpoint, so the subtitle can wrap over several lines whichever
            // text it shows.
            subtitleText.setSingleLine(false);
        }

        private const string GP_GOOGLE_LOGIN_FAILED_TEXT    = "login_failed_sub_text_GP";
    }
}
