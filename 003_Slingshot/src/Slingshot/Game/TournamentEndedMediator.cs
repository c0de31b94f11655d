/*
 * Handles the end-of-tournament popup's buttons and the Android back button, which acts the same
 * as keep playing. Both button paths re-enable popup touch input, stop listening for back presses
 * and start the view's outro. The history path also passes a callback that runs after the view
 * closes and asks for the tournaments dialog to open on this slot's history.
 */
using System.Collections.Generic;
using Slingshot.Core;
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	public class TournamentEndedMediator : EventMediator
	{
		//View
		[Inject]
		public TournamentEndedDialogView _view { get; set; }

		public override void OnRegister()
		{
			base.OnRegister();

			_view.addListener(TournamentEndedDialogView.HISTORY_BUTTON, onOpenHistory);
			_view.addListener(TournamentEndedDialogView.KEEP_PLAYING_BUTTON, onKeepPlaying);
			dispatcher.AddListener("GameEvent_BACK_BUTTON", onAndroidBackButtonPressed);
		}

		public override void OnRemove()
		{
			dispatcher.RemoveListener("GameEvent_BACK_BUTTON", onAndroidBackButtonPressed);
		}

		private void onAndroidBackButtonPressed(IEvent e)
		{
			onKeepPlaying(e);
		}

		private void onKeepPlaying(IEvent evt)
		{
			dispatcher.Dispatch(TournamentsContextEvent.TOURNAMENT_POPUP_TOUCH_ENABLE);
			// Removed here so that a back press during the outro does not run this path a second
			// time.
			dispatcher.RemoveListener("GameEvent_BACK_BUTTON", onAndroidBackButtonPressed);

			_view.playOutro();

		}

		private void onOpenHistory(IEvent evt)
		{
			dispatcher.Dispatch(TournamentsContextEvent.TOURNAMENT_POPUP_TOUCH_ENABLE);
			dispatcher.RemoveListener("GameEvent_BACK_BUTTON", onAndroidBackButtonPressed);

			_view.playOutro(openTournamentsDialogCallback);

		}

		private void openTournamentsDialogCallback(IEvent e)
		{
			// Tab 1 and the tournament id go along with the slot id; tournamentId is null when the
			// view has no entry model.
			Dictionary<string, object> properties = new Dictionary<string, object>()
			{
				{ "slotId", _view.slotId},
				{ "tab", 1},
				{ "tournamentId", (_view.entryModel != null) ? _view.entryModel.id : null},
			};

			dispatcher.Dispatch(TournamentsContextEvent.SHOW_TOURNAMENTS_DIALOG, new TournamentsContextEvent(TournamentsContextEvent.SHOW_TOURNAMENTS_DIALOG, properties));
		}
	}
}
