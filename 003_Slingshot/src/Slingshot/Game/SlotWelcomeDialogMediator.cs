/*
 * Mediates the slot welcome dialog. After the view initialises, the close event, raised by both
 * its buttons, closes it. When the dialog starts closing, the mediator detaches its handler and
 * dispatches an event that unlocks the global HUD controls and restores their state.
 */
namespace Slingshot.Game
{
	using strange.extensions.mediation.impl;
	using strange.extensions.dispatcher.eventdispatcher.api;

	public class SlotWelcomeDialogMediator : EventMediator
	{
		[Inject]
		public SlotWelcomeDialogView _dialogView
		{
			get;
			set;
		}

		public override void OnRegister()
		{
			base.OnRegister();
			_dialogView.callWhenInitialized(init);
		}

		private void init(object[] args)
		{
			_dialogView.addListener(SlotWelcomeDialogView.CLOSE_BUTTON_PRESS, (IEvent evt) =>
			{
				_dialogView.close();
			});
			_dialogView.addListener("Dialog_Closing", onViewCloseActions);
		}

		private void onViewCloseActions(IEvent payload)
		{
			// Removing the listener first limits the unlock dispatch to one per dialog.
			_dialogView.removeListener("Dialog_Closing", onViewCloseActions);
			dispatcher.Dispatch("globalHudUnlockControlsWithStateRestore");
		}
	}
}
