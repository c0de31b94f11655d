/*
 * Handles QuestNarrativeDialogView input. The claim button, the close button and the back-button
 * event all play the view's outro and do nothing else.
 */
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Display;
using Slingshot.Game;
using Slingshot.Save;
using calvetra.cascade.proto;

namespace Slingshot.Game {
	public class QuestNarrativeDialogMediator : strange.extensions.mediation.impl.EventMediator {

		public QuestNarrativeDialogMediator () {
		}
		
		[Inject]
		public QuestNarrativeDialogView _view { get; set; }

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
			// These event types are written as literals rather than view constants, so they must
			// be kept equal by hand to what the view's buttons dispatch.
			_view.addListener("QuestNarrativeDialogView_ClaimButtonPress", onClaimButtonPressed);
			_view.addListener("QuestNarrativeDialogView_CloseButtonPress", onClaimButtonPressed);
			// The back-button listener is on the shared dispatcher, not the view, and is active
			// from registration onward.
			dispatcher.AddListener ("GameEvent_BACK_BUTTON", onAndroidBackButtonPressed);
		}

		public override void OnRemove ()
		{
			// Pairs with the AddListener in OnRegister. Without it, the handler stays registered
			// on the shared dispatcher after this mediator is removed.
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
