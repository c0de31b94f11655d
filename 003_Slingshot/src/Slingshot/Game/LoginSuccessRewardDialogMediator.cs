/*
 * Mediates the login reward dialog. The close and continue buttons share one handler, which closes
 * the dialog and dispatches the quest-reward event. Removing the mediator dispatches the
 * incentivized-reward login event.
 */
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	public class LoginSuccessRewardDialogMediator : LoginDialogMediatorBase
	{
		public LoginSuccessRewardDialogMediator() {}

		[Inject]
		public LoginSuccessRewardDialogView loginSuccessRewardDialogView {get; set;}
		
		public override LoginDialogViewBase loginDialogView { get{ return loginSuccessRewardDialogView; } set{} }
		
		public override void OnRegister ()
		{
			base.OnRegister ();
			loginDialogView.addListener(LoginSuccessRewardDialogView.CLOSE_BUTTON_PRESSED, onCloseButtonPressed);
			// Continue is handled exactly like close.
			loginDialogView.addListener(LoginSuccessRewardDialogView.CONTINUE_BUTTON_PRESSED, onCloseButtonPressed);
		}
		
		public override void OnRemove ()
		{
			// Dispatched on every removal, however the dialog went away, and before the listeners
			// and the base class are torn down.
			dispatchLoginEvent("LoginEvent_APPLY_INCENTIVIZED_REWARD");
			loginDialogView.removeListener(LoginSuccessRewardDialogView.CLOSE_BUTTON_PRESSED, onCloseButtonPressed);
			loginDialogView.removeListener(LoginSuccessRewardDialogView.CONTINUE_BUTTON_PRESSED, onCloseButtonPressed);
			base.OnRemove ();
		}

		private void onCloseButtonPressed(IEvent event_)
		{
			loginDialogView.close();
			dispatcher.Dispatch("QuestEvent_APPLY_QUEST_REWARD");
		}
	}
}
