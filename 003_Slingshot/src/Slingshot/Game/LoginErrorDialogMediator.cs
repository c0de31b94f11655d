/*
 * Mediates the login failure dialog, closing it when its close button is pressed or when a login
 * button click event reaches the dialog view. Listeners are added after base registration and
 * removed before base removal.
 */
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
    public class LoginErrorDialogMediator : LoginDialogMediatorBase
    {
        [Inject]
        public LoginErrorDialogView errorDialogView { get; set; }

        public override LoginDialogViewBase loginDialogView
        {
            // Always returns the injected error dialog and ignores assignment, so the base class
            // reads the endpoint type from this view.
            get { return errorDialogView; }
            set { }
        }

        public override void OnRegister()
        {
            base.OnRegister();
            loginDialogView.addListener(LoginErrorDialogView.CLOSE_BUTTON_PRESSED, onCloseButtonPressed);
            loginDialogView.addListener(LoginButtonViewEvents.BUTTON_CLICK, onFacebookButtonPressed);
        }

        public override void OnRemove()
        {
            loginDialogView.removeListener(LoginErrorDialogView.CLOSE_BUTTON_PRESSED, onCloseButtonPressed);
            loginDialogView.removeListener(LoginButtonViewEvents.BUTTON_CLICK, onFacebookButtonPressed);

            base.OnRemove();
        }

        private void onCloseButtonPressed(IEvent event_)
        {
            loginDialogView.close();
        }

        private void onFacebookButtonPressed(IEvent event_)
        {
            loginDialogView.close();
        }
    }
}
