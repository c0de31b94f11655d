/*
 * Drives QuestFailedDialogView. Either button, or the back-button event, dispatches
 * SHOW_FAILED_QUESTS and then plays the view's outro. QuestsSetupCommand maps that event to
 * OpenFailedRewardsCommand.
 */
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Display;
using Slingshot.Game;
using Slingshot.Save;
using calvetra.cascade.proto;

namespace Slingshot.Game {
	public class QuestFailedDialogMediator : strange.extensions.mediation.impl.EventMediator {

		public QuestFailedDialogMediator () {
		}
		
		[Inject]
		public QuestFailedDialogView _view { get; set; }

		[Inject]
		public SaveDeltaHelper _saveDataHelper { get; set; }

		[Inject]
		public BasePlayerModel _basePlayerModel { get; set; }

		[Inject]
		public PlayerStatsModel _playerModel { get; set; }

		[Inject]
		public QuestsManager _questsManager { get; set; }
		
		public override void OnRegister ()
		{
			base.OnRegister();
			// OK_BUTTON_PRESS has a value ending in ClaimButtonPress, so listeners must match on
			// the constant rather than a string guessed from its name.
			_view.addListener(QuestFailedDialogView.OK_BUTTON_PRESS, onClaimButtonPressed);
			_view.addListener(QuestFailedDialogView.CLOSE_BUTTON_PRESS, onCloseButtonPressed);

			dispatcher.AddListener ("GameEvent_BACK_BUTTON", onAndroidBackButtonPressed);
		}
		
		private void onCloseButtonPressed(IEvent event_) {
			// SHOW_FAILED_QUESTS is dispatched before the outro is started. Close and OK do the
			// same two steps in the same order.
			dispatcher.Dispatch(QuestEvent.SHOW_FAILED_QUESTS, new QuestEvent(QuestEvent.SHOW_FAILED_QUESTS, null));
			_view.playOutro();
		}
		
		private void onClaimButtonPressed(IEvent event_) {
			dispatcher.Dispatch(QuestEvent.SHOW_FAILED_QUESTS, new QuestEvent(QuestEvent.SHOW_FAILED_QUESTS, null));
			_view.playOutro();
		}
		
		/// <summary>
		/// Back takes the close path, which dispatches the same event as OK.
		/// </summary>
		private void onAndroidBackButtonPressed(IEvent event_) {
			onCloseButtonPressed(event_);
		}

		public override void OnRemove ()
		{
			// Pairs with the AddListener in OnRegister so back presses stop reaching this mediator
			// once it is removed.
			dispatcher.RemoveListener ("GameEvent_BACK_BUTTON", onAndroidBackButtonPressed);
			base.OnRemove();
		}
	}
}
