/*
 * Mediates QuestAcceptedDialogView. Its OK and close buttons and the global back-button event all
 * dismiss the dialog by playing the view's outro, and the view closes itself when the outro ends.
 */
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Display;
using Slingshot.Game;
using Slingshot.Save;
using calvetra.cascade.proto;
using strange.extensions.mediation.impl;

namespace Slingshot.Game {
	public class QuestAcceptedDialogMediator : EventMediator {
		private SaveDeltaHelper _saveDataHelper;
		private BasePlayerModel _basePlayerModel;
		private PlayerStatsModel _playerModel;

		public QuestAcceptedDialogMediator () {
		}
		
		[Inject]
		public QuestAcceptedDialogView _view { get; set; }
		
		/// <summary>
		/// The view's button events only arrive after enableButtons runs at the end of the intro.
		/// The back-button listener is live as soon as the mediator registers.
		/// </summary>
		public override void OnRegister ()
		{
			base.OnRegister();
			_view.addListener(QuestAcceptedDialogView.CLOSE_BUTTON_PRESSED, onCloseButtonPressed);
			_view.addListener(QuestAcceptedDialogView.OK_BUTTON_PRESSED, onCloseButtonPressed);

			dispatcher.AddListener ("GameEvent_BACK_BUTTON", onAndroidBackButtonPressed);
		}

		/// <summary>
		/// Pairs with the AddListener in OnRegister. Without it, the handler stays on the shared
		/// dispatcher after this mediator is removed.
		/// </summary>
		public override void OnRemove ()
		{
			dispatcher.RemoveListener ("GameEvent_BACK_BUTTON", onAndroidBackButtonPressed);
			base.OnRemove();
		}
		
		private void onCloseButtonPressed(IEvent event_) {
			_view.playOutro();
		}
		
		private void onAndroidBackButtonPressed(IEvent event_) {
			onCloseButtonPressed(event_);
		}
	}
}
