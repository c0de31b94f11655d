/*
 * When the failed-purchase dialog's close event fires, dispatches the same
 * mtx_confirmation_dialog_closed event that the confirmation mediator sends, then closes the view.
 * Listeners therefore see one event for both dialogs.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Lanmefen.Logging;

namespace Slingshot.Game
{
	/// <summary>
	/// Mediator for <see cref="PurchaseFailedDialogView"/>.
	/// </summary>
	public class PurchaseFailedDialogMediator : EventMediator
	{
		[Inject]
		public PurchaseFailedDialogView _view { get; set;}

		public override void OnRegister()
		{
			base.OnRegister();
			_view.addListener(PurchaseFailedDialogView.CLOSE_BUTTON_PRESSED, closeButtonPressed);
		}

		private void closeButtonPressed(IEvent event_)
		{
			dispatcher.Dispatch("mtx_confirmation_dialog_closed");
			_view.close();
		}
	}
}
