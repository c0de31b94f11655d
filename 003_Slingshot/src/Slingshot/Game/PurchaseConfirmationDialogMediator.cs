/*
 * Listens for the confirmation dialog's close event, then dispatches
 * mtx_confirmation_dialog_closed on the shared dispatcher and closes the view.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	/// <summary>
	/// Mediator for <see cref="PurchaseConfirmationDialogView"/>.
	/// </summary>
	public class PurchaseConfirmationDialogMediator : EventMediator
	{
		[Inject]
		public PurchaseConfirmationDialogView _view { get; set;}

		public override void OnRegister()
		{
			base.OnRegister();
			_view.addListener(PurchaseConfirmationDialogView.CLOSE_BUTTON_PRESSED, closeButtonPressed);
		}

		/// <summary>
		/// The closed event is dispatched first, and only after that is the view closed.
		/// </summary>
		private void closeButtonPressed(IEvent event_)
		{
			dispatcher.Dispatch("mtx_confirmation_dialog_closed");
			_view.close();
		}
	}
}
