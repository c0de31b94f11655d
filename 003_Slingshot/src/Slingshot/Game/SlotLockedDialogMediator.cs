/*
 * Closes its SlotLockedDialogView when the dialog raises "CloseButtonPress", adding that listener
 * only once the view reports it is initialized.
 */
using strange.extensions.mediation.impl;

namespace Slingshot.Game
{
	/// <summary>
	/// Adds logic to SlotLockedDialogView
	/// </summary>
	public class SlotLockedDialogMediator : EventMediator
	{
		[Inject]
		public SlotLockedDialogView _dialogView { get; set; }

		public override void OnRegister()
		{
			base.OnRegister();

			_dialogView.callWhenInitialized(this.init);
		}

		private void init( object[] args ) {
			this._dialogView.addListener("CloseButtonPress", this.onCloseButtonPress);
		}

		private void onCloseButtonPress( strange.extensions.dispatcher.eventdispatcher.api.IEvent event_ ) {
			this._dialogView.close();
		}
	}
}
