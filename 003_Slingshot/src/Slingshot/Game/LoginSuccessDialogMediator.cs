/*
 * Mediates the already-connected dialog. On register it records a welcome-back analytics event. On
 * continue it re-enables the global HUD through the screen root event handler and then closes the
 * dialog. OnRemove takes the continue listener off again.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using System.Collections.Generic;
using Slingshot.Display;

namespace Slingshot.Game
{
	public class LoginSuccessDialogMediator : LoginDialogMediatorBase
	{
		public LoginSuccessDialogMediator() {}

		[Inject]
		public AnalyticsService _analyticsService {get;set;}
		
		[Inject]
		public LoginSuccessDialogView loginSuccessDialogView {get; set;}

		[Inject]
		public MainViewManager _mainViewManager { get; set; }

		public override LoginDialogViewBase loginDialogView { get{ return loginSuccessDialogView; } set{} }
		
		public override void OnRegister ()
		{
			base.OnRegister ();
			loginDialogView.addListener(LoginSuccessDialogView.CONTINUE_BUTTON_PRESSED, onContinueButtonPressed);
			// Sent whenever this mediator registers, whatever the endpoint and whether or not the
			// user is new.
			_analyticsService.submitEventWithAutoParameters(
				"kontagent_facebookReplaceWelcomeback",
				new List<string>() {"level", "timestamp", "coins", "diamonds"},
				null
			);
		}
		
		public override void OnRemove ()
		{
			base.OnRemove ();
			loginDialogView.removeListener(LoginSuccessDialogView.CONTINUE_BUTTON_PRESSED, onContinueButtonPressed);
		}

		private void onContinueButtonPressed(IEvent event_)
		{
			// The HUD event is triggered before the close, while the dialog is still registered.
			_mainViewManager.screenRootEventHandler.triggerEvent("globalHudEnable", null, false, true);
			loginDialogView.close();
		}
	}
}
