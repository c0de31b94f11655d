using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace Slingshot.Game
{
	/// <summary>
	/// Same exactly-once handler logic as InGameAlertDialogMediator, but bound to the version-check
	/// view; it listens for InGameAlertDialogView.BUTTON_CLICKED because the view inherits that
	/// button setup.
	/// </summary>
	public class VersionCheckErrorDialogMediator : EventMediator
	{
		[Inject]
		public VersionCheckErrorDialogView _dialogView { get; set; }

		bool _buttonHandlerInvoked;

		public override void OnRegister()
		{
			base.OnRegister();

			addListeners();
		}

		private void addListeners()
		{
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
			
			_buttonHandlerInvoked = true;
		}
	}
}
