/*
 * Mediates the login start dialog. The close button records a Facebook close analytics event, but
 * only for the Facebook endpoint, and then closes the dialog. A click on the embedded login button
 * closes the dialog as well.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using System.Collections.Generic;

namespace Slingshot.Game
{
	public class LoginStartDialogMediator : LoginDialogMediatorBase
	{
		public LoginStartDialogMediator() {}
		
		[Inject]
		public AnalyticsService _analyticsService {get;set;}

		[Inject]
		public LoginStartDialogView dialogView {get;set;}
		
		public override LoginDialogViewBase loginDialogView { get{ return dialogView; } set{} }

		public override void OnRegister ()
		{
			base.OnRegister ();
			dialogView.addListener(LoginStartDialogView.CLOSE_BUTTON_PRESSED, onCloseButtonPressed);
			// Despite the handler's name, any LoginButtonViewEvents click lands here, whether from
			// the Facebook or the Google button.
			dialogView.addListener(LoginButtonViewEvents.BUTTON_CLICK, onFacebookButtonPressed);
		}
		
		private void onCloseButtonPressed(IEvent event_)
		{
			if(loginEndpointType == LoginEndpointType.FACEBOOK)
			{
				_analyticsService.submitEventWithAutoParameters(
					"kontagent_facebookConnectClose",
					new List<string>() {"level", "timestamp", "coins", "diamonds"},
					null
				);
			}
			dialogView.close();
		}

		private void onFacebookButtonPressed(IEvent event_)
		{
			dialogView.close();
		}
	}
}
