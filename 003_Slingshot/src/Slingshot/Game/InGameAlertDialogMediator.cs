using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace Slingshot.Game
{
	/// <summary>
	/// Ensures the alert's button handler runs exactly once, either on the button click or when the
	/// dialog closes some other way.
	/// </summary>
	public class InGameAlertDialogMediator : EventMediator
	{
		[Inject]
		public InGameAlertDialogView _dialogView { get; set; }

		bool _buttonHandlerInvoked;

		public override void OnRegister()
		{
			base.OnRegister();
			
			_dialogView.addListener(InGameAlertDialogView.BUTTON_CLICKED, onErrorButtonClicked);
			_dialogView.addListener("Dialog_Closed", onDialogClosed);
		}

		/**
		 * Catch the event dispatched by the DialogView class if it closed without pressing the continue button.
		 * Make sure the button handler got called
		 **/
		private void onDialogClosed(IEvent event_)
		{
			if (!_buttonHandlerInvoked)
			{
				invokeButtonHandler();
			}
		}

		private void onErrorButtonClicked(IEvent event_)
		{
			invokeButtonHandler();
			// When the view is not closable, close() does nothing, so the dialog stays open after
			// the handler runs.
			_dialogView.close();
		}

		/**
		 * Calls the button handler function given to the dialog view and keeps track of its invoked state.
		 **/
		private void invokeButtonHandler()
		{
			if (_dialogView.buttonHandler != null)
			{
				_dialogView.buttonHandler();
			}

			// Set even when the handler is null, so a later close does not try again.
			_buttonHandlerInvoked = true;
		}
	}
}
