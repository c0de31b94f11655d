/*
 * Forwards the in-progress dialog's cancel click to the shared dispatcher under the same event
 * name. This mediator does not close the view; whatever handles that event decides what happens
 * next.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	/// <summary>
	/// Mediator for <see cref="PurchaseInProgressDialogView"/>.
	/// </summary>
	public class PurchaseInProgressDialogMediator : EventMediator
	{
		[Inject]
		public PurchaseInProgressDialogView _view { get; set;}

		public override void OnRegister()
		{
			base.OnRegister();
			_view.addListener(PurchaseInProgressDialogView.CLOSE_BUTTON_PRESSED, closeButtonPressed);
		}

		private void closeButtonPressed(IEvent event_)
		{
			dispatcher.Dispatch(PurchaseInProgressDialogView.CLOSE_BUTTON_PRESSED);
		}
	}
}
