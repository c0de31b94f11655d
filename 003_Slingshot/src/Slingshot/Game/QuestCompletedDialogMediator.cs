/*
 * Connects QuestCompletedDialogView to input. The claim button, the close button and the
 * back-button event all run one handler, which only plays the view's outro. The view then closes
 * itself.
 */
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Display;
using Slingshot.Game;

namespace Slingshot.Game {
	public class QuestCompletedDialogMediator : strange.extensions.mediation.impl.EventMediator {

		public QuestCompletedDialogMediator () {
		}
		
		[Inject]
		public QuestCompletedDialogView _view { get; set; }

		[Inject]
		public QuestsManager _questsManager { get; set; }
		
		
		public override void OnRegister ()
		{
			base.OnRegister();
			// Claim and close are bound to the same handler, so pressing claim does nothing beyond
			// what close does.
			_view.addListener(QuestCompletedDialogView.CLAIM_BUTTON_PRESS, onClaimButtonPressed);
			_view.addListener(QuestCompletedDialogView.CLOSE_BUTTON_PRESS, onClaimButtonPressed);
			dispatcher.AddListener ("GameEvent_BACK_BUTTON", onAndroidBackButtonPressed);
		}

		/// <summary>
		/// The back-button listener lives on the shared dispatcher, so it has to be removed here to
		/// stop it calling into a removed view.
		/// </summary>
		public override void OnRemove ()
		{
			dispatcher.RemoveListener ("GameEvent_BACK_BUTTON", onAndroidBackButtonPressed);
			base.OnRemove();
		}
		
		private void onClaimButtonPressed(IEvent event_) {
			_view.playOutro();
		}
		
		private void onAndroidBackButtonPressed(IEvent event_) {
			onClaimButtonPressed(event_);
		}
	}
}
