/*
 * Shows a single in-game alert when a multiple-session conflict is reported, by dispatching a
 * dialog event built from fixed multiple-session string constants. The isDialogShowing flag drops
 * repeat requests until the tryToQuitApplication callback handed to the dialog event runs and
 * clears it.
 */
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Session
{
	public class SessionConflictHandler {

		/*================================================
		 * =========| DEPENDENCY INJECTED COMPONENTS |=========
		 ================================================*/

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher _eventDispatcher { get; set;}

		/*======================*= END INJECTED =*==========================*/

		private const string MULTIPLE_SESSION_TITLE = "multiple_session_title";
		private const string MULTIPLE_SESSION_MESSAGE = "multiple_session_message";
		private const string MULTIPLE_SESSION_BUTTON_LABEL = "multiple_session_button_label";
		private const string IN_GAME_ALERT = "DialogEvent_inGameAlert";
		private bool isDialogShowing = false;

		public void showSessionConflictWarning() {
			if ( !isDialogShowing ) {
				isDialogShowing = true;
				Slingshot.Game.DialogEvent dialogEvent = new Slingshot.Game.DialogEvent(IN_GAME_ALERT, 
					MULTIPLE_SESSION_TITLE, MULTIPLE_SESSION_MESSAGE, MULTIPLE_SESSION_BUTTON_LABEL, 
					null, tryToQuitApplication, null, true, null );
				_eventDispatcher.Dispatch( IN_GAME_ALERT, dialogEvent );
			}
		}

		/// <summary>
		/// Only this callback clears the flag; if it never runs, later conflicts raise no alert.
		/// </summary>
		private void tryToQuitApplication() {
			isDialogShowing = false;
		}
	}
}
